/*
 * Small window that keeps a directory given to its constructor. Its button opens that directory in
 * Windows Explorer, ignores a failure to launch it and then closes the window; the close command
 * just closes it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlvaLio
{ 
    public partial class OpenFileLocation : Window
    {
        private string m_strDirectoryLocation = "";

        public OpenFileLocation(string strDirectoryLocation)
        {
            InitializeComponent();
            m_strDirectoryLocation = strDirectoryLocation;
        }

        private void OpenLocation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer", m_strDirectoryLocation);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
            this.Close();
        }

        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }
    }
}
