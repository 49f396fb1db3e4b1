using System.Drawing;
using System.Windows.Forms;

namespace SW3DSearch
{
    /// <summary>
    /// Turns the OLE pictures (IPictureDisp) that the host hands back, such as the thumbnails of
    /// recent files, into bitmaps; AxHost holds the conversion.
    /// </summary>
    internal class PictureDispConverter : AxHost
    {
        private PictureDispConverter() : base(string.Empty)
        {
        }

        public static Image Convert(object pictureDisp)
        {
            return GetPictureFromIPictureDisp(pictureDisp);
        }
    }
}
