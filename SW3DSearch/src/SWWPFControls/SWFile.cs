/*
 * Wraps one SOLIDWORKS file entry for WPF binding, and each notifying setter raises
 * PropertyChanged so bound views refresh. The constructor gets the document type from the file
 * extension, picks a matching type icon, and turns an optional GDI bitmap into a scaled
 * BitmapSource thumbnail. Name, DisplayName, NoPreviewText and PLMInfo are worked out from
 * FullName on every read. NoPreviewText and PLMInfo call the host application or the file system
 * each time. IsFileOfType tests the cached type against filter flags.
 */
using System.Drawing;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.IO;
using SW3DSearch.Properties;

namespace SW3DSearch.SWWPFControls
{
    public class SWFile : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for FullName; Name and DisplayName are derived from it, which is why its
        /// setter notifies all three.
        /// </summary>
        private string fullName = "";
        private string displayName = "";
        private bool isPinned = false;
        private bool isSelected = false;
        private bool foundInSearch = true;
        private int index = 0;
        private BitmapSource thumbnailImage = null;
        private BitmapSource fileTypeIcon = null;
        /// <summary>
        /// Set in the constructor from the extension; the public SWFileType setter changes it
        /// without refreshing FileTypeIcon or raising a notification.
        /// </summary>
        private Utils.FileType swfileType = Utils.FileType.eUnknownDoc;
        private bool isIn3DExpPlatform = false;

        public SWFile(string fullName, string displayName, Bitmap bitmapImage = null, bool isPinned = false, int index = 0, bool isInPlatform = false)
        {
            Index = index;
            FullName = fullName;
            DisplayName = displayName;
            IsPinned = isPinned;
            IsIn3DExpPlatform = isInPlatform;

            // The type comes from the extension alone; an unrecognised extension stays
            // eUnknownDoc, none of the branches below match, and FileTypeIcon stays null.
            swfileType = SWFileUtils.GetFileType(fullName);

            if (swfileType.Equals(Utils.FileType.ePartDoc))
                FileTypeIcon = ImageUtils.GetBitmapSourceFrom(ResourceUtils.i_file_type_assemblypart, 0, 0);
            else if (swfileType.Equals(Utils.FileType.eAssyDoc))
                FileTypeIcon = ImageUtils.GetBitmapSourceFrom(ResourceUtils.i_file_type_assembly, 0, 0);
            else if (swfileType.Equals(Utils.FileType.eDrawingDoc))
                FileTypeIcon = ImageUtils.GetBitmapSourceFrom(ResourceUtils.i_file_type_drawing, 0, 0);

            // Runs last, after the identity fields are set; a null bitmap leaves ThumbnailImage
            // null.
            SetThumbnailImage(bitmapImage);
        }

        public string Name => Path.GetFileName(fullName);

        public string DisplayName
        {
            // Falls back to the file name when no display name was given, e.g.
            // "C:\work\bracket.sldprt" with an empty display name shows "bracket.sldprt".
            get => string.IsNullOrEmpty(displayName) ? Path.GetFileName(FullName) : displayName;
            private set => displayName = value;
        }

        public string FullName
        {
            get => fullName;
            set
            {
                fullName = value;
                OnPropertyChanged("FullName");
                OnPropertyChanged("Name");
                OnPropertyChanged("DisplayName");
            }
        }

        public BitmapSource ThumbnailImage
        {
            get => thumbnailImage;
            set
            {
                thumbnailImage = value;
                OnPropertyChanged("ThumbnailImage");
            }
        }

        public string NoPreviewText
        {
            get
            {
                // When the host knows a PLM id for this recent file and the local file does not
                // exist, reading this text replaces FullName with that id, which in turn raises
                // change notifications for FullName, Name and DisplayName.
                SWInternalLib.SldWorksInternal2 swApp = (SWInternalLib.SldWorksInternal2)SwAddin.SwApp;
                string plmid = swApp.GetPlmIdOfRecentFile(FullName);
                if (!string.IsNullOrEmpty(plmid) && !File.Exists(FullName))
                {
                    FullName = plmid;
                    return ResourceUtils.GetTextFromRes("MSG_PREVIEW_NOT_AVAILABLE", "Preview is not available.");
                }

                // Otherwise the text depends only on whether the path exists on disk: an existing
                // file gets the no-preview message, anything else gets the not-found message.
                return File.Exists(FullName) ? ResourceUtils.GetTextFromRes("MSG_PREVIEW_NOT_AVAILABLE", "Preview is not available.") : ResourceUtils.GetTextFromRes("IDS_FILE_NOT_FOUND", "File not found");
            }
        }

        public BitmapSource FileTypeIcon
        {
            get => fileTypeIcon;
            set
            {
                fileTypeIcon = value;
                OnPropertyChanged("FileTypeIcon");
            }
        }

        /// <summary>
        /// Unlike the other settable properties, this one raises no PropertyChanged.
        /// </summary>
        public Utils.FileType SWFileType { get => swfileType; set => swfileType = value; }

        public bool IsPinned
        {
            get => isPinned;
            set
            {
                isPinned = value;
                OnPropertyChanged("IsPinned");
            }
        }

        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool FoundInSearch
        {
            get => foundInSearch;
            set
            {
                foundInSearch = value;
                OnPropertyChanged("FoundInSearch");
            }
        }

        public int Index
        {
            get => index;
            set
            {
                index = value;
                OnPropertyChanged("Index");
            }
        }

        public bool IsTopAssembly { get; internal set; }

        public bool IsIn3DExpPlatform 
        {
            get => isIn3DExpPlatform;
            set
            {
                isIn3DExpPlatform = value;
                OnPropertyChanged("IsIn3DExpPlatform");
            }
        }

        public string PLMInfo
        {
            get
            {
                // Computed afresh on every read: platform files are queried through the host and
                // local ones through the file system, so reading this property can be slow.
                return SWFileUtils.GetPLMData(FullName, isIn3DExpPlatform);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        public bool IsFileOfType(FilterType fileTypeFilter)
        {
            // The branches are checked in order, so any assembly matches whenever eAssy is set; a
            // filter of eTopAssy alone matches only assemblies whose IsTopAssembly is true and
            // rejects sub-assemblies.
            if (swfileType.Equals(Utils.FileType.ePartDoc) && fileTypeFilter.HasFlag(FilterType.ePart))
                return true;
            else if (swfileType.Equals(Utils.FileType.eAssyDoc) && fileTypeFilter.HasFlag(FilterType.eAssy))
                return true;
            else if (swfileType.Equals(Utils.FileType.eDrawingDoc) && fileTypeFilter.HasFlag(FilterType.eDrawing))
                return true;
            else if (swfileType.Equals(Utils.FileType.eAssyDoc) && IsTopAssembly && fileTypeFilter.HasFlag(FilterType.eTopAssy))
                return true;

            return false;
        }

        public void SetThumbnailImage(Bitmap bitmapImage)
        {
            // A null bitmap leaves the current thumbnail untouched.
            if (bitmapImage != null)
            {
                // Access the resource dictionary to get the required width and height of the thumbnail image
                System.Windows.ResourceDictionary resDict = new System.Windows.ResourceDictionary();
                // The dictionary is loaded anew on each call; both size entries must be boxed
                // doubles or the casts below throw.
                resDict.Source = new System.Uri("SW3DSearch;component/SWWPFControls/Styles/GeneralStyles.xaml", System.UriKind.RelativeOrAbsolute);
                double thumbnailWidth = (double)resDict["FILE_THUMBNAIL_WIDTH"];
                double thumbnailHeight = (double)resDict["FILE_THUMBNAIL_HEIGHT"];

                // Handle the image for DPI
                SWFileUtils.GetDPIScaledValue(ref thumbnailWidth, ref thumbnailHeight);

                // The scaled sizes are truncated to int, e.g. a width of 100 units at a 1.5 DPI
                // scale becomes 150 pixels.
                ThumbnailImage = ImageUtils.GetBitmapSourceFrom(bitmapImage, (int)thumbnailWidth, (int)thumbnailHeight);
            }
        }
    }
}
