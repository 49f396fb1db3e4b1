using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;


namespace AlvaLio
{
    // This class encapsulates a list of allowed definitions for custom properties and the associated
    // type checks (as strings). It is used to populate a listbox so the user can choose from a set of
    // standard allowed types (first 8 entries).
    public class CPTypeList : List<string>
    {
        /// <summary>
        /// This order is the order shown in the Type drop-down. The editor's default row type
        /// "String" has to stay in this list for the combo box to show it.
        /// </summary>
        public CPTypeList()
        {
            this.Add("String");
            this.Add("String16");
            this.Add("String40");
            this.Add("String80");
            this.Add("Real");
            this.Add("Integer");
            this.Add("Date");
            this.Add("Boolean");
        }
    }

    // This class encapsulates a row in the table of allowed Custom Property types. It
    // can be bound to the DataGrid control's row collection so the entries can be edited
    // in the grid view.
    public class CPGridEntry : INotifyPropertyChanged
    {
        public CPGridEntry() { }
        /// <summary>
        /// This is taken from the editor's Count, which only grows, so deleting rows leaves gaps.
        /// For example, with rows 1, 2, 3 and row 2 deleted, the grid shows 1, 3 and the next new
        /// row is 4.
        /// </summary>
        public string RowNum { get; set; }  // The value in column zero (not editable)
        public string PropType { get; set; }  // The CP type (String, Real, Integer ...)
        public string PropName { get; set; }  // The CP name

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


    public partial class CusPropsChecksEditor : Window, INotifyPropertyChanged
    {
        public ObservableCollection<CPGridEntry> CPGridList { get; }

        // The dictionary object that is passed in when the window is constructed.
        // The dictionary key is the property name (like "PartNumber") and the value
        // is the property type (like "String" or "Boolean"). It is updated to the
        // settings from the GUI dialog. Those settings are then used by the file
        // processing code to determine if the custom properties in each file conform.
        public Dictionary<string, string> CustomPropChecks { get; set; }
        private int Count = 0;

        public CusPropsChecksEditor(Dictionary<string, string> inputChecks)
        {
            this.InitializeComponent();
            this.DataContext = this;
            // This runs before the window is shown, so the saved size and position apply when it
            // first appears.
            this.ReadRegKeys();

            // Construct the data grid, initializing it with any data passed into the editor.
            this.CPGridList = new ObservableCollection<CPGridEntry>();
            this.CustomPropChecks = (inputChecks != null) ? new Dictionary<string, string>(inputChecks) : new Dictionary<string, string>();
            // A null or empty input gives only the blank row added below.
            if (inputChecks != null)
            {
                if (inputChecks.Count > 0)
                {
                    foreach (var v in inputChecks)
                    {
                        this.CPGridList.Add(new CPGridEntry() { RowNum = (++this.Count).ToString(), PropName = v.Key, PropType = v.Value });
                    }
                }
            }

            // Add one row by default for user.
            this.CPGridList.Add( new CPGridEntry() { RowNum = (++this.Count).ToString(), PropName = "", PropType = "String" } );
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Delete_Row(object sender, RoutedEventArgs e)
        {
            var i = this.GridCtrl.SelectedIndex;
            // This acts on the grid's selected row, which is not necessarily the row whose button
            // was clicked. A lone row is never removed.
            if ((i >= 0)&&(this.CPGridList.Count > 1)&&(i < this.CPGridList.Count-1))
            {
                this.CPGridList.RemoveAt(i);
            }
        }

        // Write the final data back to the property.
        private void CopyGridDataToDictionary()
        {
            // A new dictionary replaces the property, so the input dictionary is left unchanged
            // and the result has to be read from CustomPropChecks after the window closes.
            this.CustomPropChecks = new Dictionary<string,string>();

            foreach (CPGridEntry entry in this.GridCtrl.Items)
            {
                // Don't add rows into the result set if the "name" field is empty (entire row).
                if (entry.PropName.Length > 0)
                {
                    // Indexer assignment means a repeated name keeps the type of the later row
                    // instead of throwing.
                    this.CustomPropChecks[entry.PropName] = entry.PropType;
                }
            }
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            this.CopyGridDataToDictionary();
            this.WriteRegKeys();
            this.Close();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // Cancel returns the checks that were passed in. Closing from the title bar runs
            // neither handler, so CustomPropChecks and the saved position stay as they were.
            this.WriteRegKeys();
            this.Close();
        }

        private void DGCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Only the name column is checked. A blank name cancels the edit, as does a name
            // (compared case-sensitively) already used by any row other than the selected one.
            if (e.Column.DisplayIndex != 1)
            {
                return;
            }
            var cell = e.EditingElement as TextBox;
            string t = cell.Text;
            if (string.IsNullOrWhiteSpace(t))
            {
                e.Cancel = true;
            }
            else
            {
                // Check to ensure this does not duplicate another name...
                int rowNum = 0;
                foreach (CPGridEntry entry in this.GridCtrl.Items)
                {
                    if ((this.GridCtrl.SelectedIndex != rowNum) && (t == entry.PropName))
                    {
                        e.Cancel = true;
                        return;
                    }
                    rowNum++;
                }

                // Once a name has been entered, add another line in case the user
                // wants to insert multiple.
                if (e.Column.DisplayIndex == 1)
                {
                    // Every accepted name edit appends a row, including edits to rows that already
                    // had a name.
                    this.CPGridList.Add(new CPGridEntry() { RowNum = (++this.Count).ToString(), PropName = "", PropType = "String" });
                }
            }
        }

        private void WriteRegKeys()
        {
            // This is a per-user key. RestoreBounds keeps the normal size even when the window is
            // maximized. The invariant format gives a locale-independent "Left,Top,Width,Height"
            // string, such as "100,200,450,350", which Rect.Parse reads back.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\BatchUploadPreprocessor");
            var nfi = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
            var loc = RestoreBounds.ToString(nfi);
            key.SetValue("CPBounds", loc);
        }

        private void ReadRegKeys()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\BatchUploadPreprocessor");
            if (key != null)
            {
                string loc = (string)key.GetValue("CPBounds");
                if (loc != null)
                {
                    if (loc != string.Empty)
                    {
                        // A malformed stored value makes Rect.Parse throw. The bounds are not
                        // checked against the current screens.
                        Rect newBounds = Rect.Parse(loc);
                        this.Top = newBounds.Top;
                        this.Left = newBounds.Left;
                        this.Height = newBounds.Height;
                        this.Width = newBounds.Width;
                    }
                }
            }
        }
    }

    // The reference map connects a document (key) to some number of references.
    public class RefMap : Dictionary<string,List<string>>{}

    // The reference map connects a document (key) to some number of referenced 
    // configurations (by index of the name in the files list file). 
    public class ConfigMap : Dictionary<int, List<string>>
    {
        // Given a filename in a reference map, break the name into the base file name and any [X] adornment.
        public static bool GetUnadornedFileName(string inStr, ref string fileName, ref string adornment)
        {
            // For example, "C:\a\part.sldprt[Default]" gives fileName "part.sldprt" and adornment
            // "Default", and the folder is dropped. Without brackets the adornment is left as
            // passed in. Split always returns at least one element, so the result is true.
            string s1, s2;
            s1 = Path.GetFileNameWithoutExtension(inStr);
            s2 = Path.GetExtension(inStr);
            string[] arr = s2.Split(new Char[] { '[', ']' });

            if (arr.Length >= 1)
            {
                fileName = s1 + arr[0];
            }

            if (arr.Length > 1)
            {
                adornment = arr[1];
            }

            return (arr.Length != 0);
        }
    }

    public struct FPOptions
    {
        public FPOptions(bool dupes, DupMatchType_e dupeMatch, bool spaces, bool extend,
                         bool ic, bool fileRefs, bool configrefs, Dictionary<string, string> cpchecks, 
                         bool configOutDate, bool fileIncompatible, bool spacesNonSW)
        {
            this.Dupes = dupes;
            this.DupeMatchType = dupeMatch;
            this.Spaces = spaces;
            this.SpacesNonSW = spacesNonSW;
            this.Extend = extend;
            this.IC = ic;
            this.FileRefs = fileRefs;
            this.ConfigRefs = configrefs;
            this.ConfigOutDate = configOutDate;
            this.FileIncompatible = fileIncompatible;
            // OldFileFormat and ConfigCount are always true whatever the caller passes.
            this.OldFileFormat = true;
            this.ConfigCount = true;
            // The copy keeps later changes to the caller's dictionary out of the options. A null
            // cpchecks throws ArgumentNullException.
            this.CusPropChecks = new Dictionary<string, string>(cpchecks);
        }

        public bool Dupes { get; }
        public DupMatchType_e DupeMatchType { get; }
        public bool Spaces { get; }
        public bool SpacesNonSW { get; }
        public bool Extend { get; }
        public bool IC { get; }
        public bool FileRefs { get; }
        public bool ConfigRefs { get; }
        public bool ConfigOutDate { get; }
        public bool FileIncompatible { get; }
        public bool OldFileFormat { get; }
        public bool ConfigCount { get; }
        public Dictionary<string, string> CusPropChecks { get; }
    }
}
