/*
 * Reads the desktop's horizontal logical DPI through the GDI GetDeviceCaps call and caches it in a
 * static field, so the image converters query the screen only once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows;
using System.Drawing;
using System.Windows.Interop;

namespace ixsaLia.Utils
{
    public class CUtils
    {
        /// <summary>
        /// Zero means not yet read; getDPI fills it on the first call and then returns the stored
        /// value without querying again.
        /// </summary>
        private static int CURRENT_DPI_VALUE = 0;

        public enum DeviceCap
        {
            LOGPIXELSX = 88,
            // Logical pixels/inch in X
            LOGPIXELSY = 90,   // Logical pixels/inch in Y
        }
        // DPI change
        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

        public static int getDPI()
        {
            if (CURRENT_DPI_VALUE == 0)
            {
                // A Graphics made for a null window handle gives the screen's device context,
                // which is released right after the query.
                var graphics = Graphics.FromHwnd(IntPtr.Zero);
                IntPtr desktop = graphics.GetHdc();
                CURRENT_DPI_VALUE = GetDeviceCaps(desktop, (int)CUtils.DeviceCap.LOGPIXELSX);
                graphics.ReleaseHdc();
            }
            return CURRENT_DPI_VALUE;
        }
    }
}
