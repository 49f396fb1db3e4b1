using System.Windows;

namespace ixsaLia.Utils
{
    /// <summary>
    /// Puts the data on the clipboard in the given format, from the STA thread that StaHelper
    /// starts.
    /// </summary>
    class SetClipboardHelper : StaHelper
    {
        private readonly string _format;
        private readonly object _data;

        public SetClipboardHelper(string format, object data)
        {
            _format = format;
            _data = data;
        }

        protected override void Work()
        {
            Clipboard.SetData(_format, _data);
        }
    }
}
