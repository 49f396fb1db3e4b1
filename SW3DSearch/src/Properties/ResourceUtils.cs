/*
 * Picks DPI-matched bitmap resources for the UI and looks up localized strings. The current
 * display DPI is read once per initializer call, compared with two thresholds, and one of three
 * scale-specific methods copies the matching resource images into the public static Bitmap fields
 * that the rest of the UI reads. There are two independent sets of these methods: one for the main
 * panel icons and one for the share dialog icons. The fields stay null until the matching
 * initializer has run. Calling it again rebinds them to whatever scale the DPI now selects. A
 * lazily cached WPF device transform and a resource-string lookup with a fallback complete the
 * helpers.
 */
using System.Resources;
using System.Text;
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace SW3DSearch.Properties
{
    public class ResourceUtils
    {
        /// <summary>
        /// Cached result of DPI_TRANSFORM_MATRIX. It is only meaningful once
        /// m_Initialized_DPI_TRANSFORM_MATRIX is true; until then it holds the identity matrix.
        /// </summary>
        static Matrix m_DPI_TRANSFORM_MATRIX = Matrix.Identity;
        static bool m_Initialized_DPI_TRANSFORM_MATRIX = false;
        public static Matrix DPI_TRANSFORM_MATRIX
        {
            // Computed on the first read and returned from the cache afterwards, so later DPI
            // changes are not picked up. TransformToDevice maps WPF device-independent units to
            // device pixels. For example, at 144 DPI M11 and M22 are 1.5.
            get
            {
                if (!m_Initialized_DPI_TRANSFORM_MATRIX)
                {
                    // A throwaway window source created with default parameters is used only to
                    // reach its CompositionTarget. The using block disposes it as soon as the
                    // matrix has been read.
                    using (var source = new HwndSource(new HwndSourceParameters()))
                    {
                        m_DPI_TRANSFORM_MATRIX = source.CompositionTarget.TransformToDevice;
                    }
                    // The flag is set only after the matrix is stored, so an exception while
                    // creating the source leaves it false and the next read tries again.
                    m_Initialized_DPI_TRANSFORM_MATRIX = true;
                }

                return m_DPI_TRANSFORM_MATRIX;
            }
        }

        /// <summary>
        /// Holds the DPI read by the most recent call of either initializer. It is written here and
        /// is not read elsewhere in this class.
        /// </summary>
        private static int CURRENT_DPI;

        /// <summary>
        /// Fills the main-panel icon fields for the current DPI. It must run before any of those
        /// fields are used, or they are still null.
        /// </summary>
        public static void InitializeResourceImagesWRTDPI()
        {
            CURRENT_DPI = Utils.getDPI();
            // The thresholds split the DPI into three bands. For example, 240 gives the 200% set,
            // 192 or 144 give the 150% set (192 is not above 192), and 96 or 120 give the 100%
            // set.
            if (CURRENT_DPI > 192)
                ResourceUtils.InitializeBitmapScaled200();
            else if (CURRENT_DPI >= 144)
                ResourceUtils.InitializeBitmapScaled150();
            else
                ResourceUtils.InitializeBitmapScaled100();
        }

        /// <summary>
        /// Same DPI banding as the main-panel initializer, but it fills only the share-dialog
        /// fields. The two methods do not touch each other's fields, so each dialog must call its
        /// own.
        /// </summary>
        public static void InitializeResourceImagesWRTDPIForShareDialog()
        {
            CURRENT_DPI = Utils.getDPI();
            if (CURRENT_DPI > 192)
                ResourceUtils.InitializeBitmapScaled200ForShareDlg();
            else if (CURRENT_DPI >= 144)
                ResourceUtils.InitializeBitmapScaled150ForShareDlg();
            else
                ResourceUtils.InitializeBitmapScaled100ForShareDlg();
        }

        /// <summary>
        /// Looks up a localized string by key. When the lookup yields null (for example, no such
        /// key) or an empty string, defaultText is returned instead, so callers can supply visible
        /// fallback text.
        /// </summary>
        public static string GetTextFromRes(string id, string defaultText = "")
        {
            var resourceString = Lang.Resources.ResourceManager.GetString(id);
            return string.IsNullOrEmpty(resourceString) ? defaultText : resourceString;
        }

        /// <summary>
        /// Base-scale set. The pin and managed-file icons are 20 px, the navigation and filter
        /// icons 16 px, and the file-type icons 32 px. The cloud and PC icons use the _100
        /// resources.
        /// </summary>
        private static void InitializeBitmapScaled100()
        {
            i_uipin = Properties.Resources.i_uipin_20;
            i_uipin_pinned = Properties.Resources.i_uipin_pinned_20;
            i_uipinhover = Properties.Resources.i_uipinhover_20;
            i_uipinpresshover = Properties.Resources.i_uipinpresshover_20;

            i_cloudOnline = Properties.Resources.I_3DXManagedFile_20;
            i_cloudOnlineHover = Properties.Resources.I_3DXManagedFile_Hover_20;
            i_clearFilter = Properties.Resources.i_ClearFilter_16;
            i_recent = Properties.Resources.I_Recent_16;
            i_recentSelected = Properties.Resources.I_RecentSelected_16;
            i_3DSearch = Properties.Resources.I_3DSearch_16;
            i_3DSearchSelected = Properties.Resources.I_3DSearchSelected_16;
            i_bookmark = Properties.Resources.I_Bookmarks_16;
            i_bookmarkSelected = Properties.Resources.I_BookmarksSelected_16;
            i_fileTypeCloud = Properties.Resources.icon_filetype_cloud_100;
            i_thisPC       = Properties.Resources.icon_pc_100;

            // The file-type icons use a larger base size than the navigation icons, and they step
            // up 32, 64, 128 across the three scales.
            i_file_type_assemblypart = Properties.Resources.i_assemblypart_32;
            i_file_type_assembly = Properties.Resources.i_assembly_32;
            i_file_type_drawing = Properties.Resources.i_drawing_32;
        }

        /// <summary>
        /// 150% set. The pin and managed-file icons are 32 px, navigation and filter 24 px,
        /// file-type 64 px, and the cloud and PC icons use the _150 resources.
        /// </summary>
        private static void InitializeBitmapScaled150()
        {
            i_uipin = Properties.Resources.i_uipin_32;
            i_uipin_pinned = Properties.Resources.i_uipin_pinned_32;
            i_uipinhover = Properties.Resources.i_uipinhover_32;
            i_uipinpresshover = Properties.Resources.i_uipinpresshover_32;            
            
            i_cloudOnline = Properties.Resources.I_3DXManagedFile_32;
            i_cloudOnlineHover = Properties.Resources.I_3DXManagedFile_Hover_32;
            i_clearFilter = Properties.Resources.i_ClearFilter_24;
            i_recent = Properties.Resources.I_Recent_24;
            i_recentSelected = Properties.Resources.I_RecentSelected_24;
            i_3DSearch = Properties.Resources.I_3DSearch_24;
            i_3DSearchSelected = Properties.Resources.I_3DSearchSelected_24;
            i_bookmark = Properties.Resources.I_Bookmarks_24;
            i_bookmarkSelected = Properties.Resources.I_BookmarksSelected_24;
            i_fileTypeCloud = Properties.Resources.icon_filetype_cloud_150;
            i_thisPC = Properties.Resources.icon_pc_150;

            i_file_type_assemblypart = Properties.Resources.i_assemblypart_64;
            i_file_type_assembly = Properties.Resources.i_assembly_64;
            i_file_type_drawing = Properties.Resources.i_drawing_64;
        }

        /// <summary>
        /// 200% set. The pin and managed-file icons are 40 px, navigation and filter 32 px,
        /// file-type 128 px, and the cloud and PC icons use the _200 resources.
        /// </summary>
        private static void InitializeBitmapScaled200()
        {
            i_uipin = Properties.Resources.i_uipin_40;
            i_uipin_pinned = Properties.Resources.i_uipin_pinned_40;
            i_uipinhover = Properties.Resources.i_uipinhover_40;
            i_uipinpresshover = Properties.Resources.i_uipinpresshover_40;            
            
            i_cloudOnline = Properties.Resources.I_3DXManagedFile_40;
            i_cloudOnlineHover = Properties.Resources.I_3DXManagedFile_Hover_40;
            i_clearFilter = Properties.Resources.i_ClearFilter_32;
            i_recent = Properties.Resources.I_Recent_32;
            i_recentSelected = Properties.Resources.I_RecentSelected_32;
            i_3DSearch = Properties.Resources.I_3DSearch_32;
            i_3DSearchSelected = Properties.Resources.I_3DSearchSelected_32;
            i_bookmark = Properties.Resources.I_Bookmarks_32;
            i_bookmarkSelected = Properties.Resources.I_BookmarksSelected_32;
            i_fileTypeCloud = Properties.Resources.icon_filetype_cloud_200;
            i_thisPC = Properties.Resources.icon_pc_200;

            i_file_type_assemblypart = Properties.Resources.i_assemblypart_128;
            i_file_type_assembly = Properties.Resources.i_assembly_128;
            i_file_type_drawing = Properties.Resources.i_drawing_128;
        }

        /// <summary>
        /// Share dialog at base scale. The destination and action icons are 16 px, while the
        /// folder, warning, options and info icons are 20 px.
        /// </summary>
        private static void InitializeBitmapScaled100ForShareDlg()
        {            
            i_exportAsPackage          = Properties.Resources.I_ExportAsPackage_16;
            i_homeByMe                 = Properties.Resources.I_HomeByMe_16;
            i_homeByMe_unselected      = Properties.Resources.I_HomeByMe_unselected_16;
            i_makersCommunity          = Properties.Resources.I_MakersCommunity_16;
            i_makersCommunity_unselected = Properties.Resources.I_MakersCommunity_unselected_16;
            i_shareFile                = Properties.Resources.I_ShareFile_16;
            i_shareFile_unselected     = Properties.Resources.I_ShareFile_unselected_16;
            i_shareInCommunity         = Properties.Resources.I_ShareInCommunity_16;
            i_shareInCommunity_unselected = Properties.Resources.I_ShareInCommunity_unselected_16;            
            i_selectFolder             = Properties.Resources.I_SelectFolder_20;
            i_statusbarWarning         = Properties.Resources.i_statusbarwarning_20;
            i_standardOptions          = Properties.Resources.i_standardoptions_20;
            i_info                     = Properties.Resources.i_info_20;
        }

        /// <summary>
        /// Share dialog at 150%. The destination and action icons are 24 px, and the folder,
        /// warning, options and info icons are 32 px.
        /// </summary>
        private static void InitializeBitmapScaled150ForShareDlg()
        {
            i_exportAsPackage          = Properties.Resources.I_ExportAsPackage_24;
            i_homeByMe                 = Properties.Resources.I_HomeByMe_24;
            i_homeByMe_unselected      = Properties.Resources.I_HomeByMe_unselected_24;
            i_makersCommunity          = Properties.Resources.I_MakersCommunity_24;
            i_makersCommunity_unselected = Properties.Resources.I_MakersCommunity_unselected_24;
            i_shareFile                = Properties.Resources.I_ShareFile_24;
            i_shareFile_unselected     = Properties.Resources.I_ShareFile_unselected_24;
            i_shareInCommunity         = Properties.Resources.I_ShareInCommunity_24;
            i_shareInCommunity_unselected = Properties.Resources.I_ShareInCommunity_unselected_24;            
            i_selectFolder             = Properties.Resources.I_SelectFolder_32;
            i_statusbarWarning         = Properties.Resources.i_statusbarwarning_32;
            i_standardOptions          = Properties.Resources.i_standardoptions_32;
            i_info = Properties.Resources.i_info_32;
        }

        /// <summary>
        /// Share dialog at 200%. The destination and action icons are 32 px, and the folder,
        /// warning, options and info icons are 40 px.
        /// </summary>
        private static void InitializeBitmapScaled200ForShareDlg()
        {
            i_exportAsPackage          = Properties.Resources.I_ExportAsPackage_32;
            i_homeByMe                 = Properties.Resources.I_HomeByMe_32;
            i_homeByMe_unselected      = Properties.Resources.I_HomeByMe_unselected_32;
            i_makersCommunity          = Properties.Resources.I_MakersCommunity_32;
            i_makersCommunity_unselected = Properties.Resources.I_MakersCommunity_unselected_32;
            i_shareFile                = Properties.Resources.I_ShareFile_32;
            i_shareFile_unselected     = Properties.Resources.I_ShareFile_unselected_32;
            i_shareInCommunity         = Properties.Resources.I_ShareInCommunity_32;
            i_shareInCommunity_unselected = Properties.Resources.I_ShareInCommunity_unselected_32;            
            i_selectFolder             = Properties.Resources.I_SelectFolder_40;
            i_statusbarWarning         = Properties.Resources.i_statusbarwarning_40;
            i_standardOptions          = Properties.Resources.i_standardoptions_40;
            i_info = Properties.Resources.i_info_40;
        }

        /// <summary>
        /// Main-panel icons. They are assigned by InitializeResourceImagesWRTDPI and are null
        /// before that call.
        /// </summary>
        public static System.Drawing.Bitmap i_uipin = null;
        public static System.Drawing.Bitmap i_uipin_pinned = null;
        public static System.Drawing.Bitmap i_uipinhover = null;
        public static System.Drawing.Bitmap i_uipinpresshover = null;


        public static System.Drawing.Bitmap i_file_type_assemblypart = null;
        public static System.Drawing.Bitmap i_file_type_assembly = null;
        public static System.Drawing.Bitmap i_file_type_drawing = null;

        public static System.Drawing.Bitmap i_recent = null;
        public static System.Drawing.Bitmap i_recentSelected = null;
        public static System.Drawing.Bitmap i_3DSearch = null;
        public static System.Drawing.Bitmap i_3DSearchSelected = null;
        public static System.Drawing.Bitmap i_bookmark = null;
        public static System.Drawing.Bitmap i_bookmarkSelected = null;
        public static System.Drawing.Bitmap i_thisPC = null;
        public static System.Drawing.Bitmap i_cloudOnline = null;
        public static System.Drawing.Bitmap i_cloudOnlineHover = null;
        public static System.Drawing.Bitmap i_fileTypeCloud = null;
        public static System.Drawing.Bitmap i_clearFilter = null;

        /// <summary>
        /// Share-dialog icons. They are assigned only by
        /// InitializeResourceImagesWRTDPIForShareDialog and stay null if only the main-panel
        /// initializer has run.
        /// </summary>
        public static System.Drawing.Bitmap i_exportAsPackage = null;
        public static System.Drawing.Bitmap i_homeByMe = null;
        public static System.Drawing.Bitmap i_homeByMe_unselected = null;
        public static System.Drawing.Bitmap i_makersCommunity = null;
        public static System.Drawing.Bitmap i_makersCommunity_unselected = null;
        public static System.Drawing.Bitmap i_selectFolder = null;
        public static System.Drawing.Bitmap i_shareFile = null;
        public static System.Drawing.Bitmap i_shareFile_unselected = null;
        public static System.Drawing.Bitmap i_shareInCommunity = null;
        public static System.Drawing.Bitmap i_shareInCommunity_unselected = null;
        public static System.Drawing.Bitmap i_statusbarWarning = null;
        public static System.Drawing.Bitmap i_standardOptions = null;
        public static System.Drawing.Bitmap i_info = null;
    }


}
