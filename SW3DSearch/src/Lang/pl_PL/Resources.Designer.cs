namespace SW3DSearch.Lang.pl_PL {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SW3DSearch.Lang.pl_PL.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _3DExperienceLicenceNotActivatedWarning_Text {
            get {
                return ResourceManager.GetString("3DExperienceLicenceNotActivatedWarning_Text", resourceCulture);
            }
        }
        
        internal static string AllItems_Text {
            get {
                return ResourceManager.GetString("AllItems_Text", resourceCulture);
            }
        }
        
        internal static string bookmarksBtn_text {
            get {
                return ResourceManager.GetString("bookmarksBtn_text", resourceCulture);
            }
        }
        
        internal static string CancelBtn_text {
            get {
                return ResourceManager.GetString("CancelBtn_text", resourceCulture);
            }
        }
        
        internal static string Category_Text {
            get {
                return ResourceManager.GetString("Category_Text", resourceCulture);
            }
        }
        
        internal static string Clear_Text {
            get {
                return ResourceManager.GetString("Clear_Text", resourceCulture);
            }
        }
        
        internal static string ClearAll_Text {
            get {
                return ResourceManager.GetString("ClearAll_Text", resourceCulture);
            }
        }
        
        internal static string configLabel_Text {
            get {
                return ResourceManager.GetString("configLabel_Text", resourceCulture);
            }
        }
        
        internal static string Continue_Text {
            get {
                return ResourceManager.GetString("Continue_Text", resourceCulture);
            }
        }
        
        internal static string CreateNewTask_Text {
            get {
                return ResourceManager.GetString("CreateNewTask_Text", resourceCulture);
            }
        }
        
        internal static string CustomPropertiesNotSet_Text {
            get {
                return ResourceManager.GetString("CustomPropertiesNotSet_Text", resourceCulture);
            }
        }
        
        internal static string Description_Text {
            get {
                return ResourceManager.GetString("Description_Text", resourceCulture);
            }
        }
        
        internal static string DesktopSharing3DDriveInfo_Text {
            get {
                return ResourceManager.GetString("DesktopSharing3DDriveInfo_Text", resourceCulture);
            }
        }
        
        internal static string DesktopSharing3DDriveInfo2_Text {
            get {
                return ResourceManager.GetString("DesktopSharing3DDriveInfo2_Text", resourceCulture);
            }
        }
        
        internal static string DesktopSharingCommunityInfo_Text {
            get {
                return ResourceManager.GetString("DesktopSharingCommunityInfo_Text", resourceCulture);
            }
        }
        
        internal static string DesktopSharingCommunityInfo2_Text {
            get {
                return ResourceManager.GetString("DesktopSharingCommunityInfo2_Text", resourceCulture);
            }
        }
        
        internal static string DesktopSharingInfo2_Text {
            get {
                return ResourceManager.GetString("DesktopSharingInfo2_Text", resourceCulture);
            }
        }
        
        internal static string DesktopSharingInfo3_Text {
            get {
                return ResourceManager.GetString("DesktopSharingInfo3_Text", resourceCulture);
            }
        }
        
        internal static string DesktopSharingInfo4_Text {
            get {
                return ResourceManager.GetString("DesktopSharingInfo4_Text", resourceCulture);
            }
        }
        
        internal static string DesktopSharingStepsLink_Text {
            get {
                return ResourceManager.GetString("DesktopSharingStepsLink_Text", resourceCulture);
            }
        }
        
        internal static string displayStateLabel_Text {
            get {
                return ResourceManager.GetString("displayStateLabel_Text", resourceCulture);
            }
        }
        
        internal static string DriveFolder_Text {
            get {
                return ResourceManager.GetString("DriveFolder_Text", resourceCulture);
            }
        }
        
        internal static string ExportAsPackage_Text {
            get {
                return ResourceManager.GetString("ExportAsPackage_Text", resourceCulture);
            }
        }
        
        internal static string ExportPkgAvailableOnPlatform_Text {
            get {
                return ResourceManager.GetString("ExportPkgAvailableOnPlatform_Text", resourceCulture);
            }
        }
        
        internal static string ExportPkgAvailableWhenConnected_Text {
            get {
                return ResourceManager.GetString("ExportPkgAvailableWhenConnected_Text", resourceCulture);
            }
        }
        
        internal static string ExportPkgTooltipBody_Text {
            get {
                return ResourceManager.GetString("ExportPkgTooltipBody_Text", resourceCulture);
            }
        }
        
        internal static string ExportPkgTooltipTitle_Text {
            get {
                return ResourceManager.GetString("ExportPkgTooltipTitle_Text", resourceCulture);
            }
        }
        
        internal static string FileName_Text {
            get {
                return ResourceManager.GetString("FileName_Text", resourceCulture);
            }
        }
        
        internal static string FileType_Text {
            get {
                return ResourceManager.GetString("FileType_Text", resourceCulture);
            }
        }
        
        internal static string filterPlaceHolder_Text {
            get {
                return ResourceManager.GetString("filterPlaceHolder_Text", resourceCulture);
            }
        }
        
        internal static string HelpBtn_text {
            get {
                return ResourceManager.GetString("HelpBtn_text", resourceCulture);
            }
        }
        
        internal static string homeBtn_text {
            get {
                return ResourceManager.GetString("homeBtn_text", resourceCulture);
            }
        }
        
        internal static string HomeByMe {
            get {
                return ResourceManager.GetString("HomeByMe", resourceCulture);
            }
        }
        
        internal static string HomeByMeHeader_Text {
            get {
                return ResourceManager.GetString("HomeByMeHeader_Text", resourceCulture);
            }
        }
        
        internal static string HomeByMeInstruction_Text {
            get {
                return ResourceManager.GetString("HomeByMeInstruction_Text", resourceCulture);
            }
        }
        
        internal static string Idea {
            get {
                return ResourceManager.GetString("Idea", resourceCulture);
            }
        }
        
        internal static string IDS_ADVANCED_CONFIGURE {
            get {
                return ResourceManager.GetString("IDS_ADVANCED_CONFIGURE", resourceCulture);
            }
        }
        
        internal static string ids_detailing {
            get {
                return ResourceManager.GetString("ids_detailing", resourceCulture);
            }
        }
        
        internal static string ids_dlg_title {
            get {
                return ResourceManager.GetString("ids_dlg_title", resourceCulture);
            }
        }
        
        internal static string IDS_EDIT_ASSEMBLY {
            get {
                return ResourceManager.GetString("IDS_EDIT_ASSEMBLY", resourceCulture);
            }
        }
        
        internal static string IDS_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string IDS_FO_USE_LAM_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_FO_USE_LAM_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ids_large_design_review {
            get {
                return ResourceManager.GetString("ids_large_design_review", resourceCulture);
            }
        }
        
        internal static string ids_lightweight {
            get {
                return ResourceManager.GetString("ids_lightweight", resourceCulture);
            }
        }
        
        internal static string ids_load_hidden_comps {
            get {
                return ResourceManager.GetString("ids_load_hidden_comps", resourceCulture);
            }
        }
        
        internal static string ids_quick_filter {
            get {
                return ResourceManager.GetString("ids_quick_filter", resourceCulture);
            }
        }
        
        internal static string ids_quickview {
            get {
                return ResourceManager.GetString("ids_quickview", resourceCulture);
            }
        }
        
        internal static string ids_resolved {
            get {
                return ResourceManager.GetString("ids_resolved", resourceCulture);
            }
        }
        
        internal static string ids_show_cad_families {
            get {
                return ResourceManager.GetString("ids_show_cad_families", resourceCulture);
            }
        }
        
        internal static string IDS_TIP_CLOUD_PREVIEW_CTRL_PROPS {
            get {
                return ResourceManager.GetString("IDS_TIP_CLOUD_PREVIEW_CTRL_PROPS", resourceCulture);
            }
        }
        
        internal static string IDS_TIP_PREVIEW_CTRL_PROPS {
            get {
                return ResourceManager.GetString("IDS_TIP_PREVIEW_CTRL_PROPS", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_assy_filter_btn {
            get {
                return ResourceManager.GetString("ids_tooltip_assy_filter_btn", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_assy_ldr {
            get {
                return ResourceManager.GetString("ids_tooltip_assy_ldr", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_assy_lw {
            get {
                return ResourceManager.GetString("ids_tooltip_assy_lw", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_assy_resolved {
            get {
                return ResourceManager.GetString("ids_tooltip_assy_resolved", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_draw_filter_btn {
            get {
                return ResourceManager.GetString("ids_tooltip_draw_filter_btn", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_drw_detailing {
            get {
                return ResourceManager.GetString("ids_tooltip_drw_detailing", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_drw_lw {
            get {
                return ResourceManager.GetString("ids_tooltip_drw_lw", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_drw_quickview {
            get {
                return ResourceManager.GetString("ids_tooltip_drw_quickview", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_drw_resolved {
            get {
                return ResourceManager.GetString("ids_tooltip_drw_resolved", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_part_filter_btn {
            get {
                return ResourceManager.GetString("ids_tooltip_part_filter_btn", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_part_quickview {
            get {
                return ResourceManager.GetString("ids_tooltip_part_quickview", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_part_resolved {
            get {
                return ResourceManager.GetString("ids_tooltip_part_resolved", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_show_cad_families_cb {
            get {
                return ResourceManager.GetString("ids_tooltip_show_cad_families_cb", resourceCulture);
            }
        }
        
        internal static string ids_tooltip_topassy_filter_btn {
            get {
                return ResourceManager.GetString("ids_tooltip_topassy_filter_btn", resourceCulture);
            }
        }
        
        internal static string ids_use_speedpak {
            get {
                return ResourceManager.GetString("ids_use_speedpak", resourceCulture);
            }
        }
        
        internal static string infoLabel1_text {
            get {
                return ResourceManager.GetString("infoLabel1_text", resourceCulture);
            }
        }
        
        internal static string lockedByMe_Text {
            get {
                return ResourceManager.GetString("lockedByMe_Text", resourceCulture);
            }
        }
        
        internal static string Login_Text {
            get {
                return ResourceManager.GetString("Login_Text", resourceCulture);
            }
        }
        
        internal static string MakersCommunity {
            get {
                return ResourceManager.GetString("MakersCommunity", resourceCulture);
            }
        }
        
        internal static string MakersHeader_Text {
            get {
                return ResourceManager.GetString("MakersHeader_Text", resourceCulture);
            }
        }
        
        internal static string MakersInstruction_Text {
            get {
                return ResourceManager.GetString("MakersInstruction_Text", resourceCulture);
            }
        }
        
        internal static string mode_gbox_str {
            get {
                return ResourceManager.GetString("mode_gbox_str", resourceCulture);
            }
        }
        
        internal static string MSG_PREVIEW_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("MSG_PREVIEW_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string MSG_WARN_ABOUT_LONG_FILTER_TIME {
            get {
                return ResourceManager.GetString("MSG_WARN_ABOUT_LONG_FILTER_TIME", resourceCulture);
            }
        }
        
        internal static string msgbox_title {
            get {
                return ResourceManager.GetString("msgbox_title", resourceCulture);
            }
        }
        
        internal static string myContent_Text {
            get {
                return ResourceManager.GetString("myContent_Text", resourceCulture);
            }
        }
        
        internal static string myTasks_Text {
            get {
                return ResourceManager.GetString("myTasks_Text", resourceCulture);
            }
        }
        
        internal static string Okay_Text {
            get {
                return ResourceManager.GetString("Okay_Text", resourceCulture);
            }
        }
        
        internal static string OKBtn_text {
            get {
                return ResourceManager.GetString("OKBtn_text", resourceCulture);
            }
        }
        
        internal static string OpenAfterPublish_Text {
            get {
                return ResourceManager.GetString("OpenAfterPublish_Text", resourceCulture);
            }
        }
        
        internal static string OpenFromPCBtn_text {
            get {
                return ResourceManager.GetString("OpenFromPCBtn_text", resourceCulture);
            }
        }
        
        internal static string OpenFromThisPCBtn_Text {
            get {
                return ResourceManager.GetString("OpenFromThisPCBtn_Text", resourceCulture);
            }
        }
        
        internal static string Option_ExportPkg_Text {
            get {
                return ResourceManager.GetString("Option_ExportPkg_Text", resourceCulture);
            }
        }
        
        internal static string Option_PackNGo_Text {
            get {
                return ResourceManager.GetString("Option_PackNGo_Text", resourceCulture);
            }
        }
        
        internal static string OptionsButton_Tooltip {
            get {
                return ResourceManager.GetString("OptionsButton_Tooltip", resourceCulture);
            }
        }
        
        internal static string PackGoTooltipBody_Text {
            get {
                return ResourceManager.GetString("PackGoTooltipBody_Text", resourceCulture);
            }
        }
        
        internal static string PackGoTooltipTitle_Text {
            get {
                return ResourceManager.GetString("PackGoTooltipTitle_Text", resourceCulture);
            }
        }
        
        internal static string Post {
            get {
                return ResourceManager.GetString("Post", resourceCulture);
            }
        }
        
        internal static string ProgressBarLabel_Text {
            get {
                return ResourceManager.GetString("ProgressBarLabel_Text", resourceCulture);
            }
        }
        
        internal static string Publish_Text {
            get {
                return ResourceManager.GetString("Publish_Text", resourceCulture);
            }
        }
        
        internal static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        internal static string recentNoResultFound_Text {
            get {
                return ResourceManager.GetString("recentNoResultFound_Text", resourceCulture);
            }
        }
        
        internal static string recentResult3DSearchMsg_Text {
            get {
                return ResourceManager.GetString("recentResult3DSearchMsg_Text", resourceCulture);
            }
        }
        
        internal static string recentResultMsg_Text {
            get {
                return ResourceManager.GetString("recentResultMsg_Text", resourceCulture);
            }
        }
        
        internal static string recentTextBlock_text {
            get {
                return ResourceManager.GetString("recentTextBlock_text", resourceCulture);
            }
        }
        
        internal static string Recommended_Text {
            get {
                return ResourceManager.GetString("Recommended_Text", resourceCulture);
            }
        }
        
        internal static string referencesBtn_Text {
            get {
                return ResourceManager.GetString("referencesBtn_Text", resourceCulture);
            }
        }
        
        internal static string Remove_Text {
            get {
                return ResourceManager.GetString("Remove_Text", resourceCulture);
            }
        }
        
        internal static string searchBtn_text {
            get {
                return ResourceManager.GetString("searchBtn_text", resourceCulture);
            }
        }
        
        internal static string Select3DDriveFolder_Tooltip {
            get {
                return ResourceManager.GetString("Select3DDriveFolder_Tooltip", resourceCulture);
            }
        }
        
        internal static string SelectFolder_Text {
            get {
                return ResourceManager.GetString("SelectFolder_Text", resourceCulture);
            }
        }
        
        internal static string ShaneInCommunity {
            get {
                return ResourceManager.GetString("ShaneInCommunity", resourceCulture);
            }
        }
        
        internal static string Share_Text {
            get {
                return ResourceManager.GetString("Share_Text", resourceCulture);
            }
        }
        
        internal static string ShareFile {
            get {
                return ResourceManager.GetString("ShareFile", resourceCulture);
            }
        }
        
        internal static string ShareFileHeader_Text {
            get {
                return ResourceManager.GetString("ShareFileHeader_Text", resourceCulture);
            }
        }
        
        internal static string ShareFileInstruction_Text {
            get {
                return ResourceManager.GetString("ShareFileInstruction_Text", resourceCulture);
            }
        }
        
        internal static string ShareInCommunityHeader_Text {
            get {
                return ResourceManager.GetString("ShareInCommunityHeader_Text", resourceCulture);
            }
        }
        
        internal static string ShareInCommunityInstruction_Text {
            get {
                return ResourceManager.GetString("ShareInCommunityInstruction_Text", resourceCulture);
            }
        }
        
        internal static string showInFolder_Text {
            get {
                return ResourceManager.GetString("showInFolder_Text", resourceCulture);
            }
        }
        
        internal static string SLDASMZIPRecommendation_Text {
            get {
                return ResourceManager.GetString("SLDASMZIPRecommendation_Text", resourceCulture);
            }
        }
        
        internal static string solidworksContent_Text {
            get {
                return ResourceManager.GetString("solidworksContent_Text", resourceCulture);
            }
        }
        
        internal static string TipsOnSharing_Text {
            get {
                return ResourceManager.GetString("TipsOnSharing_Text", resourceCulture);
            }
        }
        
        internal static string Title_Text {
            get {
                return ResourceManager.GetString("Title_Text", resourceCulture);
            }
        }
        
        internal static string UnpinnedItems {
            get {
                return ResourceManager.GetString("UnpinnedItems", resourceCulture);
            }
        }
        
        internal static string Upload_Text {
            get {
                return ResourceManager.GetString("Upload_Text", resourceCulture);
            }
        }
        
        internal static string WarningHeadingExtShare_Text {
            get {
                return ResourceManager.GetString("WarningHeadingExtShare_Text", resourceCulture);
            }
        }
        
        internal static string WarningHelpLinkExtShare_Text {
            get {
                return ResourceManager.GetString("WarningHelpLinkExtShare_Text", resourceCulture);
            }
        }
        
        internal static string WarningTextExtShare_Text {
            get {
                return ResourceManager.GetString("WarningTextExtShare_Text", resourceCulture);
            }
        }
        
        internal static string XMLRecommendation_Text {
            get {
                return ResourceManager.GetString("XMLRecommendation_Text", resourceCulture);
            }
        }
    }
}
