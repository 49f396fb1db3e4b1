/*
 * Main window that collects source folders, a backup folder, a log folder and a set of check
 * options, then runs a FileProcessor and lists the files it reports as duplicates. Every bindable
 * property goes through SetField, which notifies WPF, re-evaluates whether Start may be enabled
 * and marks input as modified. The constructor, ReviewBtn_Click and DoneBtn_Click therefore clear
 * that flag after changing properties themselves. DirList mirrors the folder grid's items in the
 * same order, and settings and window bounds are kept in a per-user registry key.
 * ComparisonConverter lets a boolean control bind to one value of a shared property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using System.IO;
using System.Collections;
using Microsoft.Win32;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Data;
using SolidWorks.Utils.FolderBrowser;


namespace AlvaLio
{
    public class GridEntry
    {
        public string Folder { get; set; }
    };

    public class ComparisonConverter : IValueConverter
    {
        /// <summary>
        /// Returns true when the bound value equals the converter parameter. For example, a value
        /// of A with parameter A gives true, and a value of B with parameter A gives false. A null
        /// value gives null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value == null) ? null : (object)value.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a true value writes the parameter back; false or null returns
            // Binding.DoNothing, so unchecking one control never overwrites the source value.
            return ((value == null) || !value.Equals(true)) ? Binding.DoNothing : parameter;
        }
    }

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    /// 
    public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged
    {
        private FileProcessor fileProcessor = new FileProcessor();

        /// <summary>
        /// Returns a reference to the field itself, so a caller can replace the processor instance
        /// and not only use it.
        /// </summary>
        public ref FileProcessor GetFileProcessor() { return ref fileProcessor; }       

        /// <summary>
        /// Kept index-for-index in step with DGCtrl.Items; Delete_Row relies on this to remove both
        /// entries with one index.
        /// </summary>
        List<string> DirList;
        private static ResourceStringsHelper m_resString;

        public static ResourceStringsHelper ResString
        {
            get { return m_resString; }
            set { m_resString = value; }
        }

        public Dictionary<string, string> CustomPropChecks = new Dictionary<string, string>();

        public MainWindow(StartupEventArgs e)
	    {
            InitializeComponent();
            this.DataContext = this;

            ResString = new ResourceStringsHelper();
            DirList = new List<string>();

            // A first argument of "cl" skips both the processor owner assignment and the
            // "-inputDir" parsing.
            if ((e.Args.Length == 0) || (e.Args[0] != "cl"))
            {
                fileProcessor.Owner = this;

                ProcessEventArgs(e);
            }

            // Setting the folders from the registry runs SetField, which calls UpdateStartButton;
            // this works here only because InitializeComponent has already created the controls.
            ReadRegKeys();

            if (1 <= ReadRegKeyIncludeNonSWFiles())
                SpacesCheckedNonSWFiles = true;

            // The registry reads above go through SetField, which marks input as modified;
            // resetting here means a fresh window closes without a confirmation prompt.
            isAnyUserInputModified = false;
        }

        void ProcessEventArgs(StartupEventArgs e)
        {
            if (e.Args.Length > 0)
            {
                List<string> directories = new List<string>();
                string[] args = e.Args;
                for (int i = 0; i < args.Length; i++)
                {
                    // Only dash-prefixed arguments are examined. "-inputDir" consumes the next
                    // argument as a folder, so "-inputDir C:\A -v -inputDir C:\B" yields two
                    // folders. A trailing "-inputDir" with nothing after it is ignored.
                    if (args[i].ToString().StartsWith("-"))
                    {
                        string s = args[i].ToString().Remove(0, 1);
                        if (s == "inputDir" && i < args.Length - 1)
                        {
                            string path = args[++i].ToString();
                            directories.Add(path);
                        }
                    }
                }

                foreach (string dir in directories)
                {
                    var ent = new GridEntry { Folder = dir };
                    DGCtrl.Items.Add(ent);
                    DirList.Add(ent.Folder);
                    isAnyUserInputModified = true;
                }
            }
        }

        private void AddFolderClick(object sender, RoutedEventArgs e)
        {
            FolderBrowser browserDialog = new FolderBrowser();
            bool opened = browserDialog.OpenDialog(null, "Open");
            if (opened == true)
            {
                // The trailing backslash makes Uri.IsBaseOf compare whole directories: C:\Data\ is
                // a base of C:\Data\Backup\ but not of C:\DataOld\. If a backup or log path does
                // not form an absolute URI, that check is treated as passed.
                Uri thisFolder = new Uri(browserDialog.DirectoryPath + "\\");
                bool thisIsAbsolute = Uri.TryCreate(BackupFolder + "\\", UriKind.Absolute, out Uri bkFolder);
                bool logIsAbsolute = Uri.TryCreate(LogFolder + "\\", UriKind.Absolute, out Uri logFolder);

                //Ensure this folder is not the same as the Backup folder
                bool isThisFolderCurrentlyValid = ((!thisIsAbsolute || (thisFolder != bkFolder && !thisFolder.IsBaseOf(bkFolder))) != false);

                //Ensure this folder is not the same as the log folder
                bool isThisFolderLogCurrentlyValid = ((!logIsAbsolute || (thisFolder != logFolder && !thisFolder.IsBaseOf(logFolder))) != false);

                //Check that the added folder/directory is not already in the list
                bool isFolderNew = DirList.Exists(x => (x == browserDialog.DirectoryPath)) == false;

                //Ensure no folder is added here having a parent/ancestor from which user is prevented
                bool isAccessDenied = false;
                try
                {
                    // EnumerateDirectories is lazy, so the empty loop is what actually walks every
                    // subfolder; an UnauthorizedAccessException from any level marks the folder as
                    // inaccessible.
                    IEnumerable<string> dirs = Directory.EnumerateDirectories(browserDialog.DirectoryPath, "*", SearchOption.AllDirectories);
                    foreach (var dir in dirs)
                    {
                        //Just dissolving IEnumerable<>
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    isAccessDenied = true;
                }

                // A folder that equals or contains the backup or log folder is rejected without a
                // message. Only the duplicate and access cases below warn, and the duplicate
                // warning takes precedence.
                if (isThisFolderCurrentlyValid && isThisFolderLogCurrentlyValid != false && isFolderNew != false && isAccessDenied == false)
                {
                    var item = new GridEntry { Folder = browserDialog.DirectoryPath };
                    DGCtrl.Items.Add(item);
                    DirList.Add(item.Folder);

                    isAnyUserInputModified = true;
                }
                else if (isFolderNew == false)
                {
                    String msg = ResString.GetResourceString(ResourceStrings.InvalidFolder);
                    String title = ResString.GetResourceString(ResourceStrings.Warning);
                    System.Windows.MessageBox.Show(this, msg, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else if (isAccessDenied == true)
                {
                    String msg = ResString.GetResourceString(ResourceStrings.InaccessibleFolder);
                    String title = ResString.GetResourceString(ResourceStrings.Warning);
                    System.Windows.MessageBox.Show(this, msg, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            // Runs even when the dialog is cancelled, so the button state is refreshed after every
            // attempt.
            UpdateStartButton();
        }

        private void Delete_Row(object sender, RoutedEventArgs e)
        {
            int index = DGCtrl.SelectedIndex;

            // The grid and DirList are removed at the same index, which keeps them aligned.
            DGCtrl.Items.RemoveAt(index);
            DirList.RemoveAt(index);

            UpdateStartButton();

            isAnyUserInputModified = true;
        }

        private void WriteRegKeys()
        {
            RegistryKey myKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\BatchUploadPreprocessor");

            // A null folder is skipped, so any value stored by an earlier session is left in
            // place.
            if (BackupFolder != null)
                myKey.SetValue("BackupFolder", BackupFolder);

            if (LogFolder != null)
                myKey.SetValue("LogFolder", LogFolder);

            String rectSetting = RestoreBounds.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            // Uses a value name separate from the editor window's bounds in the same key, so each
            // window restores its own placement.
            myKey.SetValue("MWBounds", rectSetting);
        }

        private void ReadRegKeys()
        {
            try
            {
                RegistryKey myKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\BatchUploadPreprocessor");
                if (myKey != null)
                {
                    // A missing value yields null. The assignment still passes through SetField,
                    // which updates the Start button and marks the input as modified.
                    BackupFolder = (string)myKey.GetValue("BackupFolder");
                    LogFolder = (string)myKey.GetValue("LogFolder");

                    string _rectSetting = (string)myKey.GetValue("MWBounds");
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
            catch
            {
            }
        }

        private int ReadRegKeyIncludeNonSWFiles()
        {
            int includeNonSWFiles = 0;
            try
            {
                // Reads an option from another application's per-user key. A missing key leaves 0,
                // and a missing or non-DWORD value makes the cast throw, which is caught, so the
                // method also returns 0. Any stored value of 1 or more turns on
                // SpacesCheckedNonSWFiles in the constructor.
                RegistryKey myKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Dassault Systemes\\SolidWorksPDM\\SaveFolder3DS");
                if (myKey != null)
                    includeNonSWFiles = (int)myKey.GetValue("IncludeNonSOLIDWORKSFiles");
            }
            catch  { }

            return includeNonSWFiles;
        }

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            // Confirmation is asked only when something changed since the last reset. Any answer
            // other than Yes cancels the close and skips cleanup and saving.
            if (isAnyUserInputModified == true)
            {
                String msg = ResString.GetResourceString(ResourceStrings.ConfirmCloseWarning);
                String title = ResString.GetResourceString(ResourceStrings.Warning);
                MessageBoxResult result = System.Windows.MessageBox.Show(this, msg, title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                if (result != MessageBoxResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Cleanup runs before the settings are saved, and both run only when the close goes
            // ahead.
            fileProcessor.CleanUp();
            WriteRegKeys();
        }

        private void CloseCommandHandler(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true, and warns the user, when the path equals a listed source folder or lies
        /// inside one. With C:\Data listed, C:\Data\Backup matches on its parent. Only the given
        /// path and its ancestors are compared with the list.
        /// </summary>
        private bool IsInFoldersList(string strToCheck)
        {
            bool retVal = false;
            DirectoryInfo dirInfo = new DirectoryInfo(strToCheck);

            foreach (var folder in DirList)
            {
                DirectoryInfo dirInfoInList = new DirectoryInfo(folder);
                // Comparing FullName normalizes relative segments before the paths are matched.
                if (retVal == true || dirInfo.FullName == dirInfoInList.FullName)
                {
                    retVal = true;
                    break;
                }

                DirectoryInfo current = dirInfo;
                while (current.Parent != null)
                {
                    if (current.Parent.FullName == dirInfoInList.FullName)
                    {
                        retVal = true;
                        break;
                    }
                    current = current.Parent;
                }
            }

            if (retVal == true)
            {
                String msg = ResString.GetResourceString(ResourceStrings.NestedFolders);
                String title = ResString.GetResourceString(ResourceStrings.Warning);
                System.Windows.MessageBox.Show(this, msg, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            return retVal;
        }

        private void OnBrowseBackupFolder(object sender, RoutedEventArgs e)
        {
            FolderBrowser browserDialog = new FolderBrowser();
            // The dialog opens at the current backup folder when one is set. A selection that is,
            // or lies inside, a source folder is refused by IsInFoldersList.
            if (BackupFolder != String.Empty)
                browserDialog.DirectoryPath = BackupFolder;

            bool opened = browserDialog.OpenDialog(null, "Browse for Folder");
            if (opened == true)
            {
                string strSelectedFolder = browserDialog.DirectoryPath;
                if (IsInFoldersList(strSelectedFolder) == false)
                {
                    BackupFolder = strSelectedFolder;
                    isAnyUserInputModified = true;
                }
            }
            UpdateStartButton();
        }

        private void OnBrowseLogFolder(object sender, RoutedEventArgs e)
        {
            FolderBrowser browserDialog = new FolderBrowser();
            // Same flow as the backup browser: the dialog starts at the current log folder, and a
            // selection inside any source folder is refused.
            if (LogFolder != String.Empty)
                browserDialog.DirectoryPath = LogFolder;

            bool opened = browserDialog.OpenDialog(null, "Browse for Folder");
            if (opened == true)
            {
                string strSelectedFolder = browserDialog.DirectoryPath;
                if (IsInFoldersList(strSelectedFolder) == false)
                {
                    LogFolder = strSelectedFolder;
                    isAnyUserInputModified = true;
                }
            }
            UpdateStartButton();
        }

        private void CusPropsBtn_Click(object sender, RoutedEventArgs e)
        {
            // The editor works on its own copy. The result is copied again here, and a null result
            // becomes an empty dictionary, so CustomPropChecks is never left null.
            var c = new CusPropsChecksEditor(CustomPropChecks);
            c.ShowDialog();
            if (c.CustomPropChecks != null)
            {
                CustomPropChecks = new Dictionary<string, string>(c.CustomPropChecks);
            }
            else
            {
                CustomPropChecks = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Start is enabled only when all of these hold: at least one source folder is listed, the
        /// backup and log folders are set and exist, and at least one check is selected.
        /// SelectedMatchType and SpacesCheckedNonSWFiles do not count as checks.
        /// </summary>
        private void UpdateStartButton()
        {
            bool bIsTrue = true;

            // whether there are any folders to scan
            if (DGCtrl.Items.IsEmpty == true)
                bIsTrue = false;

            // whether backup folder has been set
            if (BackupFolder == String.Empty || BackupFolder == null)
                bIsTrue = false;
            else
            {
                // The DirectoryInfo constructor can throw on a malformed path, and that case
                // disables Start as well.
                try
                {
                    // whether backup folder exists
                    DirectoryInfo info = new DirectoryInfo(BackupFolder);
                    if (info.Exists == false)
                        bIsTrue = false;
                }
                catch (System.Exception)
                {
                    bIsTrue = false;
                }
            }

            // whether log folder has been set
            if (LogFolder == String.Empty || LogFolder == null)
                bIsTrue = false;
            else
            {
                try
                {
                    // whether log folder exists
                    DirectoryInfo info = new DirectoryInfo(LogFolder);
                    if (info.Exists == false)
                        bIsTrue = false;
                }
                catch (System.Exception)
                {
                    bIsTrue = false;
                }
            }

            // whether at least one action has been selected
            bool bIsValidForProcessing = SpacesChecked
                                            || DupesChecked 
                                            || ExtendChecked
                                            || InterconnectChecked 
                                            || FileRefsChecked 
                                            || ConfigRefsChecked
                                            || ConfigOutDateChecked 
                                            || IncompatibleChecked
                                            || CusPropsChecked;
            // The checks can only switch the button off, so any single failing condition keeps
            // Start disabled.
            bIsTrue &= bIsValidForProcessing;

            StartBtn.IsEnabled = bIsTrue;
        }

        private void ReviewBtn_Click(object sender, RoutedEventArgs e)
        {
            // Results from a previous run are cleared first, so rows from two runs are never
            // mixed.
            DtMGData.Clear();
            MasterGrid.ItemsSource = null;
            fileProcessor.ClearAll();

            // The log, backup and source directories must be handed over before Run, which
            // receives the options snapshot taken from the current property values.
            fileProcessor.SetLogDirectory(LogFolder);
            fileProcessor.SetBackupDirectory(BackupFolder);
            fileProcessor.AddSourceDirectories(DirList);

            FPOptions options = new FPOptions(DupesChecked, SelectedMatchType, SpacesChecked,
                                                        ExtendChecked, InterconnectChecked, FileRefsChecked, 
                                                        ConfigRefsChecked, CustomPropChecks, 
                                                        ConfigOutDateChecked, IncompatibleChecked, SpacesCheckedNonSWFiles);
            fileProcessor.Run(options);

            isAnyUserInputModified = false;
        }

        private void MasterGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        public void InitMasterGrid()
        {
            // Columns are added only when missing, so repeated calls reuse the existing schema of
            // the static table.
            if (!DtMGData.Columns.Contains("Index"))
                _ = DtMGData.Columns.Add("Index", typeof(int));

            if (!DtMGData.Columns.Contains("FileName"))
                _ = DtMGData.Columns.Add("FileName", typeof(string));                                                

            if (!DtMGData.Columns.Contains("Duplicates"))
                _ = DtMGData.Columns.Add("Duplicates", typeof(int));

            if (!DtMGData.Columns.Contains("Result"))
                _ = DtMGData.Columns.Add("Result", typeof(int));

            if (!DtMGData.Columns.Contains("StatusIcon"))
                _ = DtMGData.Columns.Add("StatusIcon", typeof(bool));

            if (!DtMGData.Columns.Contains("Adornment"))
                _ = DtMGData.Columns.Add("Adornment", typeof(string));

            int idx = 1;
            foreach(var kvp in fileProcessor.FilesWithDupes)
            {
                string baseFileName = string.Empty, configuration = string.Empty;
                bool bIsAdorned = ConfigMap.GetUnadornedFileName(kvp.Key, ref baseFileName, ref configuration);
                // Numbering starts at 1. The duplicate count fills both the Duplicates and the
                // Result column, and the configuration part split from the key goes into
                // Adornment. A key with three duplicates gives a row such as 1, its base name, 3,
                // 3, true, its configuration.
                _ = DtMGData.Rows.Add(idx, baseFileName, kvp.Value.Count(), kvp.Value.Count(), true, configuration);
                idx++;
            }

            // Rows are appended to the shared table; ReviewBtn_Click clears it before each run.
            DtMGView = DtMGData.DefaultView;            
            MasterGrid.ItemsSource = DtMGView;
        }

        private void Fix_duplicates(object sender, RoutedEventArgs e)
        {
            // The selected grid row is passed to MergeDupes as its index into the processor's
            // duplicate data, and the analysis runs before the dialog is shown modally.
            iRowIndex = MasterGrid.SelectedIndex;

            // At this point all the duplicate files should have been detected
            // and displayed in the main grid.

            MergeDupes mergeDupes = new MergeDupes(fileProcessor, iRowIndex);
            mergeDupes.AnalyzeBtn_Click();
            _ = mergeDupes.ShowDialog();
        }

        private void DoneBtn_Click(object sender, RoutedEventArgs e)
        {
            // The report is exported before the log-folder dialog opens, so that dialog opens on a
            // folder that already holds the report.
            fileProcessor.CloseDocsAndExportReport();
            // These tab properties go through SetField, which marks input as modified; the last
            // line of this method clears that flag again.
            this.IsFolderTabEnabled = true;
            tabMain.SelectedIndex = 0;
            this.IsReviewTabEnabled = false;

            var openFileLocationdlg = new OpenFileLocation(fileProcessor.GetLogDirectory());
            openFileLocationdlg.ShowDialog();

            isAnyUserInputModified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With CallerMemberName, a call from a property setter reports that property's own name.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> selectorExpression)
        {
            if (selectorExpression == null) throw new ArgumentNullException("selectorExpression");
            // For () => BackupFolder the body is a member access, and its member name
            // "BackupFolder" is the name reported; any other lambda shape throws.
            var body = selectorExpression.Body as System.Linq.Expressions.MemberExpression;
            if (body == null) throw new ArgumentException("The body must be a member expression");
            NotifyPropertyChanged(body.Member.Name);
        }

        protected bool SetField<T>(ref T field, T value, System.Linq.Expressions.Expression<Func<T>> selectorExpression)
        {
            // An unchanged value returns false, with no notification, no Start re-check and no
            // modified flag.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(selectorExpression);
            // Every property set through here, including the tab flags, re-evaluates Start and
            // counts as a user change.
            UpdateStartButton();
            isAnyUserInputModified = true;
            return true;
        }

        private string _BackupFolder;
        public string BackupFolder
        {
            get { return _BackupFolder; }
            set { SetField(ref _BackupFolder, value, () => BackupFolder); }
        }

        private string _LogFolder;
        public string LogFolder
        {
            get { return _LogFolder; }
            set { SetField(ref _LogFolder, value, () => LogFolder); }
        }

        private bool _dupesChecked;
        public bool DupesChecked
        {
            get { return _dupesChecked; }
            set { SetField(ref _dupesChecked, value, () => DupesChecked); }
        }

        private bool _cusPropsChecked;
        public bool CusPropsChecked
        {
            get { return _cusPropsChecked; }
            set { SetField(ref _cusPropsChecked, value, () => CusPropsChecked); }
        }

        private bool _spacesChecked;
        public bool SpacesChecked
        {
            get { return _spacesChecked; }
            set { SetField(ref _spacesChecked, value, () => SpacesChecked); }
        }

        private bool _spacesCheckedNonSWFiles;
        public bool SpacesCheckedNonSWFiles
        {
            get { return _spacesCheckedNonSWFiles; }
            set { SetField(ref _spacesCheckedNonSWFiles, value, () => SpacesCheckedNonSWFiles); }
        }

        private bool _extendChecked;
        public bool ExtendChecked
        {
            get { return _extendChecked; }
            set { SetField(ref _extendChecked, value, () => ExtendChecked); }
        }

        private bool _interconnectChecked;
        public bool InterconnectChecked
        {
            get { return _interconnectChecked; }
            set { SetField(ref _interconnectChecked, value, () => InterconnectChecked); }
        }

        private bool _fileRefsChecked;
        public bool FileRefsChecked
        {
            get { return _fileRefsChecked; }
            set { SetField(ref _fileRefsChecked, value, () => FileRefsChecked); }
        }

        private bool _configRefsChecked;
        public bool ConfigRefsChecked
        {
            get { return _configRefsChecked; }
            set { SetField(ref _configRefsChecked, value, () => ConfigRefsChecked); }
        }

        private bool _configOutDateChecked;
        public bool ConfigOutDateChecked
        {
            get { return _configOutDateChecked; }
            set { SetField(ref _configOutDateChecked, value, () => ConfigOutDateChecked); }
        }

        private bool _incompatibleChecked;
        public bool IncompatibleChecked
        {
            get { return _incompatibleChecked; }
            set { SetField(ref _incompatibleChecked, value, () => IncompatibleChecked); }
        }

        private DupMatchType_e _selectedMatchType;
        public DupMatchType_e SelectedMatchType
        {
            get { return _selectedMatchType; }
            set { SetField(ref _selectedMatchType, value, () => SelectedMatchType); }
        }

        private bool _IsFolderTabEnabled;
        public bool IsFolderTabEnabled
        {
            get { return _IsFolderTabEnabled; }
            set { SetField(ref _IsFolderTabEnabled, value, () => IsFolderTabEnabled); }
        }

        private bool _IsReviewTabEnabled;
        public bool IsReviewTabEnabled
        {
            get { return _IsReviewTabEnabled; }
            set { SetField(ref _IsReviewTabEnabled, value, () => IsReviewTabEnabled); }
        }

        /// <summary>
        /// Static, so the results table is shared by every MainWindow instance and outlives any one
        /// of them.
        /// </summary>
        private static DataTable dtMGData = new DataTable();
        public static DataTable DtMGData { 
            get { return dtMGData; } 
            set { dtMGData = value; }
        }

        static DataView m_dtMGView;

        public static DataView DtMGView
        {
            get { return m_dtMGView; }
            set { m_dtMGView = value; }
        }

        int iRowIndex;

        /// <summary>
        /// Set by SetField and by folder changes, and cleared after a run, after Done and at
        /// startup. MainWindow_Closing asks for confirmation only while it is true.
        /// </summary>
        bool isAnyUserInputModified;
    }
}
