/*
 * Dialog that lists every copy of one duplicated file, lets the user pick the master copy, mark
 * other copies to merge into it or give them new names, and hands those choices to the
 * FileProcessor. The constructor only stores the processor and a row index and restores saved
 * window bounds. AnalyzeBtn_Click must then be called to read that row of MainWindow.DtMGData and
 * fill DupesGrid. ApplyBtn_Click copies and merges the files, writes the outcome back into the
 * same row, saves the bounds and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Win32;
using System.IO;
using System.Globalization;
using System.Data;

namespace AlvaLio
{
    /// <summary>
    /// One grid row per copy of the file. An empty NewFileName marks a row that takes no new name,
    /// such as the master or a row set to merge.
    /// </summary>
    public class DupesGridEntry
    {
       public bool IsMaster {get; set;}

        public string FileName {get; set;}

        public string NewFileName {get; set;}

        public string Path {get; set;}

        /// <summary>
        /// Display text built by GetAssembliesUsedIn: the first referencing file name plus " + N"
        /// for the rest.
        /// </summary>
        public string WhereUsedCount {get; set;}

        public bool DoMerge {get; set;}

        /// <summary>
        /// Holds the last suggested or accepted name, so NewFileName can be put back after it was
        /// cleared or after a rejected edit.
        /// </summary>
        public string _newfilename {get; set;}

        /// <summary>
        /// Newline-separated names of all referencing files. It stays null when the copy has no
        /// references.
        /// </summary>
        public string AssembliesUsed {get; set;}
    }

    /// <summary>
    /// Interaction logic for MergeDupes.xaml
    /// </summary>
    public partial class MergeDupes : Window
    {
        /// <summary>
        /// Checked by DoesPathContainIllegalChars against the name part and the directory part of
        /// typed text.
        /// </summary>
        private static readonly char[] illegalNameChars = Path.GetInvalidFileNameChars();
        private static readonly char[] illegalPathChars = Path.GetInvalidPathChars();

        private FileProcessor FP;

        /// <summary>
        /// Backing list bound as DupesGrid.ItemsSource. AnalyzeBtn_Click rebuilds it and ClearAll
        /// empties it.
        /// </summary>
        private List<DupesGridEntry> DupesGridEntries;

        /// <summary>
        /// Row index into MainWindow.DtMGData shared by AnalyzeBtn_Click and ApplyBtn_Click; -1
        /// makes AnalyzeBtn_Click leave the grid empty.
        /// </summary>
        private int m_iMasterGridIndex;

        /// <summary>
        /// Static, so every new MergeDupes window replaces the helper that all instances read.
        /// </summary>
        private static ResourceStringsHelper m_resString = null;

        public static ResourceStringsHelper ResString
        {
            get { return m_resString; }
            set { m_resString = value; }
        }

        /// <summary>
        /// InitializeComponent runs first because ReadRegKeys and MaxHeight set properties of the
        /// created window. DetailLabel stays hidden until AnalyzeBtn_Click fills the grid.
        /// </summary>
        public MergeDupes(FileProcessor fp, int iMasterGridIndex)
        {
            DupesGridEntries = new List<DupesGridEntry>();
            m_iMasterGridIndex = iMasterGridIndex;

            InitializeComponent();

            this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            ResString = new ResourceStringsHelper();

            ReadRegKeys();

            // Set the data context to self so data binding works
            this.DataContext = this;

            FP = fp;
            DetailLabel.Visibility = Visibility.Hidden;

        }

        /// <summary>
        /// Handles the radio button of the row chosen as master. That row stops merging and loses
        /// its new name. Any other row whose name is empty but which is not merging, such as the
        /// previous master, gets its saved name back.
        /// </summary>
        void RadioButtonClicked(object sender, RoutedEventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            ((DupesGridEntry)radioButton.DataContext).DoMerge = false;

            // The row item is taken from the radio button's binding group, which belongs to the
            // clicked row.
            DupesGridEntry dgi = ((RadioButton)e.Source).BindingGroup.Items[0] as DupesGridEntry;
            foreach (DupesGridEntry item in DupesGrid.Items)
            {
                if (item.NewFileName == string.Empty && !item.DoMerge)
                {
                    item.NewFileName = item._newfilename;
                }
            }

            dgi.NewFileName = "";
            // Items.Refresh throws while the grid is inside an add or edit transaction, so the
            // pending edit is committed first and the refresh runs only when none remains.
            DupesGrid.CommitEdit();

            IEditableCollectionView items = DupesGrid.Items;
            if (items.IsAddingNew == false && items.IsEditingItem == false)
                DupesGrid.Items.Refresh();
        }

        /// <summary>
        /// Checking merge clears the row's new name, because a merged copy is not renamed.
        /// Unchecking restores the saved _newfilename.
        /// </summary>
        void MergeClicked(object sender, RoutedEventArgs e)
        {
            bool DoSomethingDifferent = false;
            foreach (DupesGridEntry item in DupesGrid.Items)
            {
                if (item.DoMerge == true)
                {
                    DoSomethingDifferent = true;
                }
            }

            var cb = (CheckBox)sender;
            bool Checked = cb.IsChecked.Value;
            DupesGridEntry dgi = (DupesGridEntry)cb.DataContext;

            dgi.NewFileName = Checked ? "" : dgi._newfilename;
            DupesGrid.CommitEdit();
            
            IEditableCollectionView items = DupesGrid.Items;
            if (items.IsAddingNew == false && items.IsEditingItem == false)
                DupesGrid.Items.Refresh();
        }

        #region DataGrid_Handling

        /// <summary>
        /// Validates a typed new name in three steps: illegal characters, then length, then
        /// duplicates. The first failure shows a tooltip, restores the saved name and cancels the
        /// edit, so the cell stays in edit mode.
        /// </summary>
        void DG_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            TextBox editBox = e.EditingElement as TextBox;
            string typedText = "";
            if (editBox != null)
            {
                typedText = editBox.Text;
            }

            if (DoesPathContainIllegalChars(typedText))
            {
                string ErrorString = ResString.GetResourceString(ResourceStrings.IllegalChar);
                ProcessError(editBox, ErrorString);
                e.Cancel = true;
                return;
            }

            // The extension is dropped before the length check. For example, "ab.sldprt" leaves
            // "ab", which has fewer than three characters and is rejected. The name length plus
            // the row's path length may be at most 256.
            string newFileName = Path.GetFileNameWithoutExtension(typedText);
            string path = ((DupesGridEntry)e.Row.DataContext).Path;
            int sumLength = newFileName.Length + path.Length;
            if (newFileName.Length < 3 || sumLength > 256)
            {
                string ErrorString = ResString.GetResourceString(ResourceStrings.InvalidLength);
                ProcessError(editBox, ErrorString);
                e.Cancel = true;
                return;
            }
            int index = DupesGrid.SelectedIndex;
            if (IsTypedFileNameDuplicate(typedText, index) == true)
            {
                string ErrorString = ResString.GetResourceString(ResourceStrings.DupeError);
                ProcessError(editBox, ErrorString);
                e.Cancel = true;
                return;
            }

            // A valid name closes any error tooltip left open by an earlier failed attempt.
            if (editBox.ToolTip != null)
                ((ToolTip)editBox.ToolTip).IsOpen = false;

            ((DupesGridEntry)editBox.DataContext).NewFileName = typedText;
            ((DupesGridEntry)editBox.DataContext)._newfilename = typedText;

            // Creates the tooltip on the first error and reuses it later. It resets both the text
            // box and NewFileName to _newfilename, so the row never keeps a rejected value.
            void ProcessError(TextBox textbox, string error)
            {
                if (textbox != null)
                {
                    if (textbox.ToolTip == null)
                    {
                        ToolTip tip = new ToolTip { Content = error };
                        tip.IsOpen = true;
                        textbox.ToolTip = tip;
                    }
                    else
                    {
                        ToolTip tt = (ToolTip)textbox.ToolTip;
                        tt.Content = error;
                        tt.IsOpen = true;
                    }
                    textbox.Text = ((DupesGridEntry)textbox.DataContext)._newfilename;
                    ((DupesGridEntry)textbox.DataContext).NewFileName = ((DupesGridEntry)textbox.DataContext)._newfilename;
                }

            }
        }

        /// <summary>
        /// A name counts as a duplicate when the selected row's path plus the name matches any
        /// entry of FP.AllFiles, ignoring case. For example, "C:\a\" + "x.prt" matches
        /// "c:\A\X.PRT". It also counts when the name exactly equals the NewFileName or FileName of
        /// any row at another position. Every row carries the same FileName, so retyping the
        /// original name is rejected whenever the grid has a second row.
        /// </summary>
        private bool IsTypedFileNameDuplicate(string typedText, int index)
        {

            DupesGridEntry dgi = DupesGrid.SelectedItem as DupesGridEntry;
            string path = dgi.Path;

            // This works because AnalyzeBtn_Click stores each Path with a trailing backslash.
            string fullPath = path + typedText;
            string duplicateName = FP.AllFiles.FirstOrDefault(s => s.ToLower() == fullPath.ToLower());
            if (duplicateName != null)
                return true;

            int i = 0;
            foreach (DupesGridEntry item in DupesGrid.Items)
            {
                if (index != i)
                {
                    if (typedText == item.NewFileName || typedText == item.FileName)
                       return true;
                }
                i++;
            }
            return false;
        }

        /// <summary>
        /// Splits the input into a file name and a directory and checks each against its own set of
        /// invalid characters. Any exception thrown by the Path calls also counts as illegal.
        /// </summary>
        private bool DoesPathContainIllegalChars(string fullPathIn)
        {
            bool bHasIllegals = false;
            try
            {
                string filename = Path.GetFileName(fullPathIn);
                if (filename.IndexOfAny(illegalNameChars) >= 0)
                {
                    bHasIllegals = true;
                }
            }
            catch (Exception)
            {
                bHasIllegals = true;
            }

            try
            {
                string path = Path.GetDirectoryName(fullPathIn);
                if (path.IndexOfAny(illegalPathChars) >= 0)
                {
                    bHasIllegals = true;
                }
            }
            catch (Exception)
            {
                bHasIllegals = true;
            }

            return bHasIllegals;
        }
        #endregion

        #region RMB_Processing

        /// <summary>
        /// With no selected row the menu is suppressed by marking the event handled. Otherwise the
        /// second menu item is enabled only for a row that is neither the master nor set to merge.
        /// </summary>
        private void DGContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            FrameworkElement fe = e.Source as FrameworkElement;
            ContextMenu cm = fe.ContextMenu;

            DupesGridEntry dgi = DupesGrid.SelectedItem as DupesGridEntry;
            if (dgi == null)
            {
                e.Handled = true;
                return;
            }
            bool Enabled = (!dgi.IsMaster && !dgi.DoMerge);
            MenuItem mi = (MenuItem)cm.Items[1];
            mi.IsEnabled = Enabled;
        }


        /// <summary>
        /// Without a backup directory, or with no changed rows, or with no master row, the window
        /// closes and no files are touched.
        /// </summary>
        private void ApplyBtn_Click(object sender, RoutedEventArgs e)
        {

            string BackupDirectory = FP.BackupDirectory;
            DupesGridEntry MasterFile = null;
            List<DupesGridEntry> DupesGridEntriesMerge = new List<DupesGridEntry>();
            if (string.IsNullOrEmpty(BackupDirectory) == true)
            {
                CloseWindowHandler();
                return;
            }

            foreach (DupesGridEntry item in DupesGrid.Items)
            {
                // A row is processed when it is set to merge, or when it is not the master and its
                // NewFileName differs from FileName.
                if (item.DoMerge == true || (!item.IsMaster && item.NewFileName != item.FileName))
                {
                    DupesGridEntriesMerge.Add(item);
                }

                if (item.IsMaster == true)
                {
                    MasterFile = item;
                }

            }

            if (DupesGridEntriesMerge.Count == 0 || MasterFile == null)
            {
                CloseWindowHandler();
                return;
            }

            Mouse.OverrideCursor = Cursors.Wait;
            // Files are copied before the merge runs, using the same list of rows.
            FP.CopyFiles(DupesGridEntriesMerge);
            DataRow dr = MainWindow.DtMGData.Rows[m_iMasterGridIndex];
            string Adornment = dr.Field<string>("Adornment");
            int Count = FP.MergeFiles(DupesGridEntriesMerge, MasterFile, Adornment);
            // The result is the number of grid rows minus the count that MergeFiles returns. For
            // example, 4 rows and a return of 1 give 3. StatusIcon is then true only if the
            // Duplicates column holds an equal value.
            dr["Result"] = DupesGrid.Items.Count - Count;
            dr["StatusIcon"] = object.Equals(dr["Duplicates"], dr["Result"]);

            // Marks the updated row as unchanged in the DataTable.
            MainWindow.DtMGData.Rows[m_iMasterGridIndex].AcceptChanges();

            ApplyBtn.IsEnabled = false;
            Mouse.OverrideCursor = null;

            CloseWindowHandler();
        }

        /// <summary>
        /// WriteRegKeys reads RestoreBounds, so it must run while the window is still open and
        /// before Close.
        /// </summary>
        private void CloseWindowHandler()
        {
            WriteRegKeys();
            ClearAll();
            Close();
        }

        /// <summary>
        /// RMBOpenDirectory Function: Open up the windows explorer with the selected part as the selection.
        /// </summary>

        void RMBOpenDirectory(System.Object sender, EventArgs e)
        {
            // A failure to launch explorer is written to the console and not shown to the user.
            DupesGridEntry dgi = DupesGrid.SelectedItem as DupesGridEntry;
            string path = dgi.Path;
            try
            {
                System.Diagnostics.Process.Start("explorer", path);
            }
            catch (System.ComponentModel.Win32Exception win32Exception)
            {
                Console.WriteLine(win32Exception.Message);
            }
        }

        /// <summary>
        /// RMBStartEditNewFileName Function: Change the NewFileName from text to edit mode
        /// </summary>
        void RMBStartEditNewFileName(object sender, EventArgs e)
        {
            // Uses the grid's third column, so the edit targets the new-name cell only while the
            // XAML keeps that column order.
            DupesGrid.CurrentCell = new DataGridCellInfo(DupesGrid.SelectedItem, DupesGrid.Columns[2]);
            DupesGrid.BeginEdit();
        }

        /// <summary>
        /// Reset all data fields
        /// </summary>
        private void ClearAll()
        {
            DupesGridEntries.Clear();
            // Detaching ItemsSource keeps the grid from showing the emptied list.
            DupesGrid.ItemsSource = null;
        }
        #endregion RMB_Processing

        #region AllGUIHandling

        /// <summary>
        /// GetSuggestedFileName: This function is used to determine the suggested duplicated file name based on the file count.
        /// </summary>  
        private string GetSuggestedFileName(string fileNameIn, ref int counter, string dir)
        {
            string FileNameWithoutExt = Path.GetFileNameWithoutExtension(fileNameIn);
            string fileExtension = Path.GetExtension(fileNameIn);
            string suggestedName = FileNameWithoutExt + "(" + counter.ToString() + ")" + fileExtension;

            // This while loop is to make sure that the file is not already in the same directory.
            while (true)
            {
                bool bDidIFindSomething = false;
                foreach (string item in FP.AllFiles)
                {
                    string Path1 = Path.GetDirectoryName(item);
                    string Combine = Path1 + "\\" + suggestedName;
                    if (File.Exists(Combine))
                    {
                        bDidIFindSomething = true;
                        break;
                    }
                }
                if (bDidIFindSomething == false)
                {
                    break;
                }
                suggestedName = FileNameWithoutExt + "(" + (++counter).ToString() + ")" + fileExtension;

            }

            return suggestedName;
        }

        /// <summary>
        /// AnalyzeBtn_Click function generates the FAB entry list based on the current file that is selected.
        /// </summary>
        public void AnalyzeBtn_Click()
        {
            // Clears the previous list first, so an early return leaves an empty grid.
            DupesGridEntries.Clear();
            DupesGrid.ItemsSource = null;
            DupesGrid.Items.Refresh();

            int index = m_iMasterGridIndex;
            if (index == -1)
            {
                return;
            }

            DataRow drCurrent = MainWindow.DtMGData.Rows[m_iMasterGridIndex];
            int duplicates = drCurrent.Field<int>("Duplicates");
            // A file needs at least two copies before there is anything to merge.
            if (duplicates < 2)
            {
                return;
            }

            // Append the DataSet Column together to form the check string key
            string fileName = drCurrent.Field<string>("FileName");
            string adornment = drCurrent.Field<string>("Adornment");
            DetailLabel.Content = fileName;
            // Builds the lookup key for FilesWithDupes. For example, "bolt.sldprt" with adornment
            // "A" becomes "bolt.sldprt[A]", and an empty adornment leaves just "bolt.sldprt".
            string keySting = fileName + ((adornment != string.Empty) ? "[" + adornment + "]" : "");

            List<string> FileList = FP.FilesWithDupes[keySting];

            // The first file in the list becomes the master. Every later file starts as a
            // non-master row with its suggested name.
            bool bIsMaster = true;
            int suffixCounter = 0;
            // Populate the new table with first table records.
            foreach (string fileItem in FileList)
            {
                string path = Path.GetDirectoryName(fileItem);
                // A trailing backslash lets later code join Path and a file name by simple
                // concatenation.
                if (!path.EndsWith("\\"))
                   path += "\\";

                List<string> whereUsedList = new List<string>();
                // When the file is not in the map, TryGetValue sets whereUsedList to null. The
                // count then becomes 0 and AssembliesUsed stays null.
                FP.AllRefMap.TryGetValue(fileItem, out whereUsedList);
                int cntWhereUsed = (whereUsedList != null) ? whereUsedList.Count : 0;

                string strWhereUsed = "";
                string strAssembliesUsed = GetAssembliesUsedIn(whereUsedList, out strWhereUsed);

                DupesGridEntry newFABEntry = new DupesGridEntry
                {
                    IsMaster = bIsMaster,
                    FileName = fileName,
                    _newfilename = GetSuggestedFileName(fileName, ref suffixCounter, path),
                    Path = path,
                    WhereUsedCount = strWhereUsed,
                    DoMerge = false
                };

                if (cntWhereUsed != 0)
                    newFABEntry.AssembliesUsed = strAssembliesUsed;

                if (newFABEntry.IsMaster == true)
                {
                    newFABEntry.NewFileName = "";
                }
                else
                {
                    newFABEntry.NewFileName = newFABEntry._newfilename;
                }

                bIsMaster = false;
                DupesGridEntries.Add(newFABEntry);
            }

            DupesGrid.ItemsSource = DupesGridEntries;
            DetailLabel.Visibility = Visibility.Visible;

            // Apply is enabled only once the grid holds entries.
            ApplyBtn.IsEnabled = true;
        }
        #endregion AllGUIHandling

        #region RegistryReadWrite

        /// <summary>
        /// WriteRegKeys: This function write all the registry setting.
        /// </summary>
        private void WriteRegKeys()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\BatchUploadPreprocessor");
            // Written with invariant number formatting so Rect.Parse, which uses the invariant
            // culture, reads it back the same way on any locale.
            string dwBoundsStr = RestoreBounds.ToString(CultureInfo.InvariantCulture.NumberFormat);
            key.SetValue("DWBounds", dwBoundsStr);
        }

        /// <summary>
        /// ReadRegKeys: This function read all stored registry setting.
        /// </summary>
        private void ReadRegKeys()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\BatchUploadPreprocessor");
                if (key != null)
                {
                    string dwBoundsStr = (string)key.GetValue("DWBounds");
                    // A stored "Empty" comes from an empty Rect and is skipped. Any failure while
                    // reading is swallowed, and the window keeps its XAML size.
                    if ((dwBoundsStr != null) && (dwBoundsStr != string.Empty) && !dwBoundsStr.Contains("Empty"))
                    {
                        Rect rect = Rect.Parse(dwBoundsStr);
                        Top = rect.Top;
                        Left = rect.Left;
                        Height = rect.Height;
                        Width = rect.Width;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion RegistryReadWrite

        /// <summary>
        /// Open_FolderLocation function: This will call the windows explorer with path as the selection
        /// </summary>
        private void Open_FolderLocation(object sender, RoutedEventArgs e)
        {
            // Does nothing when no row is selected and ignores a failure to launch explorer.
            try
            {
                int index = DupesGrid.SelectedIndex;
                if (index == -1)
                {
                    return;
                }

                DupesGridEntry dgi = (DupesGridEntry)DupesGrid.SelectedItem;
                System.Diagnostics.Process.Start("explorer", dgi.Path);

            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        /// <summary>
        /// get assemblies in which references are used in
        /// </summary>
        private string GetAssembliesUsedIn(List<string> whereUsedList, out string strWhereUsed)
        {
            string strAssembllyList = "";
            strWhereUsed = "";

            if (whereUsedList != null)
            {
                int cntWhereUsed = whereUsedList.Count;

                int count = 0;

                foreach (string pszName in whereUsedList)
                {
                    count++;

                    string pszAssemblyName = Path.GetFileName(pszName);

                    if (1 == count)
                    {
                        strWhereUsed = pszAssemblyName;
                        strAssembllyList = pszAssemblyName;
                    }
                    else
                    {
                        strAssembllyList += '\n' + pszAssemblyName;                        
                    }
                }

                if (cntWhereUsed > 1)
                {
                    int iTemp = cntWhereUsed - 1;
                    strWhereUsed += " + " + iTemp;
                }
            }

            return strAssembllyList;
        }
    }
}
