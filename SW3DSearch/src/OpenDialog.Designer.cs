namespace SW3DSearch
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Web;
    using System;
    using System.Linq;
    using System.Text;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization.Json;
    using System.ComponentModel;
    using System.Collections.Generic;
    using SW3DSearch.Properties;
    using SolidWorks.Interop.swcefcomwrapper;
    using SolidWorks.Interop.swconst;
    using SWWPFControls;
    using SW3DSearch.Lang;
    using Resources = SW3DSearch.Properties.Resources;

    public class OpenDialog : Form, INotifyPropertyChanged
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tblLayoutPanel;
        private System.Windows.Forms.Integration.ElementHost tabPanelWPFHost;
        private System.Windows.Forms.Integration.ElementHost thisPCBtnWPFHost;
        private System.Windows.Forms.Integration.ElementHost homePanelWPFHost;
        private Panel bookmarksPanel;

        #region Controls for Bookmarks+ 2018
        private SWCEFComBrowser mBookmarkCEFBro;

        private SWTabPanel wpfTabPanel; // 2018
        private SWThisPC wpfThisPC;
        private SWHomePanel homePanel;

        public BookmarkItem LastSelectedBookmark
        {
            get { return lastSelectedBookmark; }
            set
            {
                lastSelectedBookmark = value;
                OnPropertyChanged("LastSelectedBookmark");
            }
        }
        #endregion Controls for Bookmarks+ 2018
        #region Tooltip constant
        private const int MouseHoverDelayTime = 500;
        private const int HideTooltipAfterTime = 6000;
        #endregion

        public Panel searchPanel;
        private TableLayoutPanel bottomTLP;
        private TableLayoutPanel bottomRightTLP;           // 2018 TLP
        private TableLayoutPanel configNDispStateTLP;
        private Label labelConfig;
        private Label labelDisplayState;
        private ComboBox comboBoxConfig;
        private ComboBox comboBoxDispSate;
        private Button buttonReferences;
        private FlowLayoutPanel quickFilterFLP;
        private Panel dlgButtonsPanel;
        private Button OkBtn;
        private Button CancelBtn;
        private Button HelpBtn;
        private imageToggleButton topAssyFilterButton;
        private imageToggleButton drawFilterButton;
        private imageToggleButton assyFilterButton;
        private imageToggleButton partFilterButton;
        private GroupBox modeGB;
        private TableLayoutPanel ModesTLP;
        private Panel ModesPanel;
        private imageRadioButton mModeRadio1;
        private imageRadioButton mModeRadio2;
        private imageRadioButton mModeRadio3;
        private imageRadioButton mModeRadio4;
        private verticalSlider mLeftSlider;
        private TableLayoutPanel ModesRightSideOptionsTLP;
        private CheckBox mLoadHiddenCompsCB;
        private CheckBox mSpeedpakCB;
        private CheckBox meditASM;
        private CheckBox mUseLAMSetting;
        private Label mQuickFilter_Label;

        #region Get 3DSearchUI interface 
        private SWCEFComBrowser m3DSearchCEFBro = null;
        private SYLERIX3DECEFBrowserHandler m3DSearchCEFHandler = null;
        private SWInternalLib.ISW3DSearchHelper mSW3DSearchIface = null;
        private bool mSearchReady = false;
        #endregion

        #region Tooltip for buttons
        private ToolTip m_toolTip = new System.Windows.Forms.ToolTip();
        private Timer mouseHoverTimer = new System.Windows.Forms.Timer();
        private Timer hideTooltipTimer = new System.Windows.Forms.Timer();
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        private bool mIsBookmarkLoaded = false;     // Whether Bookmark tab was clicked or not. 2018
        private bool mIs3DSearchLoaded = false;     // Whether Search tab was clicked or not. 2018
        public Utils.SW3DSearchType SWSearchType { get; private set; } = Utils.SW3DSearchType.eDefault;
        public SelectedFilesInfo RecentFilesData { get; private set; } = new SelectedFilesInfo();
        public SelectedFilesInfo SearchFilesData { get; private set; } = new SelectedFilesInfo();
        public SelectedFilesInfo BookmarkFilesData { get; private set; } = new SelectedFilesInfo();
        public SelectedFilesInfo ActiveTabFilesData { get; private set; } = new SelectedFilesInfo();

        private BookmarkItem lastSelectedBookmark = new BookmarkItem(SwAddin.StickyBookmarkId); // 2018
        public bool IsLastBKExpantionSuccessful = true;

        private int m_PresetFilterFlags = -1;
        private string m_DlgTitle = "";
        private string m_specificFile = "";
        private string m_defaultSearchCriteria = "";
        public string CurrentActiveTenant { get; set; } = "";

        public bool FileOpenFromBrowse { get; set; } = false;
        private bool show3DSearchOnLoad = false;
        public bool Show3DSearchOnLoad
        {
            get { return show3DSearchOnLoad; }
            set   {   show3DSearchOnLoad = value;  }
        }

        public bool FileOpenForGetDrawings { get; set; } = false;

        public bool Initing { get; set; } = false;

        override public string Text
        {
            set
            {
                if (!m_formInitialized)
                {
                    m_formInitialized = true;
                }
                base.Text = value;
            }
        }

        private int m_filterBtnGap = 5;

        private bool m_bRetUseSpeedPak = false;
        private bool m_bRetLoadHiddenComps = false;

        private bool m_formInitialized = false;

        private int isSWAppOnline = -1;

        private bool EnableQuickFilter
        {
            get { return wpfTabPanel.SearchTabBtn.IsChecked.Value ? mSearchReady : true; }
        }

        public OpenDialog(SWCEFComBrowser cefBroIn, SYLERIX3DECEFBrowserHandler cefHandlerIn, SWInternalLib.ISW3DSearchHelper p3DSearchInterface)
        {
            LangResourceManager.Instance.Initialize();
            m3DSearchCEFHandler = cefHandlerIn;
            m3DSearchCEFBro = cefBroIn;
            mSW3DSearchIface = p3DSearchInterface;
            checkDlgLaunchForSpecificFileFormat();
            InitializeComponent();
            OpenDialogInstance.Set(this);
            initControls();
            UpdateControls();
            this.Text = ResourceUtils.GetTextFromRes("ids_dlg_title", "");
        }

        public OpenDialog(SWCEFComBrowser cefBroIn, SYLERIX3DECEFBrowserHandler cefHandlerIn, SWInternalLib.ISW3DSearchHelper p3DSearchInterface, int filterFlags, string title, string specificFile, bool isFromGetDrawings)
        {
            LangResourceManager.Instance.Initialize();
            FileOpenFromBrowse = true;
            m3DSearchCEFHandler = cefHandlerIn;
            m3DSearchCEFBro = cefBroIn;
            mSW3DSearchIface = p3DSearchInterface;
            m_PresetFilterFlags = filterFlags;
            m_DlgTitle = title;
            m_specificFile = specificFile;
            InitializeComponent();
            checkDlgLaunchForSpecificFileFormat();
            OpenDialogInstance.Set(this);
            if (isFromGetDrawings)
                FileOpenForGetDrawings = true;
            initControls();
            UpdateControls();
            this.Text = m_DlgTitle;
        }

        private void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        internal void PerformDoubleClick()
        {
            HandleEnter();
        }

        private void initControls()
        {
            mouseHoverTimer.Interval = MouseHoverDelayTime;
            hideTooltipTimer.Interval = HideTooltipAfterTime;
            mouseHoverTimer.Tick += new EventHandler(TooltipTimer_MouseHover);
            hideTooltipTimer.Tick += new EventHandler(HideBubbleTooltip);

            m_filterBtnGap = assyFilterButton.Location.X - (partFilterButton.Location.X + partFilterButton.Width);

            OkBtn.Text = ResourceUtils.GetTextFromRes("OKBtn_text", OkBtn.Text);
            CancelBtn.Text = ResourceUtils.GetTextFromRes("CancelBtn_text", CancelBtn.Text);
            HelpBtn.Text = ResourceUtils.GetTextFromRes("HelpBtn_text", HelpBtn.Text);
            modeGB.Text = ResourceUtils.GetTextFromRes("mode_gbox_str", modeGB.Text);
            mQuickFilter_Label.Text = ResourceUtils.GetTextFromRes("ids_quick_filter", mQuickFilter_Label.Text);
            mLoadHiddenCompsCB.Text = ResourceUtils.GetTextFromRes("ids_load_hidden_comps", mLoadHiddenCompsCB.Text);
            mSpeedpakCB.Text = ResourceUtils.GetTextFromRes("ids_use_speedpak", mSpeedpakCB.Text);
            meditASM.Text = ResourceUtils.GetTextFromRes("IDS_EDIT_ASSEMBLY", meditASM.Text);
            mUseLAMSetting.Text = ResourceUtils.GetTextFromRes("IDS_FO_USE_LAM_SETTINGS", mUseLAMSetting.Text);
            labelConfig.Text = ResourceUtils.GetTextFromRes("configLabel_Text", labelConfig.Text);
            labelDisplayState.Text = ResourceUtils.GetTextFromRes("displayStateLabel_Text", labelDisplayState.Text);
            buttonReferences.Text = ResourceUtils.GetTextFromRes("referencesBtn_Text", buttonReferences.Text);

            m_toolTip.AutoPopDelay = MouseHoverDelayTime;
            m_toolTip.InitialDelay = MouseHoverDelayTime;
            m_toolTip.ReshowDelay = MouseHoverDelayTime;
            m_toolTip.ShowAlways = true;
            m_toolTip.SetToolTip(partFilterButton, ResourceUtils.GetTextFromRes("ids_tooltip_part_filter_btn", ""));
            m_toolTip.SetToolTip(assyFilterButton, ResourceUtils.GetTextFromRes("ids_tooltip_assy_filter_btn", ""));
            m_toolTip.SetToolTip(drawFilterButton, ResourceUtils.GetTextFromRes("ids_tooltip_draw_filter_btn", ""));
            m_toolTip.SetToolTip(topAssyFilterButton, ResourceUtils.GetTextFromRes("ids_tooltip_topassy_filter_btn", ""));

            mLoadHiddenCompsCB.Checked = true;

            int dpi = Utils.getDPI();
            if (dpi >= 192)
            {
                mModeRadio1.Image = Resources.i_assemblypart_40;
                mModeRadio2.Image = Resources.i_assemblypart_40;
                mModeRadio3.Image = Resources.i_assemblypart_40;
                mModeRadio4.Image = Resources.i_assemblypart_40;
                topAssyFilterButton.Image = Resources.i_toplevelassemblies_40;
                drawFilterButton.Image = Resources.i_drawing_40;
                assyFilterButton.Image = Resources.i_assembly_40;
                partFilterButton.Image = Resources.i_assemblypart_40;
            }
            else if (dpi >= 144)
            {
                mModeRadio1.Image = Resources.i_assemblypart_32;
                mModeRadio2.Image = Resources.i_assemblypart_32;
                mModeRadio3.Image = Resources.i_assemblypart_32;
                mModeRadio4.Image = Resources.i_assemblypart_32;
                topAssyFilterButton.Image = Resources.i_toplevelassemblies_32;
                drawFilterButton.Image = Resources.i_drawing_32;
                assyFilterButton.Image = Resources.i_assembly_32;
                partFilterButton.Image = Resources.i_assemblypart_32;
            }
        }

        #region Bookmarks and tabs
        internal void ApplyFilterOnBookmarks(FilterType currentFilter)
        {
            string jsCommand = "setFilterOnContent({})";
            if (!currentFilter.Equals(FilterType.eNone))
            {
                if (currentFilter.Equals(FilterType.eCustomFileFormatFilter))
                {
                    CustomFileFormatBookmarkFilter customFilter = new CustomFileFormatBookmarkFilter();
                    string[] extensions = OpenDialogFileFormat.Split(new char[] { ';' });
                    foreach (string extension in extensions)
                    {
                        if (!string.IsNullOrEmpty(extension))
                            customFilter.FileExtension.Add(new BFDataItems(extension, extension, false));
                    }

                    MemoryStream stream = new MemoryStream();
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(CustomFileFormatBookmarkFilter));
                    ser.WriteObject(stream, customFilter);
                    stream.Position = 0;
                    StreamReader reader = new StreamReader(stream);
                    jsCommand = "setFilterOnContent(" + reader.ReadToEnd() + ")";
                }
                else
                {
                    BookmarkFilter filter = new BookmarkFilter();
                    filter.CadMaster.Add(new BFDataItems("SOLIDWORKS", "SOLIDWORKS", false));
                    if (currentFilter.Equals(FilterType.eTopAssy))
                    {
                        filter.Type.Add(new BFDataItems("VPMReference", "VPMReference", false));
                        filter.ContentStructure.Add(new BFDataItems("Root", "Root", false));
                    }
                    else
                    {
                        if (currentFilter.HasFlag(FilterType.ePart) || currentFilter.HasFlag(FilterType.eAssy))
                        {
                            filter.Type.Add(new BFDataItems("VPMReference", "VPMReference", false));
                            if (currentFilter.HasFlag(FilterType.ePart) && currentFilter.HasFlag(FilterType.eAssy))
                                filter.Kind.Add(new BFDataItems("XCADExtension", "XCADExtension", false));
                            else if (currentFilter.HasFlag(FilterType.ePart))
                                filter.Kind.Add(new BFDataItems("3DPart", "3DPart", false));
                            else if (currentFilter.HasFlag(FilterType.eAssy))
                            {
                                filter.Kind.Add(new BFDataItems("XCADExtension", "XCADExtension", false));
                                filter.Kind.Add(new BFDataItems("3DPart", "3DPart", true));
                            }
                        }
                        if (currentFilter.HasFlag(FilterType.eDrawing))
                        {
                            filter.Type.Add(new BFDataItems("Drawing", "Drawing", false));
                            filter.Kind.Add(new BFDataItems("DraftingRepresentation", "DraftingRepresentation", false));
                        }
                    }

                    MemoryStream stream = new MemoryStream();
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(BookmarkFilter));
                    ser.WriteObject(stream, filter);
                    stream.Position = 0;
                    StreamReader reader = new StreamReader(stream);
                    jsCommand = "setFilterOnContent(" + reader.ReadToEnd() + ")";
                }
            }
            mBookmarkCEFBro?.ExecuteJS(jsCommand);
        }

        internal void Launch3DSearchWithFilter(string recentFilesFilterText)
        {
            SearchFilesData.Reset();
            ResetQuickFilters();
            DefaultSearchCriteria = recentFilesFilterText;
            wpfTabPanel.SearchTabBtn.Focus();
            wpfTabPanel.SearchTabBtn.IsChecked = true;
            if (mSearchReady)
                m3DSearchCEFBro.Refresh(true);
        }

        public void Launch3DSearchQuickLink(Utils.SW3DSearchType searchType, string defaultSearchCriteria = "")
        {
            SearchFilesData.Reset();
            ResetQuickFilters();
            DefaultSearchCriteria = defaultSearchCriteria;
            SWSearchType = searchType;
            wpfTabPanel.SearchTabBtn.Focus();
            wpfTabPanel.SearchTabBtn.IsChecked = true;
            if (mSearchReady)
                m3DSearchCEFBro.Refresh(true);
        }

        public void LaunchBookmark(BookmarkItem selectedBookmark = null)
        {
            BookmarkFilesData.Reset();
            ResetQuickFilters();
            IsLastBKExpantionSuccessful = selectedBookmark == null;

            bool isBookmarkLoaded = mIsBookmarkLoaded;
            if (!isBookmarkLoaded)
                lastSelectedBookmark = selectedBookmark;
            else if (LastSelectedBookmark != null && LastSelectedBookmark.Id.Equals(selectedBookmark?.Id))
            {
                if (!string.IsNullOrEmpty(LastSelectedBookmark.Label) && !LastSelectedBookmark.Label.Equals(selectedBookmark.Label))
                    wpfTabPanel.UpdateRecentBookmarksInRegistry(LastSelectedBookmark, true);
            }

            wpfTabPanel.BookmarkTabBtn.Focus();
            wpfTabPanel.BookmarkTabBtn.IsChecked = true;

            if (isBookmarkLoaded)
            {
                try
                {
                    string jsCommand;
                    if (selectedBookmark != null)
                        jsCommand = "expandToBookmark({\"ids\":[\"" + HttpUtility.JavaScriptStringEncode(selectedBookmark.Id) + "\"]})";
                    else
                        jsCommand = "expandToBookmark({\"ids\":[\"FolderSection_AllFolders\"]})";
                    mBookmarkCEFBro.ExecuteJS(jsCommand);
                }
                catch (Exception)
                {
                }
            }
        }

        private void SearchPanel_Resize(object sender, EventArgs e)
        {
            m3DSearchCEFBro?.ResizeBrowser(searchPanel.Width, searchPanel.Height);
        }

        private void BookmarksPanel_Resize(object sender, EventArgs e)
        {
            mBookmarkCEFBro?.ResizeBrowser(bookmarksPanel.Width, bookmarksPanel.Height);
        }

        private void SwitchTabData()
        {
            tblLayoutPanel.SuspendLayout();
            tblLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;

            Control currentControl = tblLayoutPanel.GetControlFromPosition(1, 0);
            if (currentControl == homePanelWPFHost)
                RecentFilesData = ActiveTabFilesData;
            else if (currentControl == searchPanel)
                SearchFilesData = ActiveTabFilesData;
            else if (currentControl == bookmarksPanel)
                BookmarkFilesData = ActiveTabFilesData;

            tblLayoutPanel.Controls.Remove(currentControl);
            currentControl.Enabled = false;

            if (wpfTabPanel.HomeTabBtn.IsChecked.Value)
            {
                homePanelWPFHost.Enabled = true;
                tblLayoutPanel.Controls.Add(homePanelWPFHost, 1, 0);
                ActiveTabFilesData = RecentFilesData;
            }
            else if (wpfTabPanel.SearchTabBtn.IsChecked.Value)
            {
                searchPanel.Enabled = true;
                tblLayoutPanel.Controls.Add(searchPanel, 1, 0);
                ActiveTabFilesData = SearchFilesData;
            }
            else if (wpfTabPanel.BookmarkTabBtn.IsChecked.Value)
            {
                bookmarksPanel.Enabled = true;
                tblLayoutPanel.Controls.Add(bookmarksPanel, 1, 0);
                ActiveTabFilesData = BookmarkFilesData;
            }

            tblLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tblLayoutPanel.ResumeLayout();
            UpdateControls();
        }

        public void HomeTab_CheckedChanged(object sender, EventArgs e)
        {
            homePanelWPFHost.Visible = wpfTabPanel.HomeTabBtn.IsChecked.Value;
            if (wpfTabPanel.HomeTabBtn.IsChecked.Value)
            {
                SwitchTabData();
                homePanel.UpdateControls();
            }
        }

        public void SearchTab_CheckedChanged(object sender, EventArgs e)
        {
            searchPanel.Visible = wpfTabPanel.SearchTabBtn.IsChecked.Value;
            if (wpfTabPanel.SearchTabBtn.IsChecked.Value)
            {
                SwitchTabData();
                if (!mIs3DSearchLoaded)
                {
                    mIs3DSearchLoaded = true;
                    m3DSearchCEFBro.StartBrowser((long)searchPanel.Handle);
                }
            }
            else
            {
                SWSearchType = Utils.SW3DSearchType.eDefault;
            }
        }

        public void BookmarkTab_CheckedChanged(object sender, EventArgs e)
        {
            bookmarksPanel.Visible = wpfTabPanel.BookmarkTabBtn.IsChecked.Value;
            if (wpfTabPanel.BookmarkTabBtn.IsChecked.Value)
            {
                SwitchTabData();
                if (!mIsBookmarkLoaded)
                {
                    mIsBookmarkLoaded = true;
                    mBookmarkCEFBro.StartBrowser((long)bookmarksPanel.Handle);
                }
            }
        }

        internal void SetBookmarkData(SWCEFComBrowser bookmarkCEFBro)
        {
            mBookmarkCEFBro = bookmarkCEFBro;
        }

        internal void OnBookmarkFilesSelected(string selBookmarksJSStr)
        {
            ActiveTabFilesData.Reset();
            try
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(SelectedBookmarks));
                MemoryStream stream1 = new MemoryStream(Encoding.Unicode.GetBytes(selBookmarksJSStr));
                SelectedBookmarks selBookmarks = (SelectedBookmarks)ser.ReadObject(stream1);
                if (selBookmarks == null || selBookmarks.Items == null)
                    return;

                foreach (BookmarkItem bookmark in selBookmarks.Items)
                {
                    Utils.FileType type = Utils.FileType.eUnknownDoc;
                    if (bookmark.Kind != null)
                    {
                        if (bookmark.Kind is string)
                            type = Utils.GetFileType(bookmark.Kind as string);
                        else if (bookmark.Kind is object[])
                        {
                            List<string> list = (bookmark.Kind as object[]).Select(obj => obj.ToString()).ToList();
                            type = Utils.GetFileType(list);
                        }
                    }
                    Utils.GetFileInfoAndUpdateData(bookmark.Id, type, ActiveTabFilesData);
                }

                if (selBookmarks.Items.Count() > 1 && ActiveTabFilesData.AreAllFilesInWorkFolder)
                {
                    ActiveTabFilesData.ShowUseSpeedpak = true;
                    ActiveTabFilesData.SpeedPackVisibleIfModeAllows = true;
                }
            }
            catch (Exception)
            {
            }
            UpdateControls();
        }
        #endregion

        #region public properties
        /// <summary>
        /// Returns the open mode of the checked mode radio button for the type of the selected files,
        /// or -1 if no known file type is selected.
        /// </summary>
        /// <returns></returns>
        public int GetOpenMode()
        {
            List<Utils.FileType> allFiles = GetTypesOfSelectedFiles();
            if (allFiles.Contains(Utils.FileType.ePartDoc))
            {
                if (mModeRadio1.Checked)
                    return this.getModeFromName(mModeRadio1.Text);
                else if (mModeRadio2.Checked)
                    return this.getModeFromName(mModeRadio2.Text);
                else
                    return (int)Utils.openMode.RESOLVED;
            }
            else if (allFiles.Contains(Utils.FileType.eAssyDoc))
            {
                if (mModeRadio1.Checked)
                    return this.getModeFromName(mModeRadio1.Text);
                else if (mModeRadio2.Checked)
                    return this.getModeFromName(mModeRadio2.Text);
                else if (mModeRadio3.Checked)
                    return this.getModeFromName(mModeRadio3.Text);
                else
                    return (int)Utils.openMode.RESOLVED;
            }
            else if (allFiles.Contains(Utils.FileType.eDrawingDoc))
            {
                if (mModeRadio1.Checked)
                    return this.getModeFromName(mModeRadio1.Text);
                else if (mModeRadio2.Checked)
                    return this.getModeFromName(mModeRadio2.Text);
                else if (mModeRadio3.Checked)
                    return this.getModeFromName(mModeRadio3.Text);
                else if (mModeRadio4.Checked)
                    return this.getModeFromName(mModeRadio4.Text);
                else
                    return (int)Utils.openMode.RESOLVED;
            }
            else
                return -1;
        }

        /// <summary>
        /// Whether Speedpak was chosen when the dialog was closed.
        /// </summary>
        /// <returns></returns>
        public bool GetUseSpeedPack()
        {
            return m_bRetUseSpeedPak;
        }

        public bool GetLoadHiddenComps()
        {
            return m_bRetLoadHiddenComps;
        }

        public FilterType GetCurrentFilter()
        {
            return ActiveTabFilesData.CurrentFilter;
        }

        public bool GetSearchReady() { return mSearchReady; }

        public void SetSearchReady(bool ready)
        {
            mSearchReady = ready;

            if (wpfTabPanel.SearchTabBtn.IsChecked.Value)
                UpdateControls();
        }

        public SWInternalLib.ISW3DSearchHelper GetSW3DSearchHelperInterface()
        {
            return mSW3DSearchIface;
        }

        public List<string> GetPLMIDOfSelectedFile()
        {
            return new List<string>(ActiveTabFilesData.FileIdVSTypeMap.Keys);
        }

        public List<Utils.FileType> GetTypesOfSelectedFiles()
        {
            return new List<Utils.FileType>(ActiveTabFilesData.FileIdVSTypeMap.Values);
        }

        private void ResetQuickFilters()
        {
            ActiveTabFilesData.CurrentFilter = FilterType.eNone;
            partFilterButton.Checked = false;
            assyFilterButton.Checked = false;
            drawFilterButton.Checked = false;
            topAssyFilterButton.Checked = false;

            partFilterButton.Enabled = EnableQuickFilter;
            assyFilterButton.Enabled = EnableQuickFilter;
            drawFilterButton.Enabled = EnableQuickFilter;
            topAssyFilterButton.Enabled = EnableQuickFilter;
        }
        #endregion

        public bool m_bIsLaunchingDlgForSpecificFileFormat = false;
        private string m_strFileFormat = string.Empty;

        private void checkDlgLaunchForSpecificFileFormat()
        {
            if (mSW3DSearchIface != null)
            {
                dynamic t = mSW3DSearchIface.GetSW3DXOpenDlgOptionsInterface();
                SWInternalLib.ISW3DXOpenDlgOptions tmpInterface = (SWInternalLib.ISW3DXOpenDlgOptions)t;
                if (tmpInterface != null)
                {

                    m_strFileFormat = tmpInterface.GetFileFormat();

                    if (!String.IsNullOrEmpty(m_strFileFormat))
                    {
                        m_bIsLaunchingDlgForSpecificFileFormat = true;
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(tmpInterface); // Release the reference of the interface by the library in OpenDlg class
                    tmpInterface = null;
                }
            }
        }

        #region 3DSearch JS

        public void UpdateControls()
        {
            if (ActiveTabFilesData.CurrentFilter.HasFlag(FilterType.eTopAssy))
            {
                partFilterButton.Checked = false;
                assyFilterButton.Checked = false;
                drawFilterButton.Checked = false;
                topAssyFilterButton.Checked = true;
            }
            else if (ActiveTabFilesData.CurrentFilter.Equals(FilterType.eNone))
            {
                ResetQuickFilters();
            }
            else
            {
                if (ActiveTabFilesData.CurrentFilter.HasFlag(FilterType.ePart))
                    partFilterButton.Checked = true;
                else
                    partFilterButton.Checked = false;

                if (ActiveTabFilesData.CurrentFilter.HasFlag(FilterType.eAssy))
                    assyFilterButton.Checked = true;
                else
                    assyFilterButton.Checked = false;

                if (ActiveTabFilesData.CurrentFilter.HasFlag(FilterType.eDrawing))
                    drawFilterButton.Checked = true;
                else
                    drawFilterButton.Checked = false;
            }

            if (FileOpenFromBrowse)
            {
                if (getOpenFromPCVisibility())
                {
                    wpfThisPC.IsEnabled = true;
                    wpfThisPC.Visibility = System.Windows.Visibility.Visible;
                }
                else
                    wpfThisPC.IsEnabled = false;

                bool bShowPartFilterBtn, bShowAssyFilterBtn, bShowDrawFilterBtn;

                getFilterButtonsVisibility(out bShowPartFilterBtn, out bShowAssyFilterBtn, out bShowDrawFilterBtn);

                partFilterButton.Visible = bShowPartFilterBtn;
                assyFilterButton.Visible = bShowAssyFilterBtn;
                drawFilterButton.Visible = bShowDrawFilterBtn;
                topAssyFilterButton.Visible = bShowAssyFilterBtn;

                if (!bShowPartFilterBtn && !bShowAssyFilterBtn && !bShowDrawFilterBtn)
                    mQuickFilter_Label.Visible = false;
            }

            partFilterButton.Enabled = EnableQuickFilter;
            assyFilterButton.Enabled = EnableQuickFilter;
            drawFilterButton.Enabled = EnableQuickFilter;
            topAssyFilterButton.Enabled = EnableQuickFilter;

            List<Utils.FileType> allFiles = GetTypesOfSelectedFiles();
            OkBtn.Enabled = allFiles.Count != 0 && !allFiles.Contains(Utils.FileType.eUnknownDoc);
            if (OkBtn.Enabled)  // Make sure that if the OK button is enabled, our accept button is set to it.
            {
                AcceptButton = OkBtn;
            }
            bool AllFilesAreSameType = allFiles.Distinct().Count() == 1;

            configNDispStateTLP.Visible = ActiveTabFilesData.ShowConfigNDisplayStates;
            if (configNDispStateTLP.Visible)
            {
                labelConfig.Visible = true;
                comboBoxConfig.Visible = true;
                labelDisplayState.Visible = true;
                comboBoxDispSate.Visible = true;
                buttonReferences.Visible = true;

                if (allFiles.Contains(Utils.FileType.eDrawingDoc) )
                {
                    labelConfig.Visible = false;
                    comboBoxConfig.Visible = false;
                    labelDisplayState.Visible = false;
                    comboBoxDispSate.Visible = false;
                }
            }

            if (allFiles.Contains(Utils.FileType.ePartDoc) && AllFilesAreSameType)
            {
                if (getOpenFromPCVisibility())
                    wpfThisPC.Visibility = System.Windows.Visibility.Visible;
                else
                    wpfThisPC.Visibility = System.Windows.Visibility.Collapsed;

                modeGB.Visible = true;
                mLeftSlider.Visible = true;
                mLoadHiddenCompsCB.Visible = false;
                mSpeedpakCB.Visible = false;
                mModeRadio3.Visible = false;
                mModeRadio4.Visible = false;

                if (!ActiveTabFilesData.AreAllFilesInWorkFolder)
                {
                    if (hideViewOnlyMode())
                    {
                        mModeRadio1.Image = Utils.getScaledImage("i_modepartresolved");
                        mModeRadio1.Text = ResourceUtils.GetTextFromRes("ids_resolved", "");
                        mModeRadio1.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_part_resolved", "");

                        mModeRadio1.Visible = true;
                        mModeRadio1.Checked = true;

                        mModeRadio2.Visible = false;

                        mLeftSlider.NumBerOfModes = 1;
                        Point point1 = mModeRadio1.PointToScreen(new Point(0, 0));
                        Point point2 = mLeftSlider.PointToClient(point1);
                        mLeftSlider.ActiveRowRect = new Rectangle(point2.X, point2.Y, mModeRadio1.Bounds.Width, mModeRadio1.Bounds.Height);
                    }
                    else
                    {
                        mModeRadio1.Image = Utils.getScaledImage("i_modepartquickview");
                        mModeRadio1.Text = ResourceUtils.GetTextFromRes("ids_quickview", "");
                        mModeRadio1.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_part_quickview", "");

                        mModeRadio2.Image = Utils.getScaledImage("i_modepartresolved");
                        mModeRadio2.Text = ResourceUtils.GetTextFromRes("ids_resolved", "");
                        mModeRadio2.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_part_resolved", "");

                        mModeRadio1.Visible = true;
                        mModeRadio2.Visible = true;

                        mLeftSlider.NumBerOfModes = 2;

                        mModeRadio2.Checked = true;
                        Point point1 = mModeRadio2.PointToScreen(new Point(0, 0));
                        Point point2 = mLeftSlider.PointToClient(point1);
                        mLeftSlider.ActiveRowRect = new Rectangle(point2.X, point2.Y, mModeRadio2.Bounds.Width, mModeRadio2.Bounds.Height);
                    }
                }
                else //within workfolder
                {
                    imageRadioButton defaultModeRadioBtn = null;
                    mModeRadio1.Visible = false;
                    mModeRadio2.Visible = false;
                    if (ActiveTabFilesData.NumOfModes > 0)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(0);
                        getModeImageAndText(mode, Utils.FileType.ePartDoc, ref text, ref description, ref image);
                        mModeRadio1.Visible = true;
                        mModeRadio1.Image = image;
                        mModeRadio1.Text = text;
                        mModeRadio1.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio1;
                            mModeRadio1.Checked = true;
                        }

                    }

                    if (ActiveTabFilesData.NumOfModes > 1)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(1);
                        getModeImageAndText(mode, Utils.FileType.ePartDoc, ref text, ref description, ref image);
                        mModeRadio2.Visible = true;
                        mModeRadio2.Image = image;
                        mModeRadio2.Text = text;
                        mModeRadio2.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio2;
                            mModeRadio2.Checked = true;
                        }
                    }

                    mLeftSlider.NumBerOfModes = ActiveTabFilesData.NumOfModes;
                    Point point = defaultModeRadioBtn.PointToScreen(new Point(0, 0));
                    Point point1 = mLeftSlider.PointToClient(point);
                    mLeftSlider.ActiveRowRect = new Rectangle(point1.X, point1.Y, defaultModeRadioBtn.Bounds.Width,
                        defaultModeRadioBtn.Bounds.Height);
                }
                mLeftSlider.Invalidate();
            }
            else if (allFiles.Contains(Utils.FileType.eAssyDoc) && AllFilesAreSameType)
            {
                if (getOpenFromPCVisibility())
                    wpfThisPC.Visibility = System.Windows.Visibility.Visible;
                else
                    wpfThisPC.Visibility = System.Windows.Visibility.Collapsed;

                modeGB.Visible = true;
                mLeftSlider.Visible = true;
                mModeRadio4.Visible = false;
                if (!ActiveTabFilesData.AreAllFilesInWorkFolder)
                {
                    if (hideViewOnlyMode())
                    {
                        int modesCount = 1;
                        imageRadioButton resolvedModeBtn = AssignLightWtAndResolvedModeBtns(mModeRadio1, mModeRadio2, ref modesCount);
                        mModeRadio3.Visible = false;
                        mLoadHiddenCompsCB.Visible = true;
                        mSpeedpakCB.Visible = true;
                        mSpeedpakCB.Enabled = true;
                        mLeftSlider.NumBerOfModes = modesCount;
                        SetResolveMode(resolvedModeBtn);
                    }
                    else
                    {
                        mModeRadio1.Image = Utils.getScaledImage("i_modeassemblyldr");
                        mModeRadio1.Text = ResourceUtils.GetTextFromRes("ids_large_design_review", "");
                        mModeRadio1.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_assy_ldr", "");
                        mModeRadio1.Visible = true;

                        int modesCount = 2;
                        imageRadioButton resolvedModeBtn = AssignLightWtAndResolvedModeBtns(mModeRadio2, mModeRadio3, ref modesCount);
                        mLoadHiddenCompsCB.Visible = true;
                        mSpeedpakCB.Visible = true;
                        mSpeedpakCB.Enabled = true;
                        mLeftSlider.NumBerOfModes = modesCount;
                        SetResolveMode(resolvedModeBtn);
                    }
                }
                else
                {
                    mLoadHiddenCompsCB.Visible = ActiveTabFilesData.ShowLoadHiddenComps;
                    mSpeedpakCB.Visible = ActiveTabFilesData.ShowUseSpeedpak;
                    imageRadioButton defaultModeRadioBtn = null;
                    mModeRadio1.Visible = false;
                    mModeRadio2.Visible = false;
                    mModeRadio3.Visible = false;
                    if (ActiveTabFilesData.NumOfModes > 0)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(0);
                        getModeImageAndText(mode, Utils.FileType.eAssyDoc, ref text, ref description, ref image);
                        mModeRadio1.Visible = true;
                        mModeRadio1.Image = image;
                        mModeRadio1.Text = text;
                        mModeRadio1.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio1;
                            mModeRadio1.Checked = true;
                        }
                    }

                    if (ActiveTabFilesData.NumOfModes > 1)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(1);
                        getModeImageAndText(mode, Utils.FileType.eAssyDoc, ref text, ref description, ref image);
                        mModeRadio2.Visible = true;
                        mModeRadio2.Image = image;
                        mModeRadio2.Text = text;
                        mModeRadio2.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio2;
                            mModeRadio2.Checked = true;
                        }
                    }

                    if (ActiveTabFilesData.NumOfModes > 2)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(2);
                        getModeImageAndText(mode, Utils.FileType.eAssyDoc, ref text, ref description, ref image);
                        mModeRadio3.Visible = true;
                        mModeRadio3.Image = image;
                        mModeRadio3.Text = text;
                        mModeRadio3.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio3;
                            mModeRadio3.Checked = true;
                        }
                    }

                    mLeftSlider.NumBerOfModes = ActiveTabFilesData.NumOfModes;
                    Point point = defaultModeRadioBtn.PointToScreen(new Point(0, 0));
                    Point point1 = mLeftSlider.PointToClient(point);
                    mLeftSlider.ActiveRowRect = new Rectangle(point1.X, point1.Y, defaultModeRadioBtn.Bounds.Width,
                        defaultModeRadioBtn.Bounds.Height);
                }

                mLeftSlider.Invalidate();
            }
            else if (allFiles.Contains(Utils.FileType.eDrawingDoc) && AllFilesAreSameType)
            {
                if (getOpenFromPCVisibility())
                    wpfThisPC.Visibility = System.Windows.Visibility.Visible;
                else
                    wpfThisPC.Visibility = System.Windows.Visibility.Collapsed;

                modeGB.Visible = true;
                mLeftSlider.Visible = true;
                mLoadHiddenCompsCB.Visible = false;
                if (!ActiveTabFilesData.AreAllFilesInWorkFolder)
                {
                    mModeRadio1.Image = Utils.getScaledImage("i_modedrawingdetailing");
                    mModeRadio2.Image = Utils.getScaledImage("i_modedrawinglwt");
                    mModeRadio3.Image = Utils.getScaledImage("i_modedrawingresolved");

                    mModeRadio1.Text = ResourceUtils.GetTextFromRes("ids_detailing", "");
                    mModeRadio2.Text = ResourceUtils.GetTextFromRes("ids_lightweight", "");
                    mModeRadio3.Text = ResourceUtils.GetTextFromRes("ids_resolved", "");

                    mModeRadio1.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_drw_detailing", "");
                    mModeRadio2.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_drw_lw", "");
                    mModeRadio3.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_drw_resolved", "");

                    mLeftSlider.Visible = true;
                    mModeRadio1.Visible = true;
                    mModeRadio2.Visible = true;
                    mModeRadio3.Visible = true;
                    mModeRadio4.Visible = false;

                    mSpeedpakCB.Visible = true;
                    mSpeedpakCB.Enabled = true;

                    mLeftSlider.NumBerOfModes = 3;
                    mModeRadio3.Checked = true;
                    Point point1 = mModeRadio3.PointToScreen(new Point(0, 0));
                    Point point2 = mLeftSlider.PointToClient(point1);
                    mLeftSlider.ActiveRowRect = new Rectangle(point2.X, point2.Y, mModeRadio3.Bounds.Width, mModeRadio3.Bounds.Height);
                }
                else
                {
                    mSpeedpakCB.Visible = ActiveTabFilesData.ShowUseSpeedpak;           // this is different from ActiveTabFilesData.SpeedPackVisibleIfModeAllows
                    imageRadioButton defaultModeRadioBtn = null;
                    mModeRadio1.Visible = false;
                    mModeRadio2.Visible = false;
                    mModeRadio3.Visible = false;
                    mModeRadio4.Visible = false;
                    if (ActiveTabFilesData.NumOfModes > 0)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(0);
                        getModeImageAndText(mode, Utils.FileType.eDrawingDoc, ref text, ref description, ref image);
                        mModeRadio1.Visible = true;
                        mModeRadio1.Image = image;
                        mModeRadio1.Text = text;
                        mModeRadio1.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio1;
                            mModeRadio1.Checked = true;
                        }
                    }

                    if (ActiveTabFilesData.NumOfModes > 1)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(1);
                        getModeImageAndText(mode, Utils.FileType.eDrawingDoc, ref text, ref description, ref image);
                        mModeRadio2.Visible = true;
                        mModeRadio2.Image = image;
                        mModeRadio2.Text = text;
                        mModeRadio2.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio2;
                            mModeRadio2.Checked = true;
                        }
                    }

                    if (ActiveTabFilesData.NumOfModes > 2)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(2);
                        getModeImageAndText(mode, Utils.FileType.eDrawingDoc, ref text, ref description, ref image);
                        mModeRadio3.Visible = true;
                        mModeRadio3.Image = image;
                        mModeRadio3.Text = text;
                        mModeRadio3.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio3;
                            mModeRadio3.Checked = true;
                        }
                    }

                    if (ActiveTabFilesData.NumOfModes > 3)
                    {
                        string text = "";
                        string description = "";
                        Image image = null;
                        Int16 mode = (Int16)ActiveTabFilesData.Modes.GetValue(3);
                        getModeImageAndText(mode, Utils.FileType.eDrawingDoc, ref text, ref description, ref image);
                        mModeRadio4.Visible = true;
                        mModeRadio4.Image = image;
                        mModeRadio4.Text = text;
                        mModeRadio4.Tag = description;

                        if (ActiveTabFilesData.CurrentMode == mode)
                        {
                            defaultModeRadioBtn = mModeRadio4;
                            mModeRadio4.Checked = true;
                        }
                    }

                    mLeftSlider.NumBerOfModes = ActiveTabFilesData.NumOfModes;
                    Point point = defaultModeRadioBtn.PointToScreen(new Point(0, 0));
                    Point point1 = mLeftSlider.PointToClient(point);
                    mLeftSlider.ActiveRowRect = new Rectangle(point1.X, point1.Y, defaultModeRadioBtn.Bounds.Width,
                        defaultModeRadioBtn.Bounds.Height);
                }
                mLeftSlider.Invalidate();
            }
            else
            {
                if (FileOpenFromBrowse)
                {
                    if (getOpenFromPCVisibility())
                    {
                        wpfThisPC.Visibility = System.Windows.Visibility.Visible;
                        wpfThisPC.IsEnabled = true;
                    }
                    else
                        wpfThisPC.IsEnabled = false;
                }
                else
                {
                    wpfThisPC.Visibility = System.Windows.Visibility.Visible;
                }
                modeGB.Visible = false;
                mLeftSlider.Visible = false;
                mModeRadio1.Visible = false;
                mModeRadio2.Visible = false;
                mModeRadio3.Visible = false;
                mModeRadio4.Visible = false;
                mLoadHiddenCompsCB.Visible = false;
                mSpeedpakCB.Visible = false;
                mLeftSlider.NumBerOfModes = 0;
                mLeftSlider.Invalidate();
            }

            ShowHideSpeedPakAndHiddenCompsCB();

            if (mLeftSlider.NumBerOfModes > 1)
                modeGB.Visible = true;
            else
                modeGB.Visible = false;

            comboBoxConfig.Items.Clear();
            comboBoxDispSate.Items.Clear();
            if (configNDispStateTLP.Visible)
            {
                if (comboBoxConfig.Visible && ActiveTabFilesData.Configurations != null)
                {
                    comboBoxConfig.Items.AddRange(ActiveTabFilesData.Configurations.Keys.ToArray());
                    comboBoxConfig.SelectedItem = ActiveTabFilesData.CurrentConfig;

                    comboBoxDispSate.Items.AddRange(ActiveTabFilesData.DisplayStates);
                    comboBoxDispSate.SelectedItem = ActiveTabFilesData.CurrentDisplayState;
                }
            }

            tblLayoutPanel.Size = new System.Drawing.Size(tblLayoutPanel.Width, bottomTLP.Top - tblLayoutPanel.Top);
            if (m_bIsLaunchingDlgForSpecificFileFormat)
            {
                show3DSearchOnLoad = true;
                partFilterButton.Visible = assyFilterButton.Visible = drawFilterButton.Visible = topAssyFilterButton.Visible = mQuickFilter_Label.Visible = quickFilterFLP.Visible = false;

                OpenDialogInstance.Get().wpfTabPanel.QLLockedByMeLinkBtn.Visibility = System.Windows.Visibility.Collapsed;
                OpenDialogInstance.Get().wpfTabPanel.QLMyContentLinkBtn.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void MUseLAMSetting_CheckedChanged(object sender, EventArgs e)
        {
            ActiveTabFilesData.UseLAMSetting = mUseLAMSetting.Checked;
        }

        private void MeditASM_CheckedChanged(object sender, EventArgs e)
        {
            ActiveTabFilesData.EditASM = meditASM.Checked;
        }

        private void ComboBoxConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ActiveTabFilesData.CurrentConfig.Equals(comboBoxConfig.SelectedItem as string))       // Sometimes this event is raised twice with the same configuration.
                return;

            ActiveTabFilesData.CurrentConfig = comboBoxConfig.SelectedItem as string;
            string selectedConfigName = ActiveTabFilesData.Configurations[ActiveTabFilesData.CurrentConfig];
            Utils.UpdateSelectedConfigInSW(selectedConfigName, ActiveTabFilesData);

            comboBoxDispSate.Items.Clear();

            if (selectedConfigName.Equals(ResourceUtils.GetTextFromRes("IDS_ADVANCED_CONFIGURE", "<Advanced>")))
            {
                comboBoxDispSate.Enabled = false;
                mLoadHiddenCompsCB.Visible = false;
            }
            else
            {
                List<Utils.FileType> allFiles = GetTypesOfSelectedFiles();

                if (allFiles.Contains(Utils.FileType.eAssyDoc))
                    mLoadHiddenCompsCB.Visible = true;
                else
                    mLoadHiddenCompsCB.Visible = false;

                comboBoxDispSate.Enabled = true;
                comboBoxDispSate.Items.AddRange(ActiveTabFilesData.DisplayStates);
                comboBoxDispSate.SelectedItem = ActiveTabFilesData.CurrentDisplayState;
            }
        }

        private void ComboBoxDispSate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ActiveTabFilesData.CurrentDisplayState.Equals(comboBoxDispSate.SelectedItem as string))
                return;

            ActiveTabFilesData.CurrentDisplayState = comboBoxDispSate.SelectedItem as string;
        }

        private void ButtonReferences_Click(object sender, EventArgs e)
        {
            ActiveTabFilesData.ReferenceList = Utils.LaunchEditReferencedFileLocationdDlg(ActiveTabFilesData.FileIdVSTypeMap.Keys.ToArray()[0]);
        }

        /// <summary>
        /// Checks the resolved mode unless components are loaded automatically.
        /// </summary>
        private void SetResolveMode(imageRadioButton resolvedModeBtn)
        {
            if (!IsAutoloadComponents())
            {
                resolvedModeBtn.Checked = true;
                Point point = resolvedModeBtn.PointToScreen(new Point(0, 0));
                Point point2 = mLeftSlider.PointToClient(point);
                mLeftSlider.ActiveRowRect = new Rectangle(point2.X, point2.Y, resolvedModeBtn.Bounds.Width, resolvedModeBtn.Bounds.Height);
            }
        }

        /// <summary>
        /// Assigns the lightweight and resolved modes; with resolve on demand only the resolved mode is shown.
        /// </summary>
        /// <param name="lightWtRBtn">the top radio should be a lightweight mode</param>
        /// <param name="resolvedRBtn">the bottom radio should be a resolved mode</param>
        private imageRadioButton AssignLightWtAndResolvedModeBtns(imageRadioButton lightWtRBtn, imageRadioButton resolvedRBtn, ref int numOfModes)
        {
            imageRadioButton bottomRadio = resolvedRBtn;
            if (!IsResolveOnDemand())
            {
                lightWtRBtn.Image = Utils.getScaledImage("i_modeassemblylwt");
                lightWtRBtn.Text = ResourceUtils.GetTextFromRes("ids_lightweight", "");
                lightWtRBtn.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_assy_lw", "");
                lightWtRBtn.Visible = true;
                numOfModes++;
                if (IsAutoloadComponents())
                {
                    lightWtRBtn.Checked = true;
                    Point point = lightWtRBtn.PointToScreen(new Point(0, 0));
                    Point point2 = mLeftSlider.PointToClient(point);
                    mLeftSlider.ActiveRowRect = new Rectangle(point2.X, point2.Y, lightWtRBtn.Bounds.Width, lightWtRBtn.Bounds.Height);
                }
            }
            else
            {
                resolvedRBtn.Visible = false;
                bottomRadio = lightWtRBtn;
            }
            bottomRadio.Image = Utils.getScaledImage("i_modeassemblyresolved");
            bottomRadio.Text = ResourceUtils.GetTextFromRes("ids_resolved", "");
            bottomRadio.Tag = ResourceUtils.GetTextFromRes("ids_tooltip_assy_resolved", "");
            bottomRadio.Visible = true;
            return bottomRadio;
        }

        private bool IsResolveOnDemand()
        {
            bool value = false;
            try
            {
                TbReg tbreg = new TbReg("Performance");
                tbreg.GetBoolValue("Resolve on Demand", ref value);
            }
            catch (Exception)
            {
            }
            return value;
        }

        private bool IsAutoloadComponents()
        {
            bool value = false;
            try
            {
                TbReg tbreg = new TbReg("Performance");
                tbreg.GetBoolValue("Autoload Components", ref value);
            }
            catch (Exception)
            {
            }
            return value;
        }

        public void handleTenantChange()
        {
            ActiveTabFilesData.CurrentFilter = FilterType.eNone;
            ActiveTabFilesData.Reset();

            partFilterButton.Checked = false;
            assyFilterButton.Checked = false;
            drawFilterButton.Checked = false;
            UpdateControls();
        }

        public void FileSelected(string jsonStrIn)
        {
            SelectedFilesInfo refSelFileInfo;
            if (wpfTabPanel.SearchTabBtn.IsChecked.Value)
                refSelFileInfo = ActiveTabFilesData;
            else
                refSelFileInfo = SearchFilesData;

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(SelectedItems));
            MemoryStream stream1 = new MemoryStream(Encoding.Unicode.GetBytes(jsonStrIn));

            SelectedItems selItems = (SelectedItems)ser.ReadObject(stream1);
            refSelFileInfo.Reset();
            if (selItems.content.data != null)
            {
                foreach (Item item in selItems.content.data.items)
                {
                    Utils.FileType type = Utils.FileType.eUnknownDoc;
                    if (item.ds6w_kind != null)
                    {
                        if (item.ds6w_kind is string)
                        {
                            type = Utils.GetFileType(item.ds6w_kind as string);
                        }
                        else if (item.ds6w_kind is object[])
                        {
                            List<string> list = (item.ds6w_kind as object[]).Select(obj => (obj.ToString())).ToList();
                            type = Utils.GetFileType(list);
                        }
                    }

                    Utils.GetFileInfoAndUpdateData(item.objectId, type, refSelFileInfo);
                }

                if (selItems.content.data.items.Count() > 1 && refSelFileInfo.AreAllFilesInWorkFolder)
                {
                    refSelFileInfo.ShowUseSpeedpak = true;
                    refSelFileInfo.SpeedPackVisibleIfModeAllows = true;
                    //show speedpack option regardless of file type
                }
            }

            if (wpfTabPanel.SearchTabBtn.IsChecked.Value)
                UpdateControls();
        }

        private void OkBtn_Click(object sender, System.EventArgs e)
        {
            if (wpfTabPanel.BookmarkTabBtn.IsChecked.Value)
            {
                // Update the last 5 recent bookmarks in the registry
                wpfTabPanel.UpdateRecentBookmarksInRegistry(LastSelectedBookmark, false);

                // Update the last bookmark that was browsed.
                SwAddin.StickyBookmarkId = LastSelectedBookmark.Id;
                TbReg tbreg = new TbReg("General");
                tbreg.SetValue("Sticky Bookmark ID", SwAddin.StickyBookmarkId);
            }
            Utils.SetFileOpenOptionsInSolidWorks(ActiveTabFilesData.FileIdVSTypeMap.Keys.ToArray()[0],
                ActiveTabFilesData.EditASM,
                ActiveTabFilesData.UseLAMSetting,
                ActiveTabFilesData.CurrentDisplayState,
                ActiveTabFilesData.ReferenceList);
        }

        public void HandleClose()
        {
            Close();
        }

        public void HandleEnter()
        {
            if (OkBtn.Enabled) AcceptButton.PerformClick();
        }

        private void HelpBtn_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(Utils.GetHelpURL("r_open_dialog_box"));
        }

        private void ApplyFilter(FilterType filterType)
        {
            if (wpfTabPanel.SearchTabBtn.IsChecked.Value)
            {
                m3DSearchCEFHandler?.ApplyFilter();
            }
            else if (wpfTabPanel.HomeTabBtn.IsChecked.Value)
            {
                if (!homePanel.FilterResults(ActiveTabFilesData.CurrentFilter))
                    ResetQuickFilters();
            }
            else if (wpfTabPanel.BookmarkTabBtn.IsChecked.Value)
            {
                ApplyFilterOnBookmarks(ActiveTabFilesData.CurrentFilter);
            }
        }

        private void partFilterButton_Click(object sender, EventArgs e)
        {
            topAssyFilterButton.Checked = false;
            if (UpdateCurrentFilter(FilterType.ePart, partFilterButton.Checked)) ApplyFilter(ActiveTabFilesData.CurrentFilter);
        }

        private void assyFilterButton_Click(object sender, EventArgs e)
        {
            topAssyFilterButton.Checked = false;
            if (UpdateCurrentFilter(FilterType.eAssy, assyFilterButton.Checked)) ApplyFilter(ActiveTabFilesData.CurrentFilter);
        }

        private void drawFilterButton_Click(object sender, EventArgs e)
        {
            topAssyFilterButton.Checked = false;
            if (UpdateCurrentFilter(FilterType.eDrawing, drawFilterButton.Checked)) ApplyFilter(ActiveTabFilesData.CurrentFilter);

        }

        private void topAssyFilterButton_Click(object sender, EventArgs e)
        {
            partFilterButton.Checked = false;
            assyFilterButton.Checked = false;
            drawFilterButton.Checked = false;
            if (UpdateCurrentFilter(FilterType.eTopAssy, topAssyFilterButton.Checked)) ApplyFilter(ActiveTabFilesData.CurrentFilter);
        }

        #region Bubble tooltips logic

        private void TooltipTimer_MouseHover(object sender, EventArgs e)
        {
            Timer sendingTmr = sender as Timer;
            if (sendingTmr.Tag != null)
            {
                if (sendingTmr.Tag is imageRadioButton)
                {
                    imageRadioButton control = sendingTmr.Tag as imageRadioButton;
                    string tooltipText = control.Tag as string;

                    Rectangle rr = control.ClientRectangle;
                    rr.X += control.Image.Width;
                    rr = control.RectangleToScreen(rr);
                    SwAddin.SwApp.ShowBubbleTooltipAt(rr.X, rr.Y, (int)swTooltipIconType_e.swTooltip_Error, control.Text, tooltipText, "");

                    hideTooltipTimer.Stop();
                    hideTooltipTimer.Start();
                }
                else if (sendingTmr.Tag is System.Windows.Controls.Border || sendingTmr.Tag is System.Windows.Controls.TextBlock)        
                {
                    System.Windows.FrameworkElement control = sendingTmr.Tag as System.Windows.FrameworkElement;
                    var contextObj = control.DataContext as SWFile;
                    if (contextObj != null)
                    {
                        var titleText = contextObj.DisplayName.Replace("&", "&&");  // Replace a single & with a double (&&) to prevent & handling of display mnemonic chars
                        var tooltipText = contextObj.PLMInfo;

                        int xPosn = System.Windows.Forms.Cursor.Position.X + 10;        // Show the bubble tooltip next to the cursor
                        int yPosn = System.Windows.Forms.Cursor.Position.Y + 10;
                        SwAddin.SwApp.ShowBubbleTooltipAt(xPosn, yPosn, (int)swTooltipIconType_e.swTooltip_Info, titleText, tooltipText, "");

                        hideTooltipTimer.Stop();
                        hideTooltipTimer.Start();
                    }
                }
            }
            sendingTmr.Stop();
        }

        public void Control_MouseEnter(object sender, EventArgs e)
        {
            mouseHoverTimer.Tag = sender;
            mouseHoverTimer.Stop();
            mouseHoverTimer.Start();
        }

        public void Control_MouseLeave(object sender, EventArgs e)
        {
            if (mouseHoverTimer.Tag == sender)
                mouseHoverTimer.Stop();

            HideBubbleTooltip(sender, e);
        }

        private void HideBubbleTooltip(object sender, EventArgs e)
        {
            hideTooltipTimer.Stop();
            SwAddin.SwApp.HideBubbleTooltip();
        }
        #endregion
        #region UI Drawing functions

        private void BottomTLP_SizeChanged(object sender, EventArgs e)
        {
            int TLPwidth = bottomTLP.Width;
            int TLPContentWidth = modeGB.MaximumSize.Width + modeGB.Margin.Left + modeGB.Margin.Right
                                + configNDispStateTLP.Width + configNDispStateTLP.Margin.Left + configNDispStateTLP.Margin.Right
                                + bottomRightTLP.Width + bottomRightTLP.Margin.Left + bottomRightTLP.Margin.Right;  // 2018 bottomRight TLP

            float middleSpaceWidth = TLPwidth - TLPContentWidth;  //The width of white background area
            if (middleSpaceWidth <= 0)
            {
                if (bottomTLP.ColumnStyles[2].SizeType != SizeType.AutoSize)
                {
                    bottomTLP.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 100);
                    bottomTLP.ColumnStyles[2] = new ColumnStyle(SizeType.AutoSize);
                }
            }
            else
            {
                if (bottomTLP.ColumnStyles[2].SizeType != SizeType.Percent)
                {
                    bottomTLP.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize);
                    bottomTLP.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 100);
                }
            }
        }

        private void OpenDialog_Load(object sender, EventArgs e)
        {
            // Fixed width & Height.
            this.Width = 1024;
            this.Height = 660;

            // Since we have changed the dlg height, we need refresh
            tblLayoutPanel.Size = new System.Drawing.Size(tblLayoutPanel.Width, bottomTLP.Top - tblLayoutPanel.Top);

            //The above size setting may also cause misplacing
            // so we use this below to ensure EVERYTIME dialog box shows up at a valid position (visible to the user)
            WindowPlacementHandler.ReadNSetWindowPlacement((Form)sender);

            if (show3DSearchOnLoad)
                wpfTabPanel.SearchTabBtn.IsChecked = true;
            else
                wpfTabPanel.HomeTabBtn.IsChecked = true;


        }

        private void onFormClosing(object sender, FormClosingEventArgs e)
        {
            if (mSpeedpakCB.Visible && mSpeedpakCB.Enabled)
                m_bRetUseSpeedPak = mSpeedpakCB.Checked;	
            else
                m_bRetUseSpeedPak = false;

            if (mLoadHiddenCompsCB.Visible && mLoadHiddenCompsCB.Enabled)
                m_bRetLoadHiddenComps = mLoadHiddenCompsCB.Checked;
            else
                m_bRetLoadHiddenComps = false;
            WindowPlacementHandler.WriteWindowPlacement(this);
        }

        private bool UpdateCurrentFilter(FilterType filterIn, bool isChecked)
        {
            if (ActiveTabFilesData.CurrentFilter.HasFlag(filterIn) && isChecked)    // Flag is set already
                return false;

            if (filterIn.Equals(FilterType.eTopAssy))
            {
                if (isChecked)
                    ActiveTabFilesData.CurrentFilter = FilterType.eTopAssy;
                else
                    ActiveTabFilesData.CurrentFilter = FilterType.eNone;
            }
            else if (filterIn.Equals(FilterType.eNone))
            {
                ActiveTabFilesData.CurrentFilter = FilterType.eNone;
            }
            else
            {
                if (isChecked)
                {
                    if (ActiveTabFilesData.CurrentFilter.Equals(FilterType.eTopAssy) || ActiveTabFilesData.CurrentFilter.Equals(FilterType.eNone))
                        ActiveTabFilesData.CurrentFilter = filterIn;
                    else
                        ActiveTabFilesData.CurrentFilter |= filterIn;

                }
                else
                {
                    ActiveTabFilesData.CurrentFilter &= ~filterIn;
                }
            }

            return true;

        }

        private void leftSlider_MouseClick(object sender, MouseEventArgs e)
        {
            Point sliderClickedPoint = e.Location;
            Point sliderClickedScreenPoint = mLeftSlider.PointToScreen(sliderClickedPoint);
            Point sliderOrigin = mLeftSlider.PointToScreen(mLeftSlider.ClientRectangle.Location);

            Point resolvedRBtnOrigin = mModeRadio1.PointToScreen(mModeRadio1.ClientRectangle.Location);
            Point attachedRBtnOrigin = mModeRadio2.PointToScreen(mModeRadio2.ClientRectangle.Location);
            Point lightweightLDRRBtnOrigin = mModeRadio3.PointToScreen(mModeRadio3.ClientRectangle.Location);
            Point detailingRBtnOrigin = mModeRadio4.PointToScreen(mModeRadio4.ClientRectangle.Location);
            Rectangle resolvedRBtnScreenRect = new Rectangle(sliderOrigin.X, resolvedRBtnOrigin.Y, mModeRadio1.ClientRectangle.Width, mModeRadio1.ClientRectangle.Height);
            Rectangle attachedRBtnScreenRect = new Rectangle(sliderOrigin.X, attachedRBtnOrigin.Y, mModeRadio2.ClientRectangle.Width, mModeRadio2.ClientRectangle.Height);
            Rectangle lightweightLDRRBtnScreenRect = new Rectangle(sliderOrigin.X, lightweightLDRRBtnOrigin.Y, mModeRadio3.ClientRectangle.Width, mModeRadio3.ClientRectangle.Height);
            Rectangle detailingRBtnScreenRect = new Rectangle(sliderOrigin.X, detailingRBtnOrigin.Y, mModeRadio4.ClientRectangle.Width, mModeRadio4.ClientRectangle.Height);
            if (mModeRadio1.Visible && resolvedRBtnScreenRect.Contains(sliderClickedScreenPoint))
            {
                mModeRadio1.Checked = true;
                Point rhsPoint = mLeftSlider.PointToClient(resolvedRBtnScreenRect.Location);
                mLeftSlider.ActiveRowRect = new Rectangle(rhsPoint.X, rhsPoint.Y, resolvedRBtnScreenRect.Width, resolvedRBtnScreenRect.Height);
                mLeftSlider.Invalidate();
            }
            else if (mModeRadio2.Visible && attachedRBtnScreenRect.Contains(sliderClickedScreenPoint))
            {
                mModeRadio2.Checked = true;
                Point rhsPoint = mLeftSlider.PointToClient(attachedRBtnScreenRect.Location);
                mLeftSlider.ActiveRowRect = new Rectangle(rhsPoint.X, rhsPoint.Y, attachedRBtnScreenRect.Width, attachedRBtnScreenRect.Height);

                mLeftSlider.Invalidate();
            }
            else if (mModeRadio3.Visible && lightweightLDRRBtnScreenRect.Contains(sliderClickedScreenPoint))
            {
                mModeRadio3.Checked = true;
                Point rhsPoint = mLeftSlider.PointToClient(lightweightLDRRBtnScreenRect.Location);
                mLeftSlider.ActiveRowRect = new Rectangle(rhsPoint.X, rhsPoint.Y, lightweightLDRRBtnScreenRect.Width, lightweightLDRRBtnScreenRect.Height);
                mLeftSlider.Invalidate();
            }
            else if (mModeRadio4.Visible && detailingRBtnScreenRect.Contains(sliderClickedScreenPoint))
            {
                mModeRadio4.Checked = true;
                Point rhsPoint = mLeftSlider.PointToClient(detailingRBtnScreenRect.Location);
                mLeftSlider.ActiveRowRect = new Rectangle(rhsPoint.X, rhsPoint.Y, detailingRBtnScreenRect.Width, detailingRBtnScreenRect.Height);
                mLeftSlider.Invalidate();
            }

            
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked)
            {
                Point point = radio.PointToScreen(radio.ClientRectangle.Location);
                Point rhsPoint = mLeftSlider.PointToClient(point);
                mLeftSlider.ActiveRowRect = new Rectangle(rhsPoint.X, rhsPoint.Y, radio.Bounds.Width, radio.Bounds.Height);
                mLeftSlider.Invalidate();
            }
            ActiveTabFilesData.CurrentMode = GetOpenMode();
            ShowHideSpeedPakAndHiddenCompsCB();

        }

        private void ShowHideSpeedPakAndHiddenCompsCB()
        {
            List<Utils.FileType> allFiles = GetTypesOfSelectedFiles();

            meditASM.Visible = false;
            mUseLAMSetting.Visible = false;

            if (allFiles.Contains(Utils.FileType.eAssyDoc))
            {
                if (ActiveTabFilesData.ShowUseLAMSetting && (ActiveTabFilesData.CurrentMode == (int)Utils.openMode.RESOLVED || ActiveTabFilesData.CurrentMode == (int)Utils.openMode.LIGHTWEIGHT))
                {
                    mUseLAMSetting.Visible = true;
                    mUseLAMSetting.Checked = ActiveTabFilesData.UseLAMSetting;
                }

                if (ActiveTabFilesData.CurrentMode == (int)Utils.openMode.DESIGNREV)
                {
                    mSpeedpakCB.Visible = false;
                    mLoadHiddenCompsCB.Visible = false;
                    // note that Edit Parts/Assy can only be applied on files in workfolder
                    meditASM.Visible = true;

                    if (ActiveTabFilesData.ShowConfigNDisplayStates)
                        configNDispStateTLP.Visible = false;
                }
                else
                {
                    mSpeedpakCB.Visible = true;
                    mLoadHiddenCompsCB.Visible = true;

                    if (ActiveTabFilesData.ShowConfigNDisplayStates)
                        configNDispStateTLP.Visible = true;
                }
            }
            else if (allFiles.Contains(Utils.FileType.eDrawingDoc))
            {
                mLoadHiddenCompsCB.Visible = false;

                if (ActiveTabFilesData.ShowUseLAMSetting && (ActiveTabFilesData.CurrentMode == (int)Utils.openMode.RESOLVED || ActiveTabFilesData.CurrentMode == (int)Utils.openMode.LIGHTWEIGHT))
                {
                    mUseLAMSetting.Visible = true;
                    mUseLAMSetting.Checked = ActiveTabFilesData.UseLAMSetting;
                }

                if (ActiveTabFilesData.CurrentMode == (int)Utils.openMode.DESIGNREV || ActiveTabFilesData.CurrentMode == (int)Utils.openMode.DETAILING)
                {
                    mSpeedpakCB.Visible = false;
                    if (ActiveTabFilesData.ShowConfigNDisplayStates)
                        configNDispStateTLP.Visible = false;
                }
                else
                {
                    mSpeedpakCB.Visible = true;
                    if (ActiveTabFilesData.ShowConfigNDisplayStates)
                        configNDispStateTLP.Visible = true;
                }
            }
            else if (allFiles.Contains(Utils.FileType.ePartDoc) && ActiveTabFilesData.ShowConfigNDisplayStates)
            {
                if (ActiveTabFilesData.CurrentMode == (int)Utils.openMode.DESIGNREV)
                    configNDispStateTLP.Visible = false;
                else
                    configNDispStateTLP.Visible = true;
            }
        }

        private int getModeFromName(string radioText)
        {

            List<Utils.FileType> allFiles = GetTypesOfSelectedFiles();
            if (allFiles.Contains(Utils.FileType.ePartDoc))
            {
                string quickview = ResourceUtils.GetTextFromRes("ids_quickview", "");
                if (radioText.CompareTo(quickview) == 0)
                    return (int)Utils.openMode.DESIGNREV;
                else
                {
                    string resolved = ResourceUtils.GetTextFromRes("ids_resolved", "");
                    if (radioText.CompareTo(resolved) == 0)
                        return (int)Utils.openMode.RESOLVED;
                    else
                        return (int)Utils.openMode.RESOLVED;
                }
            }
            else if (allFiles.Contains(Utils.FileType.eAssyDoc))
            {
                string quickview = ResourceUtils.GetTextFromRes("ids_large_design_review", "");
                if (radioText.CompareTo(quickview) == 0)
                    return (int)Utils.openMode.DESIGNREV;
                else
                {
                    string lightweight = ResourceUtils.GetTextFromRes("ids_lightweight", "");
                    if (radioText.CompareTo(lightweight) == 0)
                        return (int)Utils.openMode.LIGHTWEIGHT;
                    else
                    {
                        string resolved = ResourceUtils.GetTextFromRes("ids_resolved", "");
                        if (radioText.CompareTo(resolved) == 0)
                            return (int)Utils.openMode.RESOLVED;
                        else
                            return (int)Utils.openMode.RESOLVED;
                    }
                }
            }
            else if (allFiles.Contains(Utils.FileType.eDrawingDoc))
            {
                string quickview = ResourceUtils.GetTextFromRes("ids_quickview", "");
                if (radioText.CompareTo(quickview) == 0)
                    return (int)Utils.openMode.DESIGNREV;
                else
                {
                    string detailing = ResourceUtils.GetTextFromRes("ids_detailing", "");
                    if (radioText.CompareTo(detailing) == 0)
                        return (int)Utils.openMode.DETAILING;
                    else
                    {
                        string lightweight = ResourceUtils.GetTextFromRes("ids_lightweight", "");
                        if (radioText.CompareTo(lightweight) == 0)
                            return (int)Utils.openMode.LIGHTWEIGHT;
                        else
                        {
                            string resolved = ResourceUtils.GetTextFromRes("ids_resolved", "");
                            if (radioText.CompareTo(resolved) == 0)
                                return (int)Utils.openMode.RESOLVED;
                            else
                                return (int)Utils.openMode.RESOLVED;
                        }
                    }
                }
            }
            else
            {
                return (int)Utils.openMode.RESOLVED;
            }

        }

        private void getModeImageAndText(Int16 mode, Utils.FileType fileType, ref String o_text, ref String o_tooltipText, ref Image o_img)
        {
            int dpi = Utils.getDPI();

            if (fileType == Utils.FileType.ePartDoc)
            {
                if ((Int16)Utils.openMode.DESIGNREV == mode)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_quickview", "");
                    o_img = Utils.getScaledImage("i_modepartquickview");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_part_quickview", "");

                }
                else if (mode == (Int16)Utils.openMode.RESOLVED)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_resolved", "");
                    o_img = Utils.getScaledImage("i_modepartresolved");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_part_resolved", "");
                }
            }
            else if (fileType == Utils.FileType.eAssyDoc)
            {
                if ((Int16)Utils.openMode.DESIGNREV == mode)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_large_design_review", "");
                    o_img = Utils.getScaledImage("i_modeassemblyldr");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_assy_ldr", "");
                }
                else if ((Int16)Utils.openMode.LIGHTWEIGHT == mode)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_lightweight", "");
                    o_img = Utils.getScaledImage("i_modeassemblylwt");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_assy_lw", "");
                }
                else if (mode == (Int16)Utils.openMode.RESOLVED)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_resolved", "");
                    o_img = Utils.getScaledImage("i_modeassemblyresolved");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_assy_resolved", "");
                }
            }
            else if (fileType == Utils.FileType.eDrawingDoc)
            {
                if ((Int16)Utils.openMode.DESIGNREV == mode)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_quickview", "");
                    o_img = Utils.getScaledImage("i_modedrawingquickview");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_drw_quickview", "");
                }
                else if ((Int16)Utils.openMode.DETAILING == mode)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_detailing", "");
                    o_img = Utils.getScaledImage("i_modedrawingdetailing");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_drw_detailing", "");
                }
                else if ((Int16)Utils.openMode.LIGHTWEIGHT == mode)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_lightweight", "");
                    o_img = Utils.getScaledImage("i_modedrawinglwt");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_drw_lw", "");
                }
                else if (mode == (Int16)Utils.openMode.RESOLVED)
                {
                    o_text = ResourceUtils.GetTextFromRes("ids_resolved", "");
                    o_img = Utils.getScaledImage("i_modedrawingresolved");
                    o_tooltipText = ResourceUtils.GetTextFromRes("ids_tooltip_drw_resolved", "");
                }
            }
        }

        public void getFilterButtonsVisibility(out bool bShowPartFilterBtn, out bool bShowAssyFilterBtn, out bool bShowDrawFilterbtn)
        {
            bShowPartFilterBtn = canShowPartFilterBtn();
            bShowAssyFilterBtn = canShowAssyFilterBtn();
            bShowDrawFilterbtn = canShowDrawFilterBtn();

            if (bShowPartFilterBtn && !bShowAssyFilterBtn && !bShowDrawFilterbtn)
                bShowPartFilterBtn = false;
            else if (bShowAssyFilterBtn && !bShowPartFilterBtn && !bShowDrawFilterbtn)
                bShowAssyFilterBtn = false;
            else if (bShowDrawFilterbtn && !bShowPartFilterBtn && !bShowAssyFilterBtn)
                bShowDrawFilterbtn = false;
        }

        public bool getOpenFromPCVisibility()
        {
            return ((m_PresetFilterFlags & 0x40) != 0);
        }

        public bool canShowPartFilterBtn()
        {
            if (!FileOpenFromBrowse)
                return true;
            else if (hideAllFilterButtons())
                return false;
            else
                return ((m_PresetFilterFlags & 0x10) != 0);
        }

        public bool canShowAssyFilterBtn()
        {
            if (!FileOpenFromBrowse)
                return true;
            else if (hideAllFilterButtons())
                return false;
            else
                return ((m_PresetFilterFlags & 0x20) != 0);
        }

        public bool canShowDrawFilterBtn()
        {
            if (!FileOpenFromBrowse)
                return true;
            else if (hideAllFilterButtons())
                return false;
            else
                return ((m_PresetFilterFlags & 0x80) != 0);
        }

        public bool hideAllFilterButtons()
        {
            if (!FileOpenFromBrowse)
                return false;
            else
                return ((m_PresetFilterFlags & 0x10000) != 0);
        }

        public bool hideViewOnlyMode()
        {
            if (!FileOpenFromBrowse)
                return false;
            else
                return ((m_PresetFilterFlags & 0x10000000) != 0);
        }

        #endregion

        private void modeGB_VisibleChanged(object sender, EventArgs e)
        {
            if (FileOpenFromBrowse)
            {
                if (getOpenFromPCVisibility())
                {
                    wpfThisPC.Visibility = System.Windows.Visibility.Visible;
                    wpfThisPC.IsEnabled = true;
                }
                else
                    wpfThisPC.IsEnabled = false;
            }
            else
            {
                if (!modeGB.Visible)
                    wpfThisPC.Visibility = System.Windows.Visibility.Visible;
                else
                    wpfThisPC.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public string DefaultSearchCriteria
        {
            get
            {
                if (SWSearchType == Utils.SW3DSearchType.eDefault &&
                    FileOpenFromBrowse &&
                    m_specificFile.Length > 0)
                {
                    if ((m_specificFile.Length > 11) && (m_specificFile.Substring(0, 11).Equals("physicalid:")))
                        return m_specificFile;
                    else
                        return Path.GetFileNameWithoutExtension(m_specificFile);
                }
                else
                    return m_defaultSearchCriteria;
            }

            set { m_defaultSearchCriteria = value; }
        }

        public bool hasDefaultSearchForParts()
        {
            if ((m_PresetFilterFlags & 0x4000000) != 0)
            {
                if (FileOpenFromBrowse &&
                    m_specificFile.Length > 0)
                {
                    string extension = Path.GetExtension(m_specificFile);
                    if (extension != null)
                    {
                        extension = extension.ToLower();
                        if (extension.Equals(".sldprt") || extension.Equals(".prt"))
                            return true;
                    }
                }
            }

            return false;
        }

        public bool hasDefaultSearchForAssy()
        {
            if ((m_PresetFilterFlags & 0x4000000) != 0)
            {
                if (FileOpenFromBrowse &&
                    m_specificFile.Length > 0)
                {
                    string extension = Path.GetExtension(m_specificFile);
                    if (extension != null)
                    {
                        extension = extension.ToLower();
                        if (extension.Equals(".sldasm") || extension.Equals(".asm"))
                            return true;
                    }
                }
            }

            return false;
        }

        public bool hasDefaultSearchForDrawing()
        {
            if ((m_PresetFilterFlags & 0x4000000) != 0)
            {
                if (FileOpenFromBrowse &&
                    m_specificFile.Length > 0)
                {
                    string extension = Path.GetExtension(m_specificFile);
                    if (extension != null)
                    {
                        extension = extension.ToLower();
                        if (extension.Equals(".slddrw") || extension.Equals(".drw"))
                            return true;
                    }
                }
            }

            return false;
        }
        
        public bool IsSWAppOnline()
        {
            if (isSWAppOnline == -1)
            {
                if (Utils.IsSWAppOffline())
                    isSWAppOnline = 0;          // offline
                else
                    isSWAppOnline = 1;
            }

            return (isSWAppOnline == 1);
        }
        public string OpenDialogFileFormat
        {
            get { return m_strFileFormat; }
        }

        public static void InvokeKeyEventOnOpenDlg(Keys pressedKey, ref Boolean isEventHandled)
        {
            OpenDialog tmpInstance = OpenDialogInstance.Get();
            if (tmpInstance == null)
                return;

            CEFBroKeyPressDelegate event2Invoke = null;
            switch (pressedKey)
            {
                case Keys.Escape:
                    event2Invoke = tmpInstance.HandleClose;
                    isEventHandled = true;
                    break;
                case Keys.Enter:
                    event2Invoke = tmpInstance.HandleEnter;
                    isEventHandled = true;
                    break;
                default:
                    break;
            }
            if (event2Invoke != null)
                tmpInstance.BeginInvoke(event2Invoke);
        }

        internal void RegisterCEFHandlerKeyStrokeEvent(SYLERIX3DECEFBrowserHandler searchCefHandler, SYLERIX3DECEFBrowserHandler bookmarkCefHandler)
        {
            if (searchCefHandler != null)
                searchCefHandler.KeyStrokeEvent += InvokeKeyEventOnOpenDlg;
            if (bookmarkCefHandler != null)
                bookmarkCefHandler.KeyStrokeEvent += InvokeKeyEventOnOpenDlg;
        }

        internal void UnregisterCEFHandlerKeyStrokeEvent(SYLERIX3DECEFBrowserHandler searchCefHandler, SYLERIX3DECEFBrowserHandler bookmarkCefHandler)
        {
            if (searchCefHandler != null)
                searchCefHandler.KeyStrokeEvent -= InvokeKeyEventOnOpenDlg;
            if (bookmarkCefHandler != null)
                bookmarkCefHandler.KeyStrokeEvent -= InvokeKeyEventOnOpenDlg;
        }

        public delegate void CEFBroKeyPressDelegate();

        public static void UpdateCurrentActiveTenant(string url, string jsonStr, SolidWorks.Interop.sldworks.ISldWorks iSwApp, int addinID)
        {
            OpenDialog instance = OpenDialogInstance.Get();
            if (instance != null)
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(SearchParams));
                MemoryStream stream1 = new MemoryStream(Encoding.Unicode.GetBytes(jsonStr));

                SearchParams selSearchParams = (SearchParams)ser.ReadObject(stream1);

                string newActiveTenant = selSearchParams.tenant;
                bool isChanged = false;
                if (instance.CurrentActiveTenant != newActiveTenant &&     // Do not send if SearchCEFBrowser is not initialized (CurrentActiveTenant is an empty string then)
                    instance.CurrentActiveTenant.Length > 0)
                    isChanged = true;

                instance.CurrentActiveTenant = newActiveTenant;

                if (isChanged)
                {
                    AddinCallbackData acd = new AddinCallbackData("aaa", "", null);
                    acd.Payload = "bbb";
                    IntPtr pObj = Marshal.GetIDispatchForObject(acd);

                    iSwApp.PostMessageToApplicationx64(addinID, pObj.ToInt64());
                }
            }
        }

        public void GetControlRect(int controlId, out int left, out int right, out int top, out int bottom)
        {
            left = right = top = bottom = 0;
            switch (controlId)
            {
                case 2000:
                    var searchTabCtrl = OpenDialogInstance.Get()?.wpfTabPanel?.SearchTabBtn;
                    if (searchTabCtrl != null)
                    {
                        System.Windows.Point tpt = searchTabCtrl.PointToScreen(new System.Windows.Point(0, 0));
                        int dpi = Utils.getDPI();
                        left = (int)tpt.X;
                        right = left + (int)(searchTabCtrl.ActualWidth * (dpi / 96d));
                        top = (int)tpt.Y;
                        bottom = top + (int)(searchTabCtrl.ActualHeight * (dpi / 96d));
                    }
                    break;
                case 2001:
                    var bkTabControl = OpenDialogInstance.Get()?.wpfTabPanel?.BookmarkTabBtn;
                    if (bkTabControl != null)
                    {
                        System.Windows.Point tpt = bkTabControl.PointToScreen(new System.Windows.Point(0, 0));
                        int dpi = Utils.getDPI();
                        left = (int)tpt.X;
                        right = left + (int)(bkTabControl.ActualWidth * (dpi / 96d));
                        top = (int)tpt.Y;
                        bottom = top + (int)(bkTabControl.ActualHeight * (dpi / 96d));
                    }
                    break;
                case 2002:
                    var myContentListItem = OpenDialogInstance.Get().wpfTabPanel.QLMyContentLinkBtn;
                    if (myContentListItem != null)
                    {
                        System.Windows.Point tpt = myContentListItem.PointToScreen(new System.Windows.Point(0, 0));
                        int dpi = Utils.getDPI();
                        left = (int)tpt.X;
                        right = left + (int)(myContentListItem.ActualWidth * (dpi / 96d));
                        top = (int)tpt.Y;
                        bottom = top + (int)(myContentListItem.ActualHeight * (dpi / 96d));
                    }
                    break;
                case 2003:
                    var lockedByMeListItem = OpenDialogInstance.Get().wpfTabPanel.QLLockedByMeLinkBtn;
                    if (lockedByMeListItem != null)
                    {
                        System.Windows.Point tpt = lockedByMeListItem.PointToScreen(new System.Windows.Point(0, 0));
                        int dpi = Utils.getDPI();
                        left = (int)tpt.X;
                        right = left + (int)(lockedByMeListItem.ActualWidth * (dpi / 96d));
                        top = (int)tpt.Y;
                        bottom = top + (int)(lockedByMeListItem.ActualHeight * (dpi / 96d));
                    }
                    break;
                case 2004:
                    System.Windows.Point tptThisPC = wpfThisPC.ThisPCBtn.PointToScreen(new System.Windows.Point(0, 0));      // Get ThisPC btn loc inside wpfThisPC control
                    int dpi2 = Utils.getDPI();
                    left = (int)tptThisPC.X;
                    right = left + (int)(wpfThisPC.ThisPCBtn.ActualWidth * (dpi2 / 96d));
                    top = (int)tptThisPC.Y;
                    bottom = top + (int)(wpfThisPC.ThisPCBtn.ActualHeight * (dpi2 / 96d));
                    break;
                case 2005:
                    Point tptOkBtn = OkBtn.PointToScreen(new Point(0, 0));
                    left = tptOkBtn.X;
                    right = left + OkBtn.Width;
                    top = tptOkBtn.Y;
                    bottom = top + OkBtn.Height;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeBookmarksComponent()
        {
            this.tblLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tabPanelWPFHost = new System.Windows.Forms.Integration.ElementHost();
            this.thisPCBtnWPFHost = new System.Windows.Forms.Integration.ElementHost();
            this.homePanelWPFHost = new System.Windows.Forms.Integration.ElementHost();
            this.wpfTabPanel = new SWTabPanel();
            this.wpfThisPC = new SWThisPC();
            this.homePanel = new SWHomePanel();
            this.bookmarksPanel = new System.Windows.Forms.Panel();
            this.tblLayoutPanel.SuspendLayout();
            // 
            // tblLayoutPanel
            // 
            this.tblLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblLayoutPanel.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.tblLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblLayoutPanel.ColumnCount = 2;
            this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPanel.Controls.Add(this.tabPanelWPFHost, 0, 0);
            this.tblLayoutPanel.Controls.Add(this.thisPCBtnWPFHost, 0, 1);
            this.tblLayoutPanel.Controls.Add(this.homePanelWPFHost, 1, 0);
            this.tblLayoutPanel.Location = new System.Drawing.Point(-1, 0);
            this.tblLayoutPanel.Name = "tblLayoutPanel";
            this.tblLayoutPanel.RowCount = 2;
            this.tblLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPanel.SetRowSpan(this.homePanelWPFHost, this.tblLayoutPanel.RowCount);
            this.tblLayoutPanel.SetRowSpan(this.searchPanel, this.tblLayoutPanel.RowCount);
            this.tblLayoutPanel.SetRowSpan(this.bookmarksPanel, this.tblLayoutPanel.RowCount);
            this.tblLayoutPanel.Size = new System.Drawing.Size(886, 511);
            this.tblLayoutPanel.TabIndex = 0;
            // 
            // tabPanelWPFHost
            // 
            this.tabPanelWPFHost.AutoSize = true;
            this.tabPanelWPFHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelWPFHost.Margin = System.Windows.Forms.Padding.Empty;
            this.tabPanelWPFHost.Name = "tabPanelWPFHost";
            this.tabPanelWPFHost.Padding = System.Windows.Forms.Padding.Empty;
            this.tabPanelWPFHost.TabIndex = 1;
            this.tabPanelWPFHost.Text = "tabPanelWPFHost";
            this.tabPanelWPFHost.Child = this.wpfTabPanel;
            // 
            // thisPCBtnWPFHost
            // 
            this.thisPCBtnWPFHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.thisPCBtnWPFHost.AutoSize = true;
            this.thisPCBtnWPFHost.Margin = System.Windows.Forms.Padding.Empty;
            this.thisPCBtnWPFHost.Name = "thisPCBtnWPFHost";
            this.thisPCBtnWPFHost.Padding = System.Windows.Forms.Padding.Empty;
            this.thisPCBtnWPFHost.TabIndex = 2;
            this.thisPCBtnWPFHost.Text = "thisPCBtnWPFHost";
            this.thisPCBtnWPFHost.Child = this.wpfThisPC;
            // 
            // homePanelWPFHost
            // 
            this.homePanelWPFHost.Child = this.homePanel;
            this.homePanelWPFHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.homePanelWPFHost.Location = new System.Drawing.Point(121, 1);
            this.homePanelWPFHost.Margin = System.Windows.Forms.Padding.Empty;
            this.homePanelWPFHost.Name = "homePanelWPFHost";
            this.homePanelWPFHost.Size = new System.Drawing.Size(736, 510);
            this.homePanelWPFHost.TabIndex = 0;
            this.homePanelWPFHost.Text = "homePanelWPFHost";
            this.homePanelWPFHost.Visible = true;
            // 
            // searchPanel
            // 
            this.searchPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchPanel.Location = new System.Drawing.Point(121, 1);
            this.searchPanel.Margin = System.Windows.Forms.Padding.Empty;
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(736, 510);
            this.searchPanel.Visible = false;
            this.searchPanel.TabIndex = 1;
            this.searchPanel.Resize += new System.EventHandler(this.SearchPanel_Resize);
            // 
            // bookmarksPanel
            // 
            this.bookmarksPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bookmarksPanel.Location = new System.Drawing.Point(121, 1);
            this.bookmarksPanel.Margin = System.Windows.Forms.Padding.Empty;
            this.bookmarksPanel.Name = "bookmarksPanel";
            this.bookmarksPanel.Size = new System.Drawing.Size(736, 510);
            this.bookmarksPanel.TabIndex = 0;
            this.bookmarksPanel.Visible = false;
            this.bookmarksPanel.Resize += new System.EventHandler(this.BookmarksPanel_Resize);

            this.Controls.Add(this.tblLayoutPanel);
            this.tblLayoutPanel.ResumeLayout(false);
            this.tblLayoutPanel.PerformLayout();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceUtils.InitializeResourceImagesWRTDPI();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.bottomTLP = new System.Windows.Forms.TableLayoutPanel();
            this.bottomRightTLP = new System.Windows.Forms.TableLayoutPanel();
            this.quickFilterFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.configNDispStateTLP = new System.Windows.Forms.TableLayoutPanel();
            this.labelConfig = new System.Windows.Forms.Label();
            this.labelDisplayState = new System.Windows.Forms.Label();
            this.comboBoxConfig = new System.Windows.Forms.ComboBox();
            this.comboBoxDispSate = new System.Windows.Forms.ComboBox();
            this.buttonReferences = new System.Windows.Forms.Button();
            this.dlgButtonsPanel = new System.Windows.Forms.Panel();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.HelpBtn = new System.Windows.Forms.Button();
            this.mQuickFilter_Label = new System.Windows.Forms.Label();
            this.modeGB = new System.Windows.Forms.GroupBox();
            this.ModesTLP = new System.Windows.Forms.TableLayoutPanel();
            this.ModesPanel = new System.Windows.Forms.Panel();
            this.mModeRadio1 = new imageRadioButton();
            this.mModeRadio2 = new imageRadioButton();
            this.mModeRadio3 = new imageRadioButton();
            this.mModeRadio4 = new imageRadioButton();
            this.mLeftSlider = new verticalSlider();
            this.ModesRightSideOptionsTLP = new System.Windows.Forms.TableLayoutPanel();
            this.mLoadHiddenCompsCB = new System.Windows.Forms.CheckBox();
            this.mSpeedpakCB = new System.Windows.Forms.CheckBox();
            this.meditASM = new System.Windows.Forms.CheckBox();
            this.mUseLAMSetting = new System.Windows.Forms.CheckBox();
            this.topAssyFilterButton = new imageToggleButton();
            this.drawFilterButton = new imageToggleButton();
            this.assyFilterButton = new imageToggleButton();
            this.partFilterButton = new imageToggleButton();
            this.bottomTLP.SuspendLayout();
            this.bottomRightTLP.SuspendLayout();
            this.quickFilterFLP.SuspendLayout();
            this.configNDispStateTLP.SuspendLayout();
            this.dlgButtonsPanel.SuspendLayout();
            this.modeGB.SuspendLayout();
            this.ModesTLP.SuspendLayout();
            this.ModesPanel.SuspendLayout();
            this.ModesRightSideOptionsTLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomTLP
            // 
            this.bottomTLP.AutoSize = true;
            this.bottomTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bottomTLP.BackColor = System.Drawing.Color.Transparent;
            this.bottomTLP.ColumnCount = 4;
            this.bottomTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bottomTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bottomTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bottomTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bottomTLP.Controls.Add(this.modeGB, 0, 0);
            this.bottomTLP.Controls.Add(this.configNDispStateTLP, 1, 0);
            this.bottomTLP.Controls.Add(this.bottomRightTLP, 3, 0);
            this.bottomTLP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomTLP.Location = new System.Drawing.Point(0, 512);
            this.bottomTLP.Name = "bottomTLP";
            this.bottomTLP.RowCount = 1;
            this.bottomTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bottomTLP.Size = new System.Drawing.Size(878, 144);
            this.bottomTLP.TabIndex = 0;
            this.bottomTLP.SizeChanged += new System.EventHandler(this.BottomTLP_SizeChanged);
            // 
            // configNDispStateTLP
            // 
            this.configNDispStateTLP.AutoSize = true;
            this.configNDispStateTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.configNDispStateTLP.ColumnCount = 2;
            this.configNDispStateTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.configNDispStateTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.configNDispStateTLP.Controls.Add(this.labelConfig, 0, 0);
            this.configNDispStateTLP.Controls.Add(this.labelDisplayState, 0, 1);
            this.configNDispStateTLP.Controls.Add(this.comboBoxConfig, 1, 0);
            this.configNDispStateTLP.Controls.Add(this.comboBoxDispSate, 1, 1);
            this.configNDispStateTLP.Controls.Add(this.buttonReferences, 1, 2);
            this.configNDispStateTLP.Location = new System.Drawing.Point(350, 516);
            this.configNDispStateTLP.Margin = new System.Windows.Forms.Padding(6, 20, 3, 3);
            this.configNDispStateTLP.Name = "configNDispStateTLP";
            this.configNDispStateTLP.RowCount = 3;
            this.configNDispStateTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.configNDispStateTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.configNDispStateTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.configNDispStateTLP.Size = new System.Drawing.Size(205, 83);
            this.configNDispStateTLP.TabIndex = 1;
            // 
            // labelConfig
            // 
            this.labelConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelConfig.AutoSize = true;
            this.labelConfig.Location = new System.Drawing.Point(3, 7);
            this.labelConfig.Name = "labelConfig";
            this.labelConfig.Size = new System.Drawing.Size(72, 13);
            this.labelConfig.TabIndex = 0;
            this.labelConfig.Text = "Configuration:";
            // 
            // labelDisplayState
            // 
            this.labelDisplayState.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDisplayState.AutoSize = true;
            this.labelDisplayState.Location = new System.Drawing.Point(3, 34);
            this.labelDisplayState.Name = "labelDisplayState";
            this.labelDisplayState.Size = new System.Drawing.Size(72, 13);
            this.labelDisplayState.TabIndex = 1;
            this.labelDisplayState.Text = "Display State:";
            // 
            // comboBoxConfig
            // 
            this.comboBoxConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfig.FormattingEnabled = true;
            this.comboBoxConfig.Location = new System.Drawing.Point(81, 3);
            this.comboBoxConfig.Name = "comboBoxConfig";
            this.comboBoxConfig.Size = new System.Drawing.Size(121, 21);
            this.comboBoxConfig.TabIndex = 2;
            this.comboBoxConfig.SelectedIndexChanged += new System.EventHandler(this.ComboBoxConfig_SelectedIndexChanged);
            // 
            // comboBoxDispSate
            // 
            this.comboBoxDispSate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxDispSate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDispSate.FormattingEnabled = true;
            this.comboBoxDispSate.Location = new System.Drawing.Point(81, 30);
            this.comboBoxDispSate.Name = "comboBoxDispSate";
            this.comboBoxDispSate.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDispSate.TabIndex = 3;
            this.comboBoxDispSate.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDispSate_SelectedIndexChanged);
            // 
            // buttonReferences
            // 
            this.buttonReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReferences.Location = new System.Drawing.Point(81, 57);
            this.buttonReferences.Name = "buttonReferences";
            this.buttonReferences.Size = new System.Drawing.Size(121, 23);
            this.buttonReferences.TabIndex = 4;
            this.buttonReferences.Text = "References...";
            this.buttonReferences.UseVisualStyleBackColor = true;
            this.buttonReferences.Click += new System.EventHandler(this.ButtonReferences_Click);
            // 
            // bottomRightTLP
            // 
            this.bottomRightTLP.AutoSize = true;
            this.bottomRightTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bottomRightTLP.BackColor = System.Drawing.Color.Transparent;
            this.bottomRightTLP.ColumnCount = 1;
            this.bottomRightTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bottomRightTLP.Controls.Add(this.quickFilterFLP, 0, 1);
            this.bottomRightTLP.Controls.Add(this.dlgButtonsPanel, 0, 2);
            this.bottomRightTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomRightTLP.Name = "bottomRightTLP";
            this.bottomRightTLP.RowCount = 3;
            this.bottomRightTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bottomRightTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bottomRightTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bottomRightTLP.TabIndex = 1;
            // 
            // quickFilterFLP
            // 
            this.quickFilterFLP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.quickFilterFLP.AutoSize = true;
            this.quickFilterFLP.BackColor = this.BackColor;
            this.quickFilterFLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.quickFilterFLP.Controls.Add(this.mQuickFilter_Label);
            this.quickFilterFLP.Controls.Add(this.partFilterButton);
            this.quickFilterFLP.Controls.Add(this.assyFilterButton);
            this.quickFilterFLP.Controls.Add(this.drawFilterButton);
            this.quickFilterFLP.Controls.Add(this.topAssyFilterButton);
            this.quickFilterFLP.Name = "quickFilterFLP";
            this.quickFilterFLP.Padding = new System.Windows.Forms.Padding(0, 3, 10, 2);
            this.quickFilterFLP.TabIndex = 1;
            // 
            // dlgButtonsPanel
            // 
            this.dlgButtonsPanel.BackColor = System.Drawing.Color.Transparent;
            this.dlgButtonsPanel.Controls.Add(this.OkBtn);
            this.dlgButtonsPanel.Controls.Add(this.CancelBtn);
            this.dlgButtonsPanel.Controls.Add(this.HelpBtn);
            this.dlgButtonsPanel.Name = "dlgButtonsPanel";
            this.dlgButtonsPanel.Size = new System.Drawing.Size(270, 31);
            this.dlgButtonsPanel.TabIndex = 5;
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBtn.AutoSize = true;
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OkBtn.Location = new System.Drawing.Point(0, 0);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(81, 27);
            this.OkBtn.TabIndex = 15;
            this.OkBtn.Text = "&Open";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CancelBtn.Location = new System.Drawing.Point(89, 0);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(81, 27);
            this.CancelBtn.TabIndex = 16;
            this.CancelBtn.Text = "&Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // HelpBtn
            // 
            this.HelpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpBtn.AutoSize = true;
            this.HelpBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.HelpBtn.Location = new System.Drawing.Point(178, 0);
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.Size = new System.Drawing.Size(81, 27);
            this.HelpBtn.TabIndex = 17;
            this.HelpBtn.Text = "&Help";
            this.HelpBtn.UseVisualStyleBackColor = true;
            this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
            // 
            // mQuickFilter_Label
            // 
            this.mQuickFilter_Label.AutoSize = true;
            this.mQuickFilter_Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mQuickFilter_Label.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.mQuickFilter_Label.Name = "mQuickFilter_Label";
            this.mQuickFilter_Label.TabIndex = 9;
            this.mQuickFilter_Label.Text = "Quick Filter :";
            // 
            // modeGB
            // 
            this.modeGB.BackColor = this.BackColor;
            this.modeGB.Controls.Add(this.ModesTLP);
            this.modeGB.Margin = new System.Windows.Forms.Padding(12, 8, 0, 11);
            this.modeGB.Name = "modeGB";
            this.modeGB.Size = new System.Drawing.Size(450, 105);
            this.modeGB.MaximumSize = this.modeGB.Size;
            this.modeGB.TabIndex = 2;
            this.modeGB.TabStop = false;
            this.modeGB.Text = "Mode";
            this.modeGB.VisibleChanged += new System.EventHandler(this.modeGB_VisibleChanged);
            // 
            // ModesTLP
            // 
            this.ModesTLP.ColumnCount = 2;
            this.ModesTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53F));
            this.ModesTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.ModesTLP.Controls.Add(this.ModesPanel, 0, 0);
            this.ModesTLP.Controls.Add(this.ModesRightSideOptionsTLP, 1, 0);
            this.ModesTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModesTLP.Location = new System.Drawing.Point(3, 16);
            this.ModesTLP.Name = "ModesTLP";
            this.ModesTLP.RowCount = 1;
            this.ModesTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ModesTLP.Size = new System.Drawing.Size(450, 105);
            this.ModesTLP.TabIndex = 0;
            // 
            // ModesPanel
            // 
            this.ModesPanel.Controls.Add(this.mLeftSlider);
            this.ModesPanel.Controls.Add(this.mModeRadio1);
            this.ModesPanel.Controls.Add(this.mModeRadio2);
            this.ModesPanel.Controls.Add(this.mModeRadio3);
            this.ModesPanel.Controls.Add(this.mModeRadio4);
            this.ModesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModesPanel.Location = new System.Drawing.Point(3, 3);
            this.ModesPanel.Name = "ModesPanel";
            this.ModesPanel.Size = new System.Drawing.Size(198, 99);
            this.ModesPanel.TabIndex = 0;
            // 
            // mLeftSlider
            // 
            this.mLeftSlider.ActiveRowRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.mLeftSlider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mLeftSlider.Location = new System.Drawing.Point(13, 5);
            this.mLeftSlider.Name = "mLeftSlider";
            this.mLeftSlider.NumBerOfModes = 0;
            this.mLeftSlider.Size = new System.Drawing.Size(20, 86);
            this.mLeftSlider.TabIndex = 1;
            this.mLeftSlider.TabStop = false;
            this.mLeftSlider.MouseClick += new System.Windows.Forms.MouseEventHandler(this.leftSlider_MouseClick);
            // 
            // mModeRadio1
            // 
            this.mModeRadio1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mModeRadio1.AutoSize = false;
            this.mModeRadio1.AutoEllipsis = true;
            this.mModeRadio1.Appearance = System.Windows.Forms.Appearance.Button;
            this.mModeRadio1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mModeRadio1.Image = Resources.i_assemblypart_20;
            this.mModeRadio1.Location = new System.Drawing.Point(48, 0);
            this.mModeRadio1.MinimumSize = new System.Drawing.Size(50, 22);
            this.mModeRadio1.Name = "mModeRadio1";
            this.mModeRadio1.Size = new System.Drawing.Size(150, 22);
            this.mModeRadio1.TabIndex = 2;
            this.mModeRadio1.TabStop = true;
            this.mModeRadio1.Text = "mode radio 1";
            this.mModeRadio1.UseVisualStyleBackColor = false;
            this.mModeRadio1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.mModeRadio1.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.mModeRadio1.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // mModeRadio2
            // 
            this.mModeRadio2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mModeRadio2.AutoSize = false;
            this.mModeRadio2.AutoEllipsis = true;
            this.mModeRadio2.Appearance = System.Windows.Forms.Appearance.Button;
            this.mModeRadio2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mModeRadio2.Image = Resources.i_assemblypart_20;
            this.mModeRadio2.Location = new System.Drawing.Point(48, 23);
            this.mModeRadio2.MinimumSize = new System.Drawing.Size(50, 22);
            this.mModeRadio2.Name = "mModeRadio2";
            this.mModeRadio2.Size = new System.Drawing.Size(150, 22);
            this.mModeRadio2.TabIndex = 3;
            this.mModeRadio2.TabStop = true;
            this.mModeRadio2.Text = "mode radio 2";
            this.mModeRadio2.UseVisualStyleBackColor = false;
            this.mModeRadio2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.mModeRadio2.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.mModeRadio2.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // mModeRadio3
            // 
            this.mModeRadio3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mModeRadio3.AutoSize = false;
            this.mModeRadio3.AutoEllipsis = true;
            this.mModeRadio3.Appearance = System.Windows.Forms.Appearance.Button;
            this.mModeRadio3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mModeRadio3.Image = Resources.i_assemblypart_20;
            this.mModeRadio3.Location = new System.Drawing.Point(48, 47);
            this.mModeRadio3.MinimumSize = new System.Drawing.Size(50, 22);
            this.mModeRadio3.Name = "mModeRadio3";
            this.mModeRadio3.Size = new System.Drawing.Size(150, 22);
            this.mModeRadio3.TabIndex = 4;
            this.mModeRadio3.TabStop = true;
            this.mModeRadio3.Text = "mode radio 3";
            this.mModeRadio3.UseVisualStyleBackColor = false;
            this.mModeRadio3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.mModeRadio3.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.mModeRadio3.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // mModeRadio4
            // 
            this.mModeRadio4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mModeRadio4.AutoSize = false;
            this.mModeRadio4.AutoEllipsis = true;
            this.mModeRadio4.Appearance = System.Windows.Forms.Appearance.Button;
            this.mModeRadio4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mModeRadio4.Image = Resources.i_assemblypart_20;
            this.mModeRadio4.Location = new System.Drawing.Point(48, 70);
            this.mModeRadio4.MinimumSize = new System.Drawing.Size(50, 22);
            this.mModeRadio4.Name = "mModeRadio4";
            this.mModeRadio4.Size = new System.Drawing.Size(150, 22);
            this.mModeRadio4.TabIndex = 5;
            this.mModeRadio4.TabStop = true;
            this.mModeRadio4.Text = "mode radio 4";
            this.mModeRadio4.UseVisualStyleBackColor = false;
            this.mModeRadio4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.mModeRadio4.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.mModeRadio4.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // ModesRightSideOptionsTLP
            // 
            this.ModesRightSideOptionsTLP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ModesRightSideOptionsTLP.ColumnCount = 1;
            this.ModesRightSideOptionsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ModesRightSideOptionsTLP.Controls.Add(this.mSpeedpakCB, 0, 0);
            this.ModesRightSideOptionsTLP.Controls.Add(this.mLoadHiddenCompsCB, 0, 1);
            this.ModesRightSideOptionsTLP.Controls.Add(this.meditASM, 0, 2);
            this.ModesRightSideOptionsTLP.Controls.Add(this.mUseLAMSetting, 0, 3);
            this.ModesRightSideOptionsTLP.Location = new System.Drawing.Point(307, 3);
            this.ModesRightSideOptionsTLP.Name = "ModesRightSideOptionsTLP";
            this.ModesRightSideOptionsTLP.RowCount = 4;
            this.ModesRightSideOptionsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ModesRightSideOptionsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ModesRightSideOptionsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ModesRightSideOptionsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ModesRightSideOptionsTLP.Size = new System.Drawing.Size(244, 99);
            this.ModesRightSideOptionsTLP.TabIndex = 1;
            // 
            // mLoadHiddenCompsCB
            // 
            this.mLoadHiddenCompsCB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mLoadHiddenCompsCB.AutoEllipsis = true;
            this.mLoadHiddenCompsCB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mLoadHiddenCompsCB.Location = new System.Drawing.Point(210, 37);
            this.mLoadHiddenCompsCB.MinimumSize = new System.Drawing.Size(50, 17);
            this.mLoadHiddenCompsCB.Name = "mLoadHiddenCompsCB";
            this.mLoadHiddenCompsCB.Size = new System.Drawing.Size(228, 17);
            this.mLoadHiddenCompsCB.TabIndex = 7;
            this.mLoadHiddenCompsCB.Text = "Load hidden components";
            this.mLoadHiddenCompsCB.UseVisualStyleBackColor = true;
            // 
            // mSpeedpakCB
            // 
            this.mSpeedpakCB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSpeedpakCB.AutoEllipsis = true;
            this.mSpeedpakCB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mSpeedpakCB.Location = new System.Drawing.Point(210, 16);
            this.mSpeedpakCB.MinimumSize = new System.Drawing.Size(50, 17);
            this.mSpeedpakCB.Name = "mSpeedpakCB";
            this.mSpeedpakCB.Size = new System.Drawing.Size(228, 17);
            this.mSpeedpakCB.TabIndex = 6;
            this.mSpeedpakCB.Text = "Use Speedpak";
            this.mSpeedpakCB.UseVisualStyleBackColor = true;
            // 
            // meditASM
            // 
            this.meditASM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meditASM.AutoEllipsis = true;
            this.meditASM.Location = new System.Drawing.Point(3, 3);
            this.meditASM.MinimumSize = new System.Drawing.Size(50, 0);
            this.meditASM.Name = "meditASM";
            this.meditASM.Size = new System.Drawing.Size(228, 17);
            this.meditASM.TabIndex = 0;
            this.meditASM.Text = "Edit assembly";
            this.meditASM.UseVisualStyleBackColor = true;
            this.meditASM.Visible = false;
            this.meditASM.CheckedChanged += new System.EventHandler(this.MeditASM_CheckedChanged);
            // 
            // mUseLAMSetting
            // 
            this.mUseLAMSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mUseLAMSetting.AutoEllipsis = true;
            this.mUseLAMSetting.Location = new System.Drawing.Point(3, 33);
            this.mUseLAMSetting.MinimumSize = new System.Drawing.Size(50, 0);
            this.mUseLAMSetting.Name = "mUseLAMSetting";
            this.mUseLAMSetting.Size = new System.Drawing.Size(228, 17);
            this.mUseLAMSetting.TabIndex = 1;
            this.mUseLAMSetting.Text = "Use large assembly settings";
            this.mUseLAMSetting.UseVisualStyleBackColor = true;
            this.mUseLAMSetting.Visible = false;
            this.mUseLAMSetting.CheckedChanged += new System.EventHandler(this.MUseLAMSetting_CheckedChanged);
            // 
            // topAssyFilterButton
            // 
            this.topAssyFilterButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.topAssyFilterButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.topAssyFilterButton.Image = Resources.i_toplevelassemblies_20;
            this.topAssyFilterButton.Margin = new System.Windows.Forms.Padding(8, 2, 2, 2);
            this.topAssyFilterButton.Name = "topAssyFilterButton";
            this.topAssyFilterButton.Size = new System.Drawing.Size(28, 28);
            this.topAssyFilterButton.TabIndex = 13;
            this.topAssyFilterButton.UseVisualStyleBackColor = true;
            this.topAssyFilterButton.Click += new System.EventHandler(this.topAssyFilterButton_Click);
            // 
            // drawFilterButton
            // 
            this.drawFilterButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.drawFilterButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.drawFilterButton.Image = Resources.i_drawing_20;
            this.drawFilterButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.drawFilterButton.Name = "drawFilterButton";
            this.drawFilterButton.Size = new System.Drawing.Size(28, 28);
            this.drawFilterButton.TabIndex = 12;
            this.drawFilterButton.UseVisualStyleBackColor = true;
            this.drawFilterButton.Click += new System.EventHandler(this.drawFilterButton_Click);
            // 
            // assyFilterButton
            // 
            this.assyFilterButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.assyFilterButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.assyFilterButton.Image = Resources.i_assembly_20;
            this.assyFilterButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.assyFilterButton.Name = "assyFilterButton";
            this.assyFilterButton.Size = new System.Drawing.Size(28, 28);
            this.assyFilterButton.TabIndex = 11;
            this.assyFilterButton.UseVisualStyleBackColor = true;
            this.assyFilterButton.Click += new System.EventHandler(this.assyFilterButton_Click);
            // 
            // partFilterButton
            // 
            this.partFilterButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.partFilterButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.partFilterButton.Image = Resources.i_assemblypart_20;
            this.partFilterButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.partFilterButton.Name = "partFilterButton";
            this.partFilterButton.Size = new System.Drawing.Size(28, 28);
            this.partFilterButton.TabIndex = 10;
            this.partFilterButton.UseVisualStyleBackColor = true;
            this.partFilterButton.Click += new System.EventHandler(this.partFilterButton_Click);

            InitializeBookmarksComponent();
            // 
            // OpenDialog
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.bottomTLP);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(868, 660);
            this.Name = "OpenDialog";
            this.ShowIcon = false;
            this.Text = "Open";
            this.Load += new System.EventHandler(this.OpenDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onFormClosing);
            this.modeGB.ResumeLayout(false);
            this.modeGB.PerformLayout();
            this.ModesTLP.ResumeLayout(false);
            this.ModesPanel.ResumeLayout(false);
            this.ModesRightSideOptionsTLP.ResumeLayout(false);
            this.configNDispStateTLP.ResumeLayout(false);
            this.configNDispStateTLP.PerformLayout();
            this.bottomTLP.ResumeLayout(false);
            this.bottomTLP.PerformLayout();
            this.bottomRightTLP.ResumeLayout(false);
            this.bottomRightTLP.PerformLayout();
            this.quickFilterFLP.ResumeLayout(false);
            this.dlgButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion
    }
}
