/*
 * Tests parts of the SW3DSearch add-in that can run without the CAD host: its browser script
 * object, search filter JSON, reply parsing, file type and share format rules, stored share
 * choices, cookie and service URL lookup, the drive folder path walk, task search and the folder
 * picker. Web calls go to LocalWebService, which serves the test's canned replies on a loopback
 * port from a background thread and records each request. PostingHost replaces the host for the
 * script object and records what the add-in posts back to it. Tests that change static state, such
 * as SwAddin.SwApp, the dialog's private drive URL or registry keys, put it back in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SW3DSearch;
using SW3DSearch.Share;
using SW3DSearch.SWWPFControls;
using Xunit;

namespace Tests.SW3DSearch
{
    /// <summary>
    /// A web service on this machine (127.0.0.1, a free port) that answers each request with the
    /// text its handler gives, or 404 for null. It keeps what it was asked.
    /// </summary>
    internal sealed class LocalWebService : IDisposable
    {
        /// <summary>
        /// Bound to the prefix built in the constructor; closing it in Dispose makes the blocked
        /// GetContext in Serve throw, which ends the serving thread.
        /// </summary>
        private readonly HttpListener m_listener = new HttpListener();
        /// <summary>
        /// Called with the request and its body already read as text; a null reply becomes a 404.
        /// </summary>
        private readonly Func<HttpListenerRequest, string, string> m_handler;
        /// <summary>
        /// Requests and SecurityContexts are both filled under the same lock, so entry i of each
        /// belongs to the same request; SecurityContexts holds null when the request had no
        /// SecurityContext header.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        public readonly List<string> SecurityContexts = new List<string>();
        public string Url { get; }

        public LocalWebService(Func<HttpListenerRequest, string, string> handler)
        {
            // Port 0 lets the OS pick a free loopback port; the probe is stopped so that the
            // HttpListener can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            m_handler = handler;
            Url = "http://127.0.0.1:" + port;
            // HttpListener prefixes must end in a slash, while Url keeps none so tests can append
            // paths such as "/missing" to it.
            m_listener.Prefixes.Add(Url + "/");
            m_listener.Start();
            // A background thread does not keep the test process alive if Dispose is never
            // reached.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext blocks until a request arrives; once the listener is closed it throws
                // and the thread returns.
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }

                string body;
                // The body is read before the handler runs, so handlers get it as a string;
                // StreamReader reads it as UTF-8 by default.
                using (var reader = new System.IO.StreamReader(context.Request.InputStream))
                    body = reader.ReadToEnd();
                lock (Requests)
                {
                    Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                    SecurityContexts.Add(context.Request.Headers["SecurityContext"]);
                }
                // The handler runs on the serving thread, so locals it sets in a test (asked,
                // fetchBody) are written there and read by the test only after the awaited call
                // has received this reply.
                string reply = m_handler(context.Request, body);
                // A null reply gives status 404 with an empty body; the content type is JSON
                // either way.
                context.Response.StatusCode = reply == null ? 404 : 200;
                byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }

    public class AddinTests
    {
        /// <summary>
        /// The host application as the add-in sees it: keeps what the add-in posts back to it.
        /// </summary>
        private class PostingHost : RealProxy
        {
            /// <summary>
            /// Each entry pairs the add-in id passed as the first argument with the callback object
            /// posted as the second.
            /// </summary>
            public readonly List<Tuple<int, AddinCallbackData>> Posted = new List<Tuple<int, AddinCallbackData>>();

            public PostingHost() : base(typeof(ISldWorks)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                if (call.MethodName == "PostMessageToApplicationx64")
                {
                    // The second argument is an IUnknown pointer held in a long;
                    // GetObjectForIUnknown turns it back into the managed AddinCallbackData the
                    // add-in posted, so its fields can be checked.
                    var data = (AddinCallbackData)Marshal.GetObjectForIUnknown(new IntPtr((long)call.Args[1]));
                    Posted.Add(Tuple.Create((int)call.Args[0], data));
                    // PostMessageToApplicationx64 returns bool, so it answers true; every other
                    // call gets null.
                    result = true;
                }
                return new ReturnMessage(result, null, 0, null, call);
            }
        }

        private static string LastEvent(SW3DSearchJSObjectImpl jsObject)
        {
            // Reads the private mLastEvent field by reflection; GetField returns null if the field
            // is renamed, and the call then throws NullReferenceException.
            return (string)typeof(SW3DSearchJSObjectImpl).GetField("mLastEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(jsObject);
        }

        [Fact]
        public void BrowserEventsArePostedBackToTheHostForTheirHandler()
        {
            var host = new PostingHost();
            // The last argument, 7, is the add-in id; the test requires every post to carry it.
            var jsObject = new SW3DSearchJSObjectImpl((ISldWorks)host.GetTransparentProxy(), null, null, 7);

            // Five calls but four posts: the unknown event at the end posts nothing, and the order
            // of Posted follows the order of these calls.
            jsObject.sendString("{\"operation\":\"readyForInit\"}");
            jsObject.sendString("{\"event\":\"search_ready\"}");
            jsObject.sendString("onSelect", "[{\"objectId\":\"F1\"}]");
            jsObject.sendString("onCancel", "task");
            jsObject.sendString("{\"event\":\"unknown\"}");

            Assert.Equal(new[] { "bm", "aaa", "3DDrive", "CreateNewTask" }, host.Posted.Select(p => p.Item2.Payload));
            Assert.All(host.Posted, p => Assert.Equal(7, p.Item1));
            // For onSelect the notification name and the raw JSON array both travel in the
            // callback object, not in mLastEvent.
            Assert.Equal("onSelect", host.Posted[2].Item2.Notification);
            Assert.Equal("[{\"objectId\":\"F1\"}]", host.Posted[2].Item2.NotificationData);
            Assert.Equal("onCancel", host.Posted[3].Item2.Notification);
            // The search event is kept for processSendString; the drive selection travels in the
            // callback instead.
            Assert.Equal("{\"event\":\"search_ready\"}", LastEvent(jsObject));
        }

        [Fact]
        public void BookmarkEventsBecomeTheJsonTheBookmarkHandlersRead()
        {
            var jsObject = new SW3DSearchJSObjectImpl((ISldWorks)new PostingHost().GetTransparentProxy(), null, null, 1);

            // The text after "selectedObjectsInContent=" is turned into JSON that a
            // SelectedBookmarks contract can read, with id and label kept.
            jsObject.sendString("selectedObjectsInContent=[{\"id\":\"B1\",\"label\":\"Bracket\",\"kind\":[\"XCADExtension\",\"3DPart\"]}]");
            var ser = new DataContractJsonSerializer(typeof(SelectedBookmarks));
            // The JSON is fed as UTF-16 bytes; DataContractJsonSerializer detects the encoding
            // from the bytes.
            var selected = (SelectedBookmarks)ser.ReadObject(new System.IO.MemoryStream(Encoding.Unicode.GetBytes(LastEvent(jsObject))));
            Assert.Equal("B1", selected.Items.Single().Id);
            Assert.Equal("Bracket", selected.Items.Single().Label);

            jsObject.sendString("BookmarkEditorReady");
            // BookmarkEditorReady becomes a JSON object whose BookmarkFilterReady key holds an
            // empty string.
            var ready = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(LastEvent(jsObject));
            Assert.Equal("", ready["BookmarkFilterReady"]);
        }

        [Fact]
        public void SearchFiltersSerializeTheirContextForTheSearchPage()
        {
            var filter = new SearchFilterAssyDrawing();
            // The @ prefix is needed because event is a C# keyword; the serialized JSON key is
            // plain "event".
            filter.@event = "RegisterContext";
            filter.content.tenant = "R1132";
            // Serializing and reading back as a dictionary checks the JSON shape the page
            // receives, not the object's properties.
            var json = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(new JavaScriptSerializer().Serialize(filter));
            var content = (Dictionary<string, object>)json["content"];

            Assert.Equal("RegisterContext", json["event"]);
            Assert.Equal("1.0", json["version"]);
            Assert.Equal("R1132", content["tenant"]);
            // The precondition is fixed by the filter class; only the tenant was set by the test.
            Assert.Equal("(ds6w_58_cadmaster:SOLIDWORKS) AND (flattenedtaxonomies:types/VPMReference OR flattenedtaxonomies:types/Drawing) AND " +
                         "([ds6w:kind]:DraftingRepresentation OR [ds6w:kind]:XCADExtension AND NOT [ds6w:kind]:3DPart)", content["precond"]);
            // The base constructor sets these on the subclass's own context.
            Assert.Equal(true, content["multiSel"]);
            Assert.Equal(true, ((Dictionary<string, object>)content["UXOptions"])["dblClk"]);
            // JavaScriptSerializer turns JSON arrays into ArrayList and JSON objects into
            // Dictionary<string, object>, hence these casts.
            var types = ((System.Collections.ArrayList)((Dictionary<string, object>)content["advanced_search"])["ds6w_type"])
                .Cast<Dictionary<string, object>>().Select(t => t["uri"]);
            Assert.Equal(new[] { "ds6wg:3DShape", "ds6wg:Drawing", "ds6wg:VPMReference", "ds6wg:XCADNonPSBaseRepReference" }, types);
        }

        [Fact]
        public void FetchedKindsGiveEachResourceItsFileType()
        {
            // Three results: P1 has kinds XCADExtension and 3DPart and maps to a part; A1 has
            // XCADExtension alone and maps to an assembly; D1 has DraftingRepresentation and maps
            // to a drawing. Attribute order differs between results and the last has no sort, so
            // neither affects the mapping.
            string reply = "{\"results\":[" +
                "{\"sort\":{\"sortValue\":2,\"sortType\":\"relevance\"},\"attributes\":[{\"name\":\"resourceid\",\"value\":\"P1\"},{\"name\":\"ds6w:kind\",\"value\":\"XCADExtension\"},{\"name\":\"ds6w:kind\",\"value\":\"3DPart\"}]}," +
                "{\"sort\":{\"sortValue\":1,\"sortType\":\"relevance\"},\"attributes\":[{\"name\":\"ds6w:kind\",\"value\":\"XCADExtension\"},{\"name\":\"resourceid\",\"value\":\"A1\"}]}," +
                "{\"attributes\":[{\"name\":\"ds6w:kind\",\"value\":\"DraftingRepresentation\"},{\"name\":\"resourceid\",\"value\":\"D1\"}]}]}";

            var map = SWBookmarksDefs.GetObjectFromJSONString(reply);

            Assert.Equal(Utils.FileType.ePartDoc, map["P1"]);
            Assert.Equal(Utils.FileType.eAssyDoc, map["A1"]);
            Assert.Equal(Utils.FileType.eDrawingDoc, map["D1"]);
            // An empty reply or one without results gives an empty map rather than an exception.
            Assert.Empty(SWBookmarksDefs.GetObjectFromJSONString(""));
            Assert.Empty(SWBookmarksDefs.GetObjectFromJSONString("{}"));
        }

        [Fact]
        public void FileTypesFollowTheExtensionWhateverItsCase()
        {
            // An upper-case extension is matched, so the comparison ignores case.
            Assert.Equal(Utils.FileType.ePartDoc, SWFileUtils.GetFileType(@"C:\work\Bracket.SLDPRT"));
            // A template extension maps to the same type as its document extension.
            Assert.Equal(Utils.FileType.eAssyDoc, SWFileUtils.GetFileType("frame.asmdot"));
            Assert.Equal(Utils.FileType.eDrawingDoc, SWFileUtils.GetFileType("frame.slddrw"));
            // A symbol file is a drawing only when asked for.
            Assert.Equal(Utils.FileType.eUnknownDoc, SWFileUtils.GetFileType("weld.sldsym"));
            // The second argument turns symbol files into drawings; without it they are unknown.
            Assert.Equal(Utils.FileType.eDrawingDoc, SWFileUtils.GetFileType("weld.sldsym", true));
            Assert.Equal(Utils.FileType.eUnknownDoc, SWFileUtils.GetFileType("readme"));
        }

        [Fact]
        public void ShareFormatsFollowTheTabAndTheDocumentType()
        {
            // Assert.Equal compares the sequences in order, so the order of the supported formats
            // is part of what is tested.
            Assert.Equal(new Enum[] { swFileFormat_e.swFileFormat_3DXml, swFileFormat_e.swFileFormat_SldPrt, swFileFormat_e.swFileFormat_PNG },
                ShareUtils.GetSupportedSharingFileFormats(swShareCommandTab_e.MakersCommunity, "Part"));
            Assert.Equal(new Enum[] { swFileFormat_e.swFileFormat_Pdf, swFileFormat_e.swFileFormat_Slddrw, swFileFormat_e.swFileFormat_Dxf,
                                      swFileFormat_e.swFileFormat_Dwg, swFileFormat_e.swFileFormat_PNG },
                ShareUtils.GetSupportedSharingFileFormats(swShareCommandTab_e.ShareFile, "Drawing"));
            // A tab with no formats and a document type it does not know both give an empty list.
            Assert.Empty(ShareUtils.GetSupportedSharingFileFormats(swShareCommandTab_e.HomeByMe, "Part"));
            Assert.Empty(ShareUtils.GetSupportedSharingFileFormats(swShareCommandTab_e.ShareFile, "Sheet"));

            var descriptions = ShareUtils.GetAllEnumValuesAndDescriptions(typeof(swShareCommandTab_e), false);
            Assert.Equal("None", descriptions[swShareCommandTab_e.None]);
            Assert.Equal("MAKERS community", descriptions[swShareCommandTab_e.MakersCommunity]);
            // With no string of that name, the localized text is the description.
            Assert.Equal("STL (*.stl)", ShareUtils.GetEnumvalueDescriptionLocalized(swFileFormat_e.swFileFormat_Stl));
            // A type that is not an enum gives an empty description map.
            Assert.Empty(ShareUtils.GetAllEnumValuesAndDescriptions(typeof(string)));
            // The test requires that an undefined enum value makes the call throw
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => ShareUtils.GetEnumvalueDescription((swFileFormat_e)99));
        }

        [Fact]
        public void ShareChoicesAreKeptPerTabAndDocumentType()
        {
            TbRegTests.UseTestRoot();
            try
            {
                ShareUtils.SetShareFileFormat(swFileFormat_e.swFileFormat_Pdf, "Part");
                ShareUtils.SetShareFileFormat(swFileFormat_e.swFileFormat_Dwg, "Drawing");
                ShareUtils.SetLastSelected3DDriveFolder("F7", @"Root\Parts");

                Assert.Equal(swFileFormat_e.swFileFormat_Pdf, ShareUtils.GetShareFileFormat("Part", swFileFormat_e.swFileFormat_3DXml));
                Assert.Equal(swFileFormat_e.swFileFormat_Dwg, ShareUtils.GetShareFileFormat("Drawing", swFileFormat_e.swFileFormat_Pdf));
                // No community format was stored for Part, so the default passed in comes back.
                Assert.Equal(swFileFormat_e.swFileFormat_PNG, ShareUtils.GetShareInCommunityFormat("Part", swFileFormat_e.swFileFormat_PNG));
                // Nothing stored the tab directly; after the calls above the last selected tab
                // reads back as ShareFile.
                Assert.Equal(swShareCommandTab_e.ShareFile, ShareUtils.GetLastSelectedTab());
                ShareUtils.GetLastSelected3DDriveFolder(out string folderId, out string folderPath);
                Assert.Equal("F7", folderId);
                Assert.Equal(@"Root\Parts", folderPath);
            }
            finally
            {
                // Removes the whole test key tree so that the choices written above do not stay in
                // the user's registry.
                Registry.CurrentUser.DeleteSubKeyTree(@"software\" + TbRegTests.Root, false);
            }
        }

        [Fact]
        public void CookiesCarryTheTicketForThePassportDomainAndTheTenant()
        {
            // Built from the passport URL, the raw "CASTGC=" cookie text and the tenant id.
            var container = WebServicesUtils.GetCookieContainer("https://passport.example.org/cas", "CASTGC=TGT-1", "R1132");

            // The ticket goes to every host of the passport's domain, without its "CASTGC=" prefix;
            // the tenant's copy only to the passport.
            var login = container.GetCookies(new Uri("https://passport.example.org/cas/login"));
            var space = container.GetCookies(new Uri("https://space.example.org/"));
            Assert.Equal("TGT-1", login["CASTGC"].Value);
            // The tenant's cookie name uses the tenant id in lower case: "R1132" becomes
            // "CASTGC_r1132".
            Assert.Equal("TGT-1", login["CASTGC_r1132"].Value);
            Assert.Equal("TGT-1", space["CASTGC"].Value);
            Assert.Null(space["CASTGC_r1132"]);
            // With an empty passport URL no cookie is added for any host.
            Assert.Empty(WebServicesUtils.GetCookieContainer("", "CASTGC=TGT-1", null).GetCookies(new Uri("https://passport.example.org/")).Cast<Cookie>());
        }

        [Fact]
        public void ServiceUrlIsTheTenantsServiceOfThatName()
        {
            // Two platforms; OTHER has a drive service but the wrong id. Matching "r1132" to
            // "R1132" and "drive" to "DRIVE" shows both lookups ignore case.
            string services = "{\"platforms\":[" +
                "{\"id\":\"OTHER\",\"services\":[{\"id\":\"drive\",\"url\":\"https://other/drive\"}]}," +
                "{\"id\":\"R1132\",\"services\":[{\"id\":\"space\",\"url\":\"https://r1132/space\"},{\"id\":\"DRIVE\",\"url\":\"https://r1132/drive\"}]}]}";
            string asked = null;
            using (var service = new LocalWebService((request, body) =>
            {
                if (request.Url.AbsolutePath != "/cas/login")
                    return null;
                // Records the service query parameter, which must be the apps URL joined with the
                // services path and query asserted below.
                asked = request.QueryString["service"];
                return services;
            }))
            using (var client = new HttpClient())
            {
                string url = WebServicesUtils.GetServiceUrlAsync(client, service.Url, "https://myapps", "r1132", "drive").Result;

                Assert.Equal("https://r1132/drive", url);
                Assert.Equal("https://myapps/api/v1/services?cors=true&xrequestedwith=xmlhttprequest", asked);
                // An unknown tenant, a 404 reply and an empty passport URL each give an empty
                // string instead of an exception.
                Assert.Equal("", WebServicesUtils.GetServiceUrlAsync(client, service.Url, "https://myapps", "NONE", "drive").Result);
                Assert.Equal("", WebServicesUtils.GetServiceUrlAsync(client, service.Url + "/missing", "https://myapps", "r1132", "drive").Result);
                Assert.Equal("", WebServicesUtils.GetServiceUrlAsync(client, "", "https://myapps", "r1132", "drive").Result);
            }
        }

        [Fact]
        public void DriveFolderPathIsBuiltFromTheFolderUpToTheRoot()
        {
            // The chain F3 to F2 to F1 ends at F1, which has no parentid; key order differs inside
            // each JSON object.
            var folders = new Dictionary<string, string>
            {
                { "F3", "{\"title\":\"Parts\",\"parentid\":\"F2\",\"owner\":\"me\"}" },
                { "F2", "{\"parentid\":\"F1\",\"title\":\"Projects\"}" },
                { "F1", "{\"title\":\"Root\"}" },
            };
            using (var service = new LocalWebService((request, body) =>
            {
                string id = request.Url.AbsolutePath.Split('/').Last();
                // A request without the tenant or for an unknown id gets a 404.
                return request.QueryString["tenant"] == "R1132" && folders.ContainsKey(id) ? folders[id] : null;
            }))
            using (var client = new HttpClient())
            {
                Assert.Equal(@"Root\Projects\Parts", WF3DDriveFolderBrowserDialog.Get3DDriveFolderPathAsync(client, service.Url, "F3", "R1132").Result);
                // A folder the service does not know ends the walk with what was built.
                folders["F1"] = null;
                // With F1 answering 404 the walk stops and returns the path built so far,
                // "Projects\Parts".
                Assert.Equal(@"Projects\Parts", WF3DDriveFolderBrowserDialog.Get3DDriveFolderPathAsync(client, service.Url, "F3", "R1132").Result);
            }

            // A drive that takes the request and never answers: the caller gets no path once its
            // five seconds are up.
            var before = SwAddin.SwApp;
            // Get3DDriveFolderPath takes the drive URL from this private static field, which is
            // set by reflection here and reset in finally.
            var driveUrl = typeof(WF3DDriveFolderBrowserDialog).GetField("m_3DDriveUrl", BindingFlags.NonPublic | BindingFlags.Static);
            // The TcpListener accepts connections at the OS level but never reads or replies, so
            // the request waits until the caller gives up.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                // SwAddin.SwApp is static and shared, so it is saved before and restored after the
                // call.
                SwAddin.SwApp = new SldWorksApplication().Application;
                driveUrl.SetValue(null, "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
                var clock = Stopwatch.StartNew();
                Assert.Equal("", WF3DDriveFolderBrowserDialog.Get3DDriveFolderPath("F3"));
                // Between 4 and 30 seconds: at least close to the five-second limit, with slack
                // for a slow machine.
                Assert.InRange(clock.Elapsed.TotalSeconds, 4, 30);
            }
            finally
            {
                silent.Stop();
                driveUrl.SetValue(null, "");
                SwAddin.SwApp = before;
            }
        }

        [Fact]
        public void TaskSearchFindsTheOpenTasksOfCadFiles()
        {
            // T1 (In Work) uses F1 and F2, T2 (Complete) uses F1, T3 (Active) uses F1 and F3; the
            // fetch marks F1 and F3 as SOLIDWORKS and F2 as OTHER. The filter keeps T1 and T3 and
            // leaves out the completed T2.
            string tasks = "{\"success\":true,\"statusCode\":200,\"items\":3,\"data\":[" +
                "{\"id\":\"T1\",\"dataelements\":{\"state\":\"In Work\"},\"relateddata\":{\"references\":[{\"id\":\"F1\"}],\"deliverables\":[{\"id\":\"F2\"}]}}," +
                "{\"id\":\"T2\",\"dataelements\":{\"state\":\"Complete\"},\"relateddata\":{\"references\":[{\"id\":\"F1\"}]}}," +
                "{\"id\":\"T3\",\"dataelements\":{\"state\":\"Active\"},\"relateddata\":{\"deliverables\":[{\"id\":\"F1\"},{\"id\":\"F3\"}]}}]}";
            string fetched = "{\"results\":[" +
                "{\"attributes\":[{\"name\":\"ds6w:cadMaster\",\"value\":\"SOLIDWORKS\"},{\"name\":\"resourceid\",\"value\":\"F1\"}]}," +
                "{\"attributes\":[{\"name\":\"resourceid\",\"value\":\"F2\"},{\"name\":\"ds6w:cadMaster\",\"value\":\"OTHER\"}]}," +
                "{\"attributes\":[{\"name\":\"resourceid\",\"value\":\"F3\"},{\"name\":\"ds6w:cadMaster\",\"value\":\"SOLIDWORKS\"}]}]}";
            string fetchBody = null;
            using (var service = new LocalWebService((request, body) =>
            {
                if (request.QueryString["tenant"] != "R1132")
                    return null;
                switch (request.Url.AbsolutePath)
                {
                    // The security context returned here must appear in the SecurityContext header
                    // of the last request, as asserted below.
                    case "/resources/pno/person/getsecuritycontext": return "{\"SecurityContext\":\"VPLMProjectLeader.Company.Default\"}";
                    case "/resources/v1/modeler/tasks": return tasks;
                    case "/cvservlet/fetch/v2": fetchBody = body; return fetched;
                    default: return null;
                }
            }))
            {
                // The same local URL serves both service base URLs passed in.
                string filter = SWSearchDefs.Get3DSearchFilterForTasksWithSWFilesAsync(service.Url, service.Url, "CASTGC=TGT-1", "R1132").Result;

                Assert.Equal("physicalid:(T1 BOR T3)", filter);
                // The fetch body lists each file id once, in first-seen order, and asks only for
                // the cadMaster attribute.
                Assert.Contains("\"physicalid\":[\"F1\",\"F2\",\"F3\"]", fetchBody);
                Assert.Contains("\"select_predicate\":[\"ds6w:cadMaster\"]", fetchBody);
                Assert.Equal("VPLMProjectLeader.Company.Default", service.SecurityContexts.Last());
            }
        }

        [Fact]
        public void DriveFolderPickerTakesTheFirstFolderPostedOnSelect()
        {
            using (var dialog = new WF3DDriveFolderBrowserDialog())
            {
                // The static handler writes into the open dialog's SelectedFolder; only the first
                // folder of the array is taken, so F4 is ignored.
                WF3DDriveFolderBrowserDialog.HandlePostMessageFromMainThread("onSelect", "[{\"objectId\":\"F3\",\"displayName\":\"Parts\"},{\"objectId\":\"F4\"}]");
                Assert.Equal("F3", dialog.SelectedFolder.ID);
                Assert.Equal("Parts", dialog.SelectedFolder.DisplayName);

                // An empty array clears the selected ID to an empty string.
                WF3DDriveFolderBrowserDialog.HandlePostMessageFromMainThread("onSelect", "[]");
                Assert.Equal("", dialog.SelectedFolder.ID);

                // Other notifications leave the selection.
                WF3DDriveFolderBrowserDialog.HandlePostMessageFromMainThread("onCancel", "[{\"objectId\":\"F9\"}]");
                Assert.Equal("", dialog.SelectedFolder.ID);
            }
        }
    }
}
