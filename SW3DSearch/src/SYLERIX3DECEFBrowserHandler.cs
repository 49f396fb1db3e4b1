/*
 * Acts as the COM-visible callback handler for an embedded CEF browser. Init stores the
 * application, browser and add-in id, builds the JavaScript API object, gets a token, registers
 * this handler with the shared CEF app and exposes the API object to page script as "dscef". Most
 * notifications do nothing. Completed resource loads are forwarded to tenant tracking, key presses
 * are raised as KeyStrokeEvent, and posted messages are routed to the API object by payload
 * string. Cleanup unregisters with the same token, id and browser, so Init must run first.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swcefcomwrapper;
using SolidWorks.Interop.swconst;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SW3DSearch
{
  // Define event handler and event transfer
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("CD2CEE06-9E4C-434A-AF14-95764586B964")]
  [ComVisible(true)]
  public class SYLERIX3DECEFBrowserHandler : SWCEFComBrowserHandler3
  {
    /// <summary>
    /// isEventHandled is passed by reference, so a subscriber can mark the key as consumed and the
    /// value flows back to the browser caller.
    /// </summary>
    public delegate void KeyStrokeEventHandler(Keys pressedKey, ref bool isEventHandled);

    public event KeyStrokeEventHandler KeyStrokeEvent;

    public SYLERIX3DECEFBrowserHandler()
    { }

    ~SYLERIX3DECEFBrowserHandler()
    { }

    /// <summary>
    /// Runs script that reads the first element with that class list and hands its value to
    /// dscef.getQueryString. The query therefore arrives through the JS object, not as a return
    /// value.
    /// </summary>
    public void getQueryStringFromHTMLPage()
    {
      string script = "dscef.getQueryString(document.getElementsByClassName('sn-search-field uwa-autocomplete nv-autocomplete-input clear-visible')[0].value)";

      mCefBrowser.ExecuteJS(script);
    }

    public void Init(ISldWorks iSwApp, SolidWorks.Interop.swcefcomwrapper.SWCEFComBrowser cefBro, int addinID)
    {
      mSwApp = iSwApp;
      mAddinID = addinID;
      mCefBrowser = cefBro;

      mJSApiObject = new SW3DSearchJSObjectImpl(mSwApp, mCefBrowser, this, mAddinID);

      // The token obtained with these scope identifiers is kept in mToken and reused by Cleanup
      // when unregistering.
      string[] Scope = { "325D0B92-545E-42D6-AD3B-1B76407E2543", "9CD2BDE4-3F75-4672-B682-10636A32E298" };

      mToken = ((SWDSInternalLib.ISldWorksDSInternal)mSwApp).GetToken("SW3DSearchAddin", Scope);

      // If SwAddin.CEFComApp is null, registration is skipped without error and none of the
      // notifications below will be called.
      SwAddin.CEFComApp?.RegisterSwCEFBrowserCallback2(mToken, mAddinID, mCefBrowser, this);

      // Called last so that mJSApiObject already exists when it is handed to the browser.
      RegisterJavaScriptObject();
    }

    public void Cleanup()
    {
      // Needs the same token, add-in id, browser and handler that were passed to
      // RegisterSwCEFBrowserCallback2 in Init.
      SwAddin.CEFComApp?.UnRegisterSwCEFBrowserCallback2(mToken, mAddinID, mCefBrowser, this);
    }

    private bool InitMakeUrl()
    {
      bool bReturn = false;

      return bReturn;
    }

    void RegisterJavaScriptObject()
    {
      // The flag limits AddJSHandler to one call per handler instance. Once Init has registered,
      // later calls from BeforeBrowseNotify add nothing.
      if (!mIsJSReigstered)
      {
        mIsJSReigstered = true;
        mCefBrowser.AddJSHandler("dscef", mJSApiObject);
      }
    }

    public void AddressChangeNotify(string NewAddress)
    {
    }

    public bool BeforePopupNotify(string URL, ref Boolean Popup)
    {
      return false;
    }

    public void LoadEndNotify(int httpStatus)
    {
    }

    public void LoadStartNotify(int TransitionType)
    { }

    public void LoadingStateChangeNotify(bool IsLoading, bool CanGoBack, bool CanGoForward)
    {
    }

    public void BrowserCreatedNotify()
    {
    }

    public void BeforeDownloadNotify(ref string DownloadPathName, ref bool CanBeDownloaded, ref bool ShowSaveAsDialog)
    {
    }

    public void DownloadCompletedNotify(string DownloadPathName)
    {
    }

    public void BeforeBrowseNotify(string RequestURL, bool UserGesture, bool IsRedirect, ref bool cancelNavigation)
    {
      // Contains is a case-sensitive ordinal match on the full request URL.
      if (RequestURL.Contains("activeLargeView"))
      {
        RegisterJavaScriptObject();
      }
    }

    public void ResourceRedirectNotify(string OldURLStr, ref string NewURLStr, int StatusCode)
    {
    }

    public void ResourceResponseNotify(ref string URLStr, ref bool ModifyRequest, int ResourceType)
    {
    }

    public void BeforeResourceLoadNotify(ref string URLStr, ref string requestTypeName)
    {
    }

    public void GetAuthCredentialsNotify(ref string origin_url, ref bool isProxy, ref string host, int port, ref string realm, ref string scheme, ref bool shouldContinue, ref string username, ref string password)
    {
    }

    public void ResourceLoadCompleteNotify(string RequestURL, string jsonStr)
    {
      // Every completed resource, with its URL and JSON body, is forwarded along with the
      // application and add-in id.
      OpenDialog.UpdateCurrentActiveTenant(RequestURL, jsonStr, mSwApp, mAddinID);
    }

    public void EscapeKeyNotify()
    {
    }

    public void SetOwnerWndHandle(long BHandle)
    {
    }

    public void DownloadUpdatedNotify(string DownloadPathName, int DownloadStatus, int PercentComplete)
    { }

    public void BeforeContextMenuNotify(ref bool ClearModel)
    { }
    public void KeyStrokeNotify(int windowsKeyCode, ref bool isEventHandled)
    {
      // Call the event defined above
      KeyStrokeEvent?.Invoke((Keys)windowsKeyCode, ref isEventHandled);
    }

    /// <summary>
    /// Routes by exact payload match: "bm" calls ProcessBMSendString, "aaa" calls processSendString
    /// and "bbb" calls onTenantChanged. Any other payload, or any call before Init creates the API
    /// object, does nothing.
    /// </summary>
    public void HandlePostMessageFromMainThread(int data, string payloadStr)
    {
      if (mJSApiObject != null)
      {
        if (payloadStr.Equals("bm"))
          mJSApiObject.ProcessBMSendString();
        else if (payloadStr.Equals("aaa"))
          mJSApiObject.processSendString();
        else if (payloadStr.Equals("bbb"))
          mJSApiObject.onTenantChanged();
      }
    }

    public void ApplyFilter()
    {
      // Does nothing until Init has created the JavaScript API object.
      if (mJSApiObject != null)
        mJSApiObject.applyFilter();
    }

    private SolidWorks.Interop.sldworks.ISldWorks mSwApp;

    private int mAddinID = 0;
    private SWDSInternalLib.Token mToken = null;

    private SWCEFComBrowser mCefBrowser = null;
    /// <summary>
    /// Set once by RegisterJavaScriptObject and never cleared, including by Cleanup.
    /// </summary>
    private bool mIsJSReigstered = false;

    private SW3DSearchJSObjectImpl mJSApiObject = null;
  }
}
