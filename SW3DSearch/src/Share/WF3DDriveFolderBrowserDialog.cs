/*
 * Hosts a web-based folder picker in a CEF browser inside a dialog and turns the user's pick into
 * a FolderOn3DDrive. It also resolves a folder ID into a backslash-separated path by querying the
 * drive service. On load the form resolves the service URLs, builds the selector page address and
 * starts the browser in the panel's window handle. Selection notifications arrive through the
 * static HandlePostMessageFromMainThread, which reaches the open dialog through a static instance
 * field. The drive service URL is cached statically and shared by the dialog and the path lookup.
 */
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using SW3DSearch.Properties;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace SW3DSearch.Share
{
    public partial class WF3DDriveFolderBrowserDialog : Form
    {
        #region member data
        /// <summary>
        /// Set by the constructor and cleared in FormClosed, so static notifications reach only the
        /// most recently constructed dialog that is still open; while it is null they are dropped.
        /// </summary>
        private static WF3DDriveFolderBrowserDialog m_3DDriveFolderBrowserDlg = null;
        /// <summary>
        /// Resolved at most once while it stays empty, then reused by every dialog instance and by
        /// Get3DDriveFolderPath.
        /// </summary>
        private static string m_3DDriveUrl = string.Empty;
        private SolidWorks.Interop.swcefcomwrapper.SWCEFComBrowser m_cefBro;
        private SYLERIX3DECEFBrowserHandler m_cefHandler;
        private FolderOn3DDrive m_selectedFolder;
        #endregion
        #region public interface
        /// <summary>
        /// Assigned only from selection notifications; a value with an empty ID disables OK and
        /// moves focus to Cancel.
        /// </summary>
        public FolderOn3DDrive SelectedFolder
        {
            get { return m_selectedFolder; }
            private set
            {
                m_selectedFolder = value;
                m_okayBtn.Enabled = !string.IsNullOrEmpty(m_selectedFolder.ID);
                if (m_okayBtn.Enabled)
                    m_okayBtn.Focus();
                else
                    m_cancelBtn.Focus();
            }
        }

        // Constructor
        public WF3DDriveFolderBrowserDialog()
        {
            m_3DDriveFolderBrowserDlg = this;
            InitializeComponent();
            this.Font = new System.Drawing.Font("Segoe UI", 8.25f);
        }

        /// <summary>
        /// When ApplicationType is 0, the tenant comes from the cached Utils field, and
        /// SetSelectedTenant runs first if that field is empty; the two URLs are then derived from
        /// that tenant. Otherwise all three values come from the Utils getters that take no tenant.
        /// </summary>
        private static void GetNecessaryURLs(out string tenantId, out string myAppsUrl, out string passportUrl)
        {
            bool isDesktopSWApp = (SwAddin.SwApp.ApplicationType == 0);
            if (isDesktopSWApp)
            {
                tenantId = Utils.m_SelectedTenantIWithIFWRole;
                if (string.IsNullOrEmpty(tenantId))
                {
                    Utils.SetSelectedTenant();
                    tenantId = Utils.m_SelectedTenantIWithIFWRole;
                }
                myAppsUrl = Utils.GetMyAppsUrlForTenant(tenantId);
                passportUrl = Utils.GetPassportUrlForTenant(tenantId);
            }
            else
            {
                myAppsUrl = Utils.GetMyAppUrl();
                tenantId = Utils.GetTenant();
                passportUrl = Utils.GetPassportUrl();
            }
        }

        private void WF3DDriveFolderBrowserDialog_Load(object sender, EventArgs e)
        {
            // Add localized text
            this.Text = ResourceUtils.GetTextFromRes("SelectFolder_Text", "Select Folder");
            m_okayBtn.Text = ResourceUtils.GetTextFromRes("Okay_Text", "OK");
            m_cancelBtn.Text = ResourceUtils.GetTextFromRes("CancelBtn_text", "&Cancel");

            // Places the dialog at the owner's top-left corner rather than the default position.
            if (this.Owner != null)
            {
                this.Location = this.Owner.Location;
            }

            // Both references may come back null; each later use checks for null, so without a
            // browser the dialog opens with an empty panel.
            SwAddin.GetCEFBrowserAndHandler(ref m_cefBro, ref m_cefHandler);
            if (m_cefHandler != null)
                m_cefHandler.KeyStrokeEvent += CEFHandler_KeyStrokeEvent;

            if (m_cefBro != null)
            {
                string myAppsUrl;
                string tenantId;
                string passportUrl;
                GetNecessaryURLs(out tenantId, out myAppsUrl, out passportUrl);
                if (string.IsNullOrEmpty(m_3DDriveUrl))
                {
                    m_3DDriveUrl = WebServicesUtils.GetServiceUrl(myAppsUrl, passportUrl, tenantId, "drive");
                }

                // Produces a query such as
                // "...?myAppsUrl=X&multiEnv=False&envId=T&accessright=edit&createFolder=True&selectType=DriveFolder";
                // bool.ToString yields the capitalized "True" and "False".
                string html = m_3DDriveUrl + "/webapps/W3DDriveComponent/DriveContentSelector.html";
                string accessright = "edit";
                string selectType = "DriveFolder";
                bool shouldCreateFolder = true;
                bool multiEnv = false;
                string fullURL = html + "?myAppsUrl=" + myAppsUrl +
                                                 "&multiEnv=" + multiEnv.ToString() +
                                                 "&envId=" + tenantId +
                                                 "&accessright=" + accessright +
                                                 "&createFolder=" + shouldCreateFolder.ToString() +
                                                 "&selectType=" + selectType;
                m_cefBro.URL = fullURL;
                // The browser attaches to the panel through its native handle, so WinForms does
                // not lay it out; the Resize handler keeps its size in step.
                m_cefBro.StartBrowser(m_3DDriveBrowserPanel.Handle.ToInt64());
            }

        }

        /// <summary>
        /// Claims only Enter and Escape, leaving other keys to the browser.
        /// </summary>
        private void CEFHandler_KeyStrokeEvent(Keys pressedKey, ref bool isEventHandled)
        {
            // Send Enter/Esca etc. key events back to dialog
            if (pressedKey.Equals(Keys.Return) || pressedKey.Equals(Keys.Escape))
            {
                isEventHandled = true;
                // BeginInvoke queues the call on the form's UI thread. ProcessDialogKey then acts
                // through the form's AcceptButton and CancelButton, which are set to OK and
                // Cancel.
                this.BeginInvoke(new Action(() => { ProcessDialogKey(pressedKey); }));
            }
        }

        /// <summary>
        /// Unsubscribes before cleanup so the handler holds no reference to a closed form. Clearing
        /// the static instance makes later onSelect notifications a no-op.
        /// </summary>
        private void WF3DDriveFolderBrowserDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_cefHandler != null)
            {
                m_cefHandler.KeyStrokeEvent -= CEFHandler_KeyStrokeEvent;
                m_cefHandler.Cleanup();
            }

            if (m_cefBro != null)
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_cefBro);
            m_cefBro = null;
            m_cefHandler = null;
            m_3DDriveFolderBrowserDlg = null;
        }

        /// <summary>
        /// Needed because the embedded browser does not follow the docked panel by itself.
        /// </summary>
        private void WF3DDriveFolderBrowserDialog_Resize(object sender, EventArgs e)
        {
            if (m_cefBro != null)
                m_cefBro.ResizeBrowser(m_3DDriveBrowserPanel.Width, m_3DDriveBrowserPanel.Height);
        }

        // Update UI content from main thread, not from the browser thread.
        internal static void HandlePostMessageFromMainThread(string notification, object notificationData)
        {
            if (m_3DDriveFolderBrowserDlg == null)
                return;

            switch (notification)
            {
                case "onSelect":
                    var serializer = new JavaScriptSerializer();
                    // JavaScriptSerializer turns a JSON array into object[] and each JSON object
                    // into a dictionary, so the element is indexed by key.
                    dynamic selectedItems = serializer.DeserializeObject((string)notificationData);
                    // Only the first selected item is used; a non-array payload or an empty array
                    // clears the selection and disables OK.
                    if (selectedItems is System.Array && ((System.Array)selectedItems).Length > 0)
                    {
                        dynamic selectedItem = ((System.Array)selectedItems).GetValue(0);
                        m_3DDriveFolderBrowserDlg.SelectedFolder = new FolderOn3DDrive(selectedItem["objectId"] as string, selectedItem["displayName"] as string);
                    }
                    else
                        m_3DDriveFolderBrowserDlg.SelectedFolder = FolderOn3DDrive.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns an empty string for an empty ID, or when the lookup has not finished within five
        /// seconds.
        /// </summary>
        public static string Get3DDriveFolderPath(string folderID)
        {
            string folderPath = string.Empty;
            if (!string.IsNullOrEmpty(folderID))
            {
                string tenantId = string.Empty, myAppsUrl = string.Empty, passportUrl = string.Empty;
                GetNecessaryURLs(out tenantId, out myAppsUrl, out passportUrl);
                if (string.IsNullOrEmpty(m_3DDriveUrl))
                {
                    m_3DDriveUrl = WebServicesUtils.GetServiceUrl(myAppsUrl, passportUrl, tenantId, "drive");
                }

                // The cookie container carries the session for passportUrl and the tenant, so
                // drive requests are made as the current user.
                HttpClientHandler clientHandler = new HttpClientHandler();
                clientHandler.CookieContainer = WebServicesUtils.GetCookieContainer(passportUrl, Utils.GetCASCookie(), tenantId);
                HttpClient httpClient = new HttpClient(clientHandler);
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // Task.Run puts the async work on a thread pool thread with no UI synchronization
                // context. Blocking on it with Wait therefore cannot deadlock the awaits inside.
                var t = Task.Run(() => Get3DDriveFolderPathAsync(httpClient, m_3DDriveUrl, folderID, tenantId));
                if (t.Wait(5000))
                    folderPath = t.Result;
            }
            return folderPath;
        }

        /// <summary>
        /// Walks from the given folder up through its parents, prepending each title. For example,
        /// C (parent B), B (parent A) and A (no parent) give "A\B\C".
        /// </summary>
        public static async Task<string> Get3DDriveFolderPathAsync(HttpClient httpClient, string driveUrl, string folderID, string tenantId)
        {
            string folderPath = string.Empty;
            while (!string.IsNullOrEmpty(folderID))
            {
                string clientReq = driveUrl + "/resources/3ddrive/v1/bos/" + folderID + "?tenant=" + tenantId;
                // Cleared before each request so the loop ends unless this response supplies a
                // parentid; a failed request or a thrown exception therefore stops the walk and
                // keeps the path built so far.
                folderID = string.Empty;
                string scStr = string.Empty;
                try
                {
                    using (HttpResponseMessage scRespMsg = await httpClient.GetAsync(clientReq))
                    {
                        if (scRespMsg.IsSuccessStatusCode)
                        {
                            using (HttpContent scContent = scRespMsg.Content)
                            {
                                scStr = await scContent.ReadAsStringAsync();
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(scStr))
                    {
                        var serializer = new JavaScriptSerializer();
                        dynamic scObj = serializer.DeserializeObject(scStr);

                        if (scObj != null)
                        {
                            // Counts down the two keys needed, title and parentid, so the scan of
                            // this object stops once both have been read.
                            int propertiesToBeLooked = 2;
                            foreach (var i in scObj)
                            {
                                if (i.Key.Equals("title", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    if (!string.IsNullOrEmpty(folderPath))
                                        folderPath = i.Value + @"\" + folderPath;
                                    else
                                        folderPath = i.Value;
                                    propertiesToBeLooked--;
                                }
                                else if (i.Key.Equals("parentid", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    folderID = i.Value;
                                    propertiesToBeLooked--;
                                }
                                if (propertiesToBeLooked == 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Continue
                }
            }
            return folderPath;
        }
        #endregion

    }
}
