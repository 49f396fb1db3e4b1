// Small working replacement for the host's folder browser (SolidWorks.Utils.FolderBrowser), outside
// code that the file preparation program (AlvaLio, MainWindow.cs) uses to pick its folders. It holds
// only the members MainWindow calls and hands the work to Windows Forms' FolderBrowserDialog.
using System.Windows.Forms;

namespace SolidWorks.Utils.FolderBrowser
{
    public class FolderBrowser
    {
        /// <summary>The folder the dialog starts in; after OpenDialog returns true, the chosen folder.</summary>
        public string DirectoryPath { get; set; } = "";

        /// <summary>Shows the dialog with the title; true when a folder was chosen.</summary>
        public bool OpenDialog(IWin32Window owner, string title)
        {
            using (var dialog = new FolderBrowserDialog { Description = title, SelectedPath = DirectoryPath })
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return false;
                DirectoryPath = dialog.SelectedPath;
                return true;
            }
        }
    }
}
