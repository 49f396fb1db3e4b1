using System.Windows;
using System.Windows.Controls;
using SW3DSearch.Properties;

namespace SW3DSearch.SWWPFControls
{
    /// <summary>
    /// Interaction logic for SWThisPC.xaml: the open dialog's "open from this PC" button. The dialog
    /// shows, hides and places it (OpenDialog.GetControlRect, id 2004).
    /// </summary>
    public partial class SWThisPC : UserControl
    {
        public SWThisPC()
        {
            InitializeComponent();
        }

        private void ThisPC_Loaded(object sender, RoutedEventArgs e)
        {
            ThisPCText.Text = ResourceUtils.GetTextFromRes("OpenFromThisPCBtn_Text", "Open from this PC");
            ThisPCIcon.Source = ImageUtils.GetBitmapSourceFrom(ResourceUtils.i_thisPC, 0, 0);
        }

        /// <summary>
        /// Closes the open dialog with DialogResult.Ignore: the add-in that showed it then hands the
        /// open back to the host's own dialog for files on this PC.
        /// </summary>
        private void ThisPCBtn_Click(object sender, RoutedEventArgs e)
        {
            OpenDialog dlg = OpenDialogInstance.Get();
            dlg.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            dlg.Close();
        }
    }
}
