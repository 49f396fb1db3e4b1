/*
 * Connects an embedded browser page inside the SolidWorks host to the add-in's open dialog and
 * fetches data from the platform's web services. Script calls on the COM-visible object arrive at
 * sendString, which sorts each event by text match, usually saves a JSON-shaped copy in
 * mLastEvent, and posts an AddinCallbackData object to the host. ProcessBMSendString and
 * processSendString later parse mLastEvent and drive the dialog, which is reached through the
 * static OpenDialogInstance holder and must be set first; applyFilter and the search-ready path
 * push filters back into the page through ExecuteJS. Several static helpers send
 * cookie-authenticated HTTP requests: they read a security context, then fetch file kinds or list
 * open tasks and build a search filter string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.Net;
using System.Linq;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;
using SW3DSearch.Properties;
using System.Globalization;

namespace SW3DSearch
{
    /// <summary>
    /// Process-wide holder for the active dialog, shared by every handler below; Get returns
    /// whatever Set stored last and null before any Set, so a handler that runs before Set throws
    /// NullReferenceException on its first member access.
    /// </summary>
    static class OpenDialogInstance
    {
        public static OpenDialog s_OpenDlgInstance;

        public static OpenDialog Get()
        {
            return s_OpenDlgInstance;
        }

        public static void Set(OpenDialog dlgIn)
        {           
            s_OpenDlgInstance = dlgIn;
        }
    }
    /// <summary>
    /// COM-visible with an AutoDual class interface, so the browser's script bridge can call these
    /// public methods by name.
    /// </summary>
    [ComVisible(true), Guid("AA6FD71C-5302-44CB-8FAE-A04306B0E493"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SW3DSearchJSObjectImpl : ISW3DSearchJSObject
    {
        private SolidWorks.Interop.sldworks.ISldWorks mSwApp;
        /// <summary>
        /// Raw JSON text of the last selection or double-click event; applyFilter clears it to an
        /// empty string and OpenSelected shows it as is.
        /// </summary>
        public string mLastSelected;
        int mAddinID;
        /// <summary>
        /// Only one pending event is kept: sendString writes it and the processing methods read it
        /// without clearing it, so a second sendString before processing replaces the first, and
        /// processing twice repeats the same action.
        /// </summary>
        string mLastEvent;
        SolidWorks.Interop.swcefcomwrapper.SWCEFComBrowser mCEFBro = null;
        SYLERIX3DECEFBrowserHandler mCEFHandler = null;

        public SW3DSearchJSObjectImpl(SolidWorks.Interop.sldworks.ISldWorks swappIn, SolidWorks.Interop.swcefcomwrapper.SWCEFComBrowser cefBrowIn, SYLERIX3DECEFBrowserHandler cefHandler, int AddinID)
        {
            mCEFHandler = cefHandler;
            mAddinID = AddinID;
            mSwApp = swappIn;
            mCEFBro = cefBrowIn;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        bool Init()
        {
            bool bInitialised = false;
            return bInitialised;
        }

        public void OnBrowserWindowResizeNotify()
        {         

        }

        public void SetDocumentHeight(int iHeight)
        {
             
        }

        public void StartSearch()
        {
             
        }

        public void OpenSelected()
        {            
            MessageBox.Show(mLastSelected);
        }

        /// <summary>
        /// The branches are tested in order and only the first match runs, so a text matching
        /// several tests takes the earlier branch. The bookmark and search branches rewrite or copy
        /// iEvent into mLastEvent for later parsing; the onSelect, onCreate and onCancel branches
        /// leave mLastEvent alone and carry data inside the posted object instead. Text that
        /// matches no branch is ignored, and a null iEvent throws on the first Contains.
        /// </summary>
        public void sendString(string iEvent, string data = null)
        {
            // Stored unchanged, so the page must send valid JSON with an "operation" key for
            // ProcessBMSendString to read.
            if (iEvent.Contains("operation", StringComparison.OrdinalIgnoreCase) && iEvent.Contains("readyForInit", StringComparison.OrdinalIgnoreCase))
            {
                mLastEvent = iEvent;
                // The bookmark branches set Payload to "bm", while the search-event branch further
                // down leaves Payload unset.
                AddinCallbackData acd = new AddinCallbackData("aaa", "");
                acd.Payload = "bm";
                // GetIDispatchForObject yields a COM IDispatch pointer for acd; the pointer value
                // is handed to the host as a 64-bit integer together with the add-in id.
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Contains("selectedObjectsInContent", StringComparison.OrdinalIgnoreCase))
            {
                // Turns the key=value form into a one-key JSON object:
                // selectedObjectsInContent=[...] becomes {"selectedObjectsInContent":[...]}, so
                // the value after "=" must already be valid JSON.
                mLastEvent = "{" + iEvent.Replace("selectedObjectsInContent=", "\"selectedObjectsInContent\":") + "}";
                AddinCallbackData acd = new AddinCallbackData("aaa", "");
                acd.Payload = "bm";
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Equals("BookmarkEditorReady", StringComparison.OrdinalIgnoreCase))
            {
                // Reached only on an exact, case-insensitive match, so the stored text is
                // {"BookmarkFilterReady":""}, a key that ProcessBMSendString tests for.
                mLastEvent = "{" + iEvent.Replace("BookmarkEditorReady", "\"BookmarkFilterReady\":\"\"") + "}";
                AddinCallbackData acd = new AddinCallbackData("aaa", "");
                acd.Payload = "bm";
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Contains("doubleClickonContentInBookmark", StringComparison.OrdinalIgnoreCase))
            {
                // Same rewrite as above: doubleClickonContentInBookmark=X becomes
                // {"doubleClickonContentInBookmark":X}.
                mLastEvent = "{" + iEvent.Replace("doubleClickonContentInBookmark=", "\"doubleClickonContentInBookmark\":") + "}";
                AddinCallbackData acd = new AddinCallbackData("aaa", "");
                acd.Payload = "bm";
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Contains("selectedBookmarkInTree", StringComparison.OrdinalIgnoreCase))
            {
                // selectedBookmarkInTree=X becomes {"selectedBookmarkInTree":X}; X must
                // deserialize into a BookmarkItem later.
                mLastEvent = "{" + iEvent.Replace("selectedBookmarkInTree=", "\"selectedBookmarkInTree\":") + "}";
                AddinCallbackData acd = new AddinCallbackData("aaa", "");
                acd.Payload = "bm";
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Contains("expand failed", StringComparison.OrdinalIgnoreCase) || iEvent.Contains("expand successful", StringComparison.OrdinalIgnoreCase))
            {
                // Stored unchanged; ProcessBMSendString expects an "operation" value exactly equal
                // to "expand failed" or "expand successful".
                mLastEvent = iEvent;
                AddinCallbackData acd = new AddinCallbackData("aaa", "");
                acd.Payload = "bm";
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Contains("event", StringComparison.OrdinalIgnoreCase) && 
                ((iEvent.Contains("search_ready", StringComparison.OrdinalIgnoreCase) || 
                  iEvent.Contains("selection", StringComparison.OrdinalIgnoreCase)) || 
                  iEvent.Contains("search_in_context_OK", StringComparison.OrdinalIgnoreCase)))
            {
                mLastEvent = iEvent;
                AddinCallbackData acd = new AddinCallbackData("aaa", "");                
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Equals("onSelect"))
            {
                // Exact, case-sensitive match; the caller's data travels in the callback object
                // itself.
                AddinCallbackData acd = new AddinCallbackData("3DDrive", "onSelect", data);
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Contains("onCreate"))
            {
                // Case-sensitive substring tests; any text containing "onCreate" or "onCancel"
                // reaches these two branches.
                AddinCallbackData acd = new AddinCallbackData("CreateNewTask", "onCreate", data);
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
            else if (iEvent.Contains("onCancel"))
            {
                AddinCallbackData acd = new AddinCallbackData("CreateNewTask", "onCancel", data);
                IntPtr acdPtr = Marshal.GetIDispatchForObject(acd);
                mSwApp.PostMessageToApplicationx64(mAddinID, acdPtr.ToInt64());
            }
        }

        public void getQueryString(string iText)
        { 
            
        }

        /// <summary>
        /// Maps the dialog's current FilterType to a SearchFilter subclass. Single values are
        /// compared exactly first, then flag combinations from the three-flag case down to pairs.
        /// Example: ePart|eDrawing equals no single value and fails both the part+assy and
        /// assy+drawing pair tests, so it yields SearchFilterPartDrawing. Any value that no branch
        /// handles leaves the result null.
        /// </summary>
        SearchFilter getFilterToApply()
        {
            SearchFilter aSearchFilter = null;

            FilterType theFilterType = OpenDialogInstance.Get().GetCurrentFilter();

            if (theFilterType.Equals(FilterType.eNone))
            {
                aSearchFilter = new SearchFilter();
                return aSearchFilter;
            }
            if (theFilterType.Equals(FilterType.eTopAssy))
                aSearchFilter = new SearchFilterTopAssy();
            else if (theFilterType.Equals(FilterType.ePart))
            {
                aSearchFilter = new SearchFilterPart();
            }
            else if (theFilterType.Equals(FilterType.eAssy))
            {
                aSearchFilter = new SearchFilterAssy();
            }
            else if (theFilterType.Equals(FilterType.eDrawing))
            {
                aSearchFilter = new SearchFilterDrawing();
            }
            else if (theFilterType.HasFlag(FilterType.ePart) && theFilterType.HasFlag(FilterType.eAssy) && theFilterType.HasFlag(FilterType.eDrawing))
            {
                aSearchFilter = new SearchFilterPartAssyDrawing();
            }
            else if (theFilterType.HasFlag(FilterType.ePart) && theFilterType.HasFlag(FilterType.eAssy))
            {
                aSearchFilter = new SearchFilterPartAssy();
            }
            else if (theFilterType.HasFlag(FilterType.eAssy) && theFilterType.HasFlag(FilterType.eDrawing))
            {
                aSearchFilter = new SearchFilterAssyDrawing();
            }
            else if (theFilterType.HasFlag(FilterType.ePart) && theFilterType.HasFlag(FilterType.eDrawing))
            {
                aSearchFilter = new SearchFilterPartDrawing();
            }
            return aSearchFilter;
        }

        public void onTenantChanged()
        {
            // Passes the tenant change straight to the dialog.
            OpenDialogInstance.Get().handleTenantChange();
        }

        /// <summary>
        /// Reads the stored bookmark event as JSON and acts on its first matching key; "operation"
        /// is tested before the content keys. Text that is not valid JSON makes Deserialize throw.
        /// </summary>
        public void ProcessBMSendString()
        {
            if (mLastEvent == null) return;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            var eventData = serializer.Deserialize<Dictionary<string, object>>(mLastEvent);

            if (eventData != null)
            {
                OpenDialog theCurrentOpenDlg = OpenDialogInstance.Get();

                object opVal;
                if (eventData.TryGetValue("operation", out opVal))
                {
                    // The cast assumes "operation" holds a string; a non-string value throws
                    // InvalidCastException.
                    if (((string)opVal).Equals("readyForInit"))
                    {
                        // Collects the start-up parameters for the page; folderToOpen is the id of
                        // the last selected bookmark, or empty when none is set.
                        string iURLVal = Utils.GetMyAppUrl();
                        string tenantId = Utils.GetTenant();
                        string userIdVal = Environment.UserName;
                        string langVal = CultureInfo.CurrentCulture.Name;
                        string theFolderToOpen = theCurrentOpenDlg.LastSelectedBookmark != null ? theCurrentOpenDlg.LastSelectedBookmark.Id : "";

                        // Each value goes through Serialize, so it lands in the script as a quoted
                        // and escaped string literal; for example, culture en-US becomes lang:
                        // "en-US".
                        string theJSonStr = "jsFunction({'params':{myAppsUrl:" + serializer.Serialize(iURLVal ?? "") + ", userId:" + serializer.Serialize(userIdVal ?? "") + ", launchWithReadMode: true, tenantId:" + serializer.Serialize(tenantId ?? "") + ", standalone: true, securityContext:\"\", lang: " + serializer.Serialize(langVal ?? "") + ", folderToOpen: " + serializer.Serialize(theFolderToOpen ?? "") + "}})";
                        mCEFBro.ExecuteJS(theJSonStr);
                    }
                    else if (((string)opVal).Equals("expand failed"))
                    {
                        // Records the failed expansion on the dialog; the successful case below
                        // sets the same flag to true.
                        theCurrentOpenDlg.IsLastBKExpantionSuccessful = false;
                        theCurrentOpenDlg.LastSelectedBookmark = theCurrentOpenDlg.LastSelectedBookmark;
                    }
                    else if (((string)opVal).Equals("expand successful"))
                    {
                        theCurrentOpenDlg.IsLastBKExpantionSuccessful = true;
                    }                    
                }
                else if (eventData.ContainsKey("selectedObjectsInContent"))
                {
                    // Keeps the whole event text and hands it to the dialog, which reads the
                    // selected objects from it.
                    mLastSelected = mLastEvent;
                    theCurrentOpenDlg.OnBookmarkFilesSelected(mLastEvent);
                }
                else if (eventData.ContainsKey("doubleClickonContentInBookmark"))
                {
                    mLastSelected = mLastEvent;                   
                    theCurrentOpenDlg.PerformDoubleClick();
                }
                else if (eventData.TryGetValue("selectedBookmarkInTree", out opVal))
                {
                    // Parses the event a second time with a typed value so the nested object maps
                    // onto BookmarkItem; the key is known to exist because TryGetValue just found
                    // it.
                    Dictionary<string, BookmarkItem> bkVal = serializer.Deserialize<Dictionary<string, BookmarkItem>>(mLastEvent);
                    theCurrentOpenDlg.LastSelectedBookmark = bkVal["selectedBookmarkInTree"];
                }
                else if (eventData != null && eventData.ContainsKey("BookmarkFilterReady"))
                {
                    // Applies the custom file-format filter only when the dialog was opened for a
                    // specific file format; otherwise the ready event has no effect.
                    if (theCurrentOpenDlg.m_bIsLaunchingDlgForSpecificFileFormat)
                        theCurrentOpenDlg.ApplyFilterOnBookmarks(FilterType.eCustomFileFormatFilter);
                }
            }
        }

        /// <summary>
        /// Reads the stored search event and branches on the exact "event" value. On search_ready
        /// it sends the page two copies of the same filter, first tagged RegisterContext and then
        /// InContextSearch, and only afterwards marks search as ready. Initing stays true for the
        /// whole sequence and is reset at the end.
        /// </summary>
        public void processSendString()
        {
            if (mLastEvent == null) return;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            var eventData = serializer.Deserialize<Dictionary<string, object>>(mLastEvent); 

            if (eventData != null)
            {
                string evt = "";
                object oVal = null;
                if (eventData.TryGetValue("event", out oVal))
                {
                    evt = (string)oVal;
                    if (evt.Equals("search_ready"))
                    {
                        OpenDialogInstance.Get().Initing = true;
                        SearchFilter theFilter = new SearchFilter();
                        // Builds the context title from resource text. With the default texts,
                        // eLockedByMe gives "SOLIDWORKS Content: Locked by Me..." and eMyContent
                        // gives "SOLIDWORKS My Content..."; eDefault blanks the title when the
                        // dialog targets a specific file format.
                        theFilter.content.title = ResourceUtils.GetTextFromRes("solidworksContent_Text", "SOLIDWORKS Content");
                        OpenDialog theDlg = OpenDialogInstance.Get();
                        if (theDlg.SWSearchType.Equals(Utils.SW3DSearchType.eLockedByMe))
                        {
                            theFilter.content.title += ": " + ResourceUtils.GetTextFromRes("lockedByMe_Text", "Locked by Me...");
                        }
                        else if (theDlg.SWSearchType.Equals(Utils.SW3DSearchType.eMyContent))
                        {
                            theFilter.content.title = "SOLIDWORKS " + ResourceUtils.GetTextFromRes("myContent_Text", "My Content...");
                        }
                        else if (theDlg.SWSearchType.Equals(Utils.SW3DSearchType.eDefault))
                        {
                            if (OpenDialogInstance.Get() != null && OpenDialogInstance.Get().m_bIsLaunchingDlgForSpecificFileFormat)
                                theFilter.content.title = "";
                        }

                        // Cuts the title at the first "...", so "SOLIDWORKS Content: Locked by
                        // Me..." becomes "SOLIDWORKS Content: Locked by Me"; an empty title gives
                        // -1 and is left unchanged.
                        int titleEnds = theFilter.content.title.IndexOf("...");
                        if (titleEnds >= 0)
                            theFilter.content.title = theFilter.content.title.Remove(titleEnds);                       

                        theFilter.@event = "RegisterContext";
                        theFilter.content.tenant = Utils.GetTenant();
                        // The default criteria come from the dialog, so they must be set on it
                        // before search_ready arrives.
                        theFilter.content.default_search_criteria = theDlg.DefaultSearchCriteria;
                        // A C# member name cannot contain a colon, so the serialized ds6w_type is
                        // renamed to ds6w:type; each escaped double quote (a backslash followed by
                        // a quote) inside string values is then turned into a single quote.
                        string myJsonString = serializer.Serialize(theFilter);
                        myJsonString = myJsonString.Replace("ds6w_type", "ds6w:type");
                        myJsonString = myJsonString.Replace("\\\"", "'");
                        string fullUserName = Utils.GetUserFullName();
                        // Puts a double-quoted name back into the reservedBy clause: the C#
                        // literal produces backslash-backslash-quote, which the single-quoted
                        // script literal reduces to backslash-quote, so JSON.parse sees an escaped
                        // double quote around the user's full name.
                        if (!string.IsNullOrEmpty(fullUserName))
                            myJsonString = myJsonString.Replace("([ds6w:reservedBy]:'" + fullUserName + "')", "([ds6w:reservedBy]:\\\\\"" + fullUserName + "\\\\\")");
                        // The guard makes the command do nothing while the page has not defined
                        // dscef.
                        String myCommand = "if (typeof dscef !== 'undefined') {";
                        myCommand += "dscef.receivedString(JSON.parse('" + myJsonString + "')); }";
                        mCEFBro.ExecuteJS(myCommand);
                        // The second message reuses the same filter object, so only the event name
                        // differs from the first.
                        theFilter.@event = "InContextSearch";
                        myJsonString = serializer.Serialize(theFilter);
                        myJsonString = myJsonString.Replace("ds6w_type", "ds6w:type");
                        myJsonString = myJsonString.Replace("\\\"", "'");
                        if (!string.IsNullOrEmpty(fullUserName))
                            myJsonString = myJsonString.Replace("([ds6w:reservedBy]:'" + fullUserName + "')", "([ds6w:reservedBy]:\\\\\"" + fullUserName + "\\\\\")");
                        myCommand = "if (typeof dscef !== 'undefined') {";
                        myCommand += "dscef.receivedString(JSON.parse('" + myJsonString + "')); }";
                        mCEFBro.ExecuteJS(myCommand);
                        OpenDialogInstance.Get().SetSearchReady(true);

                        OpenDialogInstance.Get().Initing = false;
                    }
                    else if (evt.Equals("selection"))
                    {
                        // Hands the whole selection event text to the dialog.
                        mLastSelected = mLastEvent;
                        OpenDialogInstance.Get().FileSelected(mLastSelected);
                    }
                    else if (evt.Equals("search_in_context_OK"))
                    {
                        // Treats search_in_context_OK as a double-click on the current selection.
                        mLastSelected = mLastEvent;
                        OpenDialogInstance.Get().PerformDoubleClick();
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the filter chosen in the dialog to the page's in-context search and clears the
        /// remembered selection. Only the content part of the filter is serialized, using the same
        /// ds6w:type rename and quote replacement as the search_ready path.
        /// </summary>
        public void applyFilter()
        {
            mLastSelected = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();

            SearchFilter theFilter = getFilterToApply();

            string iTenant = OpenDialogInstance.Get().CurrentActiveTenant;
            // The dialog's active tenant is used first and Utils.GetTenant only when it is empty;
            // a null tenant throws on Length.
            if (!(iTenant.Length > 0)) iTenant = Utils.GetTenant();

            theFilter.content.tenant = iTenant;
            string jsonString = serializer.Serialize(theFilter.content);
            jsonString = jsonString.Replace("ds6w_type", "ds6w:type");
            jsonString = jsonString.Replace("\\\"", "'");
            string theCommand = "require(['DS/SNInfraUX/SearchCom'], function(SearchCom) {";
            // Creates a random four-digit hex id: (1 + r) * 0x10000 lies in 65536..131071, whose
            // hex form has five digits starting with 1, and substring(1) drops that leading 1; for
            // example, r = 0.5 gives 98304, then "18000", then "8000".
            theCommand += "var socket_id = Math.floor((1 + Math.random()) * 0x10000).toString(16).substring(1);";
            theCommand += "var searchcom_socket = SearchCom.createSocket({socket_id: socket_id,widgetId: socket_id});";
            theCommand += "searchcom_socket.dispatchEvent('UpdateInContextSearch',JSON.parse('" + jsonString + "'));";
            theCommand += "})";
            mCEFBro.ExecuteJS(theCommand);

            // Clears the files data held for the active tab, since the results shown there come
            // from the filter that was just replaced.
            OpenDialogInstance.Get().ActiveTabFilesData.Reset();
        }
    }

    /// <summary>
    /// Wraps a Stopwatch that is never reset, so each Stop reports the total time of all Start/Stop
    /// spans so far, not only the latest one.
    /// </summary>
    class SWStopWatch
    {
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        public void Start()
        {
            sw.Start();
        }

        public void Stop(string iDebug)
        {
            sw.Stop();
            // Print has an empty body, so this timing text is not written anywhere.
            SWDebug.Print(iDebug + " " + sw.Elapsed.ToString());
        }
    }

    class SWDebug
    {
        public static void Message(string iMessage)
        {
            // Shows a modal message box and blocks the calling thread until it is closed.
            MessageBox.Show(iMessage);
        }

        public static void Print(string iMessage)
        {

        }
    }

    class SWBookmarksDefs
    {
        public static string GetBookmarksUrl()
        {
            // The bookmark editor page URL is the space URL followed by a fixed path.
            return Utils.GetSpaceURL() + "/webapps/BookmarkEditorWebInWin/BookmarkWebInWin.html";
        }

        /// <summary>
        /// Turns the fetch service's JSON into a map from resourceid to a file type worked out from
        /// all ds6w:kind values of that result. Null or empty input, or output without results,
        /// gives an empty map. A result without a resourceid is stored under the empty key, and
        /// repeated ids keep the last type.
        /// </summary>
        public static Dictionary<string, Utils.FileType> GetObjectFromJSONString(string jsonString)
        {
            Dictionary<string, Utils.FileType> thePhysicalIdToVaultedFileTypeMap = new Dictionary<string, Utils.FileType>();
            if (string.IsNullOrEmpty(jsonString)) return thePhysicalIdToVaultedFileTypeMap;
            var ser = new DataContractJsonSerializer(typeof(FetchWebServiceOutput));

            // The text is encoded as UTF-16 bytes; the JSON reader detects the encoding from those
            // bytes.
            var stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(jsonString));
            FetchWebServiceOutput fwsOutStruct = (FetchWebServiceOutput)ser.ReadObject(stream);
            if (fwsOutStruct == null || fwsOutStruct.FWSOResults == null) return thePhysicalIdToVaultedFileTypeMap;
            
            foreach (FWSOutputResult fwsoResult in fwsOutStruct?.FWSOResults)
            {
                List<string> theKindVals = new List<string>();
                string theResourceId = "";
                foreach (FWSOResultAttribute fwsresAttr in fwsoResult.FWSORAttributes)
                {
                    if (fwsresAttr.Name.Equals("ds6w:kind"))
                    {
                        theKindVals.Add(fwsresAttr.Value);
                    }
                    else if (fwsresAttr.Name.Equals("resourceid"))
                    {
                        theResourceId = fwsresAttr.Value;
                    }
                }
                thePhysicalIdToVaultedFileTypeMap[theResourceId] = Utils.GetFileType(theKindVals);
            }
            return thePhysicalIdToVaultedFileTypeMap;
        }

        /// <summary>
        /// Makes blocking calls through .Result: it first reads the security context, then posts a
        /// fetch for the given physical ids asking for ds6w:kind, and returns the raw response
        /// text. Any exception is written to the console and leaves the result as an empty string.
        /// </summary>
        public static string FetchWebService(ArrayList physicalIds)
        {
            string returnData = "";

            string passportUrl = Utils.GetPassportUrl();
            string spaceUrl = Utils.GetSpaceURL();
            string casCookie = Utils.GetCASCookie();            
            string tenant = Utils.GetTenant().ToUpper();
            string securityContext = "";

            // The Cookie object supplies the name itself, so any "CASTGC=" prefix is removed to
            // keep only the value.
            casCookie = casCookie.Replace("CASTGC=", "");

            var handler = new HttpClientHandler();
            handler.CookieContainer = new CookieContainer();
            // The cookie is bound to the passport URL's domain, so the container sends it only to
            // that host.
            handler.CookieContainer.Add(new System.Uri(passportUrl), new Cookie("CASTGC", casCookie));

            var client = new HttpClient(handler);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var secCtxtRestUrl = spaceUrl + "/resources/pno/person/getsecuritycontext?tenant=" + tenant;

            try
            {

                // If the reply has no SecurityContext key, securityContext stays empty and an
                // empty header value is still sent below.
                using (HttpResponseMessage secCtxtRespMsg = client.GetAsync(secCtxtRestUrl).Result)
                {
                    using (HttpContent scRespContent = secCtxtRespMsg.Content)
                    {
                        string scStr = scRespContent.ReadAsStringAsync().Result;
                        var serializer = new JavaScriptSerializer();
                        var securityContextData = serializer.Deserialize<Dictionary<string, object>>(scStr);
                        object oVal;
                        if (securityContextData.TryGetValue("SecurityContext", out oVal))
                            securityContext = oVal as string;
                    }
                }

                // Add header
                client.DefaultRequestHeaders.Add("SecurityContext", securityContext);

                // Begin Populating Content
                client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                string serviceUrl = spaceUrl + "/cvservlet/fetch/v2?tenant=" + tenant;

                // Joins the ids with "," between quotes to form a JSON array body: ids A and B
                // give "physicalid":["A","B"], while an empty list gives [""].
                var allPhysicalIds = string.Join("\",\"", physicalIds.ToArray());
                var jsonData_fetchws = "{\"physicalid\":[\"" + allPhysicalIds + "\"],\"label\":\"SolidWorks-" + Environment.UserName + "-" + DateTime.Now.ToString() +"\",\"select_predicate\":[\"ds6w:kind\"]}";
                var content_fetchurl = new StringContent(jsonData_fetchws, System.Text.Encoding.UTF8, "application/json");


                using (HttpResponseMessage responseMessage_fetchurl = client.PostAsync(serviceUrl, content_fetchurl).Result)
                {
                    using (HttpContent fetchRespContent = responseMessage_fetchurl.Content)
                    {
                        returnData = fetchRespContent.ReadAsStringAsync().Result;
                    }
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return returnData;
        }
    }

    class SWSearchDefs
    {
        /// <summary>
        /// Gets a login token for a fixed scope from the host's internal interface and reads the
        /// platform URL from it. A null or empty URL is returned unchanged; otherwise a slash is
        /// added when missing and the add-in query is appended, so a URL ending in x becomes
        /// x/?addinmode=solidworks&amp;lockedapp=true&amp;activeLargeView.
        /// </summary>
        public static string GetSearchUrl()
        {
            SolidWorks.Interop.sldworks.ISldWorks theSldWrks = SwAddin.SwApp;
            SWDSInternalLib.ISldWorksDSInternal mydsInternal = (SWDSInternalLib.ISldWorksDSInternal)theSldWrks;

            string[] scopes = { "F948A2FA-EC79-4E7A-9C77-DD3B601CDF97" };

            SWDSInternalLib.Token scopeToken = mydsInternal.GetToken("SW3DSearchAddin", scopes);
            string url = mydsInternal.GetLoginInformation(scopeToken, (int)SWDSInternalLib.swLoginInformationOption_e.PlatformURL);

            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            if (!url.EndsWith("/")) url += "/";

            return url + "?addinmode=solidworks&lockedapp=true&activeLargeView";
        }        

        /// <summary>
        /// Runs the steps in a fixed order: the security context header must be on the client
        /// before the task and fetch requests, and the file-to-task map from the first query feeds
        /// the filter step. The result is a physicalid search filter, or an empty string when no
        /// task qualifies.
        /// </summary>
        public static async Task<string> Get3DSearchFilterForTasksWithSWFilesAsync(string passportUrl, string spaceURL, string casCookie, string tenantID)
        {
            casCookie = casCookie.Replace("CASTGC=", "");

            var handler = new HttpClientHandler();
            handler.CookieContainer = new CookieContainer();
            handler.CookieContainer.Add(new System.Uri(passportUrl), new Cookie("CASTGC", casCookie));

            var client = new HttpClient(handler);

            string securityContext = await GetSecurityContextAsync(client, spaceURL, tenantID);
            client.DefaultRequestHeaders.Add("SecurityContext", securityContext);
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));


            var tasksWithFiles = await GetMyTasksWithFilesAsync(client, spaceURL, tenantID);
            var taskIds = await FilterMyTasksForSWFilesAsync(client, spaceURL, tenantID, tasksWithFiles);
            return Get3DSearchFilterStringForPLMIds(taskIds);
        }

        /// <summary>
        /// Removes duplicate ids and joins them with " BOR " inside physicalid:( ... ); for
        /// example, T1, T2, T1 gives physicalid:(T1 BOR T2). With no ids it shows an information
        /// box and returns an empty string.
        /// </summary>
        private static string Get3DSearchFilterStringForPLMIds(List<string> plmIds)
        {
            plmIds = plmIds.Distinct().ToList();
            var totalNumberOfTasks = plmIds.Count;
            if (totalNumberOfTasks == 0)
            {
                string msgboxtitle = ResourceUtils.GetTextFromRes("msgbox_title", "SOLIDWORKS");
                MessageBox.Show("No Tasks found.", msgboxtitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return string.Empty;
            }
            var searchFilter = @"physicalid:(";
            for (int i = 0; i < totalNumberOfTasks; i++)
            {
                var taskId = plmIds[i];

                // Every id except the last is followed by the separator, so the string never ends
                // with " BOR ".
                if(i < (totalNumberOfTasks -1))
                    searchFilter = searchFilter + taskId + " BOR ";
                else
                    searchFilter += taskId;
            }

            searchFilter += ")";

            return searchFilter;
        }

        /// <summary>
        /// Sends one fetch for all file ids, asking for ds6w:cadMaster, and collects the tasks
        /// linked to each file whose value is exactly SOLIDWORKS. A task linked to several such
        /// files is added more than once; the caller removes the duplicates. Any exception,
        /// including a resourceid that is not among the map's keys, is caught and the ids gathered
        /// so far are returned.
        /// </summary>
        private static async Task<List<string>> FilterMyTasksForSWFilesAsync(HttpClient client, string spaceURL, string tenantID, Dictionary<string, List<string>> tasksWithFiles)
        {
            List<string> taskIds = new List<string>();
            try
            {
                string serviceUrl = spaceURL + "/cvservlet/fetch/v2?tenant=" + tenantID;

                var physicalIds = tasksWithFiles.Keys.ToArray();
                var allPhysicalIds = string.Join("\",\"", physicalIds);
                var jsonData_fetchws = "{\"physicalid\":[\"" + allPhysicalIds + "\"],\"label\":\"SolidWorks-" + Environment.UserName + "-" + DateTime.Now.ToString() + "\",\"select_predicate\":[\"ds6w:cadMaster\"]}";
                var content_fetchurl = new StringContent(jsonData_fetchws, System.Text.Encoding.UTF8, "application/json");


                using (HttpResponseMessage fetchRespMsg = await client.PostAsync(serviceUrl, content_fetchurl))
                {
                    using (HttpContent fetchRespContent = fetchRespMsg.Content)
                    {
                        string fetchedContentStr = await fetchRespContent.ReadAsStringAsync();
                        var js = new DataContractJsonSerializer(typeof(FetchWebServiceOutput));

                        var ms = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(fetchedContentStr));

                        FetchWebServiceOutput jsonObj = (FetchWebServiceOutput)js.ReadObject(ms);
                        if(jsonObj != null && jsonObj.FWSOResults != null)
                        {
                            foreach (FWSOutputResult obj in jsonObj?.FWSOResults)
                            {
                                string physicalId = "";
                                bool addId = false;
                                foreach (FWSOResultAttribute attr in obj.FWSORAttributes)
                                {
                                    // The attribute scan stops as soon as both the matching
                                    // cadMaster value and the resourceid have been seen, in
                                    // whichever order they appear.
                                    if (attr.Name.Equals("ds6w:cadMaster") && attr.Value.Equals("SOLIDWORKS"))
                                    {
                                        addId = true;
                                    }
                                    else if (attr.Name.Equals("resourceid"))
                                    {
                                        physicalId = attr.Value;
                                    }

                                    if (addId && !string.IsNullOrEmpty(physicalId))
                                    {
                                        break;
                                    }
                                }

                                if (addId && !string.IsNullOrEmpty(physicalId))
                                {
                                    taskIds.AddRange(tasksWithFiles[physicalId]);
                                }
                            }

                        }
                        
                    }
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return taskIds;
        }

        /// <summary>
        /// Lists the user's tasks, including project tasks, with their references and deliverables,
        /// and builds a map from each linked file id to the ids of tasks that are not Complete. A
        /// task that both references and delivers the same file appears once in that file's list.
        /// Errors are caught and an empty or partial map is returned.
        /// </summary>
        private static async Task<Dictionary<string, List<string>>> GetMyTasksWithFilesAsync(HttpClient client, string spaceURL, string tenantID)
        {
            Dictionary<string, List<string>> tasksWithFiles = new Dictionary<string, List<string>>();
            try
            {
                //Step 1: Get all My Task with State != Complete
                var tasksUrl = spaceURL + "/resources/v1/modeler/tasks?tenant=" + tenantID;

                UriBuilder taskUriBuilder = new UriBuilder(tasksUrl);
                // UriBuilder.Query returns the query with a leading "?", so Substring(1) strips it
                // before the extra parameters are added: "?tenant=X" becomes
                // "tenant=X&showProjectTasks=true&...".
                taskUriBuilder.Query = taskUriBuilder.Query.Substring(1) + "&showProjectTasks=true&$include=none,references,deliverables&$fields=none,state";
                using (HttpResponseMessage fetchRespMsg = await client.GetAsync(taskUriBuilder.ToString()))
                {
                    using (HttpContent fetchRespContent = fetchRespMsg.Content)
                    {
                        string fetchedContentStr = await fetchRespContent.ReadAsStringAsync();

                        var dcjs = new DataContractJsonSerializer(typeof(TaskWebServiceOutput));
                        var memstream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(fetchedContentStr));
                        TaskWebServiceOutput twsoObj = (TaskWebServiceOutput)dcjs.ReadObject(memstream);
                        // Results are used only when the service reports success with at least one
                        // item.
                        if (twsoObj != null && twsoObj.Success && twsoObj.Items > 0)
                        {
                            foreach (TWSTask task in twsoObj.Data)
                            {
                               
                                if (task.DataElements.State.Equals("Complete"))
                                {
                                    continue;
                                }
                               
                                // Missing related data or arrays are treated as empty, so a task
                                // without links adds nothing to the map.
                                TWSReference[] twsReferences = task.RelatedData?.References ?? new TWSReference[0];
                                TWSDeliverable[] twsDeliverables = task.RelatedData?.Deliverables ?? new TWSDeliverable[0];

                                foreach (TWSReference twsReference in twsReferences)
                                {
                                    if (tasksWithFiles.ContainsKey(twsReference.Id))
                                    {
                                        if(!tasksWithFiles[twsReference.Id].Contains(task.Id))
                                            tasksWithFiles[twsReference.Id].Add(task.Id);
                                    }
                                    else
                                    {
                                        tasksWithFiles[twsReference.Id] = new List<string>() { task.Id };
                                    }
                                }

                                foreach (TWSDeliverable twsDeliverable in twsDeliverables)
                                {
                                    if (tasksWithFiles.ContainsKey(twsDeliverable.Id))
                                    {
                                        if (!tasksWithFiles[twsDeliverable.Id].Contains(task.Id))
                                            tasksWithFiles[twsDeliverable.Id].Add(task.Id);
                                    }
                                    else
                                    {
                                        tasksWithFiles[twsDeliverable.Id] = new List<string>() { task.Id };
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return tasksWithFiles;
        }

        /// <summary>
        /// Returns the SecurityContext value from the person service, or an empty string when the
        /// key is missing or the request fails.
        /// </summary>
        private static async Task<string> GetSecurityContextAsync(HttpClient client, string spaceURL, string tenantID)
        {
            string securityContext = "";
            var securityContextUrl = spaceURL + "/resources/pno/person/getsecuritycontext?tenant=" + tenantID;

            try
            {
                using (HttpResponseMessage scRespMsg = await client.GetAsync(securityContextUrl))
                {
                    using (HttpContent scContent = scRespMsg.Content)
                    {
                        string scStr = await scContent.ReadAsStringAsync();
                        var serializer = new JavaScriptSerializer();
                        var securityContextData = serializer.Deserialize<Dictionary<string, object>>(scStr);
                        object oVal;
                        if (securityContextData.TryGetValue("SecurityContext", out oVal))
                            securityContext = oVal as string;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return securityContext;

        }
    }
}
