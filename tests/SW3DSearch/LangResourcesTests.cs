/*
 * Checks that text lookups follow the host's language: a language with its own table reads from
 * it, one without a table reads the English table, and an unknown name returns the caller's
 * fallback.
 */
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
        /// Swaps in a fake host reporting the given language, then re-initializes the shared
        /// resource manager so that it reloads the table for that language.
        /// </summary>
        private static void StartInHost(string language)
        {
            SwAddin.SwApp = new SldWorksApplication { Language = language }.Application;
            LangResourceManager.Instance.Initialize();
        }

        [Fact]
        public void HostLanguagePicksItsTableAndOneWithoutATableGetsEnglish()
        {
            // The host is static state shared with other tests, so it is saved here and restored,
            // with English reloaded, in the finally block even when an assertion fails.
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
