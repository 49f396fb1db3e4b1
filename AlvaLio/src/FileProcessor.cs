/*
 * Scans the SW part, assembly and drawing files under a set of source folders, reads them through
 * the Document Manager API, renames some kinds of bad file names, and records every finding
 * through a FilePrepLogger. Run sets the order: FetchFilesAndReferences lists the files and builds
 * the reference maps, AnalyzeFiles fills the problem lists, then SetupBackupDirectory and
 * RepairFileNames back up, re-point and rename files before the Log methods write their sections.
 * AllRefMap (referenced path to referencing files), FilesToRefsMap (file to its references) and
 * PathToDocMap (path to open document) are shared by nearly every step, and UpdateDialogData
 * re-keys most structures after each rename. When duplicates remain, the public CopyFiles and
 * MergeFiles work on the review grid entries, and CopyFiles must back files up before MergeFiles,
 * which reads the backup failure flag CopyFiles leaves. ClearAll resets the collected state
 * between runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;

using Microsoft.Win32;
using SolidWorks.Interop.swdocumentmgr;

namespace AlvaLio
{
    /// <summary>
    /// Keeps all analysis state in instance fields, and lists such as AllFiles and FilesWithDupes
    /// only grow during a run, so ClearAll must be called before the same instance analyses another
    /// set of folders.
    /// </summary>
    public class FileProcessor : IProcessFiles
    {

        #region Private Data
        // ==============
        // Private Data
        // ==============
        public MainWindow Owner;
        /// <summary>
        /// Read once when the instance is built; every lazy creation of swDocMgr passes this key to
        /// GetApplication.
        /// </summary>
        private string sLicenseKey = SwVersion.SwDocumentManagerLicenseKey();

        /// <summary>
        /// Root folder for backups: SetupBackupDirectory creates it plus one subfolder per source
        /// folder. ClearAll sets it back to empty, so SetBackupDirectory must be called again
        /// before the next Run, or CreateDirectory throws for the empty path.
        /// </summary>
        public string BackupDirectory = "";

        // Data to be used in the preprocessing analysis and/or performed operations
        //
        public List<string> AllFiles = new List<string>();
        /// <summary>
        /// Filled only when both the Spaces and SpacesNonSW options are set; these paths are only
        /// tested for spaces at the ends of the name and are not opened as documents.
        /// </summary>
        public List<string> AllNonSWFiles = new List<string>();
        /// <summary>
        /// Child-to-parent map built by GetReferencedDocs: each referenced path maps to the list of
        /// files that reference it. The rename and merge code reads it to find which documents need
        /// ReplaceReference, and UpdateDialogData moves an entry to its new key after a rename.
        /// </summary>
        public RefMap AllRefMap = new RefMap();
        /// <summary>
        /// Parent-to-child map: each opened file maps to its own reference list, with
        /// GetChangedReferences substitutions already applied; the missing-reference check and the
        /// drawing configuration checks read it.
        /// </summary>
        public RefMap FilesToRefsMap = new RefMap();
        /// <summary>
        /// Groups paths under a match key: the bare file name, the name plus a configuration-name
        /// hash, or the name plus a creation date. At the end of AnalyzeFiles only groups with two
        /// or more paths are kept, which Run uses to decide whether to open the review tab.
        /// </summary>
        public RefMap FilesWithDupes = new RefMap();
        /// <summary>
        /// Maps a file to the interconnect references the Document Manager reported for it; read
        /// only by ReportInterconnectLinks.
        /// </summary>
        private RefMap InterconnectRefs = new RefMap();
        /// <summary>
        /// Keyed by the summed hash of a file's configuration names, holding the names that
        /// produced that sum.
        /// </summary>
        private ConfigMap ConfigNameMap = new ConfigMap();
        
        // File to configurations for which the configs are out of date
        private Dictionary<string, HashSet<string>> FilesToOutDateConfigName = new Dictionary<string, HashSet<string>>();
        // File to configurations list in the given file
        private Dictionary<string, HashSet<string>> FilesToConfigNameList = new Dictionary<string, HashSet<string>>();
        
        /// <summary>
        /// Maps a virtual component reference path to the file that contains it. These paths are
        /// excluded from the missing-file check and only logged for space and length problems in
        /// AnalyzeFiles.
        /// </summary>
        private Dictionary<string, string> VirtualCompReferences = new Dictionary<string, string>();
        /// <summary>
        /// Collects every log line, statistic and section and finally writes the HTML report; all
        /// access goes through GetFilePrepLogger.
        /// </summary>
        private FilePrepLogger filePrepLogger = new FilePrepLogger();

        // Data to be used by the preprocessing analysis
        //
        private List<string> DirList = new List<string>();
        
        /// <summary>
        /// Paths whose base name starts or ends with a space; RepairFileNames renames each through
        /// RemoveSpaces.
        /// </summary>
        private List<string> FilesWithSpaces = new List<string>();
        /// <summary>
        /// Paths whose base name is shorter than three characters. Besides AnalyzeFiles,
        /// RemoveSpaces also appends its result here, so an entry can be a new name that is not yet
        /// on disk when the short-name pass reads it.
        /// </summary>
        private List<string> FilesWithShortNames = new List<string>();
        /// <summary>
        /// Paths ending in .prt, .asm or .drw, which RepairFileNames renames to the .SLDPRT,
        /// .SLDASM or .SLDDRW form.
        /// </summary>
        private List<string> FilesWithOldFormat = new List<string>();
        /// <summary>
        /// Filled by AnalyzeFiles from IsOldSWVerFile and written out by
        /// LogFilesSavedWithOldVersion.
        /// </summary>
        private List<string> filesSavedWithOldVersion = new List<string>(); //for storing list of files having earlier version of SW
        /// <summary>
        /// Files with at least one configuration whose 3DEXPERIENCE type is Exchange, found by
        /// Collect3dIncompatibleFiles and written by Log3DIncompatibleFiles.
        /// </summary>
        private HashSet<string> IncompatibleFiles = new HashSet<string>();
        
        // Docs identified with the path-to-doc map
        private Dictionary<string, SwDMDocument24> PathToDocMap = new Dictionary<string, SwDMDocument24>();
        
        // Source directory and backup directories for the backup setup
        private Dictionary<string, string> BackupFolderMap = new Dictionary<string, string>();



        /// <summary>
        /// Created lazily by whichever of RepairFileNames, GetReferencedDocs, AnalyzeFiles,
        /// MergeFiles or IsOldSWVerFile runs first. Only the factory is tested for null, so
        /// swDocMgr is taken to be set whenever swClassFact is.
        /// </summary>
        private SwDMClassFactory swClassFact;
        private SwDMApplication swDocMgr;
        /// <summary>
        /// Set whenever a repair or merge step skips a read-only file; RepairFileNames and
        /// MergeFiles show one warning box at their end and then reset it.
        /// </summary>
        private bool ReadOnlyFilesExist;
        // Set when a backup copy fails: RepairFileNames and MergeFiles then change no file on disk.
        private bool BackupFailed;

        #endregion


        #region Accessors
        // =========================
        // Accessors
        // =========================
        private ref FilePrepLogger GetFilePrepLogger()
        {
            // Returns a reference to the field itself, so every call made through it acts on the
            // one stored logger and not on a copy, whatever kind of type FilePrepLogger is.
            return ref this.filePrepLogger;
        }

        /// <summary>
        /// Static, so one resource helper is shared by all FileProcessor instances; Run creates it
        /// on first use when nothing has set it.
        /// </summary>
        private static ResourceStringsHelper m_resString;
        public static ResourceStringsHelper ResString
        {
            get { return m_resString; }
            set { m_resString = value; }
        }
        public void SetBackupDirectory(string dirName) { this.BackupDirectory = dirName; }
        /// <summary>
        /// The log directory is held by the logger; GetLogDirectory reads it back for the folder
        /// dialog Run opens after exporting the report.
        /// </summary>
        public void SetLogDirectory( string dirName ) { this.GetFilePrepLogger().SetLogDirectory(dirName); }
        public string GetLogDirectory() { return this.GetFilePrepLogger().GetLogDirectory(); }
        /// <summary>
        /// Appends each folder with exactly one trailing backslash, e.g. C:\Work becomes C:\Work\
        /// and C:\Work\ stays as it is. That exact text matters: the DirList.Find calls compare
        /// paths against it, BackupFolderMap is keyed by it, and AddFileToBackup cuts it out of
        /// file paths. Repeated folders are added again.
        /// </summary>
        public void AddSourceDirectories(List<string> dirList)
        {
            foreach (string dir in dirList)
            {
                string tmpDirName = String.Format("{0}{1}", dir, (dir.EndsWith(@"\")) ? "" : @"\");
                this.DirList.Add(tmpDirName);
            }
        }
        #endregion

        #region Private Methods
        // =========================
        // Private Methods
        // =========================
        private string Quotize(string str)
        {
            return "\"" + str + "\"";
        }

        /// <summary>
        /// Resets every per-run collection, the read-only flag, the backup directory and the
        /// logger, but keeps swClassFact, swDocMgr and Owner, so the Document Manager connection is
        /// reused by the next run.
        /// </summary>
        public void ClearAll()
        {
            // Data to be used in the preprocessing analysis and/or performed operations
            //
            this.BackupDirectory = string.Empty;
            this.DirList.Clear();
            this.FilesWithDupes.Clear();
            this.FilesWithSpaces.Clear();
            this.FilesWithShortNames.Clear();
            this.FilesWithOldFormat.Clear();
            this.filesSavedWithOldVersion.Clear();
            this.AllFiles.Clear();
            this.AllNonSWFiles.Clear();
            this.AllRefMap.Clear();
            this.FilesToRefsMap.Clear();
            this.PathToDocMap.Clear();
            this.InterconnectRefs.Clear();
            this.ConfigNameMap.Clear();
            this.FilesToOutDateConfigName.Clear();
            this.FilesToConfigNameList.Clear();
            this.VirtualCompReferences.Clear();
            this.IncompatibleFiles.Clear();
            this.BackupFolderMap.Clear();

            this.ReadOnlyFilesExist = false;

            this.GetFilePrepLogger().ClearAll();
        }
        /// <summary>
        ///  Based on the file name determines the type of file.
        /// </summary>
        /// <returns>SwDmDocumentType</returns>
        private SwDmDocumentType GetSolidWorksFileType(string fileName)
        {
            SwDmDocumentType retVal;

            if (fileName.ToLower().EndsWith("sldprt") ||
                fileName.ToLower().EndsWith(".prt"))
            {
                retVal = SwDmDocumentType.swDmDocumentPart;
            }
            else if (fileName.ToLower().EndsWith("sldasm") ||
                     fileName.ToLower().EndsWith(".asm"))
            {
                retVal = SwDmDocumentType.swDmDocumentAssembly;
            }
            else if (fileName.ToLower().EndsWith("slddrw") ||
                      fileName.ToLower().EndsWith(".drw"))
            {
                retVal = SwDmDocumentType.swDmDocumentDrawing;
            }
            else
            {
                retVal = SwDmDocumentType.swDmDocumentUnknown;
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether a file is locked based on whether trying to open 
        ///  the file causes an exception
        /// </summary>
        protected static bool IsFileLocked(string filePath)
        {
            //here we can do a try/catch to determine if the file is in use
            try
            {
                using (Stream stream = new FileInfo(filePath).Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }

            return false;
        }

        /// <summary>
        /// Return whether a file's read-only attribute has been set
        /// </summary>
        private static bool IsFileReadOnly(string fileName)
        {
            // FileInfo.IsReadOnly also returns true when the file does not exist, so callers treat
            // a missing path the same as a read-only one and skip it.
            FileInfo fileInfo = new FileInfo(fileName);
            return fileInfo.IsReadOnly;
        }
        /// <summary>
        /// Return size for the given file's, or a value 0 if it does not exist
        /// </summary>
        private static long GetFileSize(string fileName)
        {
            // A missing file adds zero, so the report total covers only files that still exist
            // after renames and merges.
            long fileSize = 0;

            FileInfo file = new FileInfo(fileName);

            if (file.Exists)
            {
                fileSize = file.Length;
            }

            return fileSize;
        }
        /// <summary>
        /// Get Start and Stop Date/Time, elapsed time, user and computer name, and 
        ///   log results in the log file
        /// </summary>
        public void Run(in FPOptions fpo)
        {
            // Created lazily because nearly every log message below is looked up through it.
            if (ResString == null)
            {
                ResString = new ResourceStringsHelper();
            }

            // This can take some time if there are lots of files
            Mouse.OverrideCursor = Cursors.Wait;

            // Marks the start of the analysis for the timing written into the report.
            this.GetFilePrepLogger().SetAnalysisStartTime();

            // Just get the full SW files from the folders and
            // if the non-SW files are included, then get all files
            // from each folder
            var bIsFilesRetrieved = FetchFilesAndReferences(in fpo);

            // False when locked files were found: analysis and repair are skipped and only the
            // wait cursor is reset.
            if (bIsFilesRetrieved)
            {
                // analyze command 
                var retVal = AnalyzeFiles(fpo.Dupes, fpo.DupeMatchType, fpo.Spaces, fpo.Extend, fpo.FileRefs, fpo.ConfigRefs, fpo.CusPropChecks, fpo.ConfigOutDate, fpo.FileIncompatible, fpo.SpacesNonSW);

                // 'repair' command
                SetupBackupDirectory();

                // Must follow SetupBackupDirectory, because AddFileToBackup copies only into
                // subfolders already recorded in BackupFolderMap.
                RepairFileNames(retVal);

                // Writes the per-user registry value from the same Spaces and SpacesNonSW options
                // that decided whether non-SW files were read.
                WriteRegKeyIncludeNonSWFiles(in fpo);
                LogFilesSavedWithOldVersion();
                LogOutOfDateConfigurationData(retVal);
                LogFileSpecificConfigData();
                Log3DIncompatibleFiles(retVal);
                
                var retVal2 = false;
                
                // Interconnect links are reported only when the IC option is set.
                if (fpo.IC)
                    retVal2 = ReportInterconnectLinks();

                Mouse.OverrideCursor = null;

                // FilesWithDupes now holds only groups with more than one file, so any entry means
                // there is something to review; in that case this method neither closes the
                // documents nor exports the report.
                if (FilesWithDupes.Count > 0)
                {
                    EnableReviewTab();
                }
                else
                {
                    CloseDocsAndExportReport();

                    // Modal dialog pointing at the log directory the report was just written to.
                    OpenFileLocation inst = new OpenFileLocation(this.GetLogDirectory());
                    inst.ShowDialog();
                }
            }
            // Also reached after the early exit for locked files, so the wait cursor is cleared on
            // both paths.
            Mouse.OverrideCursor = null;
        }
        /// <summary>
        /// Closes every cached document, writes statistics and the HTML report, then CleanUp
        /// removes empty backup subfolders. It is public, and Run calls it only when no duplicate
        /// groups remain. PathToDocMap is not emptied here.
        /// </summary>
        public void CloseDocsAndExportReport()
        {
            foreach (KeyValuePair<string, SwDMDocument24> pair in PathToDocMap)
            {
                pair.Value.CloseDoc();
            }
            
            ExportAnalysisReportHTML();
            this.CleanUp();
        }
        private void ExportAnalysisReportHTML()
        {
            // Counted at export time, so paths renamed or removed by the repair and merge steps
            // are reflected.
            int numFiles = AllFiles.Count();

            // ----  Export analysis results as an HTML file

            // Log the Expected number of archived items
            long summedFileSize = 0;

            // Only the three long extensions are counted by type; an old .prt, .asm or .drw file
            // that was not converted adds to the total and size but to no type. Example: a.SLDPRT,
            // b.sldasm and c.prt give SLDPRT 1, SLDASM 1, SLDDRW 0 and a total of 3.
            Dictionary<string, int> SWFilesCount = new Dictionary<string, int>{
                                                   { ".SLDASM", 0 },
                                                   { ".SLDDRW", 0 },
                                                   { ".SLDPRT", 0 }
                                               };
            foreach (string file in AllFiles)
            {
                summedFileSize += GetFileSize(file);

                if (file.ToLower().EndsWith(".sldasm"))
                {
                    SWFilesCount[".SLDASM"]+= 1;
                }
                else if (file.ToLower().EndsWith(".slddrw")) SWFilesCount[".SLDDRW"] +=1;
                else if (file.ToLower().EndsWith(".sldprt")) SWFilesCount[".SLDPRT"] +=1;
            }
            // The number of source folders given, not of the subfolders searched under them.
            int dirCount = this.DirList.Count();
            this.GetFilePrepLogger().LogStats(summedFileSize, dirCount, numFiles, SWFilesCount);
            this.GetFilePrepLogger().ExportResultsToHTML();

        }
        /// <summary>
        /// Writes one line per non-empty interconnect reference, paired with the file that holds
        /// it, and returns true if at least one line was written.
        /// </summary>
        private bool ReportInterconnectLinks()
        {
            var bRetVal = false;
            foreach (var pair in this.InterconnectRefs)
            {
                string key = pair.Key;
                List<string> filesWhereUsed = pair.Value;
                foreach (var file in filesWhereUsed)
                {
                    if (!string.IsNullOrEmpty(file)) // There are lots of null refs here
                    {
                        this.GetFilePrepLogger().LogInterconnect(key, file);
                        bRetVal = true;
                    }
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Pads the base name with underscores up to three characters, then, if that path is taken,
        /// tries name(0), name(1) and so on until the path is free. Example: ab.SLDPRT becomes
        /// ab_.SLDPRT, or ab_(0).SLDPRT when ab_.SLDPRT exists. The result is always true.
        /// </summary>
        private bool ExtendFileName(out string retStr, string filePath)
        {
            bool bRetVal = true;

            string tmpNewFileName = Path.GetFileNameWithoutExtension(filePath);

            // Empty body: the loop header itself adds one underscore per step, so a one-letter
            // name gets two.
            for (; tmpNewFileName.Length < 3; tmpNewFileName = tmpNewFileName + "_")
            {
                ;
            }

            int newSuffix = 0;
            retStr = Path.GetDirectoryName(filePath) + "\\" + tmpNewFileName + Path.GetExtension(filePath);

            while (File.Exists(retStr))
            {
                retStr = Path.GetDirectoryName(filePath) + "\\" + tmpNewFileName + "(" + newSuffix.ToString() + ")" + Path.GetExtension(filePath);
                newSuffix += 1;
            }

            return bRetVal;
        }
        /// <summary>
        /// Replaces blanks only at the two ends of the base name, spaces by underscores and tabs by
        /// dashes, leaving inner spaces alone. Example: " a b .SLDPRT" becomes "_a b_.SLDPRT". The
        /// first candidate has no suffix, then (1), (2) and so on are tried until no file has that
        /// path; unlike ExtendFileName the numbering starts at 1.
        /// </summary>
        private bool RemoveSpaces(out string retStr, string filePath)
        {
            bool bRetVal = true;

            StringBuilder tmpNewFileName = new StringBuilder(Path.GetFileNameWithoutExtension(filePath));

            //This replaces any spaces or tabs at the beginning or end of the file name with underscores or dashes

            for (int i = 0; i < tmpNewFileName.Length; i++)
                if (!ReplaceBlankChar(ref tmpNewFileName, i)) break;

            // Scans back from the end and stops at the first non-blank; for a name made only of
            // blanks the first loop has already replaced them all, so this one stops at once.
            for (int i = tmpNewFileName.Length - 1; i >= 0; i--)
                if (!ReplaceBlankChar(ref tmpNewFileName, i)) break;

            int newSuffix = 0;

            do
            {
                string sNewSuffix = (newSuffix == 0) ? "" : newSuffix.ToString();
                retStr = Path.GetDirectoryName(filePath) + "\\" + tmpNewFileName.ToString();
                
                if (sNewSuffix.Length != 0)
                    retStr = retStr + "(" + sNewSuffix + ")";  

                retStr = retStr + Path.GetExtension(filePath);
                newSuffix += 1;

            } while (File.Exists(retStr));

            // A result still under three characters is queued for the short-name pass, e.g. "
            // a.SLDPRT" gives "_a", so the same file is also lengthened later in RepairFileNames.
            if (Path.GetFileNameWithoutExtension(retStr).Length < 3)
            {
                this.FilesWithShortNames.Add(retStr);
            }

            return bRetVal;
        }
        /// <summary>
        /// For each file that references filePath per AllRefMap, backs it up, takes its document
        /// from swModifiedDocs, PathToDocMap or a fresh writable GetDocument, and calls
        /// ReplaceReference in memory; disk changes only when the caller saves swModifiedDocs.
        /// Sharing that map across calls means a parent referencing several renamed files is opened
        /// once and gets all its replacements before one save. Read-only parents are skipped
        /// without a log line. An unknown parent type returns false before UpdateDialogData runs.
        /// </summary>
        private bool BackupAndRepairReferences(string filePath, string newFilePath, ref Dictionary<string, SwDMDocument24> swModifiedDocs)
        {
            List<string> filesWhereUsed = new List<string>();
            // When filePath has no parents, filesWhereUsed comes back null; UpdateDialogData
            // stores the list only under a key it found, so the null is not put into AllRefMap.
            bool foundParent = AllRefMap.TryGetValue(filePath, out filesWhereUsed);
            if (foundParent)
            {
                foreach (var fileWhereUsed in filesWhereUsed)
                {
                    // add fileWhereUsed to backup directory
                    SwDmDocumentType swDmDocType = GetSolidWorksFileType(fileWhereUsed.ToLower());
                    if (swDmDocType == SwDmDocumentType.swDmDocumentUnknown)
                        return false;


                    // Picks the first source folder whose text, without its trailing backslash,
                    // occurs anywhere in the parent's folder path; with overlapping source folders
                    // the earlier one in DirList wins. A null result makes AddFileToBackup copy
                    // nothing.
                    string tmpSourceDir = DirList.Find(x => Path.GetDirectoryName(fileWhereUsed).Contains(x.Trim(new char[] { '\\' })));
                    string tmpFileOrBackupDir = AddFileToBackup(tmpSourceDir, fileWhereUsed);

                    SwDmDocumentOpenError swError = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;
                    // Lookup order is the documents already changed in this repair, then the
                    // cached documents, and only then a new writable open.
                    bool isValueFound = swModifiedDocs.TryGetValue(fileWhereUsed, out SwDMDocument24 swDoc);
                    if (!isValueFound)
                    {
                        var found = this.PathToDocMap.TryGetValue(fileWhereUsed, out swDoc);
                        if (!found)
                        {
                            swDoc = (SwDMDocument24)swDocMgr.GetDocument(fileWhereUsed, swDmDocType, false, out swError);
                        }
                    }
                    if (swDoc != null)
                    {
                        // We can't fix any read-only files. 
                        if (!FileProcessor.IsFileReadOnly(fileWhereUsed))
                        {
                            // Cached so the final move step and CloseDocsAndExportReport can close
                            // it.
                            this.PathToDocMap[fileWhereUsed] = swDoc;
                            SwDMSearchOption searchOption = swDocMgr.GetSearchOptionObject();
                            var refs = swDoc.GetAllExternalReferences5(searchOption, out object brokenRefVar, out object virtualComps, out object timeStamps, out object interconnects);
                            swDoc.ReplaceReference(filePath, newFilePath);

                            // get the ref array for each of these files so
                            // that the virtualCompReferences is updated 
                            swModifiedDocs[fileWhereUsed] = swDoc;
                        }
                    }
                }
            }
            // Re-keys the shared maps and lists to the new path, so later lookups in the repair
            // passes already see the new name.
            UpdateDialogData(filePath, newFilePath, filesWhereUsed);
            return true;
        }
        /// <summary>
        /// Returns the new extension and sets retStr to the path with everything after the last dot
        /// replaced by it. Example: C:\W\gear.prt gives .SLDPRT and C:\W\gear.SLDPRT. Only the last
        /// three letters are tested, in lower case, so .PRT also works. A path with no dot returns
        /// an empty string and leaves retStr empty.
        /// </summary>
        private string ConvertToNewFormat(out string retStr, string filePath)
        {
            string newFileExt = string.Empty;
            retStr = string.Empty;
            if (filePath.ToLower().EndsWith("prt")) newFileExt = ".SLDPRT";
            else if (filePath.ToLower().EndsWith("asm")) newFileExt = ".SLDASM";
            else if (filePath.ToLower().EndsWith("drw")) newFileExt = ".SLDDRW";

            if (filePath != null)
            {
                var i = 0;
                if ((i = filePath.LastIndexOf('.')) == -1) {
                    return "";
                }
                retStr = filePath.Substring(0, i);
                retStr = retStr + newFileExt;
            }

            return newFileExt;
        }
        /// <summary>
        /// Runs three passes in order, old extensions, then spaces at the ends, then short names;
        /// each pass backs up the file, records old to new in correctedFileMap and re-points the
        /// parents in memory. Only after all passes are the parents saved and the files moved, so a
        /// backup failure in any pass can still cancel every change. Read-only files are logged,
        /// skipped and trigger one warning box at the end.
        /// </summary>
        private void RepairFileNames(ReturnValues_e missingDataFound)
        {

            // Created here as well because RepairFileNames can open parent documents through
            // swDocMgr.
            if (swClassFact == null)
            {
                swClassFact = Activator.CreateInstance(Type.GetTypeFromProgID("SwDocumentMgr.SwDMClassFactory.1")) as SwDMClassFactory;
                swDocMgr = swClassFact.GetApplication(sLicenseKey);
            }
            // If there is nothing to repair, just log the successful msg and exit
            if (this.FilesWithSpaces.Count == 0 && this.FilesWithShortNames.Count == 0 && this.FilesWithOldFormat.Count == 0)
            {
                if (missingDataFound == ReturnValues_e.None)
                    GetFilePrepLogger().Log(ResString.GetResourceString(ResourceStrings.OperationPerformedSuccessfully));

                if (missingDataFound.HasFlag(ReturnValues_e.FileRefs))
                    GetFilePrepLogger().Log(ResString.GetResourceString(ResourceStrings.MissingRefsFoundMsg));

                if (missingDataFound.HasFlag(ReturnValues_e.ConfigRefs))
                    GetFilePrepLogger().Log(ResString.GetResourceString(ResourceStrings.MissingConfigsFoundMsg));

                if (missingDataFound.HasFlag(ReturnValues_e.Properties))
                    GetFilePrepLogger().Log(ResString.GetResourceString(ResourceStrings.MismatchedPropsFoundMsg));

                return;
            }

            // Parent documents changed in memory, keyed by path, so each is saved once after all
            // passes.
            Dictionary<string, SwDMDocument24> swModifiedDocs = new Dictionary<string, SwDMDocument24>();
            // Original path to new path; the move step at the end renames on disk from this map
            // alone.
            Dictionary<string, string> correctedFileMap = new Dictionary<string, string>();

            foreach (string filePath in this.FilesWithOldFormat)
            {
                //Is read-only file
                if( IsFileReadOnly(filePath) ) {
                    this.GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.ErrorLog), Quotize(filePath)));
                    this.ReadOnlyFilesExist = true;
                    continue;
                }
                string tmpNewFileName = string.Empty;
                // The returned extension is not needed here; only the converted path in
                // tmpNewFileName is used.
                string newFileExt = ConvertToNewFormat(out tmpNewFileName, filePath);

                // Here the source folder is matched with its trailing backslash against the whole
                // file path, while the parent lookup in BackupAndRepairReferences trims the
                // backslash and tests only the folder part.
                string tmpSourceDir = DirList.Find(x => filePath.Contains(x));
                // The file's own backup is made before any change; a failing copy sets
                // BackupFailed, which is checked only after all three passes.
                string tmpFileOrBackupDir = AddFileToBackup(tmpSourceDir, filePath);

                correctedFileMap[filePath] = tmpNewFileName;

                // Repair the ref(s) as well
                var repairRet = BackupAndRepairReferences(filePath, tmpNewFileName, ref swModifiedDocs);
                // BackupAndRepairReferences has already moved the AllRefMap entry to the new path,
                // so the parents are found under tmpNewFileName. One log line is written per
                // parent, or a single line with empty parent fields when nothing references the
                // file.
                var found = AllRefMap.TryGetValue(tmpNewFileName, out List<string> filesWhereUsed);
                if (found)
                {
                    foreach (var file in filesWhereUsed)
                    {
                        this.GetFilePrepLogger().LogUpdatedFileExt( Path.GetDirectoryName(tmpNewFileName), Path.GetFileName(tmpNewFileName),
                                                                    Path.GetDirectoryName(file), Path.GetFileName(file));
                    }
                }
                else
                {
                    this.GetFilePrepLogger().LogUpdatedFileExt( Path.GetDirectoryName(tmpNewFileName),
                                                                Path.GetFileName(tmpNewFileName), "", "");
                }
            }
            
            foreach (string filePath in this.FilesWithSpaces)
            {
                //Is read-only file
                if(IsFileReadOnly(filePath) ) {
                    this.GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.ErrorLog), Quotize(filePath)));
                    this.ReadOnlyFilesExist = true;
                    continue;
                }
                string tmpNewFileName = string.Empty;
                // May add its result to FilesWithShortNames, which the short-name pass below
                // reads.
                var retVal = RemoveSpaces(out tmpNewFileName, filePath);

                string tmpSourceDir = DirList.Find(x => filePath.Contains(x));
                string tmpFileOrBackupDir = AddFileToBackup(tmpSourceDir, filePath);

                correctedFileMap[filePath] = tmpNewFileName;

                // Repair the ref(s) as well
                retVal = BackupAndRepairReferences(filePath, tmpNewFileName, ref swModifiedDocs);
                var found = AllRefMap.TryGetValue(tmpNewFileName, out List<string> filesWhereUsed);
                if (found)
                {
                    foreach (var file in filesWhereUsed)
                    {
                        this.GetFilePrepLogger().LogFileWithLeadingTrailingSpace(Path.GetDirectoryName(tmpNewFileName), Path.GetFileName(tmpNewFileName),
                                                                Path.GetDirectoryName(file), Path.GetFileName(file));
                    }
                }
                else
                {
                    this.GetFilePrepLogger().LogFileWithLeadingTrailingSpace(Path.GetDirectoryName(tmpNewFileName), Path.GetFileName(tmpNewFileName), "", "");
                }
            }

            // We need to lengthen files that are fewer than 3 characters long.
            // windows doesn't like it.
            foreach (string filePath in this.FilesWithShortNames)
            {
                //Is read-only file
                if(!correctedFileMap.ContainsValue(filePath) && IsFileReadOnly(filePath) ) {
                    this.GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.ErrorLog), Quotize(filePath)));
                    this.ReadOnlyFilesExist = true;
                    continue;
                }
                string tmpNewFileName = string.Empty;
                // The result is always true; the new name is free on disk at the moment it is
                // chosen.
                var retVal = ExtendFileName(out tmpNewFileName, filePath);
                
                correctedFileMap[filePath] = tmpNewFileName;

                // Repair the ref(s) as well
                retVal = BackupAndRepairReferences(filePath, tmpNewFileName, ref swModifiedDocs);
                var found = AllRefMap.TryGetValue(tmpNewFileName, out List<string> filesWhereUsed);
                if (found)
                {
                    foreach (var file in filesWhereUsed)
                    {
                        this.GetFilePrepLogger().LogFileWithShortName(  Path.GetDirectoryName(tmpNewFileName), Path.GetFileName(tmpNewFileName),
                                                                        Path.GetDirectoryName(file), Path.GetFileName(file));
                    }
                }
                else
                {
                    this.GetFilePrepLogger().LogFileWithShortName(  Path.GetDirectoryName(tmpNewFileName),
                                                                    Path.GetFileName(tmpNewFileName), "", "");
                }
            }

            // A failed backup stops the repair before anything on disk changes: the documents
            // changed in memory are closed unsaved and no file is renamed.
            if (BackupFailed)
            {
                // Closing the documents drops their in-memory ReplaceReference edits, and removing
                // them from PathToDocMap keeps later steps from reaching the closed handles.
                // Clearing both maps makes the save and move loops below do nothing, and resetting
                // the flag lets the next repair or merge start afresh.
                foreach (var pair in swModifiedDocs)
                {
                    pair.Value.CloseDoc();
                    this.PathToDocMap.Remove(pair.Key);
                }
                swModifiedDocs.Clear();
                correctedFileMap.Clear();
                BackupFailed = false;
            }

            // Save all mem-data files
            foreach (var pair in swModifiedDocs)
            {
                // Writes the reference changes of every modified parent before any file is moved
                // on disk.
                pair.Value.Save();
            }

            // We need to update all of the backup references and backup those files also
            // This should all be done before we start changing anything, though the previous
            // loop leaves the file name changes in memory at some level, at least until the
            // SaveAll is done
            foreach (var pair in correctedFileMap)
            {
                string origFile = pair.Key;
                string newFile = pair.Value;
                // The ^ suffix used by virtual comps triggers some of these checks but these files
                // don't actually exist in the folder. If we're already corrected the files, then some
                // of the checks will fail
                if (File.Exists(origFile))
                {
                    if (!IsFileReadOnly(origFile))
                    {
                        var found = this.PathToDocMap.TryGetValue(origFile, out SwDMDocument24 swDoc);
                        // The renamed file's own document is closed first so it is not held open
                        // while it is moved.
                        if (swDoc != null)
                        {
                            swDoc.CloseDoc();
                        }
                        // weirdly, having many files closed is causing this line to fail once in a while
                        File.Move(origFile, newFile);
                    }
                    else {
                        this.GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.ErrorLog),Quotize(origFile)));
                        this.ReadOnlyFilesExist = true;
                    }
                }
            }

            // Show warning msg if there are read-only files, but do not return yet
            if(ReadOnlyFilesExist) {
                // Without an Owner no box is shown, but the flag is still reset.
                if(this.Owner != null)
                    System.Windows.MessageBox.Show(Owner, ResString.GetResourceString(ResourceStrings.ReadOnlyError),
                            ResString.GetResourceString(ResourceStrings.Warning), MessageBoxButton.OK, MessageBoxImage.Warning);
                ReadOnlyFilesExist = false;
            }
        }
        /// <summary>
        /// Re-keys the shared structures from filePath to newFilePath after a rename: the AllFiles
        /// entry, the AllRefMap key, every matching path inside the duplicate groups and a group
        /// key equal to the old file name, the two configuration maps, the incompatible set and the
        /// old-version list.
        /// </summary>
        private void UpdateDialogData(string filePath, string newFilePath, in List<string> filesWhereUsed)
        {

            // update all files
            var index = AllFiles.IndexOf(filePath);
            if (index != -1)
                AllFiles[index] = newFilePath;

            // update file ref map
            bool found = AllRefMap.TryGetValue(filePath, out List<string> list);
            if (found) {
                AllRefMap.Remove(filePath);
                AllRefMap[newFilePath] = filesWhereUsed;
            }

            // update duplicate file map
            List<string> dupeKeyList = this.FilesWithDupes.Keys.ToList();
            foreach (string key in dupeKeyList)
            {
                var found0 = false;
                List<string> dupeFileList = this.FilesWithDupes[key];
                for (int fIdx = dupeFileList.Count - 1; fIdx >= 0; fIdx--)
                {
                    if (dupeFileList[fIdx] == filePath)
                    {
                        dupeFileList[fIdx] = newFilePath;
                        found0 = true;
                    }
                }
                if (found0)
                {
                    FilesWithDupes[key] = dupeFileList;
                }
                // Only a name-only key can equal the old file name; keys from the configuration or
                // date match types carry a [..] suffix and keep their old text.
                if (key == Path.GetFileName(filePath))
                {
                    found = this.FilesWithDupes.Remove(key);
                    this.FilesWithDupes[Path.GetFileName(newFilePath)] = dupeFileList;
                }
            }

            // Update maps for out of date configuration 
            found = FilesToOutDateConfigName.TryGetValue(filePath, out HashSet<string> outDateConfigNamesHSet);
            if (found)
            {
                FilesToOutDateConfigName.Remove(filePath);
                FilesToOutDateConfigName[newFilePath] = outDateConfigNamesHSet;
            }

            // Update maps for file specific configuration 
            found = FilesToConfigNameList.TryGetValue(filePath, out HashSet<string> configNamesHSet);
            if (found)
            {
                FilesToConfigNameList.Remove(filePath);
                FilesToConfigNameList[newFilePath] = configNamesHSet;
            }
            // Update maps for 3d incompatible format 
            found = IncompatibleFiles.TryGetValue(filePath, out _);
            if (found)
            {
                IncompatibleFiles.Remove(filePath);
                IncompatibleFiles.Add(newFilePath);
            }

            // update file with old saved version 
            index = filesSavedWithOldVersion.IndexOf(filePath);
            if (index != -1)
                filesSavedWithOldVersion[index] = newFilePath;
        }
        #region Analyze Methods
        // ==============
        // Analyze Methods
        // ==============
        private void EnumerateDirFilePath(IEnumerable<string> fileEntries, List<string> LockedFiles, List<string> listFiles)
        {
            foreach (var fileName in fileEntries)
            {
                string file = Path.GetFileName(fileName);

                // exclude temp files
                if (file.StartsWith("~")) continue;

                if (IsFileLocked(fileName))
                    LockedFiles.Add(fileName);

                listFiles.Add(fileName);
            }
        }
        /// <summary>
        /// Lists SW files from every existing source folder and all its subfolders, optionally
        /// every other file too, then opens each SW file through GetReferencedDocs to build the
        /// reference maps. This happens even when locked files were found; only afterwards does a
        /// non-empty locked list show one warning and return false.
        /// </summary>
        private bool FetchFilesAndReferences(in FPOptions fpo)
        {
            List<string> LockedFiles = new List<string>();

            foreach (string dir in this.DirList)
            {
                if (Directory.Exists(dir))
                {
                    // Load Files of the given type and source directory
                    var fileEntries = Directory.EnumerateFiles(dir, "*.*", SearchOption.AllDirectories).
                                                Where(s => (s.ToLower().EndsWith(".sldprt") ||
                                                            s.ToLower().EndsWith(".sldasm") ||
                                                            s.ToLower().EndsWith(".slddrw") ||
                                                            s.ToLower().EndsWith(".prt") ||
                                                            s.ToLower().EndsWith(".asm") ||
                                                            s.ToLower().EndsWith(".drw")));

                    EnumerateDirFilePath(fileEntries, LockedFiles, this.AllFiles);
                }
            }

            // Load all non SW files in the folder also
            // Since we load all these files all the time now, we need exclude the ones that are actual
            // SW ext types. Otherwise we may be duplicating files
            if (fpo.Spaces)
            {
                // Non-SW files are read only when both options are on, the same condition
                // prepareFilesWithSpaces and the registry value use.
                if (fpo.SpacesNonSW)
                {
                    foreach (string dir in this.DirList)
                    {
                        if (Directory.Exists(dir))
                        {
                            // Load Files of the given type and source directory
                            var fileEntries = Directory.EnumerateFiles(dir, "*.*", SearchOption.AllDirectories).
                                                        Where(s => !(s.ToLower().EndsWith(".sldprt") ||
                                                                    s.ToLower().EndsWith(".sldasm") ||
                                                                    s.ToLower().EndsWith(".slddrw") ||
                                                                    s.ToLower().EndsWith(".prt") ||
                                                                    s.ToLower().EndsWith(".asm") ||
                                                                    s.ToLower().EndsWith(".drw")));

                            EnumerateDirFilePath(fileEntries, LockedFiles, this.AllNonSWFiles);
                        }
                    }
                }
            }


            // Get a list of all the references for each file
            // And other related data for which all SW files must be known
            this.GetReferencedDocs();

            if (LockedFiles.Count > 0)
            {
                var lockedFilesMsg = ResString.GetResourceString(ResourceStrings.LockedFiles);
                foreach (var fileName in LockedFiles)
                {
                    // One path per line after the resource text, all shown in a single box.
                    lockedFilesMsg += fileName + "\n";
                }
                if (this.Owner != null)
                    System.Windows.MessageBox.Show(Owner, lockedFilesMsg,
                            ResString.GetResourceString(ResourceStrings.Warning), MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates a structure of file referrences of the form
        /// parentFile.SLDPRT
        ///  + - childFile.SLDASM
        ///     + +- childFile1.SLDASM
        /// </summary>
        private void GetReferencedDocs()
        {
            // Each file is opened writable and kept in PathToDocMap, so the later analysis steps
            // reuse these handles instead of opening the file again.
            foreach (var item in this.AllFiles)
            {
                if (swClassFact == null)
                {
                    swClassFact = Activator.CreateInstance(Type.GetTypeFromProgID("SwDocumentMgr.SwDMClassFactory.1")) as SwDMClassFactory;
                    swDocMgr = swClassFact.GetApplication(sLicenseKey);
                }
                SwDmDocumentType swDocType = GetSolidWorksFileType(item.ToLower());
                if (swDocType == SwDmDocumentType.swDmDocumentUnknown)
                    return;

                SwDmDocumentOpenError nError = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;

                SwDMDocument24 swDoc = (SwDMDocument24)swDocMgr.GetDocument(item, swDocType, false, out nError);

                object refDocs = null;
                object refChngdDocs = null;
                object refChngdNewDocs = null;
                object intrLnkDocs = null;
                object virCompDocs = null;
                if (swDoc != null)
                {
                    this.PathToDocMap[item] = swDoc;
                    SwDMSearchOption searchOption = swDocMgr.GetSearchOptionObject();

                    refDocs = swDoc.GetAllExternalReferences5(searchOption, out object brokenRefVar, out virCompDocs, out object timeStamps, out intrLnkDocs);
                    // The two changed-reference arrays pair old and new paths at the same index.
                    swDoc.GetChangedReferences(out refChngdDocs, out refChngdNewDocs);
                }
                if (refDocs != null)
                {
                    string[] tmpRefs = (string[])refDocs;
                    string[] tmpRefsChngdOld = null;
                    string[] tmpRefsChngdNew = null;
                    if (refChngdDocs != null && refChngdNewDocs != null)
                    {
                        tmpRefsChngdOld = (string[])refChngdDocs;
                        tmpRefsChngdNew = (string[])refChngdNewDocs;
                    }
                    // fileReferences is a copy of the array, so substituting into it leaves
                    // tmpRefs as returned; tmpRefs gets its own substitution in the loop below
                    // before it feeds AllRefMap.
                    List<string> fileReferences = new List<string>(tmpRefs);
                    if (tmpRefsChngdOld != null)
                    {
                        for (int i = 0; i < fileReferences.Count; i++)
                        {
                            string reference = fileReferences[i];
                            // Example: when the reference equals tmpRefsChngdOld[2], it is
                            // replaced by tmpRefsChngdNew[2].
                            int idx = Array.FindIndex(tmpRefsChngdOld, element => element == reference);

                            if (idx >= 0)
                            {
                                // If there is a match, replace the element with the new reference.
                                fileReferences[i] = tmpRefsChngdNew[idx];
                            }
                        }
                    }

                    // Create the child 'links' in the reference map for this item
                    this.FilesToRefsMap[item] = fileReferences;

                    for (int i = 0; i < tmpRefs.Length; i++)
                    {
                        if (tmpRefsChngdOld != null)
                        {
                            for (int j = 0; j < tmpRefsChngdOld.Length; j++)
                            {
                                if (tmpRefs[i] == tmpRefsChngdOld[j])
                                {
                                    // tmpRefs is the same array object as refDocs, so this
                                    // in-place substitution is also seen by the virtual component
                                    // step below, which reads refDocs again.
                                    tmpRefs[i] = tmpRefsChngdNew[j];
                                }
                            }
                        }
                        // Builds the child-to-parent view: every reference gets this file added to
                        // its parent list, creating the list on the first occurrence.
                        if (!AllRefMap.Keys.Contains(tmpRefs[i]))
                        {
                            List<string> tmpRefList = new List<string> { item };
                            AllRefMap.Add(tmpRefs[i], tmpRefList);
                        }
                        else
                        {
                            AllRefMap[tmpRefs[i]].Add(item);
                        }
                    }
                }
                // Data needed for the interconnect check
                if (intrLnkDocs != null)
                {
                    string[] interconnectRefs = (string[])intrLnkDocs;
                    foreach (var intrRef in interconnectRefs)
                    {
                        // The key is the file holding the links, not the linked file; its list
                        // collects every interconnect reference reported for it.
                        if (!InterconnectRefs.Keys.Contains(item))
                        {
                            List<string> intrRefList = new List<string> { intrRef };
                            this.InterconnectRefs.Add(item, intrRefList);
                        }
                        else
                            this.InterconnectRefs[item].Add(intrRef);
                    }
                }
                // Data needed for the virtual comp check
                if (virCompDocs != null)
                {
                    // The flags mark which of the returned references are virtual components
                    string[] refPaths = (string[])refDocs; 
                    // The flag array runs in step with refDocs, so flag i marks reference i; if
                    // several files hold the same virtual reference, the last one read is kept.
                    bool[] blnVirCompRefs = (bool[])virCompDocs;
                    for(int i = 0; i < blnVirCompRefs.Length; i++ ){
                        if(blnVirCompRefs[i])
                        {
                            this.VirtualCompReferences[refPaths[i]] = item;
                        }
                    }
                }
            }
        }
        private List<string> OrderReferencedFiles()
        {
            // Order all files by their SW ref order

            List<string> fileList = new List<string>();

            foreach (var file in this.AllFiles)
            {
                var found = AllRefMap.TryGetValue(file, out List<string> list);
                int akidx = -1;
                if (found)
                {
                    foreach (var item in list)
                    {
                        int idx = fileList.IndexOf(item);
                        if (idx > akidx)
                        {
                            akidx = idx;
                        }
                    }
                }
                fileList.Insert(akidx + 1, file);
            }
            return fileList;
        }
        /// <summary>
        /// SW files need only checkSpaces, non-SW files need both flags. Only a space at either end
        /// of the base name counts here; names with inner spaces only are not queued.
        /// </summary>
        private void prepareFilesWithSpaces(string filePath, bool checkSpaces, bool checkSpacesNonSW, bool IsNonSWFile)
        {
            bool bCondition = false;
            if (IsNonSWFile)
                bCondition = ((checkSpaces) && (checkSpacesNonSW));
            else
                bCondition = checkSpaces;

            if (bCondition)
            {
                var name = Path.GetFileNameWithoutExtension(filePath);
                if (name.EndsWith(" ") || name.StartsWith(" "))
                {
                    this.FilesWithSpaces.Add(filePath);
                }
            }
        }

        /// <summary>
        /// Walks AllFiles once, running every enabled check on each file and OR-ing the returned
        /// flags, so the result can carry several problems, e.g. FileRefs | Properties = 1 | 256 =
        /// 257. Old-extension and old-version detection run whatever the options. Then it checks
        /// non-SW files for spaces, logs virtual components with space or length problems, and
        /// drops duplicate groups holding a single file.
        /// </summary>
        private ReturnValues_e AnalyzeFiles(bool checkDupes, DupMatchType_e dupeMatchType, bool checkSpaces, bool checkExtend, 
                                bool fileRefs, bool configRefs, in Dictionary<string, string> cpChecks, bool configOutDate, bool fileIncompatible, bool checkSpacesNonSW)
        {
            ReturnValues_e missingDataFound = ReturnValues_e.None;

            if( swClassFact == null) {
                swClassFact = Activator.CreateInstance(Type.GetTypeFromProgID("SwDocumentMgr.SwDMClassFactory.1")) as SwDMClassFactory;
                swDocMgr = swClassFact.GetApplication(sLicenseKey);
            }
            foreach (var filePath in this.AllFiles)
            {
                // Added whatever the options say, so RepairFileNames converts old extensions on
                // every run.
                if (filePath.ToLower().EndsWith(".prt") || filePath.ToLower().EndsWith(".asm") || filePath.ToLower().EndsWith(".drw"))
                {
                    this.FilesWithOldFormat.Add(filePath);
                }

                prepareFilesWithSpaces(filePath, checkSpaces, checkSpacesNonSW, false);

                // The same three-character limit that ExtendFileName pads up to.
                if (checkExtend)
                {
                    var shortName = Path.GetFileNameWithoutExtension(filePath);
                    if (shortName.Length < 3)
                    {
                        this.FilesWithShortNames.Add(filePath);
                    }
                }

                // If the file should be examined for duplicates, create 'heads' for non-existent dupe files and add existing dupe file to head
                if (checkDupes)
                {
                    // Must run for every file before the single-file groups are removed at the end
                    // of this method.
                    SortDupesByMatchCriteria(filePath, dupeMatchType);
                }
                if (fileRefs)
                {
                    missingDataFound |= FindAndReportMissingFileRefs(filePath);
                }
                if (configRefs)
                {
                    missingDataFound |= FindAndReportMissingConfigRefs(filePath);
                }
                if (cpChecks.Count > 0)
                {
                    missingDataFound |= FindAndReportMismatchedCustomProps(filePath, in cpChecks);
                }
                // CollectOutOfDateConfigData also fills FilesToConfigNameList, so the per-file
                // configuration list is built whichever branch runs.
                if (configOutDate)
                {
                    missingDataFound |= CollectOutOfDateConfigData(filePath);
                }
                else
                {
                    CollectFileSpecificConfigData(filePath);
                }
                if (fileIncompatible)
                {
                    missingDataFound |= Collect3dIncompatibleFiles(filePath);
                }

                // Sort old saved version of file data into map
                bool isFileSavedWithOldVersion = IsOldSWVerFile(filePath);
                if(isFileSavedWithOldVersion)
                {
                    filesSavedWithOldVersion.Add(filePath);
                }

            }

            //Non Sw File check
            foreach (var filePath in this.AllNonSWFiles)
            {
                // Non-SW files get only the space check; they take no part in reference,
                // configuration or property checks.
                prepareFilesWithSpaces(filePath, checkSpaces, checkSpacesNonSW, true);
            }

            // Virtual components are only logged, not renamed
            if ( VirtualCompReferences.Count() > 0 ) // Only proceed if there are references to check
            {
                if ( checkSpaces || checkExtend )
                {
                    foreach (var refPair in VirtualCompReferences)
                    {
                        var virtCompName = Path.GetFileNameWithoutExtension(refPair.Key);
                        var loc = 0;
                        // Virtual component names carry a ^ part, and only the text before the
                        // last ^ is tested; names without ^ are skipped. Example: " a^Top" gives "
                        // a", which starts with a space and is under three characters, so it is
                        // logged by both checks.
                        if ((loc = virtCompName.LastIndexOf('^')) != -1)
                        {
                            var temp = virtCompName.Substring(0, loc);
                            if ( checkSpaces) {
                                if (temp.EndsWith(" ") || temp.StartsWith(" ")) {
                                    this.GetFilePrepLogger().LogVCWithLeadingTrailingSpace(refPair.Key, refPair.Value);
                                }
                            }
                            if ( checkExtend ) {
                                if (temp.Length < 3)
                                {
                                    this.GetFilePrepLogger().LogVCWithShortName(refPair.Key, refPair.Value);
                                }
                            }
                        }
                    }
                }
            }

            // Remove file refs that lead to only one file w/that name, indicating the file isn't repeated elsewhere in the build
            foreach (var pair in this.FilesWithDupes.Where(pair => pair.Value.Count == 1).ToList())
            {
                bool b = this.FilesWithDupes.Remove(pair.Key);
            }

            return missingDataFound;
        }

        /// <summary>
        /// A GetDocument() call to get actual document information is extremely time consuming, so just
        /// using the path for this phase of the analysis. That way we can avoid over the network file access time.
        /// </summary>
        private void MatchByFileName(string filePath)
        {
            // The key is the file name with extension and without folder, so the same name in
            // different folders lands in one group.
            string fileName = Path.GetFileName(filePath);
            var found = FilesWithDupes.TryGetValue(fileName, out List<string> files);
            if (!found)
            {
                FilesWithDupes[fileName] = new List<string> { filePath };
            }
            else
            {
                FilesWithDupes[fileName].Add(filePath);
            }
        }

        /// <summary>
        /// Keys the group by file name plus the sum of the hash codes of its configuration names,
        /// so files match when name and configuration name set agree, in any order. Example:
        /// a.SLDPRT with two configurations hashing to 5 and 7 gets key a.SLDPRT[12]. The sum wraps
        /// on overflow, a file whose names cannot be read gets 0, and a file that fails to open is
        /// left out of every group.
        /// </summary>
        private void MatchByFileNameAndConfigs(string filePath)
        {
            string fileName = Path.GetFileName(filePath);

            int configNameHash = 0;

            SwDmDocumentType swDocType = GetSolidWorksFileType(filePath.ToLower());
            if (swDocType == SwDmDocumentType.swDmDocumentUnknown)
                return;

            bool foundDoc = this.PathToDocMap.TryGetValue(filePath, out SwDMDocument24 swDoc);
            if (!foundDoc)
                swDoc = (SwDMDocument24)swDocMgr.GetDocument(filePath, swDocType, true /*readOnly*/, out SwDmDocumentOpenError swError);
            if (swDoc != null)
            {
                this.PathToDocMap[filePath] = swDoc;

                List<string> configNamesList = new List<string>();
                SwDMConfigurationMgr2 iConigMgr = (SwDMConfigurationMgr2)swDoc.ConfigurationManager;
                string[] cfgNameArr = (string[])iConigMgr.GetConfigurationNames2(out SwDMConfigurationError cfgError);
                if (cfgNameArr != null)
                {
                    foreach (var cfgName in cfgNameArr)
                    {
                        configNameHash += EqualityComparer<string>.Default.GetHashCode(cfgName);
                        configNamesList.Add(cfgName);
                    }
                    // Later files whose names give the same sum overwrite this entry.
                    this.ConfigNameMap[configNameHash] = configNamesList;
                }

                string fileNameAndConfig = fileName + "[" + configNameHash.ToString() + "]";
                bool found = FilesWithDupes.TryGetValue(fileNameAndConfig, out List<string> dupeFileList);
                if (!found)
                {
                    FilesWithDupes[fileNameAndConfig] = new List<string> { filePath };
                }
                else
                {
                    FilesWithDupes[fileNameAndConfig].Add(filePath);
                }
            }
        }
        /// <summary>
        /// Keys the group by file name plus the text of the document's CreationDate2 value, so
        /// copies match only when both agree; a file that fails to open is left out.
        /// </summary>
        private void MatchStrict(string filePath)
        {
            string fileName = Path.GetFileName(filePath);
            SwDmDocumentType swDocType = GetSolidWorksFileType(filePath.ToLower());
            if (swDocType == SwDmDocumentType.swDmDocumentUnknown)
                return;

            bool foundDoc = this.PathToDocMap.TryGetValue(filePath, out SwDMDocument24 swDoc);
            if (!foundDoc)
                swDoc = (SwDMDocument24)swDocMgr.GetDocument(filePath, swDocType, true /*readOnly*/, out SwDmDocumentOpenError swError);
            if (swDoc != null)
            {
                var creationDate = swDoc.CreationDate2;
                this.PathToDocMap[filePath] = swDoc;
                // Entry key contains date down to the second
                var entryKey = fileName + "[" + creationDate.ToString() + "]";
                bool found = FilesWithDupes.TryGetValue(entryKey, out List<string> dupeFileList);
                if (!found) {
                    FilesWithDupes[entryKey] = new List<string> { filePath };
                }
                else {
                    FilesWithDupes[entryKey].Add(filePath);
                }
            }
        }

        private void SortDupesByMatchCriteria(string filePath, DupMatchType_e dupeMatchType)
        {
            // An unrecognised match type groups nothing, so no duplicates are reported for it.
            switch (dupeMatchType)
            {
                case DupMatchType_e.FileName:
                {
                    MatchByFileName(filePath);
                    break;
                }
                case DupMatchType_e.FileAndConfigNames:
                {
                    MatchByFileNameAndConfigs(filePath);
                    break;
                }
                case DupMatchType_e.StrictMatch:
                {
                    MatchStrict(filePath);
                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Requires Owner: unlike the message-box paths, this one has no null test. It builds the
        /// review grid, enables the review tab, selects tab index 1 and disables the folder tab.
        /// </summary>
        private void EnableReviewTab()
        {
            Owner.InitMasterGrid();
            Owner.IsReviewTabEnabled = true;
            //Shifting to New tab where user can review the Duplicate FILES
            Owner.tabMain.SelectedIndex = 1;
            //Since this tab is of no use, hence disable it
            Owner.IsFolderTabEnabled = false;
        }
        #endregion Analyze Methods
        /// <summary>
        /// Creates the backup root and one subfolder per source folder, turning colons into
        /// underscores and backslashes into dashes; e.g. C:\Work\Parts\ becomes C_-Work-Parts-
        /// under the root. The map doubles as a done flag, so later calls return at once until
        /// ClearAll empties it.
        /// </summary>
        private void SetupBackupDirectory()
        {
            // If there are backups, don't create a new one
            if(BackupFolderMap.Count > 0) {
                return;
            }

            Directory.CreateDirectory(BackupDirectory);
            foreach (string dir in DirList)
            {
                // Combine strings for new backup subdir
                string subDir = dir.Replace(@":", @"_").Replace(@"\", @"-");
                subDir = BackupDirectory + @"\" + subDir;
                Directory.CreateDirectory(subDir);
                BackupFolderMap[dir] = subDir;
            }
        }
        // Returns backup folder if successful. Empty otherwise
        private string AddFileToBackup(string sourceDir, string fileToAdd) {

            string retDir = string.Empty;
            if (!string.IsNullOrEmpty(sourceDir))
            { 
                bool isValueFound = BackupFolderMap.TryGetValue(sourceDir, out string backupSubFolder);
                if( isValueFound == true && !string.IsNullOrEmpty(backupSubFolder)) {
                    try
                    {
                        // String.Replace replaces every occurrence of the source folder text, not
                        // only the leading one.
                        String nuDestFilePath = backupSubFolder + fileToAdd.Replace(sourceDir, @"\");
                        FileInfo destFile = new FileInfo(nuDestFilePath);

                        // Make sure the directory is there first
                        DirectoryInfo destFileDir = System.IO.Directory.CreateDirectory(destFile.DirectoryName);
                        System.IO.File.Copy(fileToAdd, nuDestFilePath, true);
                        retDir = backupSubFolder;   //The backup dir, it was found in
                    } catch (Exception e0) {
                        string errMsg = e0.Message;
                        BackupFailed = true;
                        GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.BackupErrorLog),
                                Quotize(fileToAdd), errMsg));
                    }
                }
            }

            // An empty result means the file was not backed up: there was no matching source
            // directory, no backup folder, or the copy threw. Only a copy that threw is logged.
            if(retDir != string.Empty) {
                // retDir is the full subfolder path, so the message shows the root and the
                // subfolder each in quotes.
                GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.BackupLog),
                        Quotize(fileToAdd),Quotize(BackupDirectory) + "\\" + Quotize(retDir)));
            }
            return retDir;
        }
        /// <summary>
        /// Backs up each grid entry that will be merged or renamed, plus every file that references
        /// it, before MergeFiles changes anything. It only copies; a failed copy leaves
        /// BackupFailed set for MergeFiles to act on.
        /// </summary>
        public void CopyFiles(List<DupesGridEntry> dupesList)
        {
            foreach (DupesGridEntry dge in dupesList)
            {
                if(dge.DoMerge || dge.NewFileName != dge.FileName) {
                    string file = Path.Combine(dge.Path, dge.FileName);

                    string tmpSourceDir = DirList.Find(x => dge.Path.Contains(x));
                    string tmpFileOrBackupDir = AddFileToBackup(tmpSourceDir, file);

                    List<string> filesWhereUsed = new List<string>();
                    var found = AllRefMap.TryGetValue(file, out filesWhereUsed);
                    if (found)
                    {
                        foreach (var fileWhereUsed in filesWhereUsed)
                        {
                            string tmpSourceDir0 = DirList.Find(x => Path.GetDirectoryName(fileWhereUsed).Contains(x.Trim(new char[] { '\\' })));
                            string tmpFileOrBackupDir0 = AddFileToBackup(tmpSourceDir0, fileWhereUsed);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For each grid entry, re-points every parent to the master file (DoMerge) or to the new
        /// name, then deletes or renames the file itself; the parents are saved after the loop.
        /// strAdornmente is the bracket suffix of the group key, used to remove the file from its
        /// FilesWithDupes group, so it must match the key the active match type built or the
        /// indexer throws. Returns how many writable existing entries were processed.
        /// </summary>
        public int MergeFiles(List<DupesGridEntry> dupesList, DupesGridEntry master, string strAdornmente )
        {
            var numFilesMerged = 0;
            if ( swClassFact == null) {
                swClassFact = Activator.CreateInstance(Type.GetTypeFromProgID("SwDocumentMgr.SwDMClassFactory.1")) as SwDMClassFactory;
                swDocMgr = swClassFact.GetApplication(sLicenseKey);
            }
            string masterFile = Path.Combine(master.Path, master.FileName);

            // A failed backup in CopyFiles leaves every file as it was.
            if (BackupFailed)
            {
                // The flag is reset so that a later merge, after a new backup, can run.
                BackupFailed = false;
                return numFilesMerged;
            }

            var swModifiedDocs = new Dictionary<string, SwDMDocument24>();


            // Backup and  Update refs for all files which will be merged 'upwards'
            foreach (var dge in dupesList)
            {
                string file = Path.Combine(dge.Path, dge.FileName);
                string newFile = Path.Combine(dge.Path, dge.NewFileName);

                List<string> filesWhereUsed = new List<string>();
                var found = AllRefMap.TryGetValue(file, out filesWhereUsed);

                if (found)
                {
                    foreach (var fileWhereUsed in filesWhereUsed)
                    {
                        SwDmDocumentType swDmDocType = GetSolidWorksFileType(fileWhereUsed.ToLower());
                        // Parents of unknown type are skipped here, while the repair code gives up
                        // on the whole file for them.
                        if (swDmDocType == SwDmDocumentType.swDmDocumentUnknown)
                            continue;
                        SwDmDocumentOpenError swError = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;
                        bool isValueFound = swModifiedDocs.TryGetValue(fileWhereUsed, out SwDMDocument24 swDoc);
                        if (!isValueFound)
                        {
                            var found0 = this.PathToDocMap.TryGetValue(fileWhereUsed, out swDoc);
                            if (!found0)
                            {
                                swDoc = (SwDMDocument24)swDocMgr.GetDocument(fileWhereUsed, swDmDocType, false, out swError);
                            }
                        }
                        if (swDoc != null)
                        {
                            // We can't fix any read-only files. 
                            if (!FileProcessor.IsFileReadOnly(fileWhereUsed))
                            {
                                this.PathToDocMap[fileWhereUsed] = swDoc;
                                SwDMSearchOption searchOption = swDocMgr.GetSearchOptionObject();
                                var refs = swDoc.GetAllExternalReferences5(searchOption, out object brokenRefVar,
                                                 out object virtualComps, out object timeStamps, out object interconnects);
                                // ReplaceReference replaces the reference of an existing path with the new path
                                
                                string tmpNewFile = dge.DoMerge ? masterFile : dge.FileName != dge.NewFileName ? newFile : "";
                                
                                if (tmpNewFile != "")
                                    swDoc.ReplaceReference(file, tmpNewFile);

                                swModifiedDocs[fileWhereUsed] = swDoc;
                            
                                GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.UpdateLog),
                                        Quotize(file), Quotize(fileWhereUsed)));
                            }
                        }
                    }
                }

            
                if (File.Exists(file))
                {
                    if(!FileProcessor.IsFileReadOnly(file)) {
                        // Won't be able to delete files open by a SW document
                        var found0 = this.PathToDocMap.TryGetValue(file, out SwDMDocument24 swDoc);
                        // The entry's own document is closed before the delete or move.
                        if (swDoc != null)
                        {
                            swDoc.CloseDoc();
                        }
                        if (dge.DoMerge)
                        {
                            File.Delete(file);
                            
                            GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.MergeLog),
                                Quotize(file), Quotize(masterFile)));
                        }
                        else if (dge.FileName != dge.NewFileName)
                        {
                            File.Move(file, newFile);
                            
                            GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.RenameLog),
                                Quotize(file), Quotize(newFile)));
                        }
                        string strAdorn = strAdornmente;
                        // Rebuilds the group key, e.g. FileName gear.SLDPRT with adornment 12
                        // gives gear.SLDPRT[12], and an empty adornment gives gear.SLDPRT.
                        string strFile = dge.FileName + (strAdorn != string.Empty ? "[" + strAdorn + "]" : "");
                        var found1 = FilesWithDupes[strFile].Remove(file);
                        bool b1 = AllFiles.Remove(file);

                        // Counted for any writable existing entry, including one that was neither
                        // merged nor renamed.
                        numFilesMerged += 1;
                    } else {
                        GetFilePrepLogger().Log(String.Format(ResString.GetResourceString(ResourceStrings.ErrorRO), Quotize(file)));
                        ReadOnlyFilesExist = true;
                    }
                }
            }

            // Save all modified data files modified in this step (with different refs)
            foreach (var pair in swModifiedDocs)
            {
                pair.Value.Save();
            }

            // Show warning msg if there are read-only files, but do not return yet
            if(ReadOnlyFilesExist) {
                if(this.Owner != null)
                    System.Windows.MessageBox.Show(Owner, ResString.GetResourceString(ResourceStrings.ROLog),
                            ResString.GetResourceString(ResourceStrings.Warning), MessageBoxButton.OK, MessageBoxImage.Warning);
                
                ReadOnlyFilesExist = false;
            }
            return numFilesMerged;
        }

        /// <summary>
        /// Checks the file's references from FilesToRefsMap, with substitutions already applied,
        /// logs each one that is not on disk and is not a virtual component, and returns FileRefs
        /// if any was logged. A file with no entry returns None.
        /// </summary>
        private ReturnValues_e FindAndReportMissingFileRefs(string filePath)
        {
            ReturnValues_e missingFileRefsFound = ReturnValues_e.None;

            List<string> refList = new List<string>();
            var found = this.FilesToRefsMap.TryGetValue(filePath, out refList);
            if (found && refList != null) {
                foreach (var reference in refList)
                {
                    // Virtual comps won't appear as missing file references, so doing a filter on
                    // VirtualCompReferences
                    var isVirtCompRef = this.VirtualCompReferences.ContainsKey(reference);
                    if(!File.Exists(reference) && !isVirtCompRef)
                    {
                        GetFilePrepLogger().LogMissingFileRefs(filePath, reference);
                        missingFileRefsFound = ReturnValues_e.FileRefs;
                    }
                }
            }
            return missingFileRefsFound;
        }
        /// <summary>
        /// Records the configuration names of each writable part or assembly in
        /// FilesToConfigNameList; drawings, read-only files and files that fail to open get no
        /// entry. A newly opened document is cached.
        /// </summary>
        private void CollectFileSpecificConfigData(string filePath)
        {
            SwDmDocumentType swDocType = GetSolidWorksFileType(filePath.ToLower());
            if (swDocType == SwDmDocumentType.swDmDocumentUnknown)
                return;

            SwDmDocumentOpenError nOpenError = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;

            bool found = this.PathToDocMap.TryGetValue(filePath, out SwDMDocument24 swDoc);
            if(!found) {
                swDoc = (SwDMDocument24)swDocMgr.GetDocument(filePath, swDocType, false, out nOpenError);
            }
            
            if (swDoc != null)
            {
                // We can't fix any read-only files. 
                if (!FileProcessor.IsFileReadOnly(filePath))
                {
                    // Put it here just in case we didn't put it in before
                    this.PathToDocMap[filePath] = swDoc;
                    if (swDocType == SwDmDocumentType.swDmDocumentAssembly || swDocType == SwDmDocumentType.swDmDocumentPart)
                    {
                        SwDMConfigurationMgr2 iConigMgr = (SwDMConfigurationMgr2)swDoc.ConfigurationManager;
                        if (iConigMgr != null)
                        {
                            var configNames = iConigMgr.GetConfigurationNames2(out SwDMConfigurationError cfgError);
                            
                            if (configNames != null)
                            {
                                foreach (string configName in (string[])configNames)
                                {
                                    if (!FilesToConfigNameList.Keys.Contains(filePath))
                                    {
                                        HashSet<string> configNameHSet = new HashSet<string>() { configName };
                                        this.FilesToConfigNameList.Add(filePath, configNameHSet);
                                    }
                                    else
                                    {
                                        this.FilesToConfigNameList[filePath].Add(configName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the number of distinct configuration names per file; the HashSet drops repeated
        /// names.
        /// </summary>
        private void LogFileSpecificConfigData()
        {
            if (FilesToConfigNameList != null && FilesToConfigNameList.Count() !=0)
            {
                foreach (var file in FilesToConfigNameList)
                {
                    string key = file.Key;
                    HashSet<string> values = file.Value;
                    int count = values.Count();
                    this.GetFilePrepLogger().LogFileSpecificConfigNameCount(key, count);
                }
            }
        }

        /// <summary>
        /// Writes one line per file and out-of-date configuration, and only when the analysis flag
        /// shows such data was found.
        /// </summary>
        private void LogOutOfDateConfigurationData(ReturnValues_e missingDataFound)
        {
            if (missingDataFound.HasFlag(ReturnValues_e.ConfigOutDated) && FilesToOutDateConfigName != null && FilesToOutDateConfigName.Count() != 0)
            {
                foreach (var file in FilesToOutDateConfigName)
                {
                    string key = file.Key;
                    HashSet<string> values = file.Value;
                    foreach (var value in values)
                    {
                        this.GetFilePrepLogger().LogOutDatedConfigName(key, value);
                    }
                }
            }
        }
        /// <summary>
        /// For a part or assembly, records every configuration name in FilesToConfigNameList and,
        /// for each configuration IsDirty reports, records it under the file and scans that
        /// configuration's components. For a drawing, collects the configurations shown in its
        /// views and checks the referenced documents already cached. Component documents opened
        /// here are closed at the end; cached ones stay open. Returns ConfigOutDated if anything
        /// was recorded.
        /// </summary>
        private ReturnValues_e CollectOutOfDateConfigData(string filePath)
        {
            ReturnValues_e missingDataFound = ReturnValues_e.None;
            SwDmDocumentType swDocType = GetSolidWorksFileType(filePath.ToLower());
            if (swDocType == SwDmDocumentType.swDmDocumentUnknown) return missingDataFound;
            Dictionary<string, SwDMDocument24> Components = new Dictionary<string, SwDMDocument24>();
            SwDmDocumentOpenError nOpenError = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;

            bool found = this.PathToDocMap.TryGetValue(filePath, out SwDMDocument24 swDoc);
            if (!found) {
                swDoc = (SwDMDocument24)swDocMgr.GetDocument(filePath, swDocType, false, out nOpenError);
            }
            
            if (swDoc != null)
            {
                // We can't fix any read-only files. 
                if (!FileProcessor.IsFileReadOnly(filePath))
                {
                    // Put it here just in case we didn't put it in before
                    this.PathToDocMap[filePath] = swDoc;

                    if (swDocType == SwDmDocumentType.swDmDocumentAssembly || swDocType == SwDmDocumentType.swDmDocumentPart)
                    {
                        SwDMConfigurationMgr2 iConigMgr = (SwDMConfigurationMgr2)swDoc.ConfigurationManager;
                        if (iConigMgr != null)
                        {
                            Object configNames = iConigMgr.GetConfigurationNames2(out SwDMConfigurationError cfgError);
                            
                            if (configNames != null)
                            {
                                foreach (var config in (System.Collections.IEnumerable)configNames)
                                {
                                    string configName = (string)config;
                                    if (!FilesToConfigNameList.Keys.Contains(filePath))
                                    {
                                        HashSet<string> configNameHSet = new HashSet<string>() { configName };
                                        this.FilesToConfigNameList.Add(filePath, configNameHSet);
                                    }
                                    else
                                    {
                                        this.FilesToConfigNameList[filePath].Add(configName);
                                    }

                                    SwDMConfiguration10 configuration =
                                            iConigMgr.GetConfigurationByName(configName) as SwDMConfiguration10;
                                    if (configuration != null && configuration.IsDirty())
                                    {
                                        missingDataFound = ReturnValues_e.ConfigOutDated;
                                        if (!FilesToOutDateConfigName.Keys.Contains(filePath))
                                        {
                                            HashSet<string> configNameHSet = new HashSet<string>() { configName };
                                            this.FilesToOutDateConfigName.Add(filePath, configNameHSet);

                                        }
                                        else
                                        {
                                            this.FilesToOutDateConfigName[filePath].Add(configName);
                                        }

                                        object[] components = (object[])configuration.GetComponents();
                                        if (components != null)
                                        {
                                            foreach (SwDMComponent6 swDocComp in components)
                                            {
                                                // Lookup order is this call's own opened components,
                                                // then the shared cache, and only then a new
                                                // read-only open.
                                                bool foundComp = Components.TryGetValue(swDocComp.PathName, out SwDMDocument24 swComponentDoc);
                                                if (!foundComp)
                                                {
                                                    foundComp = PathToDocMap.TryGetValue(swDocComp.PathName, out swComponentDoc);
                                                }
                                                if (!foundComp)
                                                {
                                                    swComponentDoc = swDocComp.GetDocument(true, out nOpenError) as SwDMDocument24;
                                                    if (swComponentDoc != null)
                                                    {
                                                        foundComp = true;
                                                        Components[swDocComp.PathName] = swComponentDoc;
                                                    }
                                                }
                                                if (foundComp)
                                                {
                                                    var iConfigManage = (SwDMConfigurationMgr2)swComponentDoc.ConfigurationManager;
                                                    if (iConfigManage != null)
                                                    {
                                                        Object configNamesComp = iConfigManage.GetConfigurationNames2(out SwDMConfigurationError compCfgError);
                                                        
                                                        foreach (var config1 in (System.Collections.IEnumerable)configNamesComp)
                                                        {
                                                            string configNameChild = (string)config1;
                                                            SwDMConfiguration10 configuration1 =
                                                                   iConfigManage.GetConfigurationByName(configNameChild) as SwDMConfiguration10;
                                                            // A component with any dirty configuration is
                                                            // recorded under its path with the configuration the
                                                            // assembly uses, not the dirty configuration's own
                                                            // name.
                                                            if (configuration1 != null && configuration1.IsDirty())
                                                            {
                                                                missingDataFound = ReturnValues_e.ConfigOutDated;
                                                                if (!FilesToOutDateConfigName.Keys.Contains(swDocComp.PathName))
                                                                {
                                                                    HashSet<string> configNameChildHSet = new HashSet<string>() { swDocComp.ConfigurationName };
                                                                    this.FilesToOutDateConfigName.Add(swDocComp.PathName, configNameChildHSet);
                                                                }
                                                                else
                                                                {
                                                                    this.FilesToOutDateConfigName[swDocComp.PathName].Add(swDocComp.ConfigurationName);
                                                                }
                                                            }
                                                            
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (swDocType == SwDmDocumentType.swDmDocumentDrawing)
                    {
                        // Maps the lowercased ReferencedDocument text of each view to the
                        // configurations the views show.
                        var viewRefToConfigs = new Dictionary<string, HashSet<string>>();
                        Object sheets = swDoc.GetSheets();
                        if (sheets != null)
                        {
                            foreach (SwDMSheet4 swDocSheet in (System.Collections.IEnumerable)sheets)
                            {
                                Object refViewArray = swDocSheet.GetViews();
                                if (refViewArray != null)
                                {
                                    foreach (SwDMView2 swDocView in (System.Collections.IEnumerable)refViewArray)
                                    {
                                        string refFile = swDocView.ReferencedDocument;
                                        string referencedConfiguration = swDocView.ReferencedConfiguration;
                                        HashSet<string> hSet = new HashSet<string>();
                                        bool found1 = viewRefToConfigs.TryGetValue(refFile.ToLower(), out hSet);
                                        if (!found1)
                                        {
                                            viewRefToConfigs[refFile.ToLower()] = new HashSet<string>() { referencedConfiguration };
                                        }
                                        else
                                        {
                                            viewRefToConfigs[refFile.ToLower()].Add(referencedConfiguration);
                                        }
                                    }
                                }
                            }
                        }
                        bool foundRefs = FilesToRefsMap.TryGetValue(filePath, out List<string> drawingReference);
                        if (foundRefs)
                        {
                            foreach (var fileReference in drawingReference)
                            {
                                var getViewKeys = new HashSet<string>();
                                string fileName = Path.GetFileName(fileReference).ToLower();
                                // Compared against the lowercased file name of each drawing
                                // reference.
                                var foundKey = viewRefToConfigs.TryGetValue(fileName, out getViewKeys);
                                
                                if (foundKey)
                                {
                                    // Only documents already in PathToDocMap are checked; a
                                    // reference that was not opened earlier is skipped.
                                    SwDMDocument24 file = this.PathToDocMap.Where(pair => pair.Key == fileReference).Select(pair => pair.Value).FirstOrDefault();
                                    if (file != null)
                                    {
                                        SwDMConfigurationMgr2 iConigMgr = (SwDMConfigurationMgr2)file.ConfigurationManager;
                                        if (iConigMgr != null)
                                        {
                                            Object configNames = iConigMgr.GetConfigurationNames2(out SwDMConfigurationError refCfgError);
                                            
                                            foreach (var config in (System.Collections.IEnumerable)configNames)
                                            {
                                                string configName = (string)config;
                                                SwDMConfiguration10 configuration =
                                                       iConigMgr.GetConfigurationByName(configName) as SwDMConfiguration10;
                                                // Every dirty configuration of the referenced
                                                // document is recorded under the drawing's own path,
                                                // whether or not a view shows it.
                                                if (configuration != null && configuration.IsDirty())
                                                {
                                                    missingDataFound = ReturnValues_e.ConfigOutDated;
                                                    if (!FilesToOutDateConfigName.Keys.Contains(filePath))
                                                    {
                                                        HashSet<string> configNameHSet = new HashSet<string>() { configName };
                                                        this.FilesToOutDateConfigName.Add(filePath, configNameHSet);

                                                    }
                                                    else
                                                    {
                                                        this.FilesToOutDateConfigName[filePath].Add(configName);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Only component documents opened by this call are closed, so handles cached
                    // in PathToDocMap stay usable for the later checks.
                    foreach (var pair in Components)
                    {
                        pair.Value.CloseDoc();
                    }
                }
            }
            return missingDataFound;
        }
        /// <summary>
        /// Adds a writable part or assembly to IncompatibleFiles when any configuration's
        /// Get3DExperienceType is Exchange, and returns IncompatibleFile then, else None.
        /// </summary>
        private ReturnValues_e Collect3dIncompatibleFiles(string filePath)
        {
            ReturnValues_e missingDataFound = ReturnValues_e.None;
            SwDmDocumentType swDocType = GetSolidWorksFileType(filePath.ToLower());
            if (swDocType == SwDmDocumentType.swDmDocumentUnknown) return missingDataFound;

            SwDmDocumentOpenError nOpenError = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;

            bool found = this.PathToDocMap.TryGetValue(filePath, out SwDMDocument24 swDoc);
            if(!found) {
                swDoc = (SwDMDocument24)swDocMgr.GetDocument(filePath, swDocType, false, out nOpenError);
            }
            
            if (swDoc != null)
            {
                // We can't fix any read-only files. 
                if (!FileProcessor.IsFileReadOnly(filePath))
                {
                    // Put it here just in case we didn't put it in before
                    this.PathToDocMap[filePath] = swDoc;
                    if (swDocType == SwDmDocumentType.swDmDocumentAssembly || swDocType == SwDmDocumentType.swDmDocumentPart)
                    {
                        SwDMConfigurationMgr2 iConigMgr = (SwDMConfigurationMgr2)swDoc.ConfigurationManager;
                        if (iConigMgr != null)
                        {
                            Object configNames = iConigMgr.GetConfigurationNames2(out SwDMConfigurationError cfgError);
                            
                            if (configNames != null)
                            {
                                foreach (var config in (System.Collections.IEnumerable)configNames)
                                {
                                    string configName = (string)config;
                                    SwDMConfiguration17 configuration =
                                            iConigMgr.GetConfigurationByName(configName) as SwDMConfiguration17;
                                    if (configuration != null)
                                    {
                                        swDm3DExperienceCfgType_e experienceType = (swDm3DExperienceCfgType_e)configuration.Get3DExperienceType();
                                        if (experienceType == swDm3DExperienceCfgType_e.swDm3DExperienceCfgType_Exchange)
                                        {
                                            missingDataFound = ReturnValues_e.IncompatibleFile;
                                            this.IncompatibleFiles.Add(filePath);

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return missingDataFound;
        }

        private void Log3DIncompatibleFiles(ReturnValues_e missingDataFound)
        {
            if (missingDataFound.HasFlag(ReturnValues_e.IncompatibleFile) && IncompatibleFiles != null && IncompatibleFiles.Count() != 0)
            {
                foreach (var file in IncompatibleFiles)
                {
                    this.GetFilePrepLogger().Log3DIncompatibleFileName(file);
                }
            }
        }

        /// <summary>
        /// Compares the document's GetVersion value with the fixed threshold 14000; anything lower
        /// counts as old. A file that cannot be opened counts as current.
        /// </summary>
        private bool IsOldSWVerFile(string filePath)
        {
            bool isVersionOld = false;

            int swCurVer = 14000;
            
            if (swClassFact == null) {
                swClassFact = Activator.CreateInstance(Type.GetTypeFromProgID("SwDocumentMgr.SwDMClassFactory.1")) as SwDMClassFactory;
                swDocMgr = swClassFact.GetApplication(sLicenseKey);
            }
            SwDmDocumentType swDocType = GetSolidWorksFileType(filePath.ToLower());
            if (swDocType == SwDmDocumentType.swDmDocumentUnknown)
                return isVersionOld;

            SwDmDocumentOpenError nOpenError = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;

            bool found = this.PathToDocMap.TryGetValue(filePath, out SwDMDocument24 swDoc);
            if(!found) {
                swDoc = (SwDMDocument24)swDocMgr.GetDocument(filePath, swDocType, false, out nOpenError);
            }
            
            if (swDoc != null)
            {
                int swSavedVer = swDoc.GetVersion();
                if (swSavedVer < swCurVer)
                {
                    isVersionOld = true;
                }
            }
            return isVersionOld;
        }

        /// <summary>
        /// Writes one line per file saved with an older version, using paths already updated by the
        /// repair pass.
        /// </summary>
        private void LogFilesSavedWithOldVersion()
        {
            if (filesSavedWithOldVersion != null && filesSavedWithOldVersion.Count > 0)
            {
                foreach (var file in filesSavedWithOldVersion)
                {
                    this.GetFilePrepLogger().LogOldSWVerFile(file);
                }
            }
        }

        /// <summary>
        /// For an assembly, checks every component of every configuration: when the component
        /// document has no configuration with the component's ConfigurationName, it logs the
        /// assembly, the component path, that name and the assembly configuration, and sets
        /// ConfigRefs. For a drawing, checks that each configuration shown in views exists in the
        /// cached referenced document. Example: configuration Default uses bolt.SLDPRT at Long
        /// while bolt has only Short, so one line is logged.
        /// </summary>
        private ReturnValues_e FindAndReportMissingConfigRefs(string filePath)
        {
            ReturnValues_e missingDataFound = ReturnValues_e.None;
            SwDmDocumentType swDocType = GetSolidWorksFileType(filePath.ToLower());
            if (swDocType == SwDmDocumentType.swDmDocumentUnknown) return missingDataFound;
            // This map caches the component documents that this call opens. They are closed at
            // the end.
            Dictionary<string, SwDMDocument24> openedComponentDocs = new Dictionary<string, SwDMDocument24>();
            SwDmDocumentOpenError nOpenError = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;

            bool found = PathToDocMap.TryGetValue(filePath, out SwDMDocument24 swDoc);
            if(!found) {
                swDoc = (SwDMDocument24)swDocMgr.GetDocument(filePath, swDocType, false, out nOpenError);
            }
            
            if (swDoc != null)
            {
                // We can't fix any read-only files. 
                if (!FileProcessor.IsFileReadOnly(filePath))
                {
                    // Put it here just in case we didn't put it in before
                    this.PathToDocMap[filePath] = swDoc;

                    if (swDocType == SwDmDocumentType.swDmDocumentAssembly)
                    {
                        SwDMConfigurationMgr2 iConigMgr = (SwDMConfigurationMgr2)swDoc.ConfigurationManager;
                        if (iConigMgr != null)
                        {
                            Object configNames = iConigMgr.GetConfigurationNames2(out SwDMConfigurationError cfgError);
                            
                            if (configNames != null)
                            {
                                foreach (var config in (System.Collections.IEnumerable)configNames)
                                {
                                    string configName = (string)config;
                                    SwDMConfiguration8 configuration =
                                            iConigMgr.GetConfigurationByName(configName) as SwDMConfiguration8;
                                    if (configuration != null)
                                    {
                                        object[] components = (object[])configuration.GetComponents();
                                        if (components != null)
                                        {
                                            foreach (SwDMComponent6 swDocComp in components)
                                            {
                                                bool foundComp = openedComponentDocs.TryGetValue(swDocComp.PathName, out SwDMDocument24 swComponentDoc);
                                                if (!foundComp)
                                                {
                                                    foundComp = PathToDocMap.TryGetValue(swDocComp.PathName, out swComponentDoc);
                                                }
                                                if (!foundComp)
                                                {
                                                    // Opened read-only and recorded in
                                                    // openedComponentDocs so it is closed when this
                                                    // check ends.
                                                    swComponentDoc = swDocComp.GetDocument(true, out nOpenError) as SwDMDocument24;
                                                    if (swComponentDoc != null)
                                                    {
                                                        foundComp = true;
                                                        openedComponentDocs[swDocComp.PathName] = swComponentDoc;
                                                    }
                                                }
                                                if (foundComp)
                                                {
                                                    string configNameOfComponent = swDocComp.ConfigurationName;
                                                    var iChildConfig = (SwDMConfigurationMgr2)swComponentDoc.ConfigurationManager;
                                                    if (iChildConfig != null)
                                                    {
                                                        string[] configNames_Child = (string[])iChildConfig.GetConfigurationNames2(out SwDMConfigurationError childCfgError);

                                                        // A null configuration for the name the component
                                                        // uses is what counts as a missing configuration
                                                        // reference.
                                                        var childConfiguration = iChildConfig.GetConfigurationByName2(configNameOfComponent, out childCfgError);
                                                        
                                                        if (childConfiguration == null)
                                                        {
                                                            this.GetFilePrepLogger().LogMissingConfigRef(filePath, swDocComp.PathName, configNameOfComponent, configName);
                                                            missingDataFound |= ReturnValues_e.ConfigRefs;
                                                        }
                                                        
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (swDocType == SwDmDocumentType.swDmDocumentDrawing)
                    {
                        // Create Hash Set for Diff Draw view Ref and Its Associated Config
                        var viewRefToConfigs = new Dictionary<string, HashSet<string>>();
                        Object sheets = swDoc.GetSheets();
                        if (sheets != null)
                        {
                            foreach (SwDMSheet4 swDocSheet in (System.Collections.IEnumerable)sheets)
                            {

                                Object refViewArray = swDocSheet.GetViews();
                                if (refViewArray != null)
                                {
                                    foreach (SwDMView2 swDocView in (System.Collections.IEnumerable)refViewArray)
                                    {
                                        string refFile = swDocView.ReferencedDocument;
                                        string referencedConfiguration = swDocView.ReferencedConfiguration;
                                        HashSet<string> hSet = new HashSet<string>();
                                        bool found1 = viewRefToConfigs.TryGetValue(refFile.ToLower(), out hSet);
                                        if (!found1)
                                        {
                                            viewRefToConfigs[refFile.ToLower()] = new HashSet<string>() { referencedConfiguration };
                                        }
                                        else
                                        {
                                            viewRefToConfigs[refFile.ToLower()].Add(referencedConfiguration);
                                        }
                                    }
                                }
                            }
                        }
                        bool foundRefs = this.FilesToRefsMap.TryGetValue(filePath, out List<string> drawingReference);
                        if (foundRefs)
                        {
                            foreach (var fileReference in drawingReference)
                            {
                                var getViewKeys = new HashSet<string>();
                                string fileName = Path.GetFileName(fileReference).ToLower();
                                var foundKey = viewRefToConfigs.TryGetValue(fileName, out getViewKeys);
                                
                                if (foundKey)
                                {
                                    SwDMDocument24 file = this.PathToDocMap.Where(pair => pair.Key == fileReference).Select(pair => pair.Value).FirstOrDefault();
                                    if (file != null)
                                    {
                                        SwDMConfigurationMgr2 iConigMgr = (SwDMConfigurationMgr2)file.ConfigurationManager;
                                        if (iConigMgr != null)
                                        {
                                            string[] configNames = (string[])iConigMgr.GetConfigurationNames2(out SwDMConfigurationError refCfgError);
                                            
                                            // Checks only the configurations the views actually
                                            // show for this reference.
                                            foreach (var cfg in getViewKeys)
                                            {
                                                SwDMConfiguration configuration =
                                                   iConigMgr.GetConfigurationByName2(cfg, out refCfgError);
                                                if (configuration == null)
                                                {
                                                    this.GetFilePrepLogger().LogMissingConfigRef(filePath, fileReference, cfg, "");
                                                    missingDataFound = ReturnValues_e.ConfigRefs;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Close Files tagged for closing
                    foreach (var pair in openedComponentDocs)
                    {
                        pair.Value.CloseDoc();
                    }
                }
            }
            return missingDataFound;
        }
        /// <summary>
        /// Walks the three parallel arrays by index and checks only properties named in cpChecks,
        /// whose value is the expected type text. Text passes when that text contains String,
        /// except a Title over 100 characters or a Description over 256, which are logged anyway.
        /// Date, YesOrNo and Number pass for Date, Boolean, or Real and Integer, or any type
        /// containing String. Example: Cost of type Text expected as Real is logged. Returns
        /// Properties if anything was logged.
        /// </summary>
        private ReturnValues_e CheckAndLogCustomPropErrors(in object names, in object types, in object values, string filePath, string configName, in Dictionary<string, string> cpChecks )
        {
            ReturnValues_e missingDataFound = ReturnValues_e.None;

            if (names is null || types is null || values is null) return missingDataFound;

            string[] nameArray = (string[])names;
            SwDmCustomInfoType[] typeArray = (SwDmCustomInfoType[])types;
            string[] valueArray = (string[])values;

            // Any empty array returns None before the loop.
            if (nameArray.Length == 0 || typeArray.Length == 0 || valueArray.Length == 0) return missingDataFound;

            // The loop runs over the name array and indexes the type and value arrays by the same
            // position, so all three are taken to be the same length.
            for (int i = 0; i < nameArray.Count(); i++)
            {
                string pName = nameArray[i];
                string pVal = valueArray[i];
                SwDmCustomInfoType pType = typeArray[i];

                // Look up the expected data type of the property.
                // Only the pre-defined property checks are examined.
                var found = cpChecks.TryGetValue(pName, out string expCusPropType);
                if (found)
                {
                    switch (pType)
                    {
                        case SwDmCustomInfoType.swDmCustomInfoUnknown:
                            break;
                        case SwDmCustomInfoType.swDmCustomInfoText:
                            {
                                // The two limited property names come from the resource strings,
                                // so they follow the configured language.
                                var TiDescLenCheck = (pName == ResString.GetResourceString(ResourceStrings.Title) && pVal.Length > 100) ||
                                                     (pName == ResString.GetResourceString(ResourceStrings.Description) && pVal.Length > 256);
                                if (expCusPropType.Contains("String") && !TiDescLenCheck) break;
                                GetFilePrepLogger().LogCustomPropTypeError(filePath, pName, configName, pVal, expCusPropType);
                                missingDataFound = ReturnValues_e.Properties;
                                break;
                            }
                        case SwDmCustomInfoType.swDmCustomInfoDate:
                            if (expCusPropType != "Date" && !(expCusPropType.Contains("String")))
                            {
                                GetFilePrepLogger().LogCustomPropTypeError(filePath, pName, configName, pVal, expCusPropType);
                                missingDataFound = ReturnValues_e.Properties;
                            }
                            break;
                        case SwDmCustomInfoType.swDmCustomInfoYesOrNo:
                            if (expCusPropType != "Boolean" && !(expCusPropType.Contains("String")))
                            {
                                GetFilePrepLogger().LogCustomPropTypeError(filePath, pName, configName, pVal, expCusPropType);
                                missingDataFound = ReturnValues_e.Properties;
                            }
                            break;
                        case SwDmCustomInfoType.swDmCustomInfoNumber:
                            if (expCusPropType != "Real" && expCusPropType != "Integer" && !(expCusPropType.Contains("String")))
                            {
                                GetFilePrepLogger().LogCustomPropTypeError(filePath, pName, configName, pVal, expCusPropType);
                                missingDataFound = ReturnValues_e.Properties;
                            }
                            break;
                    }
                }
            }
            return missingDataFound;
        }
        /// <summary>
        /// Checks the document-level properties first, logged with an empty configuration name,
        /// then each configuration's properties, OR-ing the results. The document call returns
        /// values in its last out parameter, while the configuration call returns them third,
        /// before the extra data.
        /// </summary>
        private ReturnValues_e FindAndReportMismatchedCustomProps(string filePath, in Dictionary<string, string> cpChecks)
        {
            ReturnValues_e missingDataFound = ReturnValues_e.None;
            
            SwDmDocumentType swDocType = GetSolidWorksFileType(filePath.ToLower());
            if (swDocType == SwDmDocumentType.swDmDocumentUnknown) return missingDataFound;

            // Get the doc for the specified file
            bool found = PathToDocMap.TryGetValue(filePath, out SwDMDocument24 swDoc);
            
            if( !found )
                swDoc = (SwDMDocument24)swDocMgr.GetDocument(filePath, swDocType, false, out SwDmDocumentOpenError nOpenError);

            if (swDoc != null)
            {
                // We can't fix any read-only files. 
                if (!FileProcessor.IsFileReadOnly(filePath))
                {
                    // Put it here just in case we didn't put it in before
                    this.PathToDocMap[filePath] = swDoc;

                    // Get all of the doc's custom properties
                    object names = new string[0];
                    object types = new SwDmCustomInfoType[0];
                    object values = new string[0];
                    object extraData;
                    swDoc.GetAllCustomPropertyNamesAndValues(out names, out types, out extraData, out values);

                    missingDataFound = CheckAndLogCustomPropErrors(in names, in types, in values, filePath, "", in cpChecks);

                    // Get config-specific data
                    var iConigMgr = (SwDMConfigurationMgr2)swDoc.ConfigurationManager;
                    string[] configNames = (string[])iConigMgr.GetConfigurationNames2(out SwDMConfigurationError swError);

                    if (configNames != null)
                    {
                        foreach (var config in configNames)
                        {
                            SwDMConfiguration17 configuration = (SwDMConfiguration17)iConigMgr.GetConfigurationByName2(config, out swError);
                            if (configuration != null)
                            {
                                object cNames = new string[0];
                                object cTypes = new SwDmCustomInfoType[0];
                                object cValues = new string[0];
                                configuration.GetAllCustomPropertyNamesAndValues(out cNames, out cTypes, out cValues, out extraData);
                                // Do the merge here
                                missingDataFound |= CheckAndLogCustomPropErrors(in cNames, in cTypes, in cValues, filePath, config, in cpChecks);
                            }
                        }
                    }
                
                }
            }
            return missingDataFound;
        }
        /// <summary>
        /// Deletes only backup subfolders that exist and are empty, so those holding backups are
        /// kept and the backup root stays. An error while listing a folder just leaves that folder.
        /// </summary>
        public void CleanUp()
        {
            List<string> removeFolderList = new List<string>();
            foreach (var pair in BackupFolderMap)
            {
                string backupFolder = pair.Value;
                if (Directory.Exists(backupFolder))
                {
                    try
                    {
                        // Any() stops at the first entry, so a large folder is not listed in full.
                        if (!Directory.EnumerateFileSystemEntries(backupFolder).Any())
                            removeFolderList.Add(backupFolder);
                    }
                    catch (Exception e1) {
                        string errMsg = e1.Message;
                    }
                }
            }
            foreach (var folderName in removeFolderList)
            {
                Directory.Delete(folderName);
            }
        }
        /// <summary>
        /// Writes IncludeNonSOLIDWORKSFiles under a per-user PDM key: 1 when both space options
        /// cover non-SW files, else 0. Passing an int makes SetValue store a DWORD value. Any
        /// exception, such as denied registry access, is swallowed so the run goes on.
        /// </summary>
        private void WriteRegKeyIncludeNonSWFiles(in FPOptions fpo)
        {
            /*  Specifies whether to include all the non-SOLIDWORKS files in a temporary work folder and not only the SOLIDWORKS files when checking out or opening from a local folder.
	            0 Only the SOLIDWORKS files are included in a temporary work folder.
	            1 All files including non-SOLIDWORKS files are included in a temporary work folder. 
            */

            try
            {
                RegistryKey registryPDMFolderKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Dassault Systemes\SolidWorksPDM\SaveFolder3DS");
                if(registryPDMFolderKey != null) {
                    if (fpo.Spaces && fpo.SpacesNonSW)
                    {
                        registryPDMFolderKey.SetValue("IncludeNonSOLIDWORKSFiles", 1);
                    }
                    else
                    { 
                        registryPDMFolderKey.SetValue("IncludeNonSOLIDWORKSFiles", 0);
                    }
                }
            }
            catch
            {

            }
        }
        #endregion
        /// <summary>
        /// The interface entry point forwards to the public Run, so both paths behave the same.
        /// </summary>
        void IProcessFiles.Run(in FPOptions fPOptions)
        {
            Run(in fPOptions);
        }

        // Replaces blank or tab chars at the beginning or end of the string with other chars
        internal static bool ReplaceBlankChar(ref StringBuilder str, int i)
        {
            if (str[i] == ' ') str[i] = '_';
            else if (str[i] == '\t') str[i] = '-';
            else return false;
            return true;
        }
        /// <summary>
        /// Each value sits in its own bit, four apart, so results from several checks combine with
        /// | and are tested with HasFlag, e.g. ConfigRefs | Properties = 16 | 256 = 272, and None
        /// is the only value with no bit set.
        /// </summary>
        [Flags]
        private enum ReturnValues_e
        {
            None            = 0,
            FileRefs        = 1 << 0,
            ConfigRefs      = 1 << 4,
            Properties      = 1 << 8,
            ConfigOutDated  = 1 << 12,
            IncompatibleFile= 1 << 16
        }
    }
}
