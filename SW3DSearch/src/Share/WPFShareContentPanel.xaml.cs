using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SW3DSearch.Properties;
using SWDSInternalLib;

namespace SW3DSearch.Share
{
    /// <summary>
    /// Interaction logic for WPFShareContentPanel.xaml: the share form of one WFShareDialog tab.
    /// The share file and community tabs remember their choices and hand them to WFShareDialog,
    /// which passes them on in ShareInfo. The HomeByMe tab logs in and publishes through the host's
    /// internal interface itself, and HomeByMeCallbackHandlerImpl reports each step back here.
    /// </summary>
    public partial class WPFShareContentPanel : UserControl
    {
        private const string ShareTokenName = "SHARE_DIALOG_TOKEN_ID";

        /// <summary>
        /// The handler of the open HomeByMe tab, to which the add-in routes the "HomeByMe" messages
        /// that the host posts back. It is null while no HomeByMe tab is open.
        /// </summary>
        internal static HomeByMeCallbackHandlerImpl HomeByMeCallbackHandler { get; private set; }

        private readonly WFShareDialog m_parentDialog;
        private bool m_isLoginThreadRunning = false;

        public swShareCommandTab_e SelectedTab { get; }
        public string FileName => FileNameTextBox.Text;
        public string FolderId { get; private set; } = string.Empty;
        public string FolderPath { get; private set; } = string.Empty;

        public swFileFormat_e SelectedShareFileFormat =>
            FileTypeComboBox.SelectedValue is swFileFormat_e format ? format : default(swFileFormat_e);

        /// <summary>
        /// An assembly zip or a drawing goes out with its references, and while the host allows
        /// external references that could take documents outside Pack and Go, so WFShareDialog keeps
        /// its button disabled then.
        /// </summary>
        public bool ShowExternalSharingWarning => m_parentDialog.IsExternalSharingEnabled && IsPackageFormat;

        private bool IsPackageFormat => SelectedShareFileFormat.Equals(swFileFormat_e.swFileFormat_AssmZIP) ||
                                        SelectedShareFileFormat.Equals(swFileFormat_e.swFileFormat_Slddrw);

        public WPFShareContentPanel(WFShareDialog shareDialog, swShareCommandTab_e shareTab)
        {
            m_parentDialog = shareDialog;
            SelectedTab = shareTab;
            InitializeComponent();

            bool isShareFile = shareTab.Equals(swShareCommandTab_e.ShareFile);
            bool isHomeByMe = shareTab.Equals(swShareCommandTab_e.HomeByMe);
            FileSection.Visibility = isHomeByMe ? Visibility.Collapsed : Visibility.Visible;
            FolderSection.Visibility = isShareFile ? Visibility.Visible : Visibility.Collapsed;
            HomeByMeSection.Visibility = isHomeByMe ? Visibility.Visible : Visibility.Collapsed;
            LoadResourceStrings();

            if (isHomeByMe)
            {
                StartHomeByMeUpload();
                return;
            }

            FileNameTextBox.Text = m_parentDialog.DocName;
            Dictionary<Enum, string> formats = ShareUtils.ConvertEnumValListToEnumValDescList(
                ShareUtils.GetSupportedSharingFileFormats(shareTab, m_parentDialog.DocType));
            FileTypeComboBox.ItemsSource = formats;
            // The format last shared for this document type is chosen again while the tab still
            // offers it.
            swFileFormat_e firstFormat = formats.Keys.Cast<swFileFormat_e>().FirstOrDefault();
            swFileFormat_e lastFormat = isShareFile ? ShareUtils.GetShareFileFormat(m_parentDialog.DocType, firstFormat)
                                                    : ShareUtils.GetShareInCommunityFormat(m_parentDialog.DocType, firstFormat);
            FileTypeComboBox.SelectedValue = formats.ContainsKey(lastFormat) ? lastFormat : firstFormat;

            if (isShareFile)
            {
                string folderId, folderPath;
                ShareUtils.GetLastSelected3DDriveFolder(out folderId, out folderPath);
                SetFolder(folderId, folderPath);
            }
            UpdateFormatControls();
            // Attached last: WFShareDialog only sets this panel active after the constructor, and
            // then applies its own rules once.
            FileTypeComboBox.SelectionChanged += FileTypeComboBox_SelectionChanged;
        }

        private void LoadResourceStrings()
        {
            // The header and instruction keys start with the tab's name, "Makers" for the makers
            // community.
            string tabKey = SelectedTab.Equals(swShareCommandTab_e.MakersCommunity) ? "Makers" : SelectedTab.ToString();
            HeaderText.Text = ResourceUtils.GetTextFromRes(tabKey + "Header_Text", ShareUtils.GetEnumvalueDescription(SelectedTab));
            InstructionText.Text = ResourceUtils.GetTextFromRes(tabKey + "Instruction_Text");

            FileNameLabel.Text = ResourceUtils.GetTextFromRes("FileName_Text", "File name");
            FileTypeLabel.Text = ResourceUtils.GetTextFromRes("FileType_Text", "File type");
            OptionsBtn.ToolTip = ResourceUtils.GetTextFromRes("OptionsButton_Tooltip", "Options");
            OptionsIcon.Source = ImageUtils.GetBitmapSourceFrom(ResourceUtils.i_standardOptions, 0, 0);

            DriveFolderLabel.Text = ResourceUtils.GetTextFromRes("DriveFolder_Text", "Drive folder");
            SelectFolderBtn.ToolTip = ResourceUtils.GetTextFromRes("SelectFolder_Text", "Select Folder");
            SelectFolderIcon.Source = ImageUtils.GetBitmapSourceFrom(ResourceUtils.i_selectFolder, 0, 0);
            BtnPackGo.Content = ResourceUtils.GetTextFromRes("Option_PackNGo_Text", "Pack and Go");
            BtnPackGo.ToolTip = ResourceUtils.GetTextFromRes("PackGoTooltipTitle_Text", "Pack and Go") + Environment.NewLine +
                                ResourceUtils.GetTextFromRes("PackGoTooltipBody_Text");
            WarningIcon.Source = ImageUtils.GetBitmapSourceFrom(ResourceUtils.i_statusbarWarning, 0, 0);
            WarningHeadingText.Text = ResourceUtils.GetTextFromRes("WarningHeadingExtShare_Text", "Warning");
            WarningText.Text = ResourceUtils.GetTextFromRes("WarningTextExtShare_Text");
            WarningHelpLinkText.Text = ResourceUtils.GetTextFromRes("WarningHelpLinkExtShare_Text", "Help");

            TitleLabel.Text = ResourceUtils.GetTextFromRes("Title_Text", "Title");
            DescLabel.Text = ResourceUtils.GetTextFromRes("Description_Text", "Description");
            CategoryLabel.Text = ResourceUtils.GetTextFromRes("Category_Text", "Category");
            OpenAfterPublishCB.Content = ResourceUtils.GetTextFromRes("OpenAfterPublish_Text", "Open after publish");
            ProgressBarLabel.Text = ResourceUtils.GetTextFromRes("ProgressBarLabel_Text", "Upload in progress...");
        }

        /// <summary>
        /// Called by WFShareDialog when the share is confirmed: the share file and community tabs
        /// keep their format (and folder) for the next share; the HomeByMe tab publishes.
        /// </summary>
        public void OnShare()
        {
            switch (SelectedTab)
            {
                case swShareCommandTab_e.HomeByMe:
                    int categoryId = CategoryComboBox.SelectedValue is int id ? id : 0;
                    if (!Utils.DSInternal.PublishInHomeByMe(Utils.GetTokenObject(ShareTokenName), TitleTextBox.Text, DescTextBox.Text, categoryId))
                        CloseParentDialog(System.Windows.Forms.DialogResult.Abort);
                    break;
                case swShareCommandTab_e.ShareFile:
                    ShareUtils.SetShareFileFormat(SelectedShareFileFormat, m_parentDialog.DocType);
                    ShareUtils.SetLastSelected3DDriveFolder(FolderId, FolderPath);
                    break;
                default:
                    ShareUtils.SetShareInCommunityFormat(SelectedShareFileFormat, m_parentDialog.DocType);
                    break;
            }
        }

        /// <summary>
        /// WFShareDialog enables the STEP AP242 options only while its share button is enabled.
        /// </summary>
        public void EnableDisableEditLinkForStep242FileType(bool enable)
        {
            OptionsBtn.IsEnabled = enable;
        }

        private void FileTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateFormatControls();
            m_parentDialog.ShareContentChanged(null, null);
        }

        /// <summary>
        /// The native formats have no export options; Pack and Go and the external reference
        /// warning belong to the package formats.
        /// </summary>
        private void UpdateFormatControls()
        {
            swFileFormat_e format = SelectedShareFileFormat;
            bool isNative = format.Equals(swFileFormat_e.swFileFormat_SldPrt) || IsPackageFormat;
            OptionsBtn.Visibility = isNative ? Visibility.Collapsed : Visibility.Visible;
            OptionsBtn.IsEnabled = true;
            BtnPackGo.Visibility = IsPackageFormat ? Visibility.Visible : Visibility.Collapsed;
            ExternalSharingWarning.Visibility = ShowExternalSharingWarning ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OptionsBtn_Click(object sender, RoutedEventArgs e)
        {
            Utils.DSInternal.ShowSWOptionsDialog(Utils.GetTokenObject(ShareTokenName), (int)SelectedShareFileFormat, false);
        }

        /// <summary>
        /// Pack and Go needs a folder on the drive, so it is offered only once one is chosen.
        /// </summary>
        private void SetFolder(string folderId, string folderPath)
        {
            FolderId = folderId;
            FolderPath = folderPath;
            FolderPathTextBox.Text = folderPath;
            BtnPackGo.IsEnabled = !string.IsNullOrEmpty(folderId);
            if (!BtnPackGo.IsEnabled)
                BtnPackGo.IsChecked = false;
        }

        private void SelectFolderBtn_Click(object sender, RoutedEventArgs e)
        {
            using (WF3DDriveFolderBrowserDialog folderDlg = new WF3DDriveFolderBrowserDialog())
            {
                if (folderDlg.ShowDialog(m_parentDialog) == System.Windows.Forms.DialogResult.OK)
                {
                    // Path asks the drive for the folder's parents; the display name stands in when
                    // that gives nothing.
                    FolderOn3DDrive folder = folderDlg.SelectedFolder;
                    string folderPath = folder.Path;
                    SetFolder(folder.ID, string.IsNullOrEmpty(folderPath) ? folder.DisplayName : folderPath);
                }
            }
        }

        private void WarningHelpLink_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(Utils.GetHelpURL("r_share_dialog_box"));
        }

        #region HomeByMe upload
        /// <summary>
        /// The host reports the login and the upload through the callback handler. The upload
        /// ends when the share dialog closes.
        /// </summary>
        private void StartHomeByMeUpload()
        {
            HomeByMeCallbackHandler = new HomeByMeCallbackHandlerImpl(SwAddin.SwApp, SwAddin.AddinID, this);
            m_parentDialog.FormClosed += ParentDialog_FormClosed;
            Token token = Utils.GetTokenObject(ShareTokenName);
            if (Utils.DSInternal.InitHomeByMeUpload(token, HomeByMeCallbackHandler))
            {
                long threadId;
                Utils.DSInternal.StartHomeByMeLoginThread(token, out threadId);
                m_isLoginThreadRunning = true;
            }
        }

        private void ParentDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Token token = Utils.GetTokenObject(ShareTokenName);
            if (m_isLoginThreadRunning)
                Utils.DSInternal.CleanupHomeByMeLoginThread(token);
            m_isLoginThreadRunning = false;
            Utils.DSInternal.ExitHomeByMeUpload(token);
            HomeByMeCallbackHandler = null;
        }

        /// <summary>
        /// The categories come as two arrays of the same length, names and ids. The form opens
        /// for input only now.
        /// </summary>
        public void OnSuccessfulLoginToHBM()
        {
            Token token = Utils.GetTokenObject(ShareTokenName);
            Utils.DSInternal.CleanupHomeByMeLoginThread(token);
            m_isLoginThreadRunning = false;

            object categoryNames, categoryIds;
            Utils.DSInternal.GetHomeByMeCategories(token, out categoryNames, out categoryIds);
            Array names = categoryNames as Array, ids = categoryIds as Array;
            Dictionary<int, string> categories = new Dictionary<int, string>();
            for (int i = 0; names != null && ids != null && i < Math.Min(names.Length, ids.Length); i++)
                categories[Convert.ToInt32(ids.GetValue(i))] = Convert.ToString(names.GetValue(i));
            CategoryComboBox.ItemsSource = categories;
            CategoryComboBox.SelectedIndex = 0;
            HomeByMeSection.IsEnabled = true;
        }

        public void OnHBMUploadStateChanged(hbmStage_e stage)
        {
            ProgressSection.Visibility = Visibility.Visible;
            if (stage.Equals(hbmStage_e.hbmStage_Done))
                UploadProgressBar.Value = UploadProgressBar.Maximum;
        }

        /// <summary>
        /// Called on the host's upload thread, so the change is handed to the panel's own thread.
        /// </summary>
        public void UpdateProgressBar(int progress, bool isVisible)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                ProgressSection.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
                UploadProgressBar.Value = progress;
            }));
        }

        /// <summary>
        /// The publish is done: the model opens in the HomeByMe portal if asked, and the share
        /// dialog, whose buttons WFShareDialog disabled for the publish, closes.
        /// </summary>
        public void OpenHBMAfterPublish()
        {
            if (OpenAfterPublishCB.IsChecked.Value)
                Utils.DSInternal.ShowModelInHBMPortal(Utils.GetTokenObject(ShareTokenName));
            CloseParentDialog(System.Windows.Forms.DialogResult.OK);
        }

        private void CloseParentDialog(System.Windows.Forms.DialogResult result)
        {
            m_parentDialog.DialogResult = result;
            m_parentDialog.Close();
        }
        #endregion
    }
}
