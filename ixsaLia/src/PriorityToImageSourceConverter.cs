/*
 * Maps an e_RxDRPriority value to a relative icon path, choosing the icon size from the DPI given
 * by CUtils.getDPI in three bands: above 192, 144 to 192, and below 144. INFO_WARNING and WARNING
 * share one warning icon in every band. Null, non-enum input and the NONE and ISSUE priorities
 * return null.
 */
using System;
using System.Windows.Data;

namespace ixsaLia
{
    public class PriorityToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Stays null for any priority without a case below, so the bound image gets no source.
            string iconPath = null;
            if (value != null && value is e_RxDRPriority)
            {
                e_RxDRPriority rxPriority = (e_RxDRPriority)value;
                int dpi = Utils.CUtils.getDPI();
                // A DPI of exactly 192 is not above 192, so it falls to the 32-pixel band.
                if (dpi > 192)
                {
                    switch (rxPriority)
                    {
                        case (e_RxDRPriority.RX_DR_PRIORITY_OK): iconPath = "Resources/i_diagnostics_ok_40.png"; break;
                        case (e_RxDRPriority.RX_DR_PRIORITY_INFO): iconPath = "Resources/i_dnbolpnotice_40.png"; break;
                        // Falls through so both warning levels get the same icon.
                        case (e_RxDRPriority.RX_DR_PRIORITY_INFO_WARNING):
                        case (e_RxDRPriority.RX_DR_PRIORITY_WARNING):
                            iconPath = "Resources/I_DexWarningComputeDiagnostic_40.png";
                            break;
                    }
                }
                else if (dpi >= 144)
                {
                    switch (rxPriority)
                    {
                        case (e_RxDRPriority.RX_DR_PRIORITY_OK): iconPath = "Resources/i_diagnostics_ok_32.png"; break;
                        case (e_RxDRPriority.RX_DR_PRIORITY_INFO): iconPath = "Resources/i_dnbolpnotice_32.png"; break;
                        case (e_RxDRPriority.RX_DR_PRIORITY_INFO_WARNING):
                        case (e_RxDRPriority.RX_DR_PRIORITY_WARNING):
                            iconPath = "Resources/I_DexWarningComputeDiagnostic_32.png";
                            break;
                    }
                }
                else
                {
                    // Below 144 DPI, the OK icon name has no i_ prefix and the warning icon uses
                    // its 22x22 variant.
                    switch (rxPriority)
                    {
                        case (e_RxDRPriority.RX_DR_PRIORITY_OK): iconPath = "Resources/diagnostics_ok.png"; break;
                        case (e_RxDRPriority.RX_DR_PRIORITY_INFO): iconPath = "Resources/i_dnbolpnotice.png"; break;
                        case (e_RxDRPriority.RX_DR_PRIORITY_INFO_WARNING):
                        case (e_RxDRPriority.RX_DR_PRIORITY_WARNING):
                            iconPath = "Resources/I_DexWarningComputeDiagnostic_22x22.png";
                            break;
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
