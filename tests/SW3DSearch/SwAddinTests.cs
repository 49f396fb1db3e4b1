using Microsoft.Win32;
using SolidWorks.Interop.swcefcomwrapper;
using SolidWorks.Interop.sldworks;
using SW3DSearch;
using SW3DSearch.Share;
using Xunit;

// The add-in keeps the host, its registry root and the open dialogs in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.SW3DSearch
{
    public class SwAddinTests : System.IDisposable
    {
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
            Assert.True(addin.ConnectToSW(new SldWorksApplication().Application, 9));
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

            new SwAddin().ConnectToSW(new SldWorksApplication().Application, 1);
            Assert.Equal("BM-42", SwAddin.StickyBookmarkId);
        }
    }
}
