using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SW3DSearch.Properties;

namespace SW3DSearch.SWWPFControls
{
    /// <summary>
    /// Interaction logic for SWTabPanel.xaml: the open dialog's Home, Search and Bookmarks tabs, the
    /// quick links under Search and the recent bookmarks under Bookmarks. Every action goes to the
    /// open dialog, which is found through OpenDialogInstance once it is set.
    /// </summary>
    public partial class SWTabPanel : UserControl
    {
        /// <summary>
        /// OpenDialog.OkBtn_Click keeps the last five bookmarks, under "Recent Bookmarks" as the
        /// values "Id 1".."Id 5" and "Label 1".."Label 5", newest first.
        /// </summary>
        private const int MaxRecentBookmarks = 5;
        private const string RecentBookmarksSubKey = "Recent Bookmarks";

        public ObservableCollection<BookmarkItem> RecentBookmarks { get; } = new ObservableCollection<BookmarkItem>();

        public SWTabPanel()
        {
            InitializeComponent();
            DataContext = this;

            TbReg reg = new TbReg(RecentBookmarksSubKey);
            for (int i = 1; i <= MaxRecentBookmarks; i++)
            {
                string id = string.Empty, label = string.Empty;
                reg.GetStringValue("Id " + i, ref id);
                reg.GetStringValue("Label " + i, ref label);
                if (!string.IsNullOrEmpty(id))
                    RecentBookmarks.Add(new BookmarkItem(id) { Label = label });
            }
        }

        /// <summary>
        /// With updateLabelOnly the bookmark keeps its place and only its label is renewed, and an
        /// id not in the list is ignored. Otherwise the bookmark moves to the top and the oldest
        /// beyond five drops off. A bookmark without an id is not kept.
        /// </summary>
        public void UpdateRecentBookmarksInRegistry(BookmarkItem bookmark, bool updateLabelOnly)
        {
            if (bookmark == null || string.IsNullOrEmpty(bookmark.Id))
                return;

            BookmarkItem existing = RecentBookmarks.FirstOrDefault(bk => bk.Id.Equals(bookmark.Id));
            if (updateLabelOnly)
            {
                if (existing == null)
                    return;
                RecentBookmarks[RecentBookmarks.IndexOf(existing)] = bookmark;
            }
            else
            {
                if (existing != null)
                    RecentBookmarks.Remove(existing);
                RecentBookmarks.Insert(0, bookmark);
                while (RecentBookmarks.Count > MaxRecentBookmarks)
                    RecentBookmarks.RemoveAt(MaxRecentBookmarks);
            }

            // Unused slots are written empty, so a shorter list does not bring back old entries.
            TbReg reg = new TbReg(RecentBookmarksSubKey);
            for (int i = 1; i <= MaxRecentBookmarks; i++)
            {
                BookmarkItem item = i <= RecentBookmarks.Count ? RecentBookmarks[i - 1] : null;
                reg.SetValue("Id " + i, item?.Id ?? string.Empty);
                reg.SetValue("Label " + i, item?.Label ?? string.Empty);
            }
        }

        private void TabPanel_Loaded(object sender, RoutedEventArgs e)
        {
            HomeTabText.Text = ResourceUtils.GetTextFromRes("homeBtn_text", "Home");
            SearchTabText.Text = ResourceUtils.GetTextFromRes("searchBtn_text", "Search");
            BookmarkTabText.Text = ResourceUtils.GetTextFromRes("bookmarksBtn_text", "Bookmarks");
            QLMyContentLinkBtn.Content = ResourceUtils.GetTextFromRes("myContent_Text", "My Content...");
            QLLockedByMeLinkBtn.Content = ResourceUtils.GetTextFromRes("lockedByMe_Text", "Locked by Me...");
            RecentBookmarksText.Text = ResourceUtils.GetTextFromRes("recentTextBlock_text", "Recent");
            UpdateTabIcons();
        }

        /// <summary>
        /// A checked tab shows its selected icon. The bitmaps come from
        /// ResourceUtils.InitializeResourceImagesWRTDPI, which OpenDialog runs first.
        /// </summary>
        private void UpdateTabIcons()
        {
            HomeTabIcon.Source = ImageUtils.GetBitmapSourceFrom(HomeTabBtn.IsChecked.Value ? ResourceUtils.i_recentSelected : ResourceUtils.i_recent, 0, 0);
            SearchTabIcon.Source = ImageUtils.GetBitmapSourceFrom(SearchTabBtn.IsChecked.Value ? ResourceUtils.i_3DSearchSelected : ResourceUtils.i_3DSearch, 0, 0);
            BookmarkTabIcon.Source = ImageUtils.GetBitmapSourceFrom(BookmarkTabBtn.IsChecked.Value ? ResourceUtils.i_bookmarkSelected : ResourceUtils.i_bookmark, 0, 0);
        }

        // Each tab reports both Checked and Unchecked, since the dialog also acts on a tab that is
        // left (Search resets its search type).
        private void HomeTab_CheckedChanged(object sender, RoutedEventArgs e)
        {
            UpdateTabIcons();
            OpenDialogInstance.Get()?.HomeTab_CheckedChanged(sender, e);
        }

        private void SearchTab_CheckedChanged(object sender, RoutedEventArgs e)
        {
            UpdateTabIcons();
            OpenDialogInstance.Get()?.SearchTab_CheckedChanged(sender, e);
        }

        private void BookmarkTab_CheckedChanged(object sender, RoutedEventArgs e)
        {
            UpdateTabIcons();
            OpenDialogInstance.Get()?.BookmarkTab_CheckedChanged(sender, e);
        }

        private void QuickLink_Click(object sender, RoutedEventArgs e)
        {
            if (sender == QLMyContentLinkBtn)
                OpenDialogInstance.Get().Launch3DSearchQuickLink(Utils.SW3DSearchType.eMyContent);
            else if (sender == QLLockedByMeLinkBtn)
                OpenDialogInstance.Get().Launch3DSearchQuickLink(Utils.SW3DSearchType.eLockedByMe);
        }

        private void RecentBookmark_Click(object sender, RoutedEventArgs e)
        {
            OpenDialogInstance.Get().LaunchBookmark((sender as Button).DataContext as BookmarkItem);
        }
    }
}
