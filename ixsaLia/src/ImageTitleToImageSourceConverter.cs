/*
 * Maps an action title string to a relative icon resource path, choosing the icon size from the
 * screen DPI reported by CUtils.getDPI. Three DPI bands are used: above 192, 144 to 192, and below
 * 144. Titles are compared case-insensitively under the current culture, so "Action_Open_File"
 * matches too. Null or non-string input keeps the default path.
 */
using System;
using System.Windows.Data;

namespace ixsaLia
{
    public class ImageTitleToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Default path, returned for null or non-string values and for any unmatched title in
            // the band below 144 DPI.
            string iconPath = "Resources/SYLERIXUiExternalRefLink.png";
            if (value != null && value is string)
            {
                string myValue = (string)value;
                int dpi = Utils.CUtils.getDPI();
                // For example, 240 DPI picks the 40-pixel icons, exactly 192 or 144 DPI picks the
                // 32-pixel icons, and 96 DPI picks the smallest set.
                if (dpi > 192)
                {
                    if (myValue.Equals("reduce_image_quality", StringComparison.CurrentCultureIgnoreCase))
                    {
                        iconPath = "Resources/i_emergency_40.png";
                    }
                    else if (myValue.Equals("action_open_file", StringComparison.CurrentCultureIgnoreCase))
                    {
                        iconPath = "Resources/i_standardopen_40.png";
                    }
                    else
                    {
                        // In the two higher bands any other title gets the link icon instead of
                        // the default.
                        iconPath = "Resources/I_Link_40.png";
                    }
                }
                else if (dpi >= 144)
                {
                    if (myValue.Equals("reduce_image_quality", StringComparison.CurrentCultureIgnoreCase))
                    {
                        iconPath = "Resources/i_emergency_32.png";
                    }
                    else if (myValue.Equals("action_open_file", StringComparison.CurrentCultureIgnoreCase))
                    {
                        iconPath = "Resources/i_standardopen_32.png";
                    }
                    else
                    {
                        iconPath = "Resources/I_Link_32.png";
                    }
                }
                else
                {
                    if (myValue.Equals("reduce_image_quality", StringComparison.CurrentCultureIgnoreCase))
                    {
                        iconPath = "Resources/i_emergency.png";
                    }
                    else if (myValue.Equals("action_open_file", StringComparison.CurrentCultureIgnoreCase))
                    {
                        iconPath = "Resources/i_standardopen_20.png";
                    }
                }
            }

            return iconPath;
        }
        /// <summary>
        /// Conversion is one-way; binding back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
