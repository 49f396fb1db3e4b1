/*
 * Converts a bound item container to true when it is the last entry of the ItemsControl that
 * generated it; conversion works one way only.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows;
using System.Globalization;

namespace ixsaLia
{
    public class IsLastItemInContainerConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value,
                              Type targetType,
                              object parameter,
                              CultureInfo culture)
        {
            DependencyObject item = (DependencyObject)value;
            ItemsControl ic = ItemsControl.ItemsControlFromItemContainer(item);
            
            // IndexFromContainer is zero-based, so with three items only the container at index 2
            // equals Count - 1 and yields true.
            return ic.ItemContainerGenerator.IndexFromContainer(item) == ic.Items.Count - 1;
        }

        public object ConvertBack(object value,
                                  Type targetType,
                                  object parameter,
                                  CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
