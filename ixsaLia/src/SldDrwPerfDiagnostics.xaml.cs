/*
 * Window that shows drawing performance diagnostics: a list of diagnostic groups and a tree of
 * rebuild-time master rows with child entries, plus last file-open and total rebuild times.
 * Callers fill the public properties and collections before the window loads. The constructor
 * binds the window to itself and merges a language resource dictionary, and the Loaded handler
 * turns raw seconds into display strings. The same time formatter and resource lookup feed a
 * tab-separated report copied to the clipboard. A Win32 message hook limits the minimum and
 * maximized size, and the window bounds are saved through PerfDiagReg on close and restored from
 * it when the window handle is created.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Threading;
using System.Globalization;
using sldPerfDiagActionManaged;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using ixsaLia.Utils;

namespace ixsaLia
{
    /// <summary>
    /// Interaction logic for sldDrwPerfDiagnostics.xaml
    /// </summary>
    public partial class sldDrwPerfDiagnostics : Window
    {
        private Visibility _quickViewMessageVisibility;
        private string _documentName; 
        private double _lastFileOpenTime;
        private double _totalRebuildTime;
        private int _drwDiagHelpID;
        private bool quickViewDrawing;
        /// <summary>
        /// Diagnostic groups for the upper list, walked in order by the clipboard copy; replacing
        /// the collection through the property raises no change notification.
        /// </summary>
        private ObservableCollection<DiagnosticElementList> _diagnosticElementsList = new ObservableCollection<DiagnosticElementList>();
        /// <summary>
        /// Master rebuild rows; InitializeData rewrites their display strings and the clipboard
        /// copy reads those same strings back, so both work on the same instances.
        /// </summary>
        private ObservableCollection<RebuildTimingMasterElement> _rebuildTimingMasterElementsList = new ObservableCollection<RebuildTimingMasterElement>();
        public ObservableCollection<DiagnosticElementList> DiagnosticElementsList
        {
            set
            {
                _diagnosticElementsList = value;

            }
            get
            {
                return _diagnosticElementsList;
            }
        }

        public ObservableCollection<RebuildTimingMasterElement> RebuildTimingMasterElementsList
        {
            set
            {
                _rebuildTimingMasterElementsList = value;
            }
            get
            {
                return _rebuildTimingMasterElementsList;
            }
        }

        public Visibility QuickViewMessageVisibility
        {
            set
            {
                _quickViewMessageVisibility = value;
            }
            get
            {
                return _quickViewMessageVisibility;
            }
        }

        /// <summary>
        /// Inserted as the {0} argument of the localized Title format string when the window loads.
        /// </summary>
        public string DocumentName
        {
            set
            {
                _documentName = value;
            }
            get
            {
                return _documentName;
            }
        }

        /// <summary>
        /// Seconds; formatted into StrLastFileOpenTime on load and formatted again for the
        /// clipboard report.
        /// </summary>
        public double LastFileOpenTime
        {
            set
            {
                _lastFileOpenTime = value;
            }

            get
            {
                return _lastFileOpenTime;
            }
        }

        /// <summary>
        /// Backed by a dependency property, so the bound text refreshes when InitializeData assigns
        /// the formatted value after the bindings are live.
        /// </summary>
        public string StrLastFileOpenTime
        {
            set
            {
                SetValue(StrLastFileOpenTimePropery, value);
            }

            get
            {
                return (string)GetValue(StrLastFileOpenTimePropery);
            }
        }

        /// <summary>
        /// Seconds; formatted into StrTotalRebuildTime on load and again for the clipboard report.
        /// </summary>
        public double TotalRebuildTime
        {
            set
            {
                _totalRebuildTime = value;
            }
            get
            {
                return _totalRebuildTime;
            }
        }

        public string StrTotalRebuildTime
        {
            set
            {
                SetValue(StrTotalRebuildTimePropery, value);
            }

            get
            {
                return (string)GetValue(StrTotalRebuildTimePropery);
            }
        }

        /// <summary>
        /// Passed unchanged to openHelp in Help_Click.
        /// </summary>
        public int DrwDiagHelpID
        {
            get
            {
                return _drwDiagHelpID;
            }

            set
            {
                _drwDiagHelpID = value;
            }
        }

        /// <summary>
        /// When true, the clipboard report includes the localized QuickViewMessage paragraph.
        /// </summary>
        public bool QuickViewDrawing
        {
            set
            {
                quickViewDrawing = value;
            }
            get
            {
                return quickViewDrawing;
            }
        }

        /// <summary>
        /// DataContext is the window itself, so XAML bindings resolve against these properties;
        /// InitLang runs here so the language resources exist before Loaded, and data setup waits
        /// for Loaded so callers can fill the properties after construction.
        /// </summary>
        public sldDrwPerfDiagnostics()
        {
            InitializeComponent();
            DataContext = this;
            InitLang();
            Loaded += new RoutedEventHandler(InitializeData);
        }

        /// <summary>
        /// Runs once the window has loaded. It replaces the rounded-seconds strings set by the
        /// element constructors with minutes:seconds.tenths text, counts the sheet rows, and gives
        /// the two summary columns one width.
        /// </summary>
        void InitializeData(object sender, RoutedEventArgs e)
        {
            // If the Title resource is missing, GetResourceString yields an empty format string
            // and the window title becomes empty.
            this.Title = String.Format(GetResourceString("Title"), DocumentName);

            //Let's find out how many "Heavy Sheet" elements we have:
            short numberOfHeavySheetElements = 0;
            foreach (RebuildTimingMasterElement tempElement in RebuildTimingMasterElementsList)
            {
                foreach (RebuildTimingElement tempItem in tempElement.ListOfEntities)
                {
                    // Number and ToolTipText raise PropertyChanged, so the already-bound tree
                    // picks up the reformatted text.
                    tempItem.Number = GetFormattedTimeString(tempItem.ElapsedTime);
                    tempItem.ToolTipText = tempItem.Text + ", " + GetFormattedTimeString((tempItem.ElapsedTime)) + ", " + tempItem.PercentageToolTip;
                }

                if (tempElement.IsSheet)
                {
                    numberOfHeavySheetElements += 1;
                }
                tempElement.TitleNumber = GetFormattedTimeString(tempElement.ElapsedTime);
                // Example tooltip: a sheet named Sheet1 taking 3.4 seconds at 13% reads "Sheet1,
                // 00:03.4, 13%".
                tempElement.ToolTipText = tempElement.Title + ", " + GetFormattedTimeString(tempElement.ElapsedTime) + ", " + tempElement.TitlePercentageToolTip;
            }

            //If there is just one HR element in the list, let's set the AutoExpand property to true:
            if (numberOfHeavySheetElements == 1)
            {
                // Reached only with exactly one sheet row, so that single sheet opens expanded;
                // with zero or several sheet rows every AutoExpand stays false from the
                // constructor.
                foreach (RebuildTimingMasterElement tempElement in RebuildTimingMasterElementsList)
                {
                    if (tempElement.IsSheet)
                    {
                        tempElement.AutoExpand = true;
                    }
                }
            }

            //We need to make sure that the "Total Rebuild Time" and "Last File Open Time" columns have the same width:
            if (txtLastFileOpenTime.Width > txtTotalRebuildTime.Width)
            {
                // Whichever summary text block is wider sets the width of the other, so the two
                // time columns line up.
                txtTotalRebuildTime.Width = txtLastFileOpenTime.Width;
            }
            else
            {
                txtLastFileOpenTime.Width = txtTotalRebuildTime.Width;
            }

            // Assigned through the dependency properties, so the bound summary texts refresh.
            StrLastFileOpenTime = GetFormattedTimeString(LastFileOpenTime);
            StrTotalRebuildTime = GetFormattedTimeString(TotalRebuildTime);
        }

        /// <summary>
        /// Maps the OS culture's three-letter ISO language name to a resource folder and a culture;
        /// unrecognized languages keep the english folder and en-US. Both the thread culture and UI
        /// culture are switched, then that folder's resource.xaml is merged into the window
        /// resources. Returns false if loading throws and true otherwise.
        /// </summary>
        private bool InitLang()
        {
            string culture = "en-US";
            _current_lang = "english";

            //select the language from the OS environment
            System.String OSLang = System.Globalization.CultureInfo.CurrentCulture.ThreeLetterISOLanguageName;

            switch (OSLang)
            {
                case "jpn":
                    _current_lang = "japanese";
                    culture = "ja-JP";
                    break;
                case "fra":
                    _current_lang = "french";
                    culture = "fr-FR";
                    break;
                case "pol":
                    _current_lang = "polish";
                    culture = "pl-PL";
                    break;
                case "ces":
                    _current_lang = "czech";
                    culture = "cs-CZ";
                    break;
                case "deu":
                    _current_lang = "german";
                    culture = "de-DE";
                    break;
                case "spa":
                    _current_lang = "spanish";
                    culture = "es-ES";
                    break;
                case "ita":
                    _current_lang = "italian";
                    culture = "it-IT";
                    break;
                case "rus":
                    _current_lang = "russian";
                    culture = "ru-RU";
                    break;
                // Chinese is split by the Windows language abbreviation: CHS gives simplified and
                // CHT traditional, while any other Chinese variant keeps the english defaults.
                case "zho":

                    switch (System.Globalization.CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName)
                    {
                        case "CHS":
                            _current_lang = "chinese-simplified";
                            culture = "zh-CN";
                            break;

                        case "CHT":
                            _current_lang = "chinese";
                            culture = "zh-TW";
                            break;
                    }
                    break;
                case "kor":
                    _current_lang = "korean";
                    culture = "ko-KR";
                    break;
                case "por":
                    _current_lang = "portuguese-brazilian";
                    culture = "pt-BR";
                    break;
                case "tur":
                    _current_lang = "turkish";
                    culture = "tr-TR";
                    break;
                default:
                    break;
            }

            // Changes the culture of the whole calling thread, not only this window, so later
            // culture-sensitive formatting on that thread, such as Convert.ToString of numbers,
            // follows the chosen culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                ResourceDictionary resource = new ResourceDictionary();
                // The pack URI points into the assembly's lang folder, e.g.
                // lang/french/resource.xaml; GetResourceString finds its keys through
                // FindResource.
                resource.Source = new System.Uri("pack://application:,,,/ixsalia;component/lang/" + _current_lang + "/resource.xaml");
                Resources.MergedDictionaries.Add(resource);
            }
            catch (System.Exception e)
            {
                // On a load failure no dictionary is merged, so localized keys resolve only if
                // found elsewhere in the resource chain; otherwise GetResourceString returns an
                // empty string.
                string message = e.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Registered with an empty-string default, so the summary texts stay blank until
        /// InitializeData fills them.
        /// </summary>
        public static readonly DependencyProperty StrLastFileOpenTimePropery = DependencyProperty.Register("StrLastFileOpenTime", typeof(string), typeof(sldDrwPerfDiagnostics), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty StrTotalRebuildTimePropery = DependencyProperty.Register("StrTotalRebuildTime", typeof(string), typeof(sldDrwPerfDiagnostics), new PropertyMetadata(string.Empty));

        private void Close_Click(Object sender, RoutedEventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Builds a plain-text report with CRLF line breaks and tab separators. It writes each
        /// diagnostic group, then localized headings, the two summary times, the optional quick
        /// view note and the rebuild tree padded into columns, and hands the result to
        /// SetClipboardHelper as DataFormats.Text.
        /// </summary>
        private void CopyToClipboard_Click(object sender, RoutedEventArgs e)
        {
            string clipboardText = string.Empty;

            //Copying the View Diagnostics Information:
            foreach (DiagnosticElementList  tempDiagnosticElementList in DiagnosticElementsList)
            {
                    string Title = tempDiagnosticElementList.Title;
                    clipboardText += Title;
                    clipboardText += "\r\n";

                    string Description = tempDiagnosticElementList.Description;
                    clipboardText += Description;
                    clipboardText += "\r\n";

                    foreach (PerformanceElement tempPerformanceElement in tempDiagnosticElementList.ListOfEntities)
                    {
                        // The drawing statistics entry contributes the current statistics text,
                        // fetched through a new managed action object, instead of a path; every
                        // other entry contributes its tab-indented path.
                        if (tempPerformanceElement.EAction == e_SWDiagnosticAction.OPEN_DRAWINGSTATS)
                        {
                            sldperfdiagnosticsActionManaged_c diagnosticsActionManaged = new sldperfdiagnosticsActionManaged_c();
                            string DrawingStatistics = diagnosticsActionManaged.getDrawingStatistics();
                            clipboardText += DrawingStatistics;
                            clipboardText += "\r\n";
                        }
                        else
                        {
                            string PerformanceItemPath = tempPerformanceElement.PerformanceItemPath;
                            clipboardText += '\u0009' + PerformanceItemPath;
                            clipboardText += "\r\n";
                        }
                    }

                    clipboardText += "\r\n";
                    clipboardText += "\r\n";
            }

            //Copying the Rebuild Time Information:
            clipboardText += GetResourceString("OpenAndRebuildTimes");
            clipboardText += "\r\n";
            clipboardText += GetResourceString("RebuildReportMessage");
            clipboardText += "\r\n";
            clipboardText += GetResourceString("SpreadSheetMessage");
            clipboardText += "\r\n";
            clipboardText += "\r\n";

            // Two tabs separate label and value; times use the same format as the window, e.g.
            // 75.34 seconds copies as 01:15.3.
            clipboardText += GetResourceString("LastFileOpenTime") + '\u0009' + '\u0009' + GetFormattedTimeString(LastFileOpenTime);
            clipboardText += "\r\n";
            clipboardText += GetResourceString("TotalRebuildTime") + '\u0009' + '\u0009' + GetFormattedTimeString(TotalRebuildTime);
            clipboardText += "\r\n";
            clipboardText += "\r\n";

            if (QuickViewDrawing)
            {
                clipboardText += GetResourceString("QuickViewMessage");
                clipboardText += "\r\n";
                clipboardText += "\r\n";
            }

            clipboardText += GetResourceString("RebuildTimeDetails");
            clipboardText += "\r\n";

            // Master titles and child texts are pooled to find the widest label, so all rows pad
            // to one column width.
            List<String> titlesOfMasterElements = new List<string>();
            foreach (RebuildTimingMasterElement tempMasterElement in RebuildTimingMasterElementsList)
            {
                titlesOfMasterElements.Add(tempMasterElement.Title);
                foreach (RebuildTimingElement tempElement in tempMasterElement.ListOfEntities)
                {
                    titlesOfMasterElements.Add(tempElement.Text);
                }
            }
            // Keeps the longer string at each step, starting from the empty string; with no rows
            // the width is 0.
            string longestTitle = titlesOfMasterElements.Aggregate("", (max, cur) => max.Length > cur.Length ? max : cur);
            int maxLenght = longestTitle.Length;
            
            foreach (RebuildTimingMasterElement tempMasterElement in RebuildTimingMasterElementsList)
            {
                string stringToCopy = string.Empty;
                // Example: if "File Opening" (12 characters) is the longest label, "Sheet1" gets
                // six trailing spaces before the tabs.
                stringToCopy = tempMasterElement.Title.PadRight(maxLenght);

                // TitleNumber holds the formatted time that InitializeData set, so the copied text
                // matches what the window shows.
                clipboardText += stringToCopy + '\u0009' + '\u0009' + tempMasterElement.TitleNumber + '\u0009' + '\u0009' + tempMasterElement.TitlePercentageToolTip;
                clipboardText += "\r\n";
                foreach (RebuildTimingElement tempElement in tempMasterElement.ListOfEntities)
                {
                    stringToCopy = tempElement.Text.PadRight(maxLenght);
                    // Child rows get a leading tab so they sit one step to the right of their
                    // master row.
                    clipboardText += '\u0009' + stringToCopy + '\u0009' + '\u0009' + tempElement.Number + '\u0009' + '\u0009' + tempElement.PercentageToolTip;
                    clipboardText += "\r\n";
                }
                clipboardText += "\r\n";
            }

            //Copy to Clipboard:
            SetClipboardHelper setClipboard = new SetClipboardHelper(DataFormats.Text, clipboardText);
            setClipboard.Go();
        }

        void Help_Click(Object sender, RoutedEventArgs e)
        {
            // A fresh managed action object is created on each click, and DrwDiagHelpID is passed
            // to openHelp as-is.
            sldperfdiagnosticsActionManaged_c diagnosticsActionManaged = new sldperfdiagnosticsActionManaged_c();
            diagnosticsActionManaged.openHelp(DrwDiagHelpID);
        }

        /// <summary>
        /// Marks every wheel event handled in the tunneling phase, so nested controls never receive
        /// the bubbling MouseWheel and the outer scroll viewer moves one line per event instead; a
        /// zero delta is swallowed without scrolling.
        /// </summary>
        private void PerfDiagScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                PerfDiagScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                PerfDiagScrollViewer.LineUp();
                // These are the same fixed margins that PerfDiagScrollViewer_ScrollChanged
                // reapplies.
                PerfDiagScrollViewer.Margin = new Thickness(10, 10, 0, 0);
                DiagnosticElementListCtrl.Margin = new Thickness(0, 0, 10, 0);
                RebuildTimesGrid.Margin = new Thickness(0, 10, 10, 0);
                DialogGridSplitter.Margin = new Thickness(0, 0, 10, 0); 
            }
            else if (e.Delta < 0)
            {
                PerfDiagScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                PerfDiagScrollViewer.LineDown();
                PerfDiagScrollViewer.Margin = new Thickness(10, 10, 0, 0);
                DiagnosticElementListCtrl.Margin = new Thickness(0, 0, 10, 0);
                RebuildTimesGrid.Margin = new Thickness(0, 10, 10, 0);
                DialogGridSplitter.Margin = new Thickness(0, 0, 10, 0);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Resets the viewer and its three children to fixed margins on every scroll change,
        /// whatever caused the scroll.
        /// </summary>
        private void PerfDiagScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            PerfDiagScrollViewer.Margin = new Thickness(10, 10, 0, 0);
            DiagnosticElementListCtrl.Margin = new Thickness(0, 0, 10, 0);
            RebuildTimesGrid.Margin = new Thickness(0, 10, 10, 0);
            DialogGridSplitter.Margin = new Thickness(0, 0, 10, 0);
        }

        /// <summary>
        /// FindResource searches this window's resources, including the merged language dictionary,
        /// then upward. A missing key throws ResourceReferenceKeyNotFoundException, which is caught
        /// so the result is the empty string.
        /// </summary>
        public string GetResourceString(string eString)
        {
            string rVal = "";


            try
            {
                object o = this.FindResource(eString);
                rVal = o.ToString();
            }
            catch (System.Windows.ResourceReferenceKeyNotFoundException)
            {
            }

            return rVal;
        }

        /// <summary>
        /// Takes seconds and returns "-" below 100 ms; otherwise it returns the time plus one
        /// truncated tenths digit, with the pattern widening by magnitude. Examples: 0.05 gives
        /// "-", 75.34 gives "01:15.3", 3725.9 gives "01:02:05.9" and 90061.2 gives "01.01:01:01.2".
        /// </summary>
        public string GetFormattedTimeString(double elapsedTime)
        {
            TimeSpan tTime = TimeSpan.FromSeconds(elapsedTime);
            
            string formattedTimeString;

            double time_ms = tTime.TotalMilliseconds;
            if (time_ms < 100)
            {
                formattedTimeString = "-";
            }
            else
            {
                double milliseconds = tTime.Milliseconds;
                // Truncation, not rounding: 1.99 seconds has 990 ms, 9.9 truncates to 9, and the
                // result is 00:01.9.
                string tenthsOfSecondText = ((System.Math.Truncate(milliseconds / 100))).ToString();

                if (tTime.Days > 0)
                {
                    formattedTimeString = tTime.ToString(@"dd\.hh\:mm\:ss") + "." + tenthsOfSecondText;
                }
                else if (tTime.Hours > 0)
                {
                    formattedTimeString = tTime.ToString(@"hh\:mm\:ss") + "." + tenthsOfSecondText;
                }
                else
                {
                    // Under one hour the minutes still show two digits, so 5 seconds appears as
                    // 00:05.0.
                    formattedTimeString = tTime.ToString(@"mm\:ss") + "." + tenthsOfSecondText;
                }
            }

            return formattedTimeString;
        }
        #region Public Methods

        /// <summary>
        /// Win32 POINT layout used inside MINMAXINFO and WINDOWPLACEMENT.
        /// </summary>
        public struct POINT
        {
            public int x;
            public int y;

            public POINT(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }

        /// <summary>
        /// A class, so it is passed by reference to GetMonitorInfo, and rcMonitor and rcWork are
        /// read from it after the call; cbSize is preset to the marshaled size of the structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class MONITORINFO
        {
            public int cbSize = Marshal.SizeOf(typeof(MONITORINFO));
            public RECT rcMonitor;
            public RECT rcWork;
            public int dwFlags;
        }

        /// <summary> Win32 </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 0)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            /// <summary>
            /// The all-zero default rectangle, which ToString prints as RECT {Empty}.
            /// </summary>
            public static readonly RECT Empty = new RECT();

            /// <summary>
            /// Width is made non-negative with Abs but Height is not, so a rectangle whose bottom
            /// lies above its top reports a negative height.
            /// </summary>
            public int Width
            {
                get { return Math.Abs(right - left); }  // Abs needed for BIDI OS
            }
            public int Height
            {
                get { return bottom - top; }
            }

            public RECT(int left, int top, int right, int bottom)
            {
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }


            public RECT(RECT rcSrc)
            {
                this.left = rcSrc.left;
                this.top = rcSrc.top;
                this.right = rcSrc.right;
                this.bottom = rcSrc.bottom;
            }

            /// <summary>
            /// True for zero or negative area, e.g. left 10 and right 10.
            /// </summary>
            public bool IsEmpty
            {
                get
                {
                    return left >= right || top >= bottom;
                }
            }

            public override string ToString()
            {
                if (this == Empty)
                {
                    return "RECT {Empty}";
                }
                return "RECT { left : " + left + " / top : " + top + " / right : " + right + " / bottom : " + bottom + " }";
            }

            public override bool Equals(object obj)
            {
                if (!(obj is RECT))
                {
                    return false;
                }
                return this == (RECT)obj;
            }

            /// <summary>
            /// Sums the field hashes, so rectangles that are equal under Equals and == (all four
            /// fields match) always hash the same.
            /// </summary>
            public override int GetHashCode()
            {
                return left.GetHashCode() + top.GetHashCode() + right.GetHashCode() + bottom.GetHashCode();
            }


            public static bool operator ==(RECT rect1, RECT rect2)
            {
                return (rect1.left == rect2.left && rect1.top == rect2.top && rect1.right == rect2.right && rect1.bottom == rect2.bottom);
            }

            public static bool operator !=(RECT rect1, RECT rect2)
            {
                return !(rect1 == rect2);
            }
        }

        /// <summary>
        /// Layout of the structure Windows passes through lParam with the min/max info message;
        /// WmGetMinMaxInfo edits ptMinTrackSize, ptMaxPosition and ptMaxSize.
        /// </summary>
        public struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;          // window size for a maximized window
            public POINT ptMaxPosition;      // window position for a maximized window
            public POINT ptMinTrackSize;     // minimum tracking size
            public POINT ptMaxTrackSize;     // maximum tracking size
        }

        /// <summary>
        /// Win32 window placement layout for the GetWindowPlacement and SetWindowPlacement imports.
        /// </summary>
        [Serializable]
        public struct WINDOWPLACEMENT
        {
            public int length;
            public int flags;
            public int showCmd;
            public POINT minPosition;
            public POINT maxPosition;
            public RECT normalPosition;
        }

        /// <summary>
        /// Monitor lookup imports used by WmGetMinMaxInfo to fit the maximized window to a
        /// monitor's work area.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool GetMonitorInfo(IntPtr hMonitor, MONITORINFO lpmi);

        [DllImport("User32", CharSet = CharSet.Auto)]
        internal static extern IntPtr MonitorFromWindow(IntPtr handle, int flags);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        /// <summary>
        /// Resource folder name chosen by InitLang and placed in the dictionary URI.
        /// </summary>
        private string _current_lang;

        /// <summary>
        /// The window handle exists only from this point, so the message hook is attached here, and
        /// the saved bounds are applied before the window is first shown.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            IntPtr handle = (new WindowInteropHelper(this)).Handle;
            HwndSource.FromHwnd(handle).AddHook(new HwndSourceHook(WindowProc));
            RestoreWindowPosition();
        }

        /// <summary>
        /// Saves the bounds as the window starts closing, so the next instance can reopen at the
        /// same place.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            SaveWindowPosition();
        }

        #endregion

        /// <summary>
        /// Reads the five values in order, and &amp;&amp; stops at the first one that is missing;
        /// the window keeps its XAML size and position unless all five were read. The window state
        /// takes part in that check, but only top, left, width and height are applied.
        /// </summary>
        private void RestoreWindowPosition()
        {
            PerfDiagReg regObject = new PerfDiagReg("Solidworks Drawing PerformanceDiagnostics");
            double top = 0;
            double left = 0;
            double width = 0;
            double height = 0;
            int windowState = 0;
            bool result = regObject.GetDoubleValue("ConfigureWindowPositionTop", ref top);
            result = result && regObject.GetDoubleValue("ConfigureWindowPositionLeft", ref left);
            result = result && regObject.GetDoubleValue("ConfigureWindowPositionWidth", ref width);
            result = result && regObject.GetDoubleValue("ConfigureWindowPositionHeight", ref height);
            result = result && regObject.GetIntValue("ConfigureWindowState", ref windowState);
            if (result)
            {
                this.Top = top;
                this.Left = left;
                this.Width = width;
                this.Height = height;
            }
        }

        private void SaveWindowPosition()
        {
            // A minimized window is skipped, so the previously saved bounds stay in place;
            // otherwise the values go under the same names RestoreWindowPosition reads.
            if (this.WindowState != System.Windows.WindowState.Minimized)
            {
                PerfDiagReg regObject = new PerfDiagReg("Solidworks Drawing PerformanceDiagnostics");
                regObject.SetValue("ConfigureWindowPositionTop", this.Top);
                regObject.SetValue("ConfigureWindowPositionLeft", this.Left);
                regObject.SetValue("ConfigureWindowPositionWidth", this.Width);
                regObject.SetValue("ConfigureWindowPositionHeight", this.Height);
                regObject.SetValue("ConfigureWindowState", (int)this.WindowState);
            }
        }

        /// <summary>
        /// Hook on the window's message loop: the min/max info message is answered by
        /// WmGetMinMaxInfo and marked handled, 0x004A messages are marked handled with no other
        /// work, and everything else returns 0 unhandled so WPF processes it.
        /// </summary>
        private static IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case 0x0024:
                    WmGetMinMaxInfo(hwnd, lParam);
                    handled = true;
                    break;

                case 0x004A:
                    handled = true;
                    break;
            }

            return (IntPtr)0;
        }

        private static void WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
        {
            // lParam points to a MINMAXINFO that Windows owns; it is copied out, edited and
            // written back at the end.
            MINMAXINFO mmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));

            // Adjust the maximized size and position to fit the work area of the correct monitor
            int MONITOR_DEFAULTTONEAREST = 0x00000002;
            // Returns the monitor the window intersects most, or the nearest one if it intersects
            // none.
            IntPtr monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);

            if (monitor != IntPtr.Zero)
            {
                MONITORINFO monitorInfo = new MONITORINFO();
                GetMonitorInfo(monitor, monitorInfo);
                RECT rcWorkArea = monitorInfo.rcWork;
                RECT rcMonitorArea = monitorInfo.rcMonitor;
                // A minimum tracking size of 600 by 370 stops resizing below that size.
                mmi.ptMinTrackSize.x = 600;
                mmi.ptMinTrackSize.y = 370;
                // The maximized position is the work area's offset from the monitor origin, and
                // the size is the work area plus 5 pixels each way. Example: a 1920x1080 monitor
                // with a 40-pixel bottom taskbar has work area 0,0,1920,1040, giving position 0,0
                // and size 1925x1045.
                mmi.ptMaxPosition.x = Math.Abs(rcWorkArea.left - rcMonitorArea.left);
                mmi.ptMaxPosition.y = Math.Abs(rcWorkArea.top - rcMonitorArea.top);
                mmi.ptMaxSize.x = Math.Abs(rcWorkArea.right - rcWorkArea.left) + 5;
                mmi.ptMaxSize.y = Math.Abs(rcWorkArea.bottom - rcWorkArea.top) + 5;
            }

            // Written back even when no monitor was found, in which case the values Windows
            // supplied return unchanged.
            Marshal.StructureToPtr(mmi, lParam, true);
        }

        private Rect _window_position;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // RestoreBounds is the size and position the window has when it is neither maximized
            // nor minimized.
            _window_position = RestoreBounds;
        }
    }

    /// <summary>
    /// Plain data holder for one diagnostic group: a title, a description and the entries listed
    /// under them; it raises no change notifications.
    /// </summary>
    public class DiagnosticElementList
    {
        private string _title = string.Empty;
        private string _description = string.Empty;
        private ObservableCollection<PerformanceElement> _listOfEntities = new ObservableCollection<PerformanceElement>();

        public string Title
        {
            set
            {
                _title = value;
            }

            get
            {
                return _title;
            }
        }

        public string Description
        {
            set
            {
                _description = value;
            }

            get
            {
                return _description;
            }
        }

        public ObservableCollection<PerformanceElement> ListOfEntities
        {
            set
            {
                _listOfEntities = value;
            }

            get
            {
                return _listOfEntities;
            }
        }
    }

    //Following object will be used for the main rebuild time list.
    public class RebuildTimingMasterElement : INotifyPropertyChanged
    {
        private string _title = string.Empty;
        private string _titleNumber = string.Empty;
        private string _toolTipText;
        private double _titlePercentage;
        private double _elapsedTime;
        private ObservableCollection<RebuildTimingElement> _listOfEntities = new ObservableCollection<RebuildTimingElement>();
        private string _titlePercentageToolTip;
        private bool _isSheet;
        private bool _autoExpand;
        private int _countOfItems;

        /// <summary>
        /// Stores the raw seconds and rounded display text; InitializeData later overwrites
        /// TitleNumber and ToolTipText with formatted times. Example: 7.8 seconds of a 26-second
        /// total gives TitleNumber "7.8" and TitlePercentage 30, shown as "30%".
        /// </summary>
        public RebuildTimingMasterElement(string title, double elapsedTime, double totalRebuildTime, bool bSheet, ObservableCollection<RebuildTimingElement> listOfEntities)
        {
            //This master list includes the sheet name and rebuild time:
            //(like File Opening, 7.8 Seconds, 30%) or (Sheet1, 3.4, 13%).
            Title = title;
            ElapsedTime = elapsedTime;
            ToolTipText = System.Convert.ToString(elapsedTime);
            TitleNumber = System.Convert.ToString(System.Math.Round(elapsedTime, 1));
            IsSheet = bSheet;
            AutoExpand = false;

            TimeSpan elapsedTimeSpan = TimeSpan.FromSeconds(elapsedTime);
            double time_ms = elapsedTimeSpan.TotalMilliseconds;
            // Uses the same 100 ms threshold as GetFormattedTimeString, so a row showing "-" as
            // its time also shows "-" as its percentage.
            if (time_ms < 100)
            {
                TitlePercentage = 0;
                TitlePercentageToolTip = @"-";
            }
            else
            {
                // A totalRebuildTime of 0 makes this double division produce infinity rather than
                // throw.
                TitlePercentage = (elapsedTime / totalRebuildTime) * 100;
                TitlePercentageToolTip = System.Convert.ToString(System.Math.Round(TitlePercentage, 1)) + "%";
            }

            // The caller's collection reference is kept, and CountOfItems is read from it once
            // here, so items added later do not change that count.
            ListOfEntities = listOfEntities;
            
            //Child list will include each entity in the feature tree rebuild process:
            CountOfItems = listOfEntities.Count;
        }
        

        public string Title
        {
            set
            {
                _title = value;
            }

            get
            {
                return _title;
            }
        }

        /// <summary>
        /// Only TitleNumber, ToolTipText, TitlePercentageToolTip, IsSheet and AutoExpand raise
        /// PropertyChanged; the bound UI does not see later changes to the other properties.
        /// </summary>
        public string TitleNumber
        {
            set
            {
                _titleNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TitleNumber"));
            }

            get
            {
                return _titleNumber;
            }
        }

        public string ToolTipText
        {
            set
            {
                _toolTipText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToolTipText"));
            }

            get
            {
                return _toolTipText;
            }
        }

        public double TitlePercentage
        {
            set
            {
                _titlePercentage = value;
            }

            get
            {
                return _titlePercentage;
            }
        }

        public double ElapsedTime
        {
            set
            {
                _elapsedTime = value;
            }

            get
            {
                return _elapsedTime;
            }
        }

        public ObservableCollection<RebuildTimingElement> ListOfEntities
        {
            set
            {
                _listOfEntities = value;
            }

            get
            {
                return _listOfEntities;
            }
        }

        public string TitlePercentageToolTip
        {
            set
            {
                _titlePercentageToolTip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TitlePercentageToolTip"));
            }

            get
            {
                return _titlePercentageToolTip;
            }
        }

        public bool IsSheet
        {
            set
            {
                _isSheet = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSheet"));
            }

            get
            {
                return _isSheet;
            }
        }

        /// <summary>
        /// Set to true by InitializeData only when this is the single sheet row; the notification
        /// lets the bound tree expand that row after load.
        /// </summary>
        public bool AutoExpand
        {
            set
            {
                _autoExpand = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AutoExpand"));
            }

            get
            {
                return _autoExpand;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising the event when nothing is subscribed.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int CountOfItems
        {
            set
            {
                _countOfItems = value;
            }

            get
            {
                return _countOfItems;
            }
        }
    }

    //Following object will be used for the child of each master rebuild time items.
    public class RebuildTimingElement : INotifyPropertyChanged
    {
        private string _text = string.Empty;
        private string _number = string.Empty;
        private string _toolTipText;
        private double _elapsedTime;
        private double _percentage;
        private string _percentageToolTip;

        /// <summary>
        /// Child-row counterpart of the master constructor, with the same rounded text, raw-seconds
        /// tooltip and 100 ms cutoff: 0.05 seconds gives Percentage 0 and "-", while 2.5 of 10
        /// seconds gives 25 and "25%".
        /// </summary>
        public RebuildTimingElement(string text, double elapsedTime, double totalRebuildTime)
        {
            Text = text;
            ElapsedTime = elapsedTime;
            ToolTipText = System.Convert.ToString(elapsedTime);
            Number = System.Convert.ToString(System.Math.Round(elapsedTime, 1));

            TimeSpan elapsedTimeSpan = TimeSpan.FromSeconds(elapsedTime);
            double time_ms = elapsedTimeSpan.TotalMilliseconds;
            if (time_ms < 100)
            {
                Percentage = 0;
                PercentageToolTip = @"-";
            }
            else
            {
                Percentage = (elapsedTime / totalRebuildTime) * 100;
                PercentageToolTip = System.Convert.ToString(System.Math.Round(Percentage, 1)) + "%";
            }
        }

        public string Text
        {
            set
            {
                _text = value;
            }

            get
            {
                return _text;
            }
        }
        
        /// <summary>
        /// Number, ToolTipText and PercentageToolTip notify bindings; Text, ElapsedTime and
        /// Percentage do not.
        /// </summary>
        public string Number
        {
            set
            {
                _number = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Number"));
            }

            get
            {
                return _number;
            }
        }

        public string ToolTipText
        {
            set
            {
                _toolTipText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToolTipText"));
            }

            get
            {
                return _toolTipText;
            }
        }

        public double ElapsedTime
        {
            set
            {
                _elapsedTime = value;
            }

            get
            {
                return _elapsedTime;
            }
        }

        public double Percentage
        {
            set
            {
                _percentage = value;
            }

            get
            {
                return _percentage;
            }
        }

        public string PercentageToolTip
        {
            set
            {
                _percentageToolTip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PercentageToolTip"));
            }

            get
            {
                return _percentageToolTip;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
