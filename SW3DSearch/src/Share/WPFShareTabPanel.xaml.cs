/*
 * Hosts the tab strip of a share dialog and acts as its own binding source. It exposes ActiveTab
 * with change notification, plus two read-only flags fixed at construction from the license type
 * and the dialog's document type. Loaded handlers fill each tab's template parts and the buttons
 * with localized text and images. The last selected tab is restored from ShareUtils on load and
 * saved again on unload, and checking a tab radio button reports ActiveTab to the parent dialog.
 * The tip button opens either local compiled help or a web help page.
 */
using SolidWorks.Interop.swconst;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SW3DSearch.Share
{
    /// <summary>
    /// Interaction logic for WPFShareTabPanel.xaml
    /// </summary>
    public partial class WPFShareTabPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// These are added together in TipBtn_Click to form the help context ID passed to ShowHelp.
        /// </summary>
        public const int HID_BASE_RESOURCE = 0x00020000;
        public const int IDD_SHARE_DIALOG_TIPS_HELP = 59859;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The ActiveTab setter raises this on every assignment, even when the value is unchanged.
        /// </summary>
        public void OnPropertyChanged(string PropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }

        private readonly WFShareDialog m_parentDialog = null;

        private readonly bool m_isMakers = false;
        private readonly bool m_isNotDrawing = false;

        private swShareCommandTab_e m_activeTab = swShareCommandTab_e.ShareFile;
        public swShareCommandTab_e ActiveTab
        {
            get { return m_activeTab; }
            set
            {
                m_activeTab = value;
                OnPropertyChanged(nameof(ActiveTab));
            }
        }

        public bool IsMakers
        {
            get { return m_isMakers; }
        }

        public bool IsNotDrawing
        {
            get { return m_isNotDrawing; }
        }

        public WPFShareTabPanel(WFShareDialog shareDialog)
        {
            // Set before InitializeComponent so XAML bindings resolve against this control.
            // IsMakers and IsNotDrawing raise no change notification, so they are assigned here,
            // before any binding reads them.
            DataContext = this;

            m_parentDialog = shareDialog;

            swLicenseType_e licenseType = (swLicenseType_e)SwAddin.SwApp.GetCurrentLicenseType();
            m_isMakers = licenseType.Equals(swLicenseType_e.swLicenseType_Maker);

            // The comparison ignores case, so any casing of "Drawing" clears the flag.
            m_isNotDrawing = !m_parentDialog.DocType.Equals("Drawing", System.StringComparison.OrdinalIgnoreCase);

            InitializeComponent();
        }

        private void Tab_Loaded(object sender, RoutedEventArgs e)
        {
            RadioButton tab = sender as RadioButton;
            // The template is applied first so that FindName can locate the template parts.
            tab.ApplyTemplate();

            TextBlock tabText = tab.Template.FindName("TabText", tab) as TextBlock;
            System.Windows.Controls.Image tabIcon = tab.Template.FindName("TabIcon", tab) as System.Windows.Controls.Image;
            System.Windows.Controls.Image tabIconSelected = tab.Template.FindName("TabIconSelected", tab) as System.Windows.Controls.Image;

            // Only the four known tabs are filled, and any other sender is left untouched. Each
            // tab gets a localized label with a fallback, an unselected icon and a selected icon.
            if (tab.Equals(ShareAFileRB))
            {
                tabText.Text = SW3DSearch.Properties.ResourceUtils.GetTextFromRes("ShareFile", "Share File");
                tabIcon.Source = ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_shareFile_unselected, 0, 0);
                tabIconSelected.Source = ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_shareFile, 0, 0);
            }
            else if (tab.Equals(ShareInCommunityRB))
            {
                tabText.Text = SW3DSearch.Properties.ResourceUtils.GetTextFromRes("ShaneInCommunity", "Share in community");
                tabIcon.Source = ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_shareInCommunity_unselected, 0, 0);
                tabIconSelected.Source = ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_shareInCommunity, 0, 0);
            }
            else if (tab.Equals(MakersCommunityRB))
            {
                tabText.Text = SW3DSearch.Properties.ResourceUtils.GetTextFromRes("MakersCommunity", "Makers community");
                tabIcon.Source = ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_makersCommunity_unselected, 0, 0);
                tabIconSelected.Source = ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_makersCommunity, 0, 0);
            }
            else if (tab.Equals(HomeByMeRB))
            {
                tabText.Text = SW3DSearch.Properties.ResourceUtils.GetTextFromRes("HomeByMe", "HomeByMe");
                tabIcon.Source = ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_homeByMe_unselected, 0, 0);
                tabIconSelected.Source = ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_homeByMe, 0, 0);
            }
        }

        private void ExportAsPackageBtn_Loaded(object sender, RoutedEventArgs e)
        {
            ExportAsPackageBtn.Tag =
                SW3DSearch.Properties.ResourceUtils.GetTextFromRes("ExportAsPackage_Text", "Export as Package");

            // The template is applied before looking up BtnIcon, and a missing icon part is
            // skipped instead of failing.
            ExportAsPackageBtn.ApplyTemplate();
            object ob = ExportAsPackageBtn.Template.FindName("BtnIcon", ExportAsPackageBtn);
            if (ob != null)
            {
                System.Windows.Controls.Image exportAsPackageIcon = ob as System.Windows.Controls.Image;
                exportAsPackageIcon.Source =
                    ImageUtils.GetBitmapSourceFrom(SW3DSearch.Properties.ResourceUtils.i_exportAsPackage, 0, 0);
            }
        }

        private void ExportAsPackageBtn_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// This is the shared Checked handler for the tabs, and it reports ActiveTab, not the
        /// sender, to the parent dialog.
        /// </summary>
        private void ShareRB_Checked(object sender, RoutedEventArgs e)
        {
            m_parentDialog.OnTabSwitch(ActiveTab);
        }

        private void TabPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Restores the tab that TabPanel_Unloaded saved when the panel last closed.
            ActiveTab = ShareUtils.GetLastSelectedTab();

            //user may closed or switched from a non-3Dshare tab
            RadioButton selectedTab = RBStackPanel.Children.OfType<RadioButton>().FirstOrDefault(rb => rb.IsChecked.Value);
            // If the stored tab matches no radio button here, none is checked and the panel falls
            // back to ShareFile.
            if (selectedTab == null)
                ActiveTab = swShareCommandTab_e.ShareFile;
        }

        private void TabPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            ShareUtils.SetLastSelectedTab(ActiveTab);
        }

        private void TipBtn_Loaded(object sender, RoutedEventArgs e)
        {
            // The localized label is supplied through ContentStringFormat rather than Content.
            TipBtn.ContentStringFormat =
                SW3DSearch.Properties.ResourceUtils.GetTextFromRes("TipsOnSharing_Text", "Tip on Sharing");
        }

        private void TipBtn_Click(object sender, RoutedEventArgs e)
        {
            // Local help is used only for the desktop share dialog with web help turned off; every
            // other combination opens web help.
            if (m_parentDialog.IsSWDesktopShare.Equals(true) && m_parentDialog.isUseWebHelpEnabled.Equals(false))
            {
                // For example, 0x00020000 (131072) plus 59859 gives context ID 190931.
                int contextID = HID_BASE_RESOURCE + IDD_SHARE_DIALOG_TIPS_HELP;
                string curLang = SwAddin.SwApp.GetCurrentLanguage();
                string appPath = System.AppDomain.CurrentDomain.BaseDirectory;
                // The compiled help file is looked up under the application base directory, in a
                // folder named for the current language.
                string helpPath = (appPath + "lang\\" + curLang + "\\sldworks.chm");

                SwAddin.SwApp.ShowHelp(helpPath, contextID);
            }
            else
            {
                // Opens the help URL for the tips topic key through Process.Start.
                System.Diagnostics.Process.Start(Utils.GetHelpURL("r_tips_on_sharing"));
            }
        }
    }
}
