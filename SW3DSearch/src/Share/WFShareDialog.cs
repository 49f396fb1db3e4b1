/*
 * A WinForms share dialog that hosts a WPF tab panel on the left and a WPF content panel on the
 * right. OnTabSwitch passes a tab choice to UpdateDlgControls. That method takes or creates the
 * tab's cached content panel through GetContentPanel, sets the OK label and shows the panel. Text
 * changes in that panel run ShareContentChanged, which decides whether OK is enabled. Pressing OK
 * copies the active panel's selections into a ShareInfo that callers read through GetShareInfo;
 * the HomeByMe tab instead keeps the dialog open with its inputs disabled. Window placement is
 * restored on load and saved on closing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SW3DSearch.Properties;
using System.Diagnostics;
using System.Drawing;

namespace SW3DSearch.Share
{
    // ReSharper disable once InconsistentNaming
    public partial class WFShareDialog : Form
    {
        public string DocName { get; private set; } = string.Empty;
        public string DocFullPathName { get; private set; } = string.Empty;
        public string DocType { get; private set; } = string.Empty;
        /// <summary>
        /// These flags are set only in the constructor and then steer the OK label, its enabled
        /// state and the help source.
        /// </summary>
        public bool IsExternalSharingEnabled { get; private set; } = false;
        public bool IsSWDesktopShare { get; private set; } = false;
        public bool Is3DSwymRoleEnabled { get; private set; } = false;
        public bool isUserLoggedIn { get; private set; } = false;
        public bool isUseWebHelpEnabled { get; private set; } = false;
        /// <summary>
        /// Stays null until okayBtn_Click or FillShareInfo fills it, so a cancelled dialog makes
        /// GetShareInfo return null.
        /// </summary>
        private ShareInfo m_shareInfo;
        public WFShareDialog(string docPath, string docType, bool isExternalEnabled)
        {
            this.DocName = System.IO.Path.GetFileNameWithoutExtension(docPath);
            this.DocFullPathName = docPath;
            this.DocType = docType;
            // Treats ApplicationType 0 as the desktop case; the login and role checks below depend
            // on it.
            this.IsSWDesktopShare = SwAddin.SwApp.ApplicationType == 0;
            var swInternal = (SWInternalLib.SldWorksInternal2)SwAddin.SwApp;
            isUserLoggedIn = swInternal.GetIsUserLoggedIn();
            if (this.IsSWDesktopShare && isUserLoggedIn)
            {
                //if Tenant selected in SWDesktop doesn't contain the required 3DSwym role, 
                //and thus m_SelectedTenantIWithIFWRole is empty then "Continue Button" should be hidden.
                if (!string.IsNullOrEmpty(Utils.m_SelectedTenantIWithIFWRole))
                    Is3DSwymRoleEnabled = true;
            }
            // Outside the desktop case the role is always treated as present, so
            // Is3DSwymRoleEnabled is false only for a desktop session that is logged out or has no
            // tenant value.
            if (IsSWDesktopShare.Equals(false))
                Is3DSwymRoleEnabled = true;
            IsExternalSharingEnabled = isExternalEnabled;
            isUseWebHelpEnabled = swInternal.GetUseWebHelp();
            // set resource images for WPF based on the DPI of current screen
            Properties.ResourceUtils.InitializeResourceImagesWRTDPIForShareDialog();
            InitializeComponent();
            // Set after InitializeComponent so it replaces the font from the designer.
            this.Font = new System.Drawing.Font("Segoe UI", 8.25f);
        }

        // ReSharper disable once InconsistentNaming
        public ShareInfo GetShareInfo()
        {
            return m_shareInfo;
        }

        private void WFShareDialog_Load(object sender, EventArgs e)
        {
            // With the designer's 800x700 client area and 12 px bottom padding, this gives
            // 802x688. Together with the table's x of -1, that spans one pixel past each side
            // edge.
            m_mainTLP.Size = new Size(this.ClientSize.Width + 2, this.ClientSize.Height - this.Padding.Bottom);
            WindowPlacementHandler.ReadNSetWindowPlacement(sender as Form);
            InitializeControls();
        }

        private void InitializeControls()
        {
            this.Text = ResourceUtils.GetTextFromRes("Share_Text", "Share");
            m_cancelBtn.Text = ResourceUtils.GetTextFromRes("CancelBtn_text", "Cancel");
            m_helpBtn.Text = ResourceUtils.GetTextFromRes("HelpBtn_text", "Help");

            // Only the tab panel is created here; the content host stays empty until the first
            // UpdateDlgControls call.
            m_wpfTabPanelEleHost.Child = new WPFShareTabPanel(this);
        }

        private void WFShareDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            WindowPlacementHandler.WriteWindowPlacement(this);
        }

        private void okayBtn_Click(object sender, EventArgs e)
        {
            // && binds tighter than ||, so this reads (desktop and logged out) or (no role). This
            // branch does not set m_shareInfo.
            if(IsSWDesktopShare.Equals(true) && isUserLoggedIn.Equals(false) || Is3DSwymRoleEnabled.Equals(false))
            {
                this.Close();
            }
            else
            {
                m_activeShareData.OnShare();
                if (m_activeShareData.SelectedTab.Equals(swShareCommandTab_e.HomeByMe))
                {
                    // Clearing DialogResult overrides the OK button's own DialogResult and keeps
                    // the modal dialog open. Disabling the tabs and buttons stops the user from
                    // switching or pressing again.
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    m_wpfTabPanelEleHost.Enabled = false;
                    m_okayBtn.Enabled = false;
                    m_cancelBtn.Enabled = false;
                }
                else
                {

                    // Convert.ToBoolean turns a null IsChecked into false.
                    m_shareInfo = new ShareInfo
                    {
                        ShareCommand = m_activeShareData.SelectedTab,
                        ShareFileFormat = m_activeShareData.SelectedShareFileFormat,
                        FileName = m_activeShareData.FileName,
                        FolderId = m_activeShareData.FolderId,
                        FolderPath = m_activeShareData.FolderPath,
                        PackNGo = Convert.ToBoolean(m_activeShareData.BtnPackGo.IsChecked)
                    };
                }

            }
        }

        /// <summary>
        /// One panel is cached per tab so switching back keeps what was typed; m_activeShareData
        /// points at whichever one is shown.
        /// </summary>
        private WPFShareContentPanel m_shareFileData = null;
        private WPFShareContentPanel m_shareInCommunityData = null;
        private WPFShareContentPanel m_makersCommunityData = null;
        private WPFShareContentPanel m_homeByMeData = null;
        private WPFShareContentPanel m_activeShareData = null;
        private void UpdateDlgControls(swShareCommandTab_e activeTab)
        {
            // Choosing the already active tab does nothing. On the first call m_activeShareData is
            // null, so a panel is always built.
            if (m_activeShareData != null && m_activeShareData.SelectedTab.Equals(activeTab))
                return;
            // OK is re-enabled here, then ShareContentChanged below may disable it again for the
            // new panel.
            m_okayBtn.Enabled = true;
            switch (activeTab)
            {
                case swShareCommandTab_e.ShareInCommunity:
                    m_activeShareData = GetContentPanel(ref m_shareInCommunityData, activeTab);
                    if (IsSWDesktopShare.Equals(true) && isUserLoggedIn.Equals(false))
                        m_okayBtn.Text = ResourceUtils.GetTextFromRes("Login_Text", "Login");
                    else if (Is3DSwymRoleEnabled.Equals(false))
                        m_okayBtn.Text = ResourceUtils.GetTextFromRes("Okay_Text", "OK");
                    else
                        m_okayBtn.Text = ResourceUtils.GetTextFromRes("Continue_Text", "Continue");
                    break;
                case swShareCommandTab_e.MakersCommunity:
                    m_activeShareData = GetContentPanel(ref m_makersCommunityData, activeTab);
                    m_okayBtn.Text = ResourceUtils.GetTextFromRes("Publish_Text", "Publish");
                    break;
                case swShareCommandTab_e.HomeByMe:
                    m_activeShareData = GetContentPanel(ref m_homeByMeData, activeTab);
                    m_okayBtn.Text = ResourceUtils.GetTextFromRes("Publish_Text", "Publish");
                    break;
                // Any value not named above, including an out-of-range one cast from the registry,
                // lands on the ShareFile panel.
                default:    //swShareCommandTab_e.ShareFile
                    m_activeShareData = GetContentPanel(ref m_shareFileData, activeTab);
                    if (IsSWDesktopShare.Equals(true) && isUserLoggedIn.Equals(false))
                        m_okayBtn.Text = ResourceUtils.GetTextFromRes("Login_Text", "Login");
                    else if (Is3DSwymRoleEnabled.Equals(false))
                        m_okayBtn.Text = ResourceUtils.GetTextFromRes("Okay_Text", "OK");
                    else
                        m_okayBtn.Text = ResourceUtils.GetTextFromRes("Upload_Text", "Share");
                    break;
            }
            m_wpfContentPanelEleHost.Child = m_activeShareData;
            // Called with null arguments only to apply the enable rules to the newly shown panel;
            // the handler ignores both.
            ShareContentChanged(null, null);
        }

        /// <summary>
        /// ref lets a new panel be stored straight into the caller's cache field. Handlers are
        /// attached only when the panel is created, so repeated tab switches never add duplicates.
        /// HomeByMe watches title and description; the other tabs watch the file name.
        /// </summary>
        private WPFShareContentPanel GetContentPanel(ref WPFShareContentPanel wpfContentPanel, swShareCommandTab_e activeTab)
        {
            if (wpfContentPanel == null)
            {
                wpfContentPanel = new WPFShareContentPanel(this, activeTab);
                if (activeTab.Equals(swShareCommandTab_e.HomeByMe))
                {
                    wpfContentPanel.TitleTextBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(ShareContentChanged);
                    wpfContentPanel.DescTextBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(ShareContentChanged);
                }
                else
                {
                    wpfContentPanel.FileNameTextBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(ShareContentChanged);
                }
            }
            return wpfContentPanel;
        }

        public void ShareContentChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // This is the same as "not desktop, or role present"; otherwise OK keeps the state
            // UpdateDlgControls gave it.
            if ((IsSWDesktopShare && Is3DSwymRoleEnabled) || IsSWDesktopShare == false)
            {
                if (m_activeShareData.SelectedTab.Equals(swShareCommandTab_e.HomeByMe))
                {
                    m_okayBtn.Enabled = !string.IsNullOrEmpty(m_activeShareData.TitleTextBox.Text) &&
                        !string.IsNullOrEmpty(m_activeShareData.DescTextBox.Text);
                }
                else if (m_activeShareData.SelectedTab.Equals(swShareCommandTab_e.ShareFile))
                {
                    // ShareFile needs a non-empty name and no external-sharing warning. For StEP
                    // AP242, the edit link follows OK's enabled state.
                    m_okayBtn.Enabled = !m_activeShareData.ShowExternalSharingWarning && !string.IsNullOrEmpty(m_activeShareData.FileNameTextBox.Text);
                    UpdateOK_ButtonText();
                    if(m_activeShareData.SelectedShareFileFormat.Equals(swFileFormat_e.swFileFormat_StepAP242))
                        m_shareFileData.EnableDisableEditLinkForStep242FileType(m_okayBtn.Enabled);
                }
                else
                {
                    m_okayBtn.Enabled = !string.IsNullOrEmpty(m_activeShareData.FileNameTextBox.Text);
                }
            }
        }

        internal void OnTabSwitch(swShareCommandTab_e activeTab)
        {
            UpdateDlgControls(activeTab);
        }

        private void HelpBtn_Click(object sender, EventArgs e)
        {
            // Local compiled help is used only on the desktop with web help turned off; every
            // other case opens the help URL.
            if (IsSWDesktopShare && isUseWebHelpEnabled == false)
            {
                // With IDD_SHARE_DIALOG_CONNECTED_HELP the topic id is 0x20000 + 0xE9D2 = 0x2E9D2.
                int nTopicID = IDD_SHARE_DIALOG_CONNECTED_HELP + HID_BASE_RESOURCE; 
                                      
                string languageString = SwAddin.SwApp.GetCurrentLanguage();

                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                // For a language string L this is BaseDirectory + "lang\\L\\sldworks.chm".
                string chmCompletePath = baseDir + "lang\\" + languageString + "\\sldworks.chm";

                SwAddin.SwApp.ShowHelp(chmCompletePath, nTopicID);
            }
            else
            {
                Process.Start(Utils.GetHelpURL("r_share_dialog_box"));
            }
        }
        /// <summary>
        /// Builds the same ShareInfo as the OK path but leaves PackNGo unset.
        /// </summary>
        public void FillShareInfo()
        {
            m_activeShareData.OnShare();
            m_shareInfo = new ShareInfo
            {
                ShareCommand = m_activeShareData.SelectedTab,
                ShareFileFormat = m_activeShareData.SelectedShareFileFormat,
                FileName = m_activeShareData.FileName,
                FolderId = m_activeShareData.FolderId,
                FolderPath = m_activeShareData.FolderPath
            };
        }
        /// <summary>
        /// Only the ShareFile tab is affected: AssmZIP and Slddrw show Continue and other formats
        /// show Share. Called from ShareContentChanged only when the role check passes, so it does
        /// not overwrite the Login or OK labels.
        /// </summary>
        public void UpdateOK_ButtonText()
        {
            if (m_activeShareData != null)
            {
                if(m_activeShareData.SelectedTab.Equals(swShareCommandTab_e.ShareFile))
                {
                    if (((m_activeShareData.SelectedShareFileFormat.Equals(swFileFormat_e.swFileFormat_AssmZIP)) ||
                        (m_activeShareData.SelectedShareFileFormat.Equals(swFileFormat_e.swFileFormat_Slddrw))))
                    {
                        m_okayBtn.Text = ResourceUtils.GetTextFromRes("Continue_Text", "Continue");
                    }
                    else
                        m_okayBtn.Text = ResourceUtils.GetTextFromRes("Upload_Text", "Share");
                }
            }
        }
    }
}
