/*
 * Builds both sets of findings in code before any window is shown, then opens the assembly control
 * in a plain window and hands the drawing window to the application's run loop. The drawing's
 * rebuild timings nest: each master entry holds its own child timings, and every entry is given
 * the same total rebuild time as a reference. The assembly side mixes a table element, a linked
 * document element and a closing summary report.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using ixsaLia;

// Does the host's part: fills the drawing diagnostics window and the assembly diagnostics control
// with a drawing's and an assembly's findings and shows both. Windows only (WPF). The links'
// actions go to the host stand-in, which prints them.
internal static class Program
{
    /// <summary>
    /// WPF windows and controls need a single-threaded apartment thread.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        var app = new Application();

        var drawing = new sldDrwPerfDiagnostics
        {
            DocumentName = "Bracket.drawing",
            LastFileOpenTime = 4.35,
            TotalRebuildTime = 12.8,
            DrwDiagHelpID = 1,
            QuickViewDrawing = false,
            QuickViewMessageVisibility = Visibility.Collapsed
        };
        var views = new DiagnosticElementList { Title = "Views with shaded display", Description = "Shaded views take longer to rebuild." };
        views.ListOfEntities.Add(new PerformanceElement("Drawing View1", "Sheet1/Drawing View1", e_SWDiagnosticAction.ZOOM_TO_VIEW));
        views.ListOfEntities.Add(new PerformanceElement("Drawing statistics", "Show the drawing statistics", e_SWDiagnosticAction.OPEN_DRAWINGSTATS));
        drawing.DiagnosticElementsList.Add(views);
        // Read once so every timing below shares 12.8 s; the two master entries add up to it (4.35
        // + 8.45), and Sheet1's views add up to its 8.45 (6.2 + 2.2 + 0.05).
        double total = drawing.TotalRebuildTime;
        drawing.RebuildTimingMasterElementsList.Add(new RebuildTimingMasterElement("File opening", 4.35, total, false, new ObservableCollection<RebuildTimingElement>()));
        drawing.RebuildTimingMasterElementsList.Add(new RebuildTimingMasterElement("Sheet1", 8.45, total, true, new ObservableCollection<RebuildTimingElement>
        {
            new RebuildTimingElement("Drawing View1", 6.2, total),
            new RebuildTimingElement("Section View A-A", 2.2, total),
            new RebuildTimingElement("Note1", 0.05, total)
        }));

        var assembly = new sldAssemPerfDiagnosticsUC();
        var parts = new AssemDiagnosticElement { Title = "Parts with many configurations", Description = "Loading them slows the assembly.", Priority = e_RxDRPriority.RX_DR_PRIORITY_WARNING };
        var table = new TableElement();
        table.SetColumnHeaders("File", "Configuration", "Quantity", "Load time");
        table.SetRowContent("action_open_file", "https://example.com/help/configurations", "Housing.part", "Default", "2", " 3.1 s ", 80, true);
        table.SetRowContent("reduce_image_quality", "https://example.com/help/image-quality", "Cover.part", "Long", "1", "0.8 s", 20);
        parts.ListOfEntities.Add(new PerformanceElement("Configurations", "", e_SWDiagnosticAction.NONE) { PerfEleType = e_SWRMInfoType.Table, PerfTable = table });
        parts.ListOfEntities.Add(new PerformanceElement("Housing.part", @"C:\Models\Housing.part", e_SWDiagnosticAction.OPEN_DOCUMENT) { LinkIconTitle = "action_open_file" });
        assembly.AssemDiagnosticsEleList.Add(parts);
        var report = new AssemDiagnosticElement { Title = "Summary", IsFinalReport = true, Priority = e_RxDRPriority.RX_DR_PRIORITY_OK };
        // The summary text is one string whose lines are separated by CRLF.
        report.SetFinalReportData("Open time: 5.2 s\r\nRebuild time: 1.4 s\r\nComponents: 42\r\nThe assembly was checked.");
        assembly.AssemDiagnosticsEleList.Add(report);

        // Shown without blocking, so it is already up when Run shows the drawing window; with
        // WPF's default shutdown mode the program ends after the last of the two windows closes.
        new Window { Title = "Assembly diagnostics", Width = 600, Height = 450, Content = assembly }.Show();
        app.Run(drawing);
    }
}
