using System;
using System.Threading;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swcefcomwrapper;
using SW3DSearch;

// Plays the host's part for the add-in: loads SwAddin, connects it, runs its commands, plays the
// drive page that posts a selection back through the host, and prints what comes back. The add-in's
// WPF views do not run under Mono, so the share, open and browse commands stop there (and say so).
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

        var host = new SldWorksApplication { MainThread = SynchronizationContext.Current, Log = Console.Out };
        var addin = new SwAddin();
        Console.WriteLine("connected: " + addin.ConnectToSW(host.Application, 1));
        Console.WriteLine("sticky bookmark: " + (SwAddin.StickyBookmarkId ?? "(none)"));

        // The drive page, once the picker shows it, posts the folder the user picked; then OK.
        var page = new System.Windows.Forms.Timer { Interval = 500 };
        page.Tick += (s, e) =>
        {
            page.Stop();
            var browser = ((SWCEFComAppClass)SwAddin.CEFComApp).Browsers[0];
            Console.WriteLine("page: " + browser.URL);
            var dscef = (SW3DSearchJSObjectImpl)browser.JSHandlers["dscef"];
            dscef.sendString("onSelect", "[{\"objectId\":\"F-1001\",\"displayName\":\"Designs\"}]");
            SynchronizationContext.Current.Post(_ =>
            {
                var picker = (SW3DSearch.Share.WF3DDriveFolderBrowserDialog)Application.OpenForms[0];
                Console.WriteLine("picker shows: " + picker.SelectedFolder.ID);
                try
                {
                    ((Button)picker.AcceptButton).PerformClick();
                }
                catch (ArgumentException e2)
                {
                    // Closing releases the host's browser as a COM object; the stand-in browser is
                    // not one. The result is set by then, so the host takes the dialog down.
                    Console.WriteLine("picker close: " + e2.Message.Split('\n')[0] + " (stand-in browser)");
                    picker.Hide();
                }
            }, null);
        };
        page.Start();
        var folder = addin.Select3DDriveFolderCmd();
        Console.WriteLine("drive folder picked: " + folder.ID + " " + folder.DisplayName);

        Run("share", () => Console.WriteLine("shared: " + addin.ShareCmd("/tmp/bracket.sldprt", "sldprt", false)));
        // The host hands in its search helper (its own interface, embedded in the add-in); none here.
        // On OK the out arguments hold the selected files' ids, the open mode, SpeedPak and hidden components.
        var open = new object[5];
        Run("open", () => Console.WriteLine("open dialog: " + typeof(SwAddin).GetMethod("OpenDialogCmd").Invoke(addin, open) + Choices(open)));
        // Browsing for the host: part and assembly filters, "This PC" offered, one file searched for.
        var browse = new object[] { null, 0x10 | 0x20 | 0x40, "Insert Component", "bracket.sldprt", false, null, null, null, null };
        Run("browse", () => Console.WriteLine("browse dialog: " + typeof(SwAddin).GetMethod("BrowseDialogCmd").Invoke(addin, browse) + Choices(browse)));

        Console.WriteLine("disconnected: " + addin.DisconnectFromSW());
    }

    // The open and browse commands' last four arguments, as the host reads them.
    private static string Choices(object[] args)
    {
        int n = args.Length;
        return ", files: " + string.Join(" ", (string[])args[n - 4]) + ", mode " + args[n - 3] + ", SpeedPak " + args[n - 2] + ", hidden components " + args[n - 1];
    }

    private static void Run(string command, Action action)
    {
        try
        {
            action();
        }
        catch (Exception e) when (e.GetBaseException() is System.IO.FileNotFoundException || e.GetBaseException() is TypeLoadException)
        {
            Console.WriteLine(command + ": stops here, WPF does not run under Mono (" + e.GetBaseException().Message + ")");
        }
    }
}
