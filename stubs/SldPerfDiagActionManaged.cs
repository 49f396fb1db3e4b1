// Stand-in for the host's performance diagnostics action bridge (namespace sldPerfDiagActionManaged,
// class sldperfdiagnosticsActionManaged_c), through which ixsaLia's diagnostics window and controls
// hand their actions back to the CAD host program. The host is not rebuilt here: with no host,
// opening a document, zooming to a view and showing the drawing statistics or help only report
// what was asked, and there are no drawing statistics to give. A URL is opened by the shell.
using System;
using System.Diagnostics;

namespace sldPerfDiagActionManaged
{
    public class sldperfdiagnosticsActionManaged_c
    {
        public string getDrawingStatistics()
        {
            return string.Empty;
        }

        public void openHelp(int helpId)
        {
            Console.WriteLine("host: open help " + helpId);
        }

        public void openDocument(string path)
        {
            Console.WriteLine("host: open document " + path);
        }

        public void zoomToView(string viewName)
        {
            Console.WriteLine("host: zoom to view " + viewName);
        }

        public void openDrawingStatistics()
        {
            Console.WriteLine("host: open drawing statistics");
        }

        /// <summary>
        /// Returns false for an empty URL or when the shell cannot open it.
        /// </summary>
        public bool navigateToUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            try
            {
                Process.Start(url);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
