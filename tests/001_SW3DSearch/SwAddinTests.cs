using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Microsoft.Win32;
using SolidWorks.Interop.swcefcomwrapper;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;
using SW3DSearch;
using SW3DSearch.Share;
using Xunit;

// The add-in keeps the host, its registry root and the open dialogs in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.SW3DSearch
{
    public class SwAddinTests : System.IDisposable
    {
        /// <summary>
        /// The host as the add-in sees it: it hands each posted callback object back to the object
        /// the add-in registered, at once, and answers every other call with an empty value.
        /// </summary>
        private class Host : RealProxy, IRemotingTypeInfo
        {
            private ISwAddinPostMessageCallback m_callbacks;

            public Host() : base(typeof(ISldWorks)) { }

            public string TypeName { get; set; }

            public bool CanCastTo(System.Type fromType, object o) { return fromType.IsInterface; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var returnType = ((MethodInfo)call.MethodBase).ReturnType;
                object result = returnType.IsValueType && returnType != typeof(void) ? System.Activator.CreateInstance(returnType) : null;
                if (call.MethodName == "SetAddinCallbackInfo2")
                    m_callbacks = (ISwAddinPostMessageCallback)call.Args[1];
                else if (call.MethodName == "PostMessageToApplicationx64")
                    m_callbacks.OnPostMessage((long)call.Args[1]);
                return new ReturnMessage(result, null, 0, null, call);
            }
        }

        public SwAddinTests()
        {
            TbRegTests.UseTestRoot();
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"software\" + TbRegTests.Root, false);
        }

        [Fact]
        public void CallbacksPostedByThePageComeBackToThePartNamedByTheirPayload()
        {
            var addin = new SwAddin();
            Assert.True(addin.ConnectToSW(new Host().GetTransparentProxy(), 9));
            using (var dialog = new WF3DDriveFolderBrowserDialog())
            {
                SWCEFComBrowser browser = null;
                SYLERIX3DECEFBrowserHandler handler = null;
                SwAddin.GetCEFBrowserAndHandler(ref browser, ref handler);
                var page = (SW3DSearchJSObjectImpl)((SWCEFComBrowserClass)browser).JSHandlers["dscef"];

                page.sendString("onSelect", "[{\"objectId\":\"F7\",\"displayName\":\"Designs\"}]");
                Assert.Equal("F7", dialog.SelectedFolder.ID);

                // Payloads with no open part to take them ("aaa" with no open dialog) or no part at
                // all ("CreateNewTask") are dropped.
                page.sendString("{\"event\":\"search_ready\"}");
                page.sendString("onCancel", "task");
                Assert.Equal("Designs", dialog.SelectedFolder.DisplayName);
            }
            Assert.True(addin.DisconnectFromSW());
            Assert.Null(SwAddin.SwApp);
        }

        [Fact]
        public void StickyBookmarkIsReadBackWhenTheAddinConnectsAgain()
        {
            // What OpenDialog writes when a bookmark is opened.
            new TbReg("General").SetValue("Sticky Bookmark ID", "BM-42");
            SwAddin.StickyBookmarkId = null;

            new SwAddin().ConnectToSW(new Host().GetTransparentProxy(), 1);
            Assert.Equal("BM-42", SwAddin.StickyBookmarkId);
        }
    }
}
