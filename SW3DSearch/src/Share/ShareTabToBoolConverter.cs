/*
 * Maps an enum value to a bool for two-way binding: true when the value's text exactly matches the
 * parameter's text, and back to the parameter's enum value when set to true.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace SW3DSearch.Share
{
    public class ShareTabToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
                return false;

            return string.Equals(value.ToString(), parameter.ToString(), StringComparison.Ordinal);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool && (bool)value && parameter != null)
                return Enum.Parse(targetType, parameter.ToString());

            // Unchecking leaves the bound source unchanged.
            return Binding.DoNothing;
        }
    }
}
