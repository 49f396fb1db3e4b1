using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using SolidWorks.Interop.sldworks;
using SW3DSearch;
using SW3DSearch.Lang;
using SW3DSearch.Properties;
using Xunit;

namespace Tests.SW3DSearch
{
    public class LangResourcesTests
    {
        /// <summary>
        /// The host application as the add-in sees it; only GetCurrentLanguage is called here.
        /// </summary>
        private class Host : RealProxy
        {
            private readonly string m_Language;

            public Host(string language) : base(typeof(ISldWorks)) { m_Language = language; }

            public override IMessage Invoke(IMessage msg)
            {
                return new ReturnMessage(m_Language, null, 0, null, (IMethodCallMessage)msg);
            }
        }

        private static void StartInHost(string language)
        {
            SwAddin.SwApp = (ISldWorks)new Host(language).GetTransparentProxy();
            LangResourceManager.Instance.Initialize();
        }

        [Fact]
        public void HostLanguagePicksItsTableAndOneWithoutATableGetsEnglish()
        {
            var before = SwAddin.SwApp;
            try
            {
                StartInHost("japanese");
                Assert.Equal("OK", ResourceUtils.GetTextFromRes("OKBtn_text"));

                // No German table ships, so the English one answers, non-ASCII text included.
                StartInHost("german");
                Assert.Equal("Open", ResourceUtils.GetTextFromRes("OKBtn_text"));
                Assert.Equal("Tips on Cloud operations …", ResourceUtils.GetTextFromRes("TipsOnSharing_Text"));
                Assert.Equal("fallback", ResourceUtils.GetTextFromRes("NoSuchName", "fallback"));
            }
            finally
            {
                StartInHost("english");
                SwAddin.SwApp = before;
            }
        }
    }
}
