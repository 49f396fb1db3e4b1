/*
 * Plain data types bound by the diagnostics templates. An AssemDiagnosticElement holds
 * PerformanceElement entries, each of which can carry a TableElement of TableRowElement rows, plus
 * key/value statistic lines. ObservableCollection lets bound lists update on add and remove. A
 * TableElement must get its four headers through SetColumnHeaders before SetRowContent accepts
 * rows, and SetFinalReportData turns one multi-line text into display pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ixsaLia
{
    public struct TableRowElement
    {
        public TableRowElement(string iconName, string iconAction, string fileName, string configuration, string quantity, string barData, Double barSizePercentage, bool showWarningIconOnName)
        {
            IconName = iconName;
            IconAction = iconAction;
            FileName = fileName;
            Configuration = configuration;
            Quantity = quantity;
            // BarData is stored with surrounding whitespace trimmed; the other values are kept as
            // given.
            BarData = barData.Trim();
            BarSizePercentage = barSizePercentage;
            ShowWarningIconOnName = showWarningIconOnName;
        }

        public string IconName         { get; set; }
        public string IconAction       { get; set; }
        public string FileName         { get; set; }
        public string Configuration    { get; set; }
        public string Quantity         { get; set; }
        public string BarData          { get; set; }
        public double BarSizePercentage{ get; set; }
        public bool ShowWarningIconOnName { get; set; }
    }

    /// <summary>
    /// TableElement is a struct and its methods assign Headers and Rows, so they must run on a
    /// variable that is then stored back, such as a local later assigned to
    /// PerformanceElement.PerfTable; a call on a copy returned by a property getter leaves the
    /// original unchanged.
    /// </summary>
    public struct TableElement
    {
        public ObservableCollection<KeyValuePair<string, string>> Headers        { get; private set; }
        public ObservableCollection<TableRowElement>              Rows           { get; private set; }

        public void SetColumnHeaders(string fileNameHeader, string configurationHeader, string quantityHeader, string barColHeader)
        {
            // Each pair maps a fixed column key to caller-supplied header text.
            Headers = new ObservableCollection<KeyValuePair<string, string>>(new[]
            {
                new KeyValuePair<string,string>("FileName", fileNameHeader),
                new KeyValuePair<string,string>("Configuration", configurationHeader),
                new KeyValuePair<string,string>("Quantity", quantityHeader),
                new KeyValuePair<string,string>("BarColumn", barColHeader)
            });
        }

        public bool SetRowContent(string iconName, string iconAction, string fileName, string configuration, string quantity, string barData, double barSizePercentage, bool showWarningIconOnName = false)
        {
            // Rows is created on first use, so a default TableElement starts with both collections
            // null.
            if (Rows == null)
                Rows = new ObservableCollection<TableRowElement>();
            // Rows are accepted only after SetColumnHeaders has filled the four headers; otherwise
            // nothing is added and false is returned.
            if (Headers.Count >= 4)
            {
                TableRowElement tableRowElement = new TableRowElement(iconName, iconAction, fileName, configuration, quantity, barData, barSizePercentage, showWarningIconOnName);
                Rows.Add(tableRowElement);
                return true;
            }
            else
                return false;
        }
    }

    public struct PerformanceElement
    {
        // construtor with three parameters
        public PerformanceElement(string performanceItem, string performanceItemPath, e_SWDiagnosticAction action)
        {
            PerformanceItem = performanceItem;
            PerformanceItemPath = performanceItemPath;
            EAction = action;
            // New entries default to the Link type, an empty icon title and a default TableElement
            // whose Headers and Rows are null.
            PerfEleType = e_SWRMInfoType.Link;
            LinkIconTitle = string.Empty;
            PerfTable = new TableElement();
        }

        public string PerformanceItem     { get; set; }
        public string PerformanceItemPath { get; set; }
        public e_SWDiagnosticAction EAction { get; set; }
        public string LinkIconTitle { get; set; }
        public e_SWRMInfoType PerfEleType { get; set; }
        public TableElement PerfTable { get; set; }
    }

    public class AssemDiagnosticElement
    {
        public AssemDiagnosticElement()
        {
            ListOfEntities = new ObservableCollection<PerformanceElement>();
            StatisticsInfoCollection = new ObservableCollection<KeyValuePair<string, string>>();
        }

        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsFinalReport { get; set; }
        public e_RxDRPriority Priority { get; set; }
        public ObservableCollection<PerformanceElement> ListOfEntities { get; set; }
        public ObservableCollection<KeyValuePair<string, string>> StatisticsInfoCollection { get; set; }
        
        /// <summary>
        /// Appends to StatisticsInfoCollection without clearing it. Lines are split on CRLF and
        /// empty ones dropped. Each line but the last that has a colon gives the key "text before
        /// the first colon" plus ":" and the value "trimmed text up to any second colon". An empty
        /// value gets a tab/tab spacer pair before it. Example: "Parts: 12\r\nAssemblies:\r\nDone"
        /// gives (Parts:,12), spacer, (Assemblies:,""), spacer, (Done,"").
        /// </summary>
        public void SetFinalReportData(string statisticsInfoStr)
        {
            string[] splitSeperator = { "\r\n" };
            var splitList = statisticsInfoStr.Split(splitSeperator, StringSplitOptions.RemoveEmptyEntries);
            var counter = 0;
            foreach (string info in splitList)
            {
                // The final line always ends the loop as a standalone key after a spacer, even if
                // it contains a colon.
                if (++counter == splitList.Length)
                {
                    StatisticsInfoCollection.Add(new KeyValuePair<string, string>("\t", "\t"));
                    StatisticsInfoCollection.Add(new KeyValuePair<string, string>(info, string.Empty));
                    break;
                }
                else
                {
                    var keyData = info;
                    var valueData = string.Empty;
                    var keyandValue = info.Split(':');
                    if (keyandValue.Length > 1)
                    {
                        keyData = keyandValue[0] + ":";
                        valueData = keyandValue[1].Trim();
                        if (string.IsNullOrEmpty(valueData))
                        {
                            StatisticsInfoCollection.Add(new KeyValuePair<string, string>("\t", "\t"));
                        }
                    }
                    StatisticsInfoCollection.Add(new KeyValuePair<string, string>(keyData, valueData));
                }
            }            
        }
    }
}
