// Plain stand-in for the CAD host's embedded browser wrapper (interop namespace
// SolidWorks.Interop.swcefcomwrapper), which is not rebuilt here. The host's browser app creates
// the browsers, shows pages in them and calls the add-in's handler back; this file holds only the
// interfaces, with the members that SW3DSearch (the add-in) calls or implements, each shaped by its
// callers.
namespace SolidWorks.Interop.swcefcomwrapper
{
    /// <summary>One browser shown inside a window of the add-in.</summary>
    public interface SWCEFComBrowser
    {
        string URL { get; set; }

        /// <summary>Starts the browser inside the window with this handle, at URL.</summary>
        void StartBrowser(long parentWindowHandle);

        void ResizeBrowser(int width, int height);

        void Refresh(bool ignoreCache);

        void ExecuteJS(string script);

        /// <summary>Makes the object reachable from the page's script under this name.</summary>
        void AddJSHandler(string name, object handler);
    }

    /// <summary>The notifications a browser sends to the add-in's handler.</summary>
    public interface SWCEFComBrowserHandler3
    {
        void AddressChangeNotify(string NewAddress);
        bool BeforePopupNotify(string URL, ref bool Popup);
        void LoadEndNotify(int httpStatus);
        void LoadStartNotify(int TransitionType);
        void LoadingStateChangeNotify(bool IsLoading, bool CanGoBack, bool CanGoForward);
        void BrowserCreatedNotify();
        void BeforeDownloadNotify(ref string DownloadPathName, ref bool CanBeDownloaded, ref bool ShowSaveAsDialog);
        void DownloadCompletedNotify(string DownloadPathName);
        void BeforeBrowseNotify(string RequestURL, bool UserGesture, bool IsRedirect, ref bool cancelNavigation);
        void ResourceRedirectNotify(string OldURLStr, ref string NewURLStr, int StatusCode);
        void ResourceResponseNotify(ref string URLStr, ref bool ModifyRequest, int ResourceType);
        void BeforeResourceLoadNotify(ref string URLStr, ref string requestTypeName);
        void GetAuthCredentialsNotify(ref string origin_url, ref bool isProxy, ref string host, int port, ref string realm, ref string scheme, ref bool shouldContinue, ref string username, ref string password);
        void ResourceLoadCompleteNotify(string RequestURL, string jsonStr);
        void EscapeKeyNotify();
        void SetOwnerWndHandle(long BHandle);
        void DownloadUpdatedNotify(string DownloadPathName, int DownloadStatus, int PercentComplete);
        void BeforeContextMenuNotify(ref bool ClearModel);
        void KeyStrokeNotify(int windowsKeyCode, ref bool isEventHandled);
    }

    /// <summary>
    /// The host's browser app. The token is the one the host's internal interface hands out
    /// (declared in the add-in), so it is passed as an object.
    /// </summary>
    public interface SWCEFComApp
    {
        void RegisterSwCEFBrowserCallback2(object token, int addinId, SWCEFComBrowser browser, SWCEFComBrowserHandler3 handler);

        void UnRegisterSwCEFBrowserCallback2(object token, int addinId, SWCEFComBrowser browser, SWCEFComBrowserHandler3 handler);

        SWCEFComBrowser CreateBrowser();
    }

    /// <summary>
    /// The browser app the add-in creates. There is no browser engine here: its browsers show no
    /// page; they keep the script objects the add-in gives them, so that whoever plays the page
    /// can reach them.
    /// </summary>
    public class SWCEFComAppClass : SWCEFComApp
    {
        public readonly System.Collections.Generic.List<SWCEFComBrowserClass> Browsers = new System.Collections.Generic.List<SWCEFComBrowserClass>();

        public SWCEFComBrowser CreateBrowser()
        {
            var browser = new SWCEFComBrowserClass();
            Browsers.Add(browser);
            return browser;
        }

        public void RegisterSwCEFBrowserCallback2(object token, int addinId, SWCEFComBrowser browser, SWCEFComBrowserHandler3 handler)
        {
            ((SWCEFComBrowserClass)browser).Handler = handler;
        }

        public void UnRegisterSwCEFBrowserCallback2(object token, int addinId, SWCEFComBrowser browser, SWCEFComBrowserHandler3 handler)
        {
            ((SWCEFComBrowserClass)browser).Handler = null;
        }
    }

    public class SWCEFComBrowserClass : SWCEFComBrowser
    {
        public readonly System.Collections.Generic.Dictionary<string, object> JSHandlers = new System.Collections.Generic.Dictionary<string, object>();
        public SWCEFComBrowserHandler3 Handler { get; set; }

        public string URL { get; set; }

        public void StartBrowser(long parentWindowHandle)
        {
            Handler?.BrowserCreatedNotify();
        }

        public void ResizeBrowser(int width, int height) { }

        public void Refresh(bool ignoreCache) { }

        public void ExecuteJS(string script) { }

        public void AddJSHandler(string name, object handler)
        {
            JSHandlers[name] = handler;
        }
    }
}
