/*
 * Gathers file helpers for the search view: mapping extensions to document types, loading recent
 * files from the host application, building tooltip text from file-system or PLM data, and finding
 * top-level assemblies. The top-assembly search starts in LookForTopAssemblyFiles. It calls
 * IsLongTimeWarnMsgRequired, which counts files per directory to decide whether to ask for
 * confirmation. It then runs GetTopAssemblies either directly or through
 * GetTopAssembliesOnNewTask, which runs it on a worker while WaitForESCKeyPress polls the dialog's
 * message queue for Esc. GetTopAssemblies asks the Document Manager for every assembly's external
 * references and keeps only files that no assembly references. Many helpers swallow exceptions and
 * return an empty or default result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.IO;
using System.Security.Principal;
using System.Windows.Input;
using System.Threading;
using System.Threading.Tasks;
using SW3DSearch.Properties;

namespace SW3DSearch.SWWPFControls {

    /// <summary>
    /// Holds a Document Manager application and a search option set up to report both external and
    /// in-context references; the same value is passed to GetExternalReferences for every assembly
    /// in one search.
    /// </summary>
    public struct SWDocumentManagerData
    {
        public readonly SolidWorks.Interop.swdocumentmgr.SwDMSearchOption dmSearchOpt;
        public readonly SolidWorks.Interop.swdocumentmgr.SwDMApplication4 dmApp;

        public SWDocumentManagerData(SolidWorks.Interop.swdocumentmgr.SwDMClassFactory dmClassFact)
        {
            string LicenseKey = SwVersion.SwDocumentManagerLicenseKey();
            dmApp = (SolidWorks.Interop.swdocumentmgr.SwDMApplication4)dmClassFact.GetApplication(LicenseKey);

            dmSearchOpt = dmApp.GetSearchOptionObject();
            // The two filter flags are OR-ed into one int bitmask, so a single
            // GetAllExternalReferences call returns both kinds of reference.
            dmSearchOpt.SearchFilters = (int)(SolidWorks.Interop.swdocumentmgr.SwDmSearchFilters.SwDmSearchExternalReference |
                                              SolidWorks.Interop.swdocumentmgr.SwDmSearchFilters.SwDmSearchInContextReference);
        }
    }

    public class SWFileUtils {

        #region - P/INVOKE -------------------------------

        /// <summary>
        /// Win32 PeekMessage, used by WaitForESCKeyPress to pull keyboard messages from the open
        /// dialog's queue without blocking.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int PeekMessage(out NativeMessage lpMsg, IntPtr window, uint wMsgFilterMin,
           uint wMsgFilterMax, uint wRemoveMsg);

        /// <summary>
        /// This range is the PeekMessage filter, so only keyboard messages are taken from the
        /// queue.
        /// </summary>
        public const int WM_KEYFIRST = 0x0100;
        public const int WM_KEYLAST = 0x0109;
        public const int WM_KEYDOWN = 0x100;
        /// <summary>
        /// Removes the peeked message, so keys consumed while waiting do not reach the dialog.
        /// </summary>
        public const int PM_REMOVE = 0x0001;
        public const int VK_ESCAPE = 0x1B;

        #endregion // P/INVOKE

        /// <summary>
        /// Size of the buffer that GetFileApplication hands to AssocQueryString.
        /// </summary>
        public static readonly int MAX_PATH = 260;
        /// <summary>
        /// IsLongTimeWarnMsgRequired asks for confirmation once the running file count exceeds
        /// this, i.e. from 501 files.
        /// </summary>
        public static readonly int FILES_THRESHOLD = 500;
        public static readonly int MAX_NO_OF_RECENT_BOOKMARKS = 5;

        /// <summary>
        /// Maps a size in device-independent units through the DPI matrix in place; with an
        /// identity matrix, or on any exception, the inputs come back unchanged.
        /// </summary>
        public static void GetDPIScaledValue(ref double width, ref double height)
        {
            try
            {
                if (!ResourceUtils.DPI_TRANSFORM_MATRIX.IsIdentity)
                {
                    System.Windows.Vector vector = new System.Windows.Vector(width, height);
                    System.Windows.Vector transformedVector = ResourceUtils.DPI_TRANSFORM_MATRIX.Transform(vector);

                    // Clamped to the finite double range before being written back.
                    width = Math.Max(double.MinValue, Math.Min(double.MaxValue, transformedVector.X));
                    height = Math.Max(double.MinValue, Math.Min(double.MaxValue, transformedVector.Y));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The extension match ignores case, e.g. "Bracket.SLDPRT" becomes ".sldprt" and maps to
        /// ePartDoc; ".sldsym" counts as a drawing only when customSymbolFile is true, and any
        /// other extension, or none, returns eUnknownDoc.
        /// </summary>
        public static Utils.FileType GetFileType(string filePath, bool customSymbolFile = false)
        {
            Utils.FileType fileType = Utils.FileType.eUnknownDoc;

            string extension = Path.GetExtension(filePath);
            extension = extension.ToLower();
            if (extension.CompareTo(".sldprt") == 0 ||
                extension.CompareTo(".prtdot") == 0 ||
                extension.CompareTo(".sldlfp") == 0 ||
                extension.CompareTo(".sldblk") == 0 ||
                extension.CompareTo(".prt") == 0 ||
                extension.CompareTo(".lfp") == 0
                )
            {
                fileType = Utils.FileType.ePartDoc;
            }
            else if (extension.CompareTo(".sldasm") == 0 ||
                     extension.CompareTo(".asmdot") == 0 ||
                     extension.CompareTo(".asm") == 0)
            {
                fileType = Utils.FileType.eAssyDoc;
            }
            else if (extension.CompareTo(".slddrw") == 0 ||
                     extension.CompareTo(".slddrt") == 0 ||
                     (customSymbolFile && extension.CompareTo(".sldsym") == 0) ||
                     extension.CompareTo(".drwdot") == 0 ||
                     extension.CompareTo(".drw") == 0)
            {
                fileType = Utils.FileType.eDrawingDoc;
            }

            return fileType;
        }

        /// <summary>
        /// Returns false with topAssemblies null when the user cancels the prompt, or when the
        /// background search is cancelled or fails; otherwise topAssemblies holds the assembly
        /// entries that no gathered assembly references.
        /// </summary>
        public static bool LookForTopAssemblyFiles(List<SWFile> files, out List<SWFile> topAssemblies)
        {
            topAssemblies = null;
            // A lazy query over the caller's list; it is enumerated once for the prompt check and
            // again by the top-assembly search.
            var assyFiles = files.Where(file => file.IsFileOfType(FilterType.eAssy));

            // Check if we need to show a warning to user if multiple directory files are be loaded
            bool msgRequired = IsLongTimeWarnMsgRequired(assyFiles.Select(file => file.FullName));
            if (msgRequired)
            {
                string infoText = ResourceUtils.GetTextFromRes("MSG_WARN_ABOUT_LONG_FILTER_TIME", "This may take a while. Are you sure?");//"This may take a while. Are you sure?"

                // Prepare message box parameters
                string caption = ResourceUtils.GetTextFromRes("msgbox_title", "SOLIDWORKS");//"SOLIDWORKS";
                // Shown only when the search may be long; choosing Cancel stops before any
                // Document Manager objects are created.
                var result = MessageBox.Show(infoText, caption, MessageBoxButton.OKCancel, MessageBoxImage.Warning);

                // Act as per user choice
                if (result.Equals(MessageBoxResult.Cancel))
                    return false; // No need to proceed ahead
            }

            // Create a class factory instance
            Type classType = Type.GetTypeFromCLSID(new Guid("00AB5D8D-2B8F-416B-9761-92FACC8872BE"));
            SolidWorks.Interop.swdocumentmgr.SwDMClassFactory dmClassFact = (SolidWorks.Interop.swdocumentmgr.SwDMClassFactory)Activator.CreateInstance(classType);

            // Large searches go to a worker that the user can cancel with Esc; small ones run here
            // and block the caller until they finish.
            if (msgRequired)
                topAssemblies = GetTopAssembliesOnNewTask(assyFiles, new SWDocumentManagerData(dmClassFact));
            else
                topAssemblies = GetTopAssemblies(assyFiles, new SWDocumentManagerData(dmClassFact));

            // A null list means the search was cancelled or failed; an empty list still counts as
            // success.
            return topAssemblies != null;
        }
        /// <summary>
        /// Counts files in each distinct directory of the given paths and returns true as soon as
        /// the running total passes FILES_THRESHOLD, e.g. two folders of 300 files each trip it on
        /// the second; paths not found on disk are skipped, and any I/O exception returns false.
        /// </summary>
        internal static bool IsLongTimeWarnMsgRequired(IEnumerable<string> filePaths)
        {
            try
            {
                List<string> assemblyPathsAlreadyEnumerated = new List<string>();
                int assemblyFileCount = 0;

                foreach (string filePath in filePaths)
                {
                    if (!File.Exists(filePath))
                        continue;

                    // Directories are compared in lower case, so differently cased paths to the
                    // same folder are enumerated only once.
                    string fileDir = Path.GetDirectoryName(filePath).ToLower();

                    if (!assemblyPathsAlreadyEnumerated.Contains(fileDir))
                    {
                        assemblyPathsAlreadyEnumerated.Add(fileDir);

                        // Get all assembly files on dir
                        IEnumerable<string> dirAssemblyFiles = Directory.EnumerateFiles(fileDir, "*.*", SearchOption.TopDirectoryOnly)
                                     .Where(file => (!Path.GetFileName(file).StartsWith("~$", StringComparison.CurrentCultureIgnoreCase) &&
                                     file.EndsWith(".sldasm", StringComparison.CurrentCultureIgnoreCase)) ||
                                     file.EndsWith(".asm", StringComparison.CurrentCultureIgnoreCase) ||
                                     file.EndsWith(".sldprt", StringComparison.CurrentCultureIgnoreCase) ||
                                     file.EndsWith(".slddrw", StringComparison.CurrentCultureIgnoreCase));

                        assemblyFileCount += dirAssemblyFiles.Count();
                    }

                    if (assemblyFileCount > FILES_THRESHOLD)
                        return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }
        /// <summary>
        /// Keeps an input file as top-level when its lowercased path is absent from the references
        /// gathered so far. Each distinct directory is enumerated once, when the first input file
        /// in it is reached, and the references of all its assemblies are added to one shared list.
        /// References from earlier directories therefore also rule files out. E.g. if A.sldasm
        /// references B.sldasm in the same folder, B is dropped and A is kept unless another
        /// gathered assembly references A. Input files not found on disk are dropped.
        /// </summary>
        public static List<SWFile> GetTopAssemblies(IEnumerable<SWFile> assemblyfiles, SWDocumentManagerData swDMData)
        {
            List<SWFile> topAssemblies = new List<SWFile>();
            List<string> assemblyPathsAlreadyEnumerated = new List<string>();
            List<string> usedAssyPaths = new List<string>();

            foreach (SWFile file in assemblyfiles)
            {
                if (!File.Exists(file.FullName))
                    continue;

                string fileDir = Path.GetDirectoryName(file.FullName).ToLower();

                if (!assemblyPathsAlreadyEnumerated.Contains(fileDir))
                {
                    // Marked the dir as already processed
                    assemblyPathsAlreadyEnumerated.Add(fileDir);

                    // Prepare grouped assembly files on dir
                    IEnumerable<string> dirAssemblyFiles = Directory.EnumerateFiles(fileDir, "*.*asm", SearchOption.TopDirectoryOnly)
                                     .Where(dirFile => !Path.GetFileName(dirFile).StartsWith("~$", StringComparison.CurrentCultureIgnoreCase) &&
                                                             (dirFile.EndsWith(".sldasm", StringComparison.CurrentCultureIgnoreCase) || dirFile.EndsWith(".asm", StringComparison.CurrentCultureIgnoreCase)));

                    // Filter out top level assemblies
                    foreach (string assyFile in dirAssemblyFiles)
                    {
                        // Optimization Logic:
                        // Instead of going through each assy file and checking if its refereced in the usedAssyPaths
                        // We first go through the Dir assemblies and find their child paths [basically all paths included that dir assy]
                        // Now in the next loop, we can chck using just index based lookup
                        // So the lookup is bit slower for loading first time, but is way faster for later loads

                        if (GetExternalReferences(assyFile, SolidWorks.Interop.swdocumentmgr.SwDmDocumentType.swDmDocumentAssembly,
                                                                swDMData.dmApp, swDMData.dmSearchOpt, out string[] extRefObjs))
                        {
                            // Paths are lowercased to match the lowercased lookup below.
                            if (extRefObjs != null)
                                usedAssyPaths.AddRange(extRefObjs.Select(path => path.ToLower()));
                        }
                    }
                }

                // A list lookup, so each check scans every gathered reference.
                if (!usedAssyPaths.Contains(file.FullName.ToLower()))
                    topAssemblies.Add(file);
            }

            return topAssemblies;
        }

        /// <summary>
        /// Busy-waits on the calling thread until the task completes, is cancelled or faults,
        /// draining keyboard messages from the open dialog in the meantime. On Esc it cancels the
        /// token and returns at once, without waiting for the task to stop.
        /// </summary>
        public static void WaitForESCKeyPress(Task inTask, CancellationTokenSource cancelTokenSource)
        {
            var peekResult = new NativeMessage();

            while (!(inTask.Status.Equals(TaskStatus.RanToCompletion) || inTask.Status.Equals(TaskStatus.Canceled) || inTask.Status.Equals(TaskStatus.Faulted)))
            {
                // A non-zero result means a message was removed into peekResult; any other key
                // message in the range is discarded.
                if (PeekMessage(out peekResult, OpenDialogInstance.Get().Handle, WM_KEYFIRST, WM_KEYLAST, PM_REMOVE) != 0)
                {
                    if (peekResult.message == WM_KEYDOWN)
                    {
                        if (VK_ESCAPE == (int)peekResult.wParam)
                        {
                            cancelTokenSource.Cancel();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the task's list only if the task ran to completion before the wait ended; after
        /// Esc, a fault or any exception it returns null, and the wait cursor is cleared in every
        /// case.
        /// </summary>
        public static List<SWFile> GetTopAssembliesOnNewTask(IEnumerable<SWFile> assemblyfiles, SWDocumentManagerData swDMData)
        {
            List<SWFile> topAssemblies = null;
            CancellationTokenSource getTopAssymCancelSource = new CancellationTokenSource();
            try
            {
                Task<List<SWFile>> task = Task.Run<List<SWFile>>(() =>
                                                    {
                                                        // The token is checked only here, before the
                                                        // Document Manager work begins; once
                                                        // GetTopAssemblies is running, Esc only stops the
                                                        // caller from waiting for it.
                                                        if (getTopAssymCancelSource.Token.IsCancellationRequested)
                                                            return null;

                                                        // The worker creates its own class factory and
                                                        // Document Manager application on its own thread.
                                                        Type classType = Type.GetTypeFromCLSID(new Guid("00AB5D8D-2B8F-416B-9761-92FACC8872BE"));
                                                        SolidWorks.Interop.swdocumentmgr.SwDMClassFactory dmClassFact = (SolidWorks.Interop.swdocumentmgr.SwDMClassFactory)Activator.CreateInstance(classType);

                                                        return GetTopAssemblies(assemblyfiles, new SWDocumentManagerData(dmClassFact));
                                                    },
                                                    getTopAssymCancelSource.Token);
                // Set after the task has started and reset in the finally block.
                Mouse.OverrideCursor = Cursors.Wait;

                // Wait for completion
                WaitForESCKeyPress(task, getTopAssymCancelSource);

                // After Esc the task may still be running, so its result is read only when it has
                // already completed.
                if (task.Status.Equals(TaskStatus.RanToCompletion))
                {
                    topAssemblies = task.Result;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                getTopAssymCancelSource.Dispose();
                Mouse.OverrideCursor = null;
            }

            return topAssemblies;

        }

        /// <summary>
        /// Opens the document through the Document Manager and returns true only when it opened
        /// without error and GetAllExternalReferences returned a string array, which goes to
        /// externalRefObjs. Any other outcome, including a null dmApp or a thrown exception,
        /// returns false with externalRefObjs null.
        /// </summary>
        public static bool GetExternalReferences(string dmDocPath, SolidWorks.Interop.swdocumentmgr.SwDmDocumentType dmDocType, SolidWorks.Interop.swdocumentmgr.SwDMApplication4 dmApp,
                                                 SolidWorks.Interop.swdocumentmgr.SwDMSearchOption dmSearchOpt, out string[] externalRefObjs)
        {
            externalRefObjs = null;

            try
            {
                // Starts as a failure code, so a skipped GetDocument call counts as an error.
                SolidWorks.Interop.swdocumentmgr.SwDmDocumentOpenError openError = SolidWorks.Interop.swdocumentmgr.SwDmDocumentOpenError.swDmDocumentOpenErrorFail;
                SolidWorks.Interop.swdocumentmgr.SwDMDocument18 dmDoc = (SolidWorks.Interop.swdocumentmgr.SwDMDocument18)dmApp?.GetDocument(dmDocPath, dmDocType, true, out openError);
                try
                {
                    if (openError.Equals(SolidWorks.Interop.swdocumentmgr.SwDmDocumentOpenError.swDmDocumentOpenErrorNone))
                    {
                        dynamic extRefObjs = dmDoc?.GetAllExternalReferences(dmSearchOpt);
                        if (extRefObjs != null && extRefObjs is string[])
                        {
                            externalRefObjs = extRefObjs as string[];
                            return true;
                        }
                    }
                }
                finally
                {
                    // Runs even when reading the references fails, so an opened document is always
                    // closed.
                    dmDoc?.CloseDoc();
                }
            }
            catch (Exception)
            {
            }

            return false;
        }
        /// <summary>
        /// Builds one SWFile per recent file reported by the host, in the host's order, with Index
        /// set to each file's position. The host returns parallel arrays: paths and display names
        /// interleaved in one string array, and thumbnails, pin states and platform flags with one
        /// entry per file. Any exception returns the entries built so far.
        /// </summary>
        public static List<SWFile> GetSWRecentFiles()
        {
            List<SWFile> lstRecentSWFiles = new List<SWFile>();
            object[] tumbnailsArray = null;

            try
            {
                SWDSInternalLib.ISldWorksDSInternal swApp = (SWDSInternalLib.ISldWorksDSInternal)SwAddin.SwApp;
                SWDSInternalLib.Token token = Utils.GetTokenObject("YOUR_RECENT_FILE_QUERY_TOKEN");
                swApp.GetRecentFilesData(token, out object info, out object tumbnailsVariant, out object pinSate, out object isIn3DExper);

                if (info != null)
                {
                    string[] infoArr = info as string[];
                    tumbnailsArray = tumbnailsVariant as object[];
                    bool[] pinStateArray = pinSate as bool[];
                    bool[] isIn3DExperArr = isIn3DExper as bool[];

                    // The thumbnail array sets the file count; the other arrays must match it (the
                    // info array twice as long), or indexing throws and the loop stops.
                    int fileCount = tumbnailsArray.Length;
                    for (int fileIndex = 0; fileIndex < fileCount; fileIndex++)
                    {
                        Image bitmapImage = null;
                        if (tumbnailsArray[fileIndex] != null)
                            bitmapImage = PictureDispConverter.Convert(tumbnailsArray[fileIndex]);

                        // Two info strings per file: for fileIndex 2 the path is infoArr[4] and
                        // the display name is infoArr[5].
                        string filePath = infoArr[(fileIndex * 2)];
                        string displayName = infoArr[(fileIndex * 2) + 1];
                        bool isPinned = pinStateArray[fileIndex];
                        bool isIn3DExpPlat = isIn3DExperArr[fileIndex];
                        // The constructor has already turned the bitmap into a BitmapSource
                        // thumbnail, which is why the bitmap can be disposed straight after.
                        SWFile swFile = new SWFile(filePath, displayName, (Bitmap)bitmapImage, isPinned, fileIndex, isIn3DExpPlat);
                        lstRecentSWFiles.Add(swFile);

                        // Important: Release the image to avoid unneeded memory
                        if (bitmapImage != null)
                            bitmapImage.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Releases every thumbnail COM object, even when the loop stopped early.
                if (tumbnailsArray != null)
                {
                    // Important: Release all tumbnails object refs
                    foreach (object obj in tumbnailsArray)
                    {
                        if (obj != null)
                            Marshal.ReleaseComObject(obj);
                    }
                    tumbnailsArray = null;
                }
            }

            return lstRecentSWFiles;
        }

        /// <summary>
        /// Passes the file length to ShlwapiUtils.StrFormatByteSize; if reading the length throws,
        /// an empty string is returned.
        /// </summary>
        public static string GetFileSizeInReadableFormat(string filePath)
        {
            StringBuilder sizeText = new StringBuilder();
            try
            {
                long size = new System.IO.FileInfo(filePath).Length;

                ShlwapiUtils.StrFormatByteSize(size, sizeText, sizeText.MaxCapacity);
            }
            catch (Exception)
            {
            }

            return sizeText.ToString();
        }

        /// <summary>
        /// Translates the owner SID of the file to an account name; the result is empty when the
        /// file cannot be read or the owner cannot be translated.
        /// </summary>
        public static string GetFileOwner(string filePath)
        {
            string owner = "";

            try
            {
                // Owner
                owner = File.GetAccessControl(filePath).GetOwner(typeof(NTAccount)).ToString();
            }
            catch (Exception)
            {
            }

            return owner;
        }

        /// <summary>
        /// Asks the Windows file-association API for the friendly document-type name of the
        /// extension, into a MAX_PATH buffer; the returned code is not inspected, and the buffer's
        /// text is returned either way.
        /// </summary>
        public static string GetFileApplication(string filePath)
        {
            StringBuilder appName = new StringBuilder("", MAX_PATH);

            try
            {
                // Application
                string extension = Path.GetExtension(filePath);
                uint pcchOut = (uint)MAX_PATH;
                uint hResult = ShlwapiUtils.AssocQueryString(ASSOCF.ASSOCF_INIT_DEFAULTTOSTAR, ASSOCSTR.ASSOCSTR_FRIENDLYDOCNAME, extension, null, appName, ref pcchOut);
            }
            catch (Exception)
            {
            }

            return appName.ToString();
        }

      

        /// <summary>
        /// The last write time is read in UTC and shown in local time as the culture's long date
        /// followed by its short time; any exception gives an empty string.
        /// </summary>
        public static string GetFileDate(string fullName)
        {
            try
            {//DateMod Get file Date modified
                DateTime fileDate = File.GetLastWriteTimeUtc(fullName).ToLocalTime();
                string sDate = fileDate.ToLongDateString();
                string sTime = fileDate.ToShortTimeString();

                return sDate + " " + sTime;
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds tooltip text from one of two sources. For platform files, the host returns JSON
        /// that is parsed into a dictionary and read by lowercased key, so "Owner" and "owner" both
        /// match and unknown keys are ignored. For local files, type name, size, modification date
        /// and owner come from the file system only when the file exists, while the location is
        /// always the path's directory. Any exception, such as a non-string JSON value failing its
        /// cast, returns an empty string.
        /// </summary>
        public static string GetPLMData(string filePath, bool isFileIn3DExpPlatform = false)
        {
            string plmInfoString = "";

            try
            {
                if (isFileIn3DExpPlatform)
                {
                    string plmOwner = "";
                    string plmModificationDate = "";
                    string plmCollSpace = "";
                    string plmDescription = "";
                    string plmState = "";
                    string plmRevision = "";
                    string cloudType = "";

                    SWDSInternalLib.ISldWorksDSInternal swApp = (SWDSInternalLib.ISldWorksDSInternal)SwAddin.SwApp;
                    SWDSInternalLib.Token token = Utils.GetTokenObject("YOUR_PLM_PROPERTIES_TOKEN");

                    string plmDataJson = swApp.GetFilePLMData(token, filePath);
                    if (!string.IsNullOrEmpty(plmDataJson))
                    {
                        System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                        var plmInfoDict = serializer.Deserialize<Dictionary<string, object>>(plmDataJson);

                        if (plmInfoDict != null)
                        {
                            // Keys are not case sensitive
                            foreach (KeyValuePair<string, object> item in plmInfoDict)
                            {
                                switch (item.Key.ToLower())
                                {
                                    case "revision":
                                        plmRevision = (string)item.Value;
                                        break;
                                    case "maturitystate":
                                        plmState = (string)item.Value;
                                        break;
                                    case "owner":
                                        plmOwner = (string)item.Value;
                                        break;
                                    case "modificationdate":
                                        plmModificationDate = (string)item.Value;
                                        // A parseable date is reformatted the same way as in
                                        // GetFileDate; otherwise the raw text is shown.
                                        if (DateTime.TryParse(plmModificationDate, out DateTime fileDate))
                                        {
                                            string sDate = fileDate.ToLongDateString();
                                            string sTime = fileDate.ToShortTimeString();
                                            plmModificationDate = sDate + " " + sTime;
                                        }
                                        break;
                                    case "collaborativespace":
                                        plmCollSpace = (string)item.Value;
                                        break;
                                    case "description":
                                        plmDescription = (string)item.Value;
                                        break;
                                    case "type":
                                        cloudType = (string)item.Value;
                                        break;
                                }
                            }
                        }
                    }

                    string cloudProps = ResourceUtils.GetTextFromRes("IDS_TIP_CLOUD_PREVIEW_CTRL_PROPS", "Type: {0}\nRevision: {1}\nMaturity State: {2}\nOwner: {3}\nModification Date: {4}\nCollaborative Space: {5}\nDescription: {6}");
                    // The argument order (type, revision, maturity state, owner, date, space,
                    // description) must match the placeholders {0} to {6} of the template.
                    plmInfoString = string.Format(cloudProps, cloudType, plmRevision, plmState, plmOwner, plmModificationDate, plmCollSpace, plmDescription);
                }
                else
                {
                    string fileOwner = "";
                    string fileSize = "";
                    string fileDateMod = "";
                    string fileApplication = "";

                    if (File.Exists(filePath))
                    {
                        fileOwner = GetFileOwner(filePath);

                        fileSize = GetFileSizeInReadableFormat(filePath);

                        fileDateMod = GetFileDate(filePath);

                        fileApplication = GetFileApplication(filePath);
                    }

                    //Location
                    string fileLocation = Path.GetDirectoryName(filePath);

                    //Tooltip
                    string tooltipText = ResourceUtils.GetTextFromRes("IDS_TIP_PREVIEW_CTRL_PROPS", "Type: {0}\nSize: {1}\nDate Modified: {2}\nOwner: {3}\nLocation: {4}");

                    // The arguments fill type, size, date, owner and location, in the order of the
                    // template's placeholders {0} to {4}.
                    plmInfoString = string.Format(tooltipText, fileApplication, fileSize, fileDateMod, fileOwner, fileLocation);
                }

            }
            catch (Exception)
            {
            }

            return plmInfoString;
        }
    }
}
