using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace SW3DSearch
{
    public static class ImageUtils
    {
        /// <summary>
        /// The bitmap as a WPF image source, frozen so any thread may use it. A width or height of
        /// 0 keeps the bitmap's own size in that direction.
        /// </summary>
        public static BitmapSource GetBitmapSourceFrom(Image image, int width, int height)
        {
            if (image == null)
                return null;

            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;

                BitmapImage bitmapSource = new BitmapImage();
                bitmapSource.BeginInit();
                bitmapSource.CacheOption = BitmapCacheOption.OnLoad;
                if (width > 0)
                    bitmapSource.DecodePixelWidth = width;
                if (height > 0)
                    bitmapSource.DecodePixelHeight = height;
                bitmapSource.StreamSource = stream;
                bitmapSource.EndInit();
                bitmapSource.Freeze();
                return bitmapSource;
            }
        }
    }
}
