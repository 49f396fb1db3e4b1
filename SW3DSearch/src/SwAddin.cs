using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swcefcomwrapper;
using SolidWorks.Interop.swpublished;
using SW3DSearch.Lang;
using SW3DSearch.Share;

namespace SW3DSearch
{
    /// <summary>
    /// The add-in class the host creates. It keeps the host application and its browser app for the
    /// rest of the add-in, hands each callback object that a part posted to the host back to that
    /// part, and holds the commands through which the host opens the dialogs.
    /// </summary>
    [ComVisible(true)]
    [Guid(SwVersion.SW3DSearch_GUID)]
    public class SwAddin : ISwAddin, ISwAddinPostMessageCallback
    {
        public static ISldWorks SwApp;
        public static SWCEFComApp CEFComApp;
        /// <summary>
        /// The add-in's id with the host (its cookie); callback objects are posted under it.
        /// </summary>
        public static int AddinID;
        /// <summary>
        /// The last bookmark browsed in the open dialog. OpenDialog writes it under "General";
        /// connecting reads it back.
        /// </summary>
        public static string StickyBookmarkId;

        private static SYLERIX3DECEFBrowserHandler m_searchCefHandler;
        private static SYLERIX3DECEFBrowserHandler m_bookmarkCefHandler;

        public bool ConnectToSW(object ThisSW, int Cookie)
        {
            SwApp = (ISldWorks)ThisSW;
            AddinID = Cookie;
            SwApp.SetAddinCallbackInfo2(0, this, AddinID);
            CEFComApp = new SWCEFComAppClass();

            string stickyBookmarkId = null;
            if (new TbReg("General").GetStringValue("Sticky Bookmark ID", ref stickyBookmarkId))
                StickyBookmarkId = stickyBookmarkId;
            LangResourceManager.Instance.Initialize();
            return true;
        }

        public bool DisconnectFromSW()
        {
            CEFComApp = null;
            SwApp = null;
            return true;
        }

        /// <summary>
        /// Runs on the host's main thread with a callback object posted by PostMessageToApplicationx64,
        /// and routes it by its payload. Other payloads are ignored.
        /// </summary>
        public void OnPostMessage(long callbackData)
        {
            IntPtr pDisp = new IntPtr(callbackData);
            var data = (AddinCallbackData)Marshal.GetObjectForIUnknown(pDisp);
            Marshal.Release(pDisp);

            switch (data.Payload)
            {
                case "aaa":
                case "bbb":
                    m_searchCefHandler?.HandlePostMessageFromMainThread(0, data.Payload);
                    break;
                case "bm":
                    m_bookmarkCefHandler?.HandlePostMessageFromMainThread(0, data.Payload);
                    break;
                case "3DDrive":
                    WF3DDriveFolderBrowserDialog.HandlePostMessageFromMainThread(data.Notification, data.NotificationData);
                    break;
                case "HomeByMe":
                    HandleHomeByMeMessage(data);
                    break;
            }
        }

        /// <summary>
        /// The share panel's upload callbacks. Kept apart, so that the other payloads are routed
        /// where the panel's WPF types cannot be loaded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void HandleHomeByMeMessage(AddinCallbackData data)
        {
            WPFShareContentPanel.HomeByMeCallbackHandler?.HandlePostMessageFromMainThread(data.Notification, data.NotificationData);
        }

        /// <summary>
        /// Creates a browser through the host's browser app, and a handler registered for it.
        /// </summary>
        public static void GetCEFBrowserAndHandler(ref SWCEFComBrowser cefBro, ref SYLERIX3DECEFBrowserHandler cefHandler)
        {
            cefBro = CEFComApp.CreateBrowser();
            cefHandler = new SYLERIX3DECEFBrowserHandler();
            cefHandler.Init(SwApp, cefBro, AddinID);
        }

        /// <summary>
        /// Opens the open dialog with its search and bookmark browsers. DialogResult.Ignore means
        /// the user chose to open from this PC: the host's own open dialog takes over. On OK the
        /// host opens the selected files' ids in the open mode, with the SpeedPak and hidden
        /// components choices.
        /// </summary>
        public DialogResult OpenDialogCmd(SWInternalLib.ISW3DSearchHelper p3DSearchInterface, out string[] plmIds, out int openMode, out bool useSpeedPak, out bool loadHiddenComps)
        {
            return ShowOpenDialog((cefBro, cefHandler) => new OpenDialog(cefBro, cefHandler, p3DSearchInterface),
                out plmIds, out openMode, out useSpeedPak, out loadHiddenComps);
        }

        /// <summary>
        /// Opens the open dialog to browse the drive on the host's behalf, under the host's title. The
        /// filter flags choose the filter buttons shown and whether "This PC" is offered; a specific
        /// file is searched for. The results are those of OpenDialogCmd.
        /// </summary>
        public DialogResult BrowseDialogCmd(SWInternalLib.ISW3DSearchHelper p3DSearchInterface, int filterFlags, string title, string specificFile, bool isFromGetDrawings,
            out string[] plmIds, out int openMode, out bool useSpeedPak, out bool loadHiddenComps)
        {
            return ShowOpenDialog((cefBro, cefHandler) => new OpenDialog(cefBro, cefHandler, p3DSearchInterface, filterFlags, title, specificFile, isFromGetDrawings),
                out plmIds, out openMode, out useSpeedPak, out loadHiddenComps);
        }

        /// <summary>
        /// Shows the open dialog that createDialog makes with the search browser and its handler.
        /// </summary>
        private static DialogResult ShowOpenDialog(Func<SWCEFComBrowser, SYLERIX3DECEFBrowserHandler, OpenDialog> createDialog,
            out string[] plmIds, out int openMode, out bool useSpeedPak, out bool loadHiddenComps)
        {
            SWCEFComBrowser searchCefBro = null, bookmarkCefBro = null;
            GetCEFBrowserAndHandler(ref searchCefBro, ref m_searchCefHandler);
            GetCEFBrowserAndHandler(ref bookmarkCefBro, ref m_bookmarkCefHandler);
            // Each page is set before OpenDialog starts its browser.
            searchCefBro.URL = SWSearchDefs.GetSearchUrl();
            bookmarkCefBro.URL = SWBookmarksDefs.GetBookmarksUrl();
            try
            {
                using (var dlg = createDialog(searchCefBro, m_searchCefHandler))
                {
                    dlg.SetBookmarkData(bookmarkCefBro);
                    dlg.RegisterCEFHandlerKeyStrokeEvent(m_searchCefHandler, m_bookmarkCefHandler);
                    DialogResult result = dlg.ShowDialog();
                    dlg.UnregisterCEFHandlerKeyStrokeEvent(m_searchCefHandler, m_bookmarkCefHandler);
                    plmIds = dlg.GetPLMIDOfSelectedFile().ToArray();
                    openMode = dlg.GetOpenMode();
                    useSpeedPak = dlg.GetUseSpeedPack();
                    loadHiddenComps = dlg.GetLoadHiddenComps();
                    return result;
                }
            }
            finally
            {
                m_searchCefHandler.Cleanup();
                m_bookmarkCefHandler.Cleanup();
                m_searchCefHandler = m_bookmarkCefHandler = null;
            }
        }

        /// <summary>
        /// Opens the share dialog for a document; the host carries out the share it returns
        /// (null when cancelled).
        /// </summary>
        public ShareInfo? ShareCmd(string docPath, string docType, bool isExternalEnabled)
        {
            // On the desktop the dialog reads the tenant's role, looked up as the drive picker does.
            if (SwApp.ApplicationType == 0 && string.IsNullOrEmpty(Utils.m_SelectedTenantIWithIFWRole))
                Utils.SetSelectedTenant();
            using (var dlg = new WFShareDialog(docPath, docType, isExternalEnabled))
                return dlg.ShowDialog() == DialogResult.OK ? dlg.GetShareInfo() : (ShareInfo?)null;
        }

        /// <summary>
        /// Opens the online drive's folder picker; FolderOn3DDrive.Empty when cancelled.
        /// </summary>
        public FolderOn3DDrive Select3DDriveFolderCmd()
        {
            using (var dlg = new WF3DDriveFolderBrowserDialog())
                return dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedFolder : FolderOn3DDrive.Empty;
        }
    }
}
