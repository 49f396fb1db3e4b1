/*
 * Shows a set of name/value checks in an editable grid and remembers where the window was placed.
 * The constructor keeps a private copy of the dictionary it is given. CustomPropChecksReadChecks
 * then appends each pair as a row to a static DataTable and binds the grid to that table's default
 * view. A text-change command toggles which of two grid columns is unlocked for editing, using the
 * IsNameChange flag. WriteRegKeys and ReadRegKeys store and restore the window bounds as an
 * invariant-culture rectangle string.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;

namespace AlvaLio
{
    /// <summary>
    /// Interaction logic for CusPropsChecksEditor.xaml
    /// </summary>
    public partial class CusPropsChecksEditor : Window
    {
        /// <summary>
        /// The table is static, so every editor instance shares one table and its rows. No columns
        /// are added to it here, yet CustomPropChecksReadChecks writes to columns 0 and 1.
        /// </summary>
        public static DataTable dtCPData = new DataTable("Checks");
        public static DataTable DtCPData
        {
            get { return dtCPData; }
            set { dtCPData = value; }
        }

        static DataView m_dtCPgView;
        public static DataView DtCPView
        {
            get { return m_dtCPgView; }
            set { m_dtCPgView = value; }
        }

        public Dictionary<string, string> CustomPropChecks { get; set; }

        public CusPropsChecksEditor(Dictionary<string, string> customPropChecks)
        {
            InitializeComponent();

            // Copying means grid work in this dialog never alters the caller's dictionary
            // instance; the caller reads this property back after the dialog closes.
            CustomPropChecks = new Dictionary<string, string>(customPropChecks);
        }

        private void TxtChangeCommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // Once editing has moved to column 2, the command stays available without any further
            // check, so the next invocation can switch editing back to column 1.
            if (IsNameChange)
            {
                e.CanExecute = true;
                return;
            }

            // Without the flag, the command is enabled only when a row is selected and that row's
            // column-2 cell is currently realized as a TextBox; otherwise e.CanExecute keeps its
            // default.
            if (MasterGrid.SelectedIndex >= 0 && MasterGrid.Columns[2].GetCellContent(MasterGrid.Items[MasterGrid.SelectedIndex])?.GetType() == typeof(TextBox))
            {
                e.CanExecute = true;
            }
        }

        private void TxtChangeCommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Alternate calls unlock column 2 and then column 1 of the selected row, flipping
            // IsNameChange each time so the following call picks the other column.
            if (IsNameChange == false)
            {
                TextBox txtCtrl = (TextBox)MasterGrid.Columns[2].GetCellContent(MasterGrid.Items[MasterGrid.SelectedIndex]);
                txtCtrl.IsReadOnly = false;
                txtCtrl.SelectAll();
                txtCtrl.Focus();
                IsNameChange = true;
            }
            else
            {
                TextBox txtCtrl = (TextBox)MasterGrid.Columns[1].GetCellContent(MasterGrid.Items[MasterGrid.SelectedIndex]);
                txtCtrl.IsReadOnly = false;
                txtCtrl.SelectAll();
                txtCtrl.Focus();
                IsNameChange = false;
            }
        }

        public void CustomPropChecksReadChecks()
        {
            // Rows are appended, never replaced, so any rows already in the shared static table
            // remain and come before these.
            if (CustomPropChecks.Count > 0)
            {
                foreach (var prop in CustomPropChecks)
                {
                    DataRow rw = DtCPData.NewRow();
                    rw[0] = prop.Key;
                    rw[1] = prop.Value;
                    DtCPData.Rows.Add(rw);
                }
            }

            // The view is rebuilt and rebound even when the dictionary is empty, so the grid
            // always ends up bound to the shared table.
            DtCPView = DtCPData.DefaultView;
            MasterGrid.ItemsSource = DtCPView;
        }

        public void WriteRegKeys()
        {
            RegistryKey myKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\BatchUploadPreprocessor");

            // With the invariant number format, a window at 100,50 sized 800 by 600 is stored as
            // "100,50,800,600". Rect.Parse in ReadRegKeys reads the same invariant form, whatever
            // the user's locale.
            string _rectSetting = RestoreBounds.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            myKey.SetValue("CPEBounds", _rectSetting);
        }

        public void ReadRegKeys()
        {
            // Any failure, such as a malformed string or bounds the window rejects, is swallowed,
            // and the window keeps its default placement.
            try
            {
                RegistryKey myKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\BatchUploadPreprocessor");
                if (myKey != null)
                {
                    string _rectSetting = (string)myKey.GetValue("CPEBounds");
                    if (_rectSetting != null && _rectSetting != string.Empty)
                    {
                        Rect r = Rect.Parse(_rectSetting);
                        Top = r.Top;
                        Left = r.Left;
                        Height = r.Height;
                        Width = r.Width;
                    }
                }
            }
            catch { }
        }
    }
}
