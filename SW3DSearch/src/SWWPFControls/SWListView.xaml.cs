/*
 * Shows recent files in a list view that groups and sorts its items by pinned state and then by
 * Index, and keeps pinned files at the front of the underlying collection. Pin toggles are
 * reported to the application and then move the file within that collection, using a running count
 * of pinned files taken when the view loads. Row buttons reveal a file in Explorer, and mouse
 * enter and leave events are passed on to the open dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using SW3DSearch.Properties;
using SWDSInternalLib;

namespace SW3DSearch.SWWPFControls
{
    /// <summary>
    /// Interaction logic for SWListView.xaml
    /// </summary>
    public partial class SWListView : ListView
    {
        public SWListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grouping and sorting are set up only if ItemsSource is already present at load: pinned
        /// files first (true sorts before false when descending), then Index ascending. The pinned
        /// count taken here seeds _totalPinnedFiles.
        /// </summary>
        private void ListView_Loaded(object sender, RoutedEventArgs e)
        {          
            if (ItemsSource != null)
            {
                CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(ItemsSource);

                PropertyGroupDescription groupDescription = new PropertyGroupDescription("IsPinned");
                view.GroupDescriptions.Add(groupDescription);

                SortDescription sortByPinned = new SortDescription("IsPinned", ListSortDirection.Descending);
                view.SortDescriptions.Add(sortByPinned);

                SortDescription sortByIndex = new SortDescription("Index", ListSortDirection.Ascending);
                view.SortDescriptions.Add(sortByIndex);

                List<SWFile> nonHeaderFilesData = this.ItemsSource.Cast<SWFile>().ToList();
                if (nonHeaderFilesData != null)
                    _totalPinnedFiles = nonHeaderFilesData.Where(file => file.IsPinned).Count();
            }
        }

        /// <summary>
        /// Boundary between the pinned block and the rest of the collection. Example: with 2
        /// pinned, pinning a file inserts it at index 2 and the count becomes 3; unpinning one from
        /// 3 inserts it at index 2 and the count becomes 2.
        /// </summary>
        private int _totalPinnedFiles = 0;
        private void PinBtn_CheckedUnchecked(object sender, RoutedEventArgs e)
        {
            CheckBox chkBox = sender as CheckBox;
            SWFile file = chkBox.DataContext as SWFile;

            ISldWorksDSInternal swAppInterOp = (ISldWorksDSInternal)SwAddin.SwApp;
            Token token = Utils.GetTokenObject("UPDATE_PINNED_STATUS_TOKEN_ID");
            swAppInterOp.UpdatePinnedStatus(token, file.FullName, chkBox.IsChecked.Value);

            //If Row is getting pinned to the top
            var collection = (ObservableCollection<SWFile>)this.ItemsSource;
            collection.Remove(file);
            if (chkBox.IsChecked.Value)
                collection.Insert(_totalPinnedFiles++, file);
            else
                collection.Insert(--_totalPinnedFiles, file);

            CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(ItemsSource);
            // Refresh reapplies the grouping and sorting so the moved row shows up in its new
            // group.
            view.Refresh();
        }

        private void ShowInFolderLoaded(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            SWFile file = button.DataContext as SWFile;
            // For a missing file the button keeps the content set in XAML.
            if (!System.IO.File.Exists(file.FullName))
                return;

            button.Content = ResourceUtils.GetTextFromRes("showInFolder_Text", "Show in Folder");
        }

        private void ShowInFolder_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            SWFile file = button.DataContext as SWFile;

            if (System.IO.File.Exists(file.FullName))
            {
                // The item ID list from the shell is released in finally whether or not opening
                // the folder throws; any exception from that call is swallowed.
                IntPtr pIDL = ShellUtils.ILCreateFromPathW(file.FullName);
                if (pIDL != IntPtr.Zero)
                {
                    try
                    {
                        ShellUtils.SHOpenFolderAndSelectItems(pIDL, 0, IntPtr.Zero, 0);
                    }
                    catch (System.Exception)
                    {

                    }
                    finally
                    {
                        ShellUtils.ILFree(pIDL);
                    }
                }
            }
        }

        private void Control_MouseEnter(object sender, MouseEventArgs e)
        {
            OpenDialogInstance.Get().Control_MouseEnter(sender, e);
        }

        private void Control_MouseLeave(object sender, MouseEventArgs e)
        {
            OpenDialogInstance.Get().Control_MouseLeave(sender, e);
        }
    }
}
