/*
 * Gathers the results of a file-preparation analysis and writes them to a timestamped text log and
 * an HTML report. During a scan, callers pass findings to the Log* methods, which each add one row
 * of strings to their own table list, and LogStats stores the totals and the per-extension counts.
 * ExportResultsToHTML then writes the page in pieces through WriteToHTMLFile, which names the
 * report file and copies the Resources folder the first time it is called. Both file names come
 * from logDirectory and analysisStartDateTime, so SetLogDirectory and SetAnalysisStartTime must be
 * called before the first Log or WriteToHTMLFile call. ClearAll or SetLogDirectory resets the
 * cached names so that a later session writes new files.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;

namespace AlvaLio
{
    /// <summary>
    /// Each instance keeps one session's paths, totals and table rows in instance fields; only the
    /// resource string helper is static and so is shared by every instance.
    /// </summary>
    class FilePrepLogger
    {
        /// <summary>
        /// Static backing field for ResString; it is null until the first constructor call or an
        /// explicit assignment through the property.
        /// </summary>
        private static ResourceStringsHelper m_resString;
        // -- member variables --
        // log file directory for this session
        string logDirectory = "";
        // log file for this session
        string currentLogFile = "";
        /// <summary>
        /// Full path of the HTML report; an empty string means it has not been named yet, and the
        /// next WriteToHTMLFile builds the name and copies the Resources folder.
        /// </summary>
        string resultsHTMLLogFile = "";
        /// <summary>
        /// Stays at default(DateTime) until SetAnalysisStartTime runs, and ClearAll does not reset
        /// it; it feeds both file names and the date shown in the report header.
        /// </summary>
        DateTime analysisStartDateTime;
        /// <summary>
        /// The totals are set only by LogStats and shown in the statistics tab; the byte total is
        /// turned into readable text by FormatSize.
        /// </summary>
        long totalFileSize = 0;
        int totalFolderCount = 0;
        int totalFileCount = 0;
        // Map to track file counts by extension
        private Dictionary<string, int> fileExtToCountMap = new Dictionary<string, int>() { { ".SLDASM", 0 }, { ".SLDDRW", 0 }, { ".SLDPRT", 0 } };

        // Critical table rows
        List<List<string>> leadingTrilingSpacesFilesLogTableRows = new List<List<string>>();
        /// <summary>
        /// In every row list, each inner list is one HTML table row whose cells must keep the same
        /// order as the header list that ExportResultsToHTML pairs with it; rows are written in the
        /// order they were added.
        /// </summary>
        List<List<string>> leadingTrilingSpacesVCLogTableRows = new List<List<string>>();
        List<List<string>> updatedFileExtLogTableRows = new List<List<string>>();
        List<List<string>> updatedFileNameLengthLogTableRows = new List<List<string>>();
        List<List<string>> shortNameLengthVCLogTableRows = new List<List<string>>();
        /// <summary>
        /// Rows here have two cells, folder and file name, matching the FilePath/FileName headers.
        /// </summary>
        List<List<string>> oldSWVersionFilesLogRows = new List<List<string>>();
        // Warning table rows
        List<List<string>> missingFileRefsLogTableRows = new List<List<string>>();
        /// <summary>
        /// Missing-configuration rows have six cells: the referenced file's folder, name and
        /// missing configuration, then the referencing file's folder, name and configuration.
        /// </summary>
        List<List<string>> missingConfigsLogTableRows = new List<List<string>>();
        List<List<string>> mismatchedCustomPropsLogTableRows = new List<List<string>>();
        List<List<string>> outOfDateConfigPropsLogTableRows = new List<List<string>>();
        // Info table rows
        List<List<string>> interconnectRefsLogTableRows = new List<List<string>>();
        /// <summary>
        /// The configuration count is stored as text, because every cell is a string.
        /// </summary>
        List<List<string>> configsCountsLogTableRows = new List<List<string>>();
        List<List<string>> incompatibleFilesLogTableRows = new List<List<string>>();

        /// <summary>
        /// Creates the shared helper only when none exists, so a helper set through ResString
        /// before construction is kept, and later instances reuse the first one.
        /// </summary>
        internal FilePrepLogger()
        {
            if (ResString == null)
            {
                ResString = new ResourceStringsHelper();
            }
        }

        /// <summary>
        /// Static, so an assignment here changes the resource strings used by all FilePrepLogger
        /// instances.
        /// </summary>
        internal static ResourceStringsHelper ResString
        {
            get { return m_resString; }
            set { m_resString = value; }
        }

        /// <summary>
        /// Resets paths, totals and all row tables for a new session; analysisStartDateTime is left
        /// as it is, so SetAnalysisStartTime should be called again before new files are named.
        /// </summary>
        internal void ClearAll()
        {
            logDirectory = string.Empty;
            currentLogFile = string.Empty;
            resultsHTMLLogFile = string.Empty;
            totalFileSize = 0;
            totalFolderCount = 0;
            totalFileCount = 0;

            // This removes even the three seeded extension keys; if LogStats has replaced the map,
            // this empties the caller's dictionary object, since the field refers to that same
            // object.
            fileExtToCountMap.Clear();
            leadingTrilingSpacesFilesLogTableRows.Clear();
            leadingTrilingSpacesVCLogTableRows.Clear();
            updatedFileExtLogTableRows.Clear();
            updatedFileNameLengthLogTableRows.Clear();
            shortNameLengthVCLogTableRows.Clear();
            oldSWVersionFilesLogRows.Clear();
            missingFileRefsLogTableRows.Clear();
            missingConfigsLogTableRows.Clear();
            mismatchedCustomPropsLogTableRows.Clear();
            outOfDateConfigPropsLogTableRows.Clear();
            interconnectRefsLogTableRows.Clear();
            configsCountsLogTableRows.Clear();
            incompatibleFilesLogTableRows.Clear();
        }

        internal string GetLogDirectory()
        {
            return logDirectory;
        }

        /// <summary>
        /// Clearing both cached file names makes the next Log or WriteToHTMLFile create new files
        /// in the new directory; files already written stay where they are.
        /// </summary>
        internal void SetLogDirectory(string dirName)
        {
            logDirectory = dirName;
            currentLogFile = string.Empty;
            resultsHTMLLogFile = string.Empty;
        }

        /// <summary>
        /// Call this before the first Log or WriteToHTMLFile, because the time is fixed into each
        /// file name when that name is first built; calling it later does not rename a file that
        /// already has a name.
        /// </summary>
        internal void SetAnalysisStartTime()
        {
            analysisStartDateTime = DateTime.Now;
        }

        /// <summary>
        /// Appends one timestamped line to the session text log; every failure while opening or
        /// writing is swallowed, so logging never stops the analysis.
        /// </summary>
        internal void Log(string logMessage)
        {
            // The name is built once per session, as log_ followed by the start time in
            // year-month-day hour-minute-second form; the time parts use hyphens because colons
            // are not allowed in Windows file names.
            if (currentLogFile == string.Empty)
            {
                string dateStr = analysisStartDateTime.ToString("yyyy-MM-dd HH-mm-ss");
                // The parts are joined with a literal backslash, so an empty logDirectory gives a
                // path starting with a backslash, which Windows resolves from the root of the
                // current drive.
                currentLogFile = string.Format("{0}\\log_{1}.txt", logDirectory, dateStr);
            }

            try
            {
                // File.AppendText creates the file if it is missing and appends otherwise; the
                // file is opened and closed for each message, so each line is on disk before Log
                // returns.
                using (StreamWriter w = File.AppendText(currentLogFile))
                {
                    // Timestamp each message with time up to millisec
                    logMessage = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:") + "\t" + logMessage;
                    w.WriteLine(logMessage);
                }
            }
            catch (Exception)
            {
                // ignore logging exceptions silently
            }
        }

        /// <summary>
        /// Appends one raw HTML fragment to the report file; ExportResultsToHTML and
        /// writeReportItemFormattedHTMLTag depend on the calls arriving in document order, because
        /// nothing is buffered here.
        /// </summary>
        internal void WriteToHTMLFile(string htmlContent)
        {
            if (resultsHTMLLogFile == string.Empty)
            {
                string dateStr = analysisStartDateTime.ToString("yyyy-MM-dd HH-mm-ss");
                // The report name follows the same timestamp pattern as the text log, so the two
                // files from one session can be matched by name.
                resultsHTMLLogFile = string.Format("{0}\\FilePrepAnalysis_{1}.html", logDirectory, dateStr);
                // Create Resources subfolder with required files.
                string sourceDirName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Resources";
                // The page links to its stylesheet, scripts and icons through ./Resources, so that
                // folder is copied next to the report rather than referenced from the program
                // folder.
                string resultsDir = System.IO.Path.GetDirectoryName(resultsHTMLLogFile) + "\\Resources";
                // The copy sits outside the try block, so a missing source folder throws to the
                // caller; the report name is already stored, so a later call skips the copy and
                // only appends.
                CopyDirectory(sourceDirName, resultsDir, true);
            }

            try
            {
                // Fragments are appended, so calling ExportResultsToHTML twice without a new
                // directory or ClearAll puts a second complete document into the same file.
                using (StreamWriter w = File.AppendText(resultsHTMLLogFile))
                {
                    w.Write(htmlContent);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Records one file reference for the leading/trailing-space table; the four cells follow
        /// the referenced path, new name, referencing path, referencing name header order.
        /// </summary>
        internal void LogFileWithLeadingTrailingSpace(string referencedPath, string referencedNewName, string referencingPath, string referencingName)
        {
            List<string> rowValues = new List<string>() { referencedPath, referencedNewName, referencingPath, referencingName };
            leadingTrilingSpacesFilesLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// The referencing file's full path is split into folder and file name so the three cells
        /// line up with the VC table headers.
        /// </summary>
        internal void LogVCWithLeadingTrailingSpace(string vcName, string referencingfile)
        {
            List<string> rowValues = new List<string>() { vcName, Path.GetDirectoryName(referencingfile), Path.GetFileName(referencingfile) };
            leadingTrilingSpacesVCLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Same four-cell layout as the leading/trailing-space file rows, so both tables share one
        /// header list in ExportResultsToHTML.
        /// </summary>
        internal void LogUpdatedFileExt(string referencedPath, string referencedNewName, string referencingPath, string referencingName)
        {
            List<string> rowValues = new List<string>() { referencedPath, referencedNewName, referencingPath, referencingName };
            updatedFileExtLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Also uses the four-cell file reference layout; the rows go to the file-name-length
        /// table.
        /// </summary>
        internal void LogFileWithShortName(string referencedPath, string referencedNewName, string referencingPath, string referencingName)
        {
            List<string> rowValues = new List<string>() { referencedPath, referencedNewName, referencingPath, referencingName };
            updatedFileNameLengthLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Three-cell VC row, split the same way as LogVCWithLeadingTrailingSpace, stored in the
        /// short-name VC table.
        /// </summary>
        internal void LogVCWithShortName(string vcName, string referencingfile)
        {
            List<string> rowValues = new List<string>() { vcName, Path.GetDirectoryName(referencingfile), Path.GetFileName(referencingfile) };
            shortNameLengthVCLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Splits the path into folder and name for the two-column table of files with an older SW
        /// version.
        /// </summary>
        internal void LogOldSWVerFile(string filepath)
        {
            List<string> rowValues = new List<string>() { Path.GetDirectoryName(filepath), Path.GetFileName(filepath) };
            oldSWVersionFilesLogRows.Add(rowValues);
        }
        /// <summary>
        /// The arguments arrive as referencing path first, but the row puts the missing reference
        /// first, because the header order is missing path, missing name, referencing path,
        /// referencing name.
        /// </summary>
        internal void LogMissingFileRefs(string path, string missingRef)
        {
            List<string> rowValues = new List<string>() { Path.GetDirectoryName(missingRef), Path.GetFileName(missingRef), Path.GetDirectoryName(path), Path.GetFileName(path) };
            missingFileRefsLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Referenced-file cells come first and referencing-file cells after, matching
        /// warnMissingCfgRefsLogTableRowHeds column by column.
        /// </summary>
        internal void LogMissingConfigRef(string filePath, string referencedFilePath, string referencedConfigName, string referencingConfigName)
        {
            List<string> rowValues = new List<string>() { Path.GetDirectoryName(referencedFilePath), Path.GetFileName(referencedFilePath), referencedConfigName,
                                            (Path.GetDirectoryName(filePath)), Path.GetFileName(filePath), referencingConfigName };
            missingConfigsLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Builds an eight-cell row for the custom property table, working out the property's scope
        /// and the kind of error from the inputs.
        /// </summary>
        internal void LogCustomPropTypeError(string filePath, string propName, string configName, string value, string allowedType)
        {
            // A non-empty configuration name marks the property as configuration-specific; an
            // empty one marks it as a file-level custom property.
            string propScope = configName.Length > 0 ? ResString.GetResourceString(ResourceStrings.ConfigSpecific) : ResString.GetResourceString(ResourceStrings.Custom);
            string errDesc;
            // Only Title and Description values checked against a type containing "String" can be
            // classed as too long, at over 100 and over 256 characters; for example a
            // 120-character Title with type "String" gives LongValue, while the same value with a
            // numeric type gives MismatchedType.
            if (((propName == ResString.GetResourceString(ResourceStrings.Title)) && allowedType.Contains("String") && (value.Length > 100)) ||
                ((propName == ResString.GetResourceString(ResourceStrings.Description)) && allowedType.Contains("String") && (value.Length > 256)))
            {
                errDesc = ResString.GetResourceString(ResourceStrings.LongValue);
            }
            else
            {
                errDesc = ResString.GetResourceString(ResourceStrings.MismatchedType);
            }

            // The eight cells must match warnMismatchedPropTypeTableRowHeds: folder, name,
            // property, scope, configuration, value, mapped type and error description.
            List<string> rowValues = new List<string>() { Path.GetDirectoryName(filePath), Path.GetFileName(filePath), propName, propScope, configName, value, allowedType, errDesc };
            mismatchedCustomPropsLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Three cells, folder, file name and the out-of-date configuration name, matching
        /// warnOutdatedConfigTableRowHeds.
        /// </summary>
        internal void LogOutDatedConfigName(string path, string outOfDateConfig)
        {
            List<string> rowValues = new List<string>() { Path.GetDirectoryName(path), Path.GetFileName(path), outOfDateConfig };
            outOfDateConfigPropsLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Both parameters default to empty strings; the row still has three cells, folder, name
        /// and the interconnect reference.
        /// </summary>
        internal void LogInterconnect(string filePath = "", string interconnectRef = "")
        {
            List<string> rowValues = new List<string>() { Path.GetDirectoryName(filePath), Path.GetFileName(filePath), interconnectRef };
            interconnectRefsLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// The count is turned into a string so the row fits the shared string-table format.
        /// </summary>
        internal void LogFileSpecificConfigNameCount(string path, int iConfigCount)
        {
            List<string> rowValues = new List<string>() { Path.GetDirectoryName(path), Path.GetFileName(path), iConfigCount.ToString() };
            configsCountsLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Two-cell row for the 3D compatibility table, split the same way as LogOldSWVerFile.
        /// </summary>
        internal void Log3DIncompatibleFileName(string filepath)
        {
            List<string> rowValues = new List<string>() { Path.GetDirectoryName(filepath), Path.GetFileName(filepath) };
            incompatibleFilesLogTableRows.Add(rowValues);
        }
        /// <summary>
        /// Replaces the stored totals rather than adding to them, so only the last call counts; the
        /// dictionary is kept by reference, so changes the caller makes later still show up in the
        /// exported table.
        /// </summary>
        internal void LogStats(long totalSWFileSize, int folderCount, int totalSWFileCount,
                                            Dictionary<string, int> allSWfileExtToCountMap)
        {
            totalFileSize = totalSWFileSize;
            totalFolderCount = folderCount;
            totalFileCount = totalSWFileCount;
            fileExtToCountMap = allSWfileExtToCountMap;
        }

        /// <summary>
        /// Divides by 1024 while the rounded result is still at least 1, so 1,572,864 bytes gives
        /// 1536 KB, then 1.5 MB, and the next quotient rounds to 0, which stops the loop with "1.50
        /// MB".
        /// </summary>
        static string FormatSize(long size_bytes)
        {
            string[] SizeSuffixes = { "B", "KB", "MB", "GB", "TB", "PB" };
            int mag = 0;
            decimal dsize = size_bytes;

            // decimal.Round uses banker's rounding, so 512 bytes gives 0.5, rounds to 0 and stays
            // "512.00 B", while 513 bytes gives about 0.501, rounds to 1 and becomes "0.50 KB"; 0
            // bytes gives "0.00 B".
            while (decimal.Round(dsize / 1024) >= 1)
            {
                dsize /= 1024;
                mag += 1;

                // Stops at PB, the last suffix, so the index never runs past the array; larger
                // sizes are shown as a large PB number.
                if (mag == SizeSuffixes.Length - 1)
                {
                    break;
                }
            }

            // The n2 format uses the current culture's group and decimal separators and always
            // shows two decimals.
            return string.Format("{0:n2} {1}", dsize, SizeSuffixes[mag]);
        }

        /// <summary>
        /// Copies every file from sourceDir to destinationDir, overwriting files of the same name,
        /// and repeats this for each subfolder when recursive is true.
        /// </summary>
        static void CopyDirectory(string sourceDir, string destinationDir, bool recursive)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDir);
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);
            }

            // Subfolders are listed before the destination is created, so a destination nested
            // inside the source is not copied into itself.
            DirectoryInfo[] dirs = dir.GetDirectories();
            Directory.CreateDirectory(destinationDir);

            foreach (FileInfo file in dir.GetFiles())
            {
                string targetFilePath = Path.Combine(destinationDir, file.Name);
                file.CopyTo(targetFilePath, true);
            }

            if (recursive)
            {
                foreach (DirectoryInfo subDir in dirs)
                {
                    string newDestinationDir = Path.Combine(destinationDir, subDir.Name);
                    CopyDirectory(subDir.FullName, newDestinationDir, true);
                }
            }

        }

        /// <summary>
        /// Writes one report section: a header with title and description, then either an N/A block
        /// or a table with at most 10,000 rows; larger tables go on in further sections through a
        /// recursive call that starts at the next row.
        /// </summary>
        private void writeReportItemFormattedHTMLTag(ReportType_e itemReportType, bool firstItem, string subHead, string subHeadDisc,
                                    List<string> contentTableHeads, List<List<string>> contentTableRows, int rowStartIndCurrTable = 0)
        {
            int contentRowsCount = 0;
            // A null row list is treated like an empty one, so the section shows N/A and no table.
            if (contentTableRows != null)
            {
                contentRowsCount = contentTableRows.Count();
            }
            // Each section covers at most 10,000 rows: for 25,000 rows and a start of 0 the last
            // index is 9999, and the stop index is the smaller of that and 24,999, so 9999; for an
            // empty table the stop index is -1.
            int rowLastIndCurrTable = rowStartIndCurrTable + 10000 - 1;
            int rowStopIndCurrTable = (contentRowsCount - 1 < rowLastIndCurrTable) ? contentRowsCount - 1 : rowLastIndCurrTable;

            string itemReportCommentTagLine = "";
            // Writes an HTML comment such as CRITICAL - FIRST ITEM from the enum name, marking
            // where each section starts in the file.
            itemReportCommentTagLine += string.Format("\t\t\t\t\t\t\t\t<!-- {0} - {1} ITEM -->", itemReportType.ToString("G").ToUpper(), (firstItem) ? "FIRST" : "NEXT");
            itemReportCommentTagLine += Environment.NewLine; WriteToHTMLFile(itemReportCommentTagLine);

            string headTagLines = "";
            // The class value holds literal line feeds (&#xA;) around the name. The first section
            // of a group uses a different class from the sections after it.
            headTagLines += string.Format("\t\t\t\t\t\t\t\t<div class=\"&#xA;            {0}          \">", (firstItem) ? "contentdivfirst&#xA;" : "contentdiv&#xA;");
            headTagLines += Environment.NewLine;
            // The export link is added only when there are rows to export.
            if (contentRowsCount > 0)
            {
                headTagLines += "\t\t\t\t\t\t\t\t\t<a id=\"export\" href=\"#export\">" + Environment.NewLine;
                headTagLines += "\t\t\t\t\t\t\t\t\t\t<div class=\"pre_content\">" + Environment.NewLine;
                headTagLines += "\t\t\t\t\t\t\t\t\t\t\t<img src=\"./Resources/Icons\\icon-download.png\"/>" + Environment.NewLine;
                headTagLines += "\t\t\t\t\t\t\t\t\t\t</div>" + Environment.NewLine;
                headTagLines += "\t\t\t\t\t\t\t\t\t</a>" + Environment.NewLine;
            }

            headTagLines += string.Format("\t\t\t\t\t\t\t\t\t<div class=\"sub_header\">\r\n\t\t\t\t\t\t\t\t\t\t<h2>{0}</h2>\r\n\t\t\t\t\t\t\t\t\t\t<p>{1}</p>\r\n\t\t\t\t\t\t\t\t\t</div>", subHead, subHeadDisc);
            headTagLines += Environment.NewLine;
            // An empty table gets a plain N/A block in place of the toggle button and the table.
            if (contentRowsCount < 1)
            {
                headTagLines += "\t\t\t\t\t\t\t\t\t<div class=\"sub_content\">\r\n\t\t\t\t\t\t\t\t\t\t<h2>" +
                                "            N/A                </h2>\r\n\t\t\t\t\t\t\t\t\t</div>";
                headTagLines += Environment.NewLine;
            }
            else
            {
                // Row range text is 1-based: the second section of a 25,000-row table reads "10001
                // - 20000 of 25000 rows", and a single row reads "1 - 1 of 1 row".
                string toggleButtonDivLine = string.Format("\t\t\t\t\t\t\t\t\t<a class=\"tooglebutton\" href=\"#toogle\">\r\n\t\t\t\t\t\t\t\t\t\t<div class=\"sub_content\">\r\n\t\t\t\t\t\t\t\t\t\t\t<div class=\"row_content\">{0} - {1} of {2} {3}</div>\r\n\t\t\t\t\t\t\t\t\t\t\t<img class=\"sub_img\" src=\"./Resources/Icons\\icon-downarrow.png\"/>\r\n\t\t\t\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t\t\t</a>", rowStartIndCurrTable + 1, rowStopIndCurrTable + 1, contentRowsCount, (contentRowsCount > 1) ? "rows" : "row");
                headTagLines += toggleButtonDivLine;
                headTagLines += Environment.NewLine;
            }
            headTagLines += "\t\t\t\t\t\t\t\t\t<div class=\"clerfix\">\r\n\t\t\t\t\t\t\t\t\t\t<!---->\r\n\t\t\t\t\t\t\t\t\t</div>";
            headTagLines += Environment.NewLine;
            WriteToHTMLFile(headTagLines);

            if (contentRowsCount > 0)
            {
                string tableTagLines = "\t\t\t\t\t\t\t\t\t<div class=\"tablecontent\">\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t<!---->\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t<h2/>\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t<table class=\"datatable\">\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t\t<thead>\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t\t\t<tr>";
                // Header texts are written without HTML encoding, so resource strings used as
                // headers must already be valid HTML text.
                foreach (string contentTableHead in contentTableHeads)
                {
                    string rowItem = string.Format("\t\t\t\t\t\t\t\t\t\t\t\t\t<th>{0}</th>", contentTableHead);
                    tableTagLines += Environment.NewLine + rowItem;
                }
                tableTagLines += Environment.NewLine + "\t\t\t\t\t\t\t\t\t\t\t\t</tr>\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t\t</thead>\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t\t<tbody>";

                WriteToHTMLFile(tableTagLines);

                // All rows of this section are gathered in one StringBuilder and written with a
                // single WriteToHTMLFile call, so the file is opened once per section rather than
                // once per row.
                StringBuilder tableRowsLines = new StringBuilder();
                for (int rowInd = rowStartIndCurrTable; rowInd <= rowStopIndCurrTable; rowInd++)
                {
                    List<string> rowItemVals = contentTableRows[rowInd];
                    string rowTagLine = Environment.NewLine + "\t\t\t\t\t\t\t\t\t\t\t\t<tr>";
                    foreach (string rowItemVal in rowItemVals)
                    {
                        // Cell values come from file paths and property values, so each is
                        // HTML-encoded before it is placed in a cell.
                        rowTagLine += Environment.NewLine + "\t\t\t\t\t\t\t\t\t\t\t\t\t" + "<td>" + WebUtility.HtmlEncode(rowItemVal) + "</td>";
                    }
                    rowTagLine += Environment.NewLine + "\t\t\t\t\t\t\t\t\t\t\t\t</tr>";
                    tableRowsLines.Append(rowTagLine);
                }
                WriteToHTMLFile(tableRowsLines.ToString());

                tableTagLines = Environment.NewLine + "\t\t\t\t\t\t\t\t\t\t\t</tbody>\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t</table>\r\n" +
                    "\t\t\t\t\t\t\t\t\t</div>" + Environment.NewLine;
                WriteToHTMLFile(tableTagLines);
            }

            // Closes the content div opened at the start of the section header; this must run
            // before any continuation section starts.
            string tailTagLines = "\t\t\t\t\t\t\t\t</div>" + Environment.NewLine;
            WriteToHTMLFile(tailTagLines);

            // If table size is greater than 10K then open new generated partial table
            if (contentRowsCount - 1 > rowStopIndCurrTable)
            {
                // The continuation receives the same firstItem value, so when a group's first
                // table is split, its later sections also get the contentdivfirst class and a
                // FIRST comment.
                int currRowStartInd = rowStopIndCurrTable + 1;
                writeReportItemFormattedHTMLTag(itemReportType, firstItem, subHead, subHeadDisc, contentTableHeads, contentTableRows, currRowStartInd);
            }
        }

        /// <summary>
        /// Writes the whole report: the document head and page header, a statistics tab, then an
        /// alerts tab with critical, warning and information groups, each holding its sections; the
        /// text is built in htmlTagLines and written out before each group's sections.
        /// </summary>
        internal void ExportResultsToHTML()
        {
            StringBuilder htmlTagLines = new StringBuilder();

            string heading = "<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n" +
            "<!DOCTYPE html>\r\n" +
            "<!-- saved from url=(0014)about:internet -->\r\n" +
            "<html>";
            htmlTagLines.AppendLine(heading);

            string htmlHead = "\t<head>\r\n" +
                "\t\t<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"/>\r\n" +
                "\t\t<title>SOLIDWORKS File Preparation Assistant</title>\r\n" +
                "\t\t<meta name=\"description\" content=\"Solidworks Analysis Tool\"/>\r\n" +
                "\t\t<link rel=\"stylesheet\" type=\"text/css\" href=\"./Resources/ReportStyle.css\">\r\n" +
                "\t\t\t<!---->\r\n" +
                "\t\t</link>\r\n" +
                "\t\t<script language=\"javascript\" type=\"text/javascript\" src=\"./Resources/jquery-1.12.4.min.js\">\r\n" +
                "\t\t\t<!---->\r\n" +
                "\t\t</script>\r\n" +
                "\t\t<script language=\"javascript\" type=\"text/javascript\" src=\"./Resources/ReportScripts.js\">\r\n" +
                "\t\t\t<!---->\r\n" +
                "\t\t\t<!---->\r\n" +
                "\t\t</script>\r\n" +
                "\t\t<script language=\"javascript\" type=\"text/javascript\" src=\"./Resources/SortingScript.js\">\r\n" +
                "\t\t\t<!---->\r\n" +
                "\t\t\t<!---->\r\n" +
                "\t\t</script>\r\n" +
                "\t\t<meta charset=\"utf-8\"/>\r\n" +
                "\t</head>";
            htmlTagLines.AppendLine(htmlHead);

            string body = "\t<body class=\"body\">";
            htmlTagLines.AppendLine(body);

            // The header date uses a 12-hour clock with an AM/PM marker and the culture's
            // abbreviated month name, unlike the 24-hour times in the file names.
            string dateStr = analysisStartDateTime.ToString("dd-MMM-yyyy hh:mm:ss tt");
            string header = string.Format("\t\t<div class=\"head-container\">\r\n" +
                            "\t\t\t<span class=\"s\">\r\n" +
                            "\t\t\t\t<h1 class=\"h1\">SOLIDWORKS File Preparation Assistant</h1>\r\n" +
                            "\t\t\t</span>\r\n" +
                            "\t\t\t<p class=\"l\">File Prep Analysis</p>\r\n" +
                            "\t\t\t<p class=\"r\">{0}</p>\r\n" +
                            "\t\t\t<div class=\"clearfix\">\r\n" +
                            "\t\t\t\t<!---->\r\n" +
                            "\t\t\t</div>\r\n" +
                            "\t\t</div>", dateStr);
            htmlTagLines.AppendLine(header);

            htmlTagLines.AppendLine("\t\t<div class=\"tabs\">");

            string tabName = string.Format("\t\t\t<ul class=\"tab-links\">\r\n\t\t\t\t<li class=\"active\">\r\n\t\t\t\t\t<div class=\"item\">\r\n\t\t\t\t\t\t<span>        {0}      </span>\r\n\t\t\t\t\t\t<a href=\"#STATISTICS\" tabname=\"STATISTICS\">\r\n\t\t\t\t\t\t\t<img style=\"margin:30px auto\" src=\"./Resources/Icons\\icon-stats.png\"/>\r\n\t\t\t\t\t\t</a>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</li>\r\n\t\t\t\t<li>\r\n\t\t\t\t\t<div class=\"item\">\r\n\t\t\t\t\t\t<span>        {1}      </span>\r\n\t\t\t\t\t\t<a href=\"#ALERTS\" tabname=\"ALERTS\">\r\n\t\t\t\t\t\t\t<img style=\"margin:14px auto\" src=\"./Resources/Icons\\icon-alert.png\"/>\r\n\t\t\t\t\t\t</a>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</li>\r\n\t\t\t</ul>",
                        ResString.GetResourceString(ResourceStrings.StatsTabName), ResString.GetResourceString(ResourceStrings.AlertsTabName));

            htmlTagLines.AppendLine(tabName);
            string buttons = string.Format("\t\t\t<div class=\"buttons\">\r\n" +
                            "\t\t\t\t<a id=\"ExpandAll\" href=\"#\">\r\n" +
                            "\t\t\t\t\t{0}\r\n" +
                            "\t\t\t\t</a>\r\n" +
                            "\t\t\t\t|\r\n" +
                            "\t\t\t\t<a id=\"CollapseAll\" href=\"#\">\r\n" +
                            "\t\t\t\t\t{1}\r\n" +
                            "\t\t\t\t</a>\r\n" +
                            "\t\t\t</div>", ResString.GetResourceString(ResourceStrings.ExpandAll), ResString.GetResourceString(ResourceStrings.CollapseAll));
            htmlTagLines.AppendLine(buttons);

            htmlTagLines.AppendLine("\t\t\t<div class=\"tab-content\">");
            // The statistics tab holds three single-value blocks for size, folder count and file
            // count, then one table of file counts per extension.
            htmlTagLines.AppendLine("\t\t\t\t<div class=\"tab\" id=\"STATISTICS\">");
            string fileSizeStr = FormatSize(totalFileSize);
            // Only this first block uses the contentdivfirst class; the blocks after it use
            // contentdiv.
            string statFileSize = string.Format("\t\t\t\t\t<div class=\"&#xA;            contentdivfirst&#xA;          \">\r\n\t\t\t\t\t\t<div class=\"sub_header\">\r\n\t\t\t\t\t\t\t<h2>{0}</h2>\r\n\t\t\t\t\t\t\t<p>{1}</p>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div class=\"sub_content\">\r\n\t\t\t\t\t\t\t<h2>{2}</h2>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div class=\"clerfix\">\r\n\t\t\t\t\t\t\t<!---->\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>", ResString.GetResourceString(ResourceStrings.StatHeadTotalFileSize), ResString.GetResourceString(ResourceStrings.StatDiscTotalFileSize), fileSizeStr);
            htmlTagLines.AppendLine(statFileSize);
            string statFolders = string.Format("\t\t\t\t\t<div class=\"&#xA;            contentdiv&#xA;          \">\r\n\t\t\t\t\t\t<div class=\"sub_header\">\r\n\t\t\t\t\t\t\t<h2>{0}</h2>\r\n\t\t\t\t\t\t\t<p>{1}</p>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div class=\"sub_content\">\r\n\t\t\t\t\t\t\t<h2>{2}</h2>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div class=\"clerfix\">\r\n\t\t\t\t\t\t\t<!---->\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>", ResString.GetResourceString(ResourceStrings.StatHeadTotalFolderCount), ResString.GetResourceString(ResourceStrings.StatDiscTotalFolderCount), this.totalFolderCount);
            htmlTagLines.AppendLine(statFolders);

            string statFilesCount = string.Format("\t\t\t\t\t<div class=\"&#xA;            contentdiv&#xA;          \">\r\n\t\t\t\t\t\t<div class=\"sub_header\">\r\n\t\t\t\t\t\t\t<h2>{0}</h2>\r\n\t\t\t\t\t\t\t<p>{1}</p>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div class=\"sub_content\">\r\n\t\t\t\t\t\t\t<h2>{2}</h2>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t<div class=\"clerfix\">\r\n\t\t\t\t\t\t\t<!---->\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>", ResString.GetResourceString(ResourceStrings.StatHeadTotalFileCount), ResString.GetResourceString(ResourceStrings.StatDiscTotalFileCount), this.totalFileCount);
            htmlTagLines.AppendLine(statFilesCount);

            htmlTagLines.AppendLine("\t\t\t\t\t<div class=\"&#xA;            contentdiv&#xA;          \">");
            htmlTagLines.AppendLine("\t\t\t\t\t\t<a id=\"export\" href=\"#export\">\r\n\t\t\t\t\t\t\t<div class=\"pre_content\">\r\n\t\t\t\t\t\t\t\t<img src=\"./Resources/Icons\\icon-download.png\"/>\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t</a>");

            string fileExtReport = string.Format("\t\t\t\t\t\t<div class=\"sub_header\">\r\n\t\t\t\t\t\t\t<h2>{0}</h2>\r\n\t\t\t\t\t\t\t<p>{1}</p>\r\n\t\t\t\t\t\t</div>", ResString.GetResourceString(ResourceStrings.StatHeadFileExtReport), ResString.GetResourceString(ResourceStrings.StatDiscFileExtReport));
            htmlTagLines.AppendLine(fileExtReport);

            // The row count shown is the number of extensions in the map, including ones with a
            // count of zero, and it always says rows even when there is one.
            string fileExtCount = this.fileExtToCountMap.Count().ToString();
            string fileExtCountDividerLine = string.Format("\t\t\t\t\t\t<a class=\"tooglebutton\" href=\"#toogle\">\r\n\t\t\t\t\t\t\t<div class=\"sub_content\">\r\n\t\t\t\t\t\t\t\t<div class=\"row_content\">{0} rows</div>\r\n\t\t\t\t\t\t\t\t<img class=\"sub_img\" src=\"./Resources/Icons\\icon-downarrow.png\"/>\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t</a>", fileExtCount);
            htmlTagLines.AppendLine(fileExtCountDividerLine);

            htmlTagLines.AppendLine("\t\t\t\t\t\t<div class=\"clerfix\">\r\n\t\t\t\t\t\t\t<!---->\r\n\t\t\t\t\t\t</div>");
            string tableTagLines = string.Format("\t\t\t\t\t\t<div class=\"tablecontent\">\r\n\t\t\t\t\t\t\t<!---->\r\n\t\t\t\t\t\t\t<h2/>\r\n\t\t\t\t\t\t\t<table class=\"datatable\">\r\n\t\t\t\t\t\t\t\t<thead>\r\n\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t<th>{0}</th>\r\n\t\t\t\t\t\t\t\t\t\t<th>{1}</th>\r\n\t\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t</thead>\r\n\t\t\t\t\t\t\t\t<tbody>", ResString.GetResourceString(ResourceStrings.FileExt), ResString.GetResourceString(ResourceStrings.NumberOfFiles));
            // Rows appear in the dictionary's own enumeration order; nothing here sorts them.
            foreach (KeyValuePair<string, int> kvp in this.fileExtToCountMap)
            {
                string rowTagFormat = "\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t<td>{0}</td>\r\n\t\t\t\t\t\t\t\t\t\t<td>{1}</td>\r\n\t\t\t\t\t\t\t\t\t</tr>";
                var fileExt = kvp.Key;
                var extFileCount = kvp.Value;
                // The extension key is HTML-encoded, like the cells in
                // writeReportItemFormattedHTMLTag.
                string rowDataLine = string.Format(rowTagFormat, WebUtility.HtmlEncode(fileExt), extFileCount.ToString());
                tableTagLines += Environment.NewLine + rowDataLine;
            }
            tableTagLines += Environment.NewLine + "\t\t\t\t\t\t\t\t</tbody>\r\n\t\t\t\t\t\t\t</table>\r\n\t\t\t\t\t\t</div>";
            htmlTagLines.AppendLine(tableTagLines);

            // Closes the extension block and then the statistics tab div.
            htmlTagLines.AppendLine("\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t");
            htmlTagLines.AppendLine("<!-- ======================================================================" +
                                    "\tALERTS TAB  " +
                                    "====================================================================== -->");
            // The alerts tab holds three groups, each wrapped in outside and inside border divs
            // with a header and a tab-content div that the sections are written into.
            htmlTagLines.AppendLine("\t\t\t\t<div class=\"tab\" id=\"ALERTS\">");
            htmlTagLines.AppendLine("<!-------------------------------------------- CRITICAL REPORTS -------------------------------------------->");
            htmlTagLines.AppendLine("\t\t\t\t\t<div class=\"tab-outside-border\">");
            htmlTagLines.AppendLine("\t\t\t\t\t\t<div class=\"tab-inside-border\">");
            string criticalTitle = string.Format("\t\t\t\t\t\t\t<div class=\"tab-header\">\r\n\t\t\t\t\t\t\t\t<a class=\"tooglepart\" href=\"#toogle\">\r\n\t\t\t\t\t\t\t\t\t<img class=\"sub_img\" src=\"./Resources/Icons\\icon-downarrow.png\"/>\r\n\t\t\t\t\t\t\t\t</a>\r\n\t\t\t\t\t\t\t\t<span class=\"icon\">\r\n\t\t\t\t\t\t\t\t\t<img src=\"./Resources/Icons\\icon-critical-alert.png\"/>\r\n\t\t\t\t\t\t\t\t</span>\r\n\t\t\t\t\t\t\t\t<span class=\"part-text\">{0}</span>\r\n\t\t\t\t\t\t\t</div>", ResString.GetResourceString(ResourceStrings.CriticalReports));
            htmlTagLines.AppendLine(criticalTitle);
            htmlTagLines.AppendLine("\t\t\t\t\t\t\t<div class=\"tab-content\">");
            // The buffered text must reach the file before the section calls, which write straight
            // to the file; otherwise the group header would land after its sections. Clearing the
            // buffer afterwards keeps it from being written twice.
            WriteToHTMLFile(htmlTagLines.ToString());
            htmlTagLines.Clear();

            //////////////////////////////////////////////////////////////////////////////////////////////
            // Berore writing report items lets define all tag datails to be shared among report actions
            //////////////////////////////////////////////////////////////////////////////////////////////
            int itemReportCount = 0;

            // Definition Critical report items tag datails
            //
            List<string> critFileTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.ReferencedPath), ResString.GetResourceString(ResourceStrings.ReferencedNewName), ResString.GetResourceString(ResourceStrings.ReferencingPath), ResString.GetResourceString(ResourceStrings.ReferencingName) };
            // VC tables have three columns because their rows split only the referencing file into
            // folder and name.
            List<string> critVCTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.ReferencedVCName), ResString.GetResourceString(ResourceStrings.ReferencingPath), ResString.GetResourceString(ResourceStrings.ReferencingName) };
            string critLeadTrailSpcHead = ResString.GetResourceString(ResourceStrings.CIHeadLeadingTrailingSpaces);
            string critLeadTrailSpcDisc = ResString.GetResourceString(ResourceStrings.CIDiscLeadingTrailingSpaces);
            string critLeadTrailSpcVCHead = ResString.GetResourceString(ResourceStrings.CIHeadLeadingTrailingSpacesVC);
            string critLeadTrailSpcVCDisc = ResString.GetResourceString(ResourceStrings.CIDiscLeadingTrailingSpacesVC);
            string critOldFileExtHead = ResString.GetResourceString(ResourceStrings.CIHeadUpdatedFileExt);
            string critOldFileExtDisc = ResString.GetResourceString(ResourceStrings.CIDiscUpdatedFileExt);
            string critOldFileLengHead = ResString.GetResourceString(ResourceStrings.CIHeadUpdatedFileNameLength);
            string critOldFileLengDisc = ResString.GetResourceString(ResourceStrings.CIDiscUpdatedFileNameLength);
            string critOldVCLengHead = ResString.GetResourceString(ResourceStrings.CIHeadShortNameLengthVC);
            string critOldVLengDisc = ResString.GetResourceString(ResourceStrings.CIDiscShortNameLengthVC);
            // This two-column header list is also used by the 3D compatibility table through its
            // own identical list further down.
            List<string> critFilePathTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.FilePath), ResString.GetResourceString(ResourceStrings.FileName) };
            string critOldSWVersionHead = ResString.GetResourceString(ResourceStrings.CIHeadOldSWVerFile);
            string critOldSWVersionDisc = ResString.GetResourceString(ResourceStrings.CIDiscOldSWVerFile);

            // Definition Warning report items tag datails
            //
            string warnMissingRefsHead = ResString.GetResourceString(ResourceStrings.WIHeadMissingFileRefs);
            string warnMissingRefDisc = ResString.GetResourceString(ResourceStrings.WIDiscMissingFileRefs);
            // Missing columns come first, matching the row order built in LogMissingFileRefs.
            List<string> warnMissingRefsLogTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.MissingPath), ResString.GetResourceString(ResourceStrings.MissingName), ResString.GetResourceString(ResourceStrings.ReferencingPath), ResString.GetResourceString(ResourceStrings.ReferencingName) };
            string warnMissingCfgRefsHead = ResString.GetResourceString(ResourceStrings.WIHeadMissingConfigRefs);
            string warnMissingCfgRefDisc = ResString.GetResourceString(ResourceStrings.WIDiscMissingConfigRefs);
            List<string> warnMissingCfgRefsLogTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.ReferencedPath), ResString.GetResourceString(ResourceStrings.ReferencedName), ResString.GetResourceString(ResourceStrings.MissingConfig),
                                                                        ResString.GetResourceString(ResourceStrings.ReferencingPath), ResString.GetResourceString(ResourceStrings.ReferencingName), ResString.GetResourceString(ResourceStrings.ReferencingConfigName) };
            string warnMismatchedPropTypeHead = ResString.GetResourceString(ResourceStrings.WIHeadMismatchedCustomPropDataTypes);
            string warnMismatchedPropTypeDisc = ResString.GetResourceString(ResourceStrings.WIDiscMismatchedCustomPropDataTypes);
            // Eight headers, one for each cell that LogCustomPropTypeError adds, in the same
            // order.
            List<string> warnMismatchedPropTypeTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.FilePath), ResString.GetResourceString(ResourceStrings.FileName), ResString.GetResourceString(ResourceStrings.PropName), ResString.GetResourceString(ResourceStrings.PropType),
                                                                ResString.GetResourceString(ResourceStrings.ConfigName), ResString.GetResourceString(ResourceStrings.PropValue), ResString.GetResourceString(ResourceStrings.MappedDataType), ResString.GetResourceString(ResourceStrings.ErrorDesc) };
            string warnOutdatedConfigHead = ResString.GetResourceString(ResourceStrings.WIHeadOutOfDateConfigData);
            string warnOutdatedConfigDisc = ResString.GetResourceString(ResourceStrings.WIDiscOutOfDateConfigData);
            List<string> warnOutdatedConfigTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.FilePath), ResString.GetResourceString(ResourceStrings.FileName), ResString.GetResourceString(ResourceStrings.ConfigName) };

            // Definition Information report items tag datails
            //
            string infoInterconnectRefsHead = ResString.GetResourceString(ResourceStrings.IIHeadInterconnectCompRefs);
            string infoInterconnectRefsDisc = ResString.GetResourceString(ResourceStrings.IIDiscInterconnectCompRefs);
            List<string> infoInterconnectRefsTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.FilePath), ResString.GetResourceString(ResourceStrings.FileName), ResString.GetResourceString(ResourceStrings.InterconnectReference) };
            string infoCfgNameCountsHead = ResString.GetResourceString(ResourceStrings.IIHeadConfigData);
            string infoCfgNameCountsDisc = ResString.GetResourceString(ResourceStrings.IIDiscConfigData);
            List<string> infoCfgNameCountsTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.FilePath), ResString.GetResourceString(ResourceStrings.FileName), ResString.GetResourceString(ResourceStrings.ConfigNameCount) };
            string info3DIncompatFileHead = ResString.GetResourceString(ResourceStrings.IIHead3DCompatibility);
            string info3DIncompatFileDisc = ResString.GetResourceString(ResourceStrings.IIDisc3DCompatibility);
            List<string> info3DIncompatFileTableRowHeds = new List<string>() { ResString.GetResourceString(ResourceStrings.FilePath), ResString.GetResourceString(ResourceStrings.FileName) };

            ///////////////////////////////////////////////////////////////////////
            // Writing Critical report items
            ///////////////////////////////////////////////////////////////////////

            itemReportCount++;
            // itemReportCount is always 1 at this point, so firstItem is true for the first
            // critical section.
            bool firstItem = (itemReportCount == 1);

            // Critical sections are written in this fixed order; only the first one passes
            // firstItem, and the rest pass false so they get the contentdiv class.
            writeReportItemFormattedHTMLTag(ReportType_e.Critical, firstItem, critLeadTrailSpcHead, critLeadTrailSpcDisc, critFileTableRowHeds, leadingTrilingSpacesFilesLogTableRows);
            writeReportItemFormattedHTMLTag(ReportType_e.Critical, false, critLeadTrailSpcVCHead, critLeadTrailSpcVCDisc, critVCTableRowHeds, leadingTrilingSpacesVCLogTableRows);
            writeReportItemFormattedHTMLTag(ReportType_e.Critical, false, critOldFileExtHead, critOldFileExtDisc, critFileTableRowHeds, updatedFileExtLogTableRows);
            writeReportItemFormattedHTMLTag(ReportType_e.Critical, false, critOldFileLengHead, critOldFileLengDisc, critFileTableRowHeds, updatedFileNameLengthLogTableRows);
            writeReportItemFormattedHTMLTag(ReportType_e.Critical, false, critOldVCLengHead, critOldVLengDisc, critVCTableRowHeds, shortNameLengthVCLogTableRows);
            writeReportItemFormattedHTMLTag(ReportType_e.Critical, false, critOldSWVersionHead, critOldSWVersionDisc, critFilePathTableRowHeds, oldSWVersionFilesLogRows);

            // Closes the tab-content, inside-border and outside-border divs of the critical group,
            // in that order.
            htmlTagLines.AppendLine("\t\t\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t\t</div>");

            htmlTagLines.AppendLine("<!-------------------------------------------------- WARNING REPORTS ------------------------------------------------------>");
            htmlTagLines.AppendLine("\t\t\t\t\t<div class=\"tab-outside-border\">");
            htmlTagLines.AppendLine("\t\t\t\t\t\t<div class=\"tab-inside-border\">");
            string warningTitle = string.Format("\t\t\t\t\t\t\t<div class=\"tab-header\">\r\n\t\t\t\t\t\t\t\t<a class=\"tooglepart\" href=\"#toogle\">\r\n\t\t\t\t\t\t\t\t\t<img class=\"sub_img\" src=\"./Resources/Icons\\icon-downarrow.png\"/>\r\n\t\t\t\t\t\t\t\t</a>\r\n\t\t\t\t\t\t\t\t<span class=\"icon\">\r\n\t\t\t\t\t\t\t\t\t<img src=\"./Resources/Icons\\icon-warning.png\"/>\r\n\t\t\t\t\t\t\t\t</span>\r\n\t\t\t\t\t\t\t\t<span class=\"part-text\">{0}</span>\r\n\t\t\t\t\t\t\t</div>", ResString.GetResourceString(ResourceStrings.WarningReports));
            htmlTagLines.AppendLine(warningTitle);
            htmlTagLines.AppendLine("\t\t\t\t\t\t\t<div class=\"tab-content\">");
            // Flushed for the same reason as the critical header: the warning sections that follow
            // write directly to the file.
            WriteToHTMLFile(htmlTagLines.ToString());
            htmlTagLines.Clear();

            ///////////////////////////////////////////////////////////////////////
            // Writing Warning report items
            ///////////////////////////////////////////////////////////////////////

            writeReportItemFormattedHTMLTag(ReportType_e.Warning, true, warnMissingRefsHead, warnMissingRefDisc, warnMissingRefsLogTableRowHeds, missingFileRefsLogTableRows);
            // The first warning section, passed true just above, starts the group; these later
            // ones pass false.
            writeReportItemFormattedHTMLTag(ReportType_e.Warning, false, warnMissingCfgRefsHead, warnMissingCfgRefDisc, warnMissingCfgRefsLogTableRowHeds, missingConfigsLogTableRows);
            writeReportItemFormattedHTMLTag(ReportType_e.Warning, false, warnMismatchedPropTypeHead, warnMismatchedPropTypeDisc, warnMismatchedPropTypeTableRowHeds, mismatchedCustomPropsLogTableRows);
            writeReportItemFormattedHTMLTag(ReportType_e.Warning, false, warnOutdatedConfigHead, warnOutdatedConfigDisc, warnOutdatedConfigTableRowHeds, outOfDateConfigPropsLogTableRows);

            // Closes the warning group's three divs before the information group begins.
            htmlTagLines.AppendLine("\t\t\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("<!-------------------------------------------------- INFORMATION REPORTS ------------------------------------------------------>");
            htmlTagLines.AppendLine("\t\t\t\t\t<div class=\"tab-outside-border\">");
            htmlTagLines.AppendLine("\t\t\t\t\t\t<div class=\"tab-inside-border\">");
            string infoTitle = string.Format("\t\t\t\t\t\t\t<div class=\"tab-header\">\r\n\t\t\t\t\t\t\t\t<a class=\"tooglepart\" href=\"#toogle\">\r\n\t\t\t\t\t\t\t\t\t<img class=\"sub_img\" src=\"./Resources/Icons\\icon-downarrow.png\"/>\r\n\t\t\t\t\t\t\t\t</a>\r\n\t\t\t\t\t\t\t\t<span class=\"icon\">\r\n\t\t\t\t\t\t\t\t\t<img src=\"./Resources/Icons\\icon-info-alert.png\"/>\r\n\t\t\t\t\t\t\t\t</span>\r\n\t\t\t\t\t\t\t\t<span class=\"part-text\">{0}</span>\r\n\t\t\t\t\t\t\t</div>", ResString.GetResourceString(ResourceStrings.InformationReports));
            htmlTagLines.AppendLine(infoTitle);
            htmlTagLines.AppendLine("\t\t\t\t\t\t\t<div class=\"tab-content\">");
            // Written out before the information sections, which append directly to the file.
            WriteToHTMLFile(htmlTagLines.ToString());
            htmlTagLines.Clear();

            ///////////////////////////////////////////////////////////////////////
            // Writing Information report items
            ///////////////////////////////////////////////////////////////////////

            writeReportItemFormattedHTMLTag(ReportType_e.Information, true, infoInterconnectRefsHead, infoInterconnectRefsDisc, infoInterconnectRefsTableRowHeds, interconnectRefsLogTableRows);
            // The information group, like the other two, starts with one section passed true and
            // follows it with sections passed false.
            writeReportItemFormattedHTMLTag(ReportType_e.Information, false, infoCfgNameCountsHead, infoCfgNameCountsDisc, infoCfgNameCountsTableRowHeds, configsCountsLogTableRows);
            writeReportItemFormattedHTMLTag(ReportType_e.Information, false, info3DIncompatFileHead, info3DIncompatFileDisc, info3DIncompatFileTableRowHeds, incompatibleFilesLogTableRows);

            // The first three lines close the information group, and the fourth closes the alerts
            // tab.
            htmlTagLines.AppendLine("\t\t\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t\t\t</div>");

            // These close the tab-content container, the tabs div and the body, in reverse order
            // of opening.
            htmlTagLines.AppendLine("\t\t\t</div>");
            htmlTagLines.AppendLine("\t\t</div>");
            htmlTagLines.AppendLine("\t</body>");
            // Append, not AppendLine, so the file ends right after the closing html tag; this last
            // write completes the document.
            htmlTagLines.Append("</html>");
            WriteToHTMLFile(htmlTagLines.ToString());
        }

        /// <summary>
        /// Used only in writeReportItemFormattedHTMLTag to write the upper-cased name into each
        /// section's start comment.
        /// </summary>
        private enum ReportType_e
        {
            None = 0,
            Critical,
            Warning,
            Information
        };
    }
}
