/*
 * Drives the home panel that lists recent documents and lets the user narrow them by typed name
 * text and by a file-type filter taken from the shared open dialog. On load it focuses the filter
 * box, applies localized strings and fills RecentFiles. Changes to that collection are
 * re-announced as property changes so bindings refresh. Setting the filter text recomputes each
 * file's FoundInSearch flag through FilterResults, then raises notices whose getters update the
 * result message. Selection changes feed the open dialog's active tab data, and the context-menu
 * actions remove entries from the application's recent list before mirroring that locally.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using SW3DSearch.Properties;
using SWDSInternalLib;

namespace SW3DSearch.SWWPFControls
{
    /// <summary>
    /// Interaction logic for SWHomePanel.xaml
    /// </summary>
    public partial class SWHomePanel : UserControl, INotifyPropertyChanged
    {
        #region Constructor
        public SWHomePanel()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this control's own properties, such as
            // RecentFiles and RecentFilesFilterText.
            this.DataContext = this;
        }
        #endregion

        #region INotifyPropertyChanged Implementation
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
        #endregion
        #region Properties
        public bool IsSWAppOnline
        {
            get
            {
                return OpenDialogInstance.Get().IsSWAppOnline();
            }
        }

        private string recentFilesFilterText = "";
        private ObservableCollection<SWFile> recentFiles;
        public ObservableCollection<SWFile> RecentFiles
        {
            get => recentFiles;
            // The handler is detached from the previous collection before attaching to the new
            // one, so a replaced collection stops notifying this panel and the handler is never
            // attached twice to the same list.
            private set
            {
                if (recentFiles != null)
                    recentFiles.CollectionChanged -= RecentFiles_CollectionChanged;
                recentFiles = value;
                if (recentFiles != null)
                    recentFiles.CollectionChanged += RecentFiles_CollectionChanged;
                OnPropertyChanged("RecentFiles");
            }
        }
        /// <summary>
        /// Always true while the application is online; offline it is true only when no recent file
        /// currently matches, and false before the list is loaded. Example: offline with three
        /// files all having FoundInSearch false gives true.
        /// </summary>
        public bool IsShowMessage
        {
            get
            {
                if (!IsSWAppOnline)
                {
                    if (RecentFiles != null)
                        return RecentFiles.All(file => !file.FoundInSearch);
                    else
                        return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// The getter has a side effect: with non-empty filter text it rewrites
        /// RecentResultMsgText, choosing the no-result message when nothing matches and the normal
        /// results message otherwise. It runs when a binding reads it after the setter of
        /// RecentFilesFilterText raises its notice.
        /// </summary>
        public bool IsFilterTextEntered
        {
            get
            {
                if (!string.IsNullOrEmpty(recentFilesFilterText))
                {
                    if (RecentFiles.All(file => !file.FoundInSearch))
                    {
                        // The filter text replaces {0}; with the default text and filter "bolt"
                        // this reads: No recent documents containing 'bolt' found.
                        var text = ResourceUtils.GetTextFromRes("recentNoResultFound_Text", "No recent documents containing '{0}' found");
                        RecentResultMsgText.Text = string.Format(text, recentFilesFilterText);
                    }
                    else
                        RecentResultMsgText.Text = ResourceUtils.GetTextFromRes("recentResultMsg_Text", "Showing recent results...");
                }

                return !string.IsNullOrEmpty(recentFilesFilterText);
            }
        }

        public string RecentFilesFilterText
        {
            get => recentFilesFilterText;
            set
            {
                // Stored before filtering because FilterResults reads the field
                // recentFilesFilterText directly.
                recentFilesFilterText = value;
                var fileTypeFilter = OpenDialogInstance.Get().GetCurrentFilter();
                FilterResults(fileTypeFilter);

                // Notices are raised only after FilterResults, so IsFilterTextEntered and
                // IsShowMessage are read against the updated FoundInSearch flags.
                OnPropertyChanged("RecentFilesFilterText");
                OnPropertyChanged("IsFilterTextEntered");
                OnPropertyChanged("IsShowMessage");
            }
        }
        #endregion
        #region Private Methods
        private void InitRecentFilesData()
        {
            RecentFiles = new ObservableCollection<SWFile>(SWFileUtils.GetSWRecentFiles());
            // A freshly loaded list carries no IsTopAssembly marks, so the lookup is forced to run
            // again on the next eTopAssy filter.
            areTopAssembliesRetrieved = false;
        }

        private void RecentFiles_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("RecentFiles");
        }

        /// <summary>
        /// The placeholder TextBlock's Tag holds the name of its TextBox; only when that name
        /// resolves to RecentFilterTextBox does the binding get the placeholder text as its source.
        /// Errors are written to the console and not rethrown.
        /// </summary>
        private void RecentFilterTextBox_Loaded(object sender, EventArgs e)
        {
            if (!(sender is TextBlock))
                return;

            try
            {
                var textHolder = sender as TextBlock;
                var textbox = this.FindName(textHolder.Tag as string) as TextBox;
                Binding txtBinding = new Binding();
                if (textbox == RecentFilterTextBox)
                    txtBinding.Source = ResourceUtils.GetTextFromRes("filterPlaceHolder_Text", "Filter by name or part number");

                textHolder.SetBinding(TextBlock.TextProperty, txtBinding);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// Once a top-assembly lookup succeeds it is not repeated until the recent list is
        /// reloaded. A failed lookup leaves this false, so the next eTopAssy filter tries again.
        /// </summary>
        private bool areTopAssembliesRetrieved = false;
        /// <summary>
        /// Set on LostFocus only when keyboard focus still reports the filter box itself; otherwise
        /// null. UpdateControls uses it to return focus there.
        /// </summary>
        private IInputElement lastFocussedElement = null;
        #endregion

        #region Public Methods
        /// <summary>
        /// Focus is set first, then strings are applied, then the recent list is loaded, which also
        /// resets the top-assembly state.
        /// </summary>
        private void HomePanel_Loaded(object sender, RoutedEventArgs e)
        {
            RecentFilterTextBox.Focus();
            LoadResourceStrings();
            InitRecentFilesData();
        }

        private void LoadResourceStrings()
        {
            RecentResultMsgText.Text = ResourceUtils.GetTextFromRes("recentResultMsg_Text", "Showing recent results...");
            RecentResult3DSearchMsgLinkBtn.Content = ResourceUtils.GetTextFromRes("recentResult3DSearchMsg_Text", "Search more on 3DEXPERIENCE");
            RemoveMI.Header = ResourceUtils.GetTextFromRes("Remove_Text", "Remove");
            UnpinnedItemsMI.Header = ResourceUtils.GetTextFromRes("UnpinnedItems", "Unpinned Items");
            AllItemsMI.Header = ResourceUtils.GetTextFromRes("AllItems_Text", "All Items");
        }

        private void OnLink_Click(object sender, RoutedEventArgs e)
        {
            // Dispatches on the button's Name; only the 3D search link is handled, and it passes
            // on the current filter text.
            string name = ((Button)sender).Name;
            switch (name)
            {
                case "RecentResult3DSearchMsgLinkBtn":
                    OpenDialogInstance.Get().Launch3DSearchWithFilter(RecentFilesFilterText);
                    break;
            }
        }

        /// <summary>
        /// Returns false and leaves every FoundInSearch flag untouched when a top-assembly lookup
        /// is needed and fails. Otherwise a file is marked found when its type fits the filter (or
        /// the filter is eNone) and its DisplayName contains the filter text, compared after
        /// lowercasing both; empty text matches every name. Example: eNone with text "BR" marks a
        /// file displayed as "Bracket" as found.
        /// </summary>
        public bool FilterResults(FilterType fileTypeFilter)
        {
            if (fileTypeFilter.Equals(FilterType.eTopAssy) && !areTopAssembliesRetrieved)
            {
                List<SWFile> topAssemblyFiles;
                // The lookup runs over a copied list; the returned files keep IsTopAssembly set
                // until the recent list is reloaded.
                areTopAssembliesRetrieved = SWFileUtils.LookForTopAssemblyFiles(RecentFiles.ToList(), out topAssemblyFiles);
                if (!areTopAssembliesRetrieved)
                    return false;

                foreach (var file in topAssemblyFiles)
                    file.IsTopAssembly = true;
            }

            foreach (SWFile file in RecentFiles)
            {
                if ((file.IsFileOfType(fileTypeFilter) || fileTypeFilter.Equals(FilterType.eNone)) &&
                       (string.IsNullOrEmpty(recentFilesFilterText) || file.DisplayName.ToLower().Contains(recentFilesFilterText.ToLower())))
                    file.FoundInSearch = true;
                else
                    file.FoundInSearch = false;
            }

            return true;
        }

        public void UpdateControls()
        {
            if (lastFocussedElement != null)
                lastFocussedElement.Focus();
        }

        /// <summary>
        /// Deselected files are dropped from FileIdVSTypeMap by full name before newly selected
        /// files are handed to Utils.GetFileInfoAndUpdateData.
        /// </summary>
        private void RecentFilesListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var openDialog = OpenDialogInstance.Get();
            foreach (SWFile removedFile in e.RemovedItems)
            {
                openDialog.ActiveTabFilesData.FileIdVSTypeMap.Remove(removedFile.FullName);
            }

            if (e.AddedItems.Count > 0)
            {
                List<SWFile> addedFiles = e.AddedItems.Cast<SWFile>().ToList();
                // True only when the map count before this update plus the number of added files
                // is exactly one and that file is not in the 3DEXPERIENCE platform. Example: empty
                // map and one local file added gives true; two files added gives false.
                openDialog.ActiveTabFilesData.ShowConfigNDisplayStates = ((openDialog.ActiveTabFilesData.FileIdVSTypeMap.Count() + addedFiles.Count) == 1) && !(addedFiles[0].IsIn3DExpPlatform);

                foreach (var fileData in addedFiles)
                {
                    Utils.GetFileInfoAndUpdateData(fileData.FullName, fileData.SWFileType, openDialog.ActiveTabFilesData);
                }

                // The Speedpak options are switched on only when the map then holds more than one
                // entry and AreAllFilesInWorkFolder is true; nothing here switches them off again.
                if ((openDialog.ActiveTabFilesData.FileIdVSTypeMap.Count() > 1) && openDialog.ActiveTabFilesData.AreAllFilesInWorkFolder)
                {
                    openDialog.ActiveTabFilesData.ShowUseSpeedpak = true;
                    openDialog.ActiveTabFilesData.SpeedPackVisibleIfModeAllows = true;
                }
                        
            }
            // Runs for every selection change, including pure deselection.
            openDialog.UpdateControls();
        }

        private void RecentFilesListView_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            OpenDialogInstance.Get().PerformDoubleClick();
        }

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            RecentFilterTextBox.Focus();
        }

        private void RecentFilterTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            lastFocussedElement = Keyboard.FocusedElement;
            if (lastFocussedElement == null || !lastFocussedElement.Equals(sender))
                lastFocussedElement = null;
        }

        private void UnpinnedItemsMI_Click(object sender, RoutedEventArgs e)
        {
            var openDialog = OpenDialogInstance.Get();
            Token token = Utils.GetTokenObject("REMOVE_RECENT_FILES_TOKEN_ID");
            // The application's recent list is changed first; the local collection is trimmed only
            // if that call reports success.
            if(((ISldWorksDSInternal)SwAddin.SwApp).RemoveRecentFiles(token, (long)openDialog.Handle, false))
            {
                // Unpinned files are copied to a separate list first, so the collection is not
                // changed while it is being enumerated.
                var recentItems = RecentFiles.Where(file => !file.IsPinned).ToList();
                recentItems.ForEach(file => RecentFiles.Remove(file));
            }
                
        }

        private void AllItemsMI_Click(object sender, RoutedEventArgs e)
        {
            var openDialog = OpenDialogInstance.Get();
            Token token = Utils.GetTokenObject("REMOVE_RECENT_FILES_TOKEN_ID");
            // Passing true asks for every entry to be removed; the local list is cleared only if
            // the call succeeds.
            if (((ISldWorksDSInternal)SwAddin.SwApp).RemoveRecentFiles(token, (long)openDialog.Handle, true))
                RecentFiles.Clear();
        }

        #endregion
    }
}
