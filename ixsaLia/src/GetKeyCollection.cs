/*
 * WPF value converter that turns an observable collection of string pairs into the sequence of its
 * keys, leaving out every key equal to the last pair's key. Any other input, or an empty
 * collection, yields null, and converting back is not supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Collections.ObjectModel;


namespace ixsaLia
{
    public class GetKeyCollection : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && value is ObservableCollection<KeyValuePair<string, string>>)
            {
                ObservableCollection<KeyValuePair<string, string>> valueCollection = (ObservableCollection<KeyValuePair<string, string>>)value;
                if (valueCollection.Count > 0)
                {
                    // The query is deferred and calls Last() for each element, so it reads the
                    // collection when enumerated; keys a, b, a yield only b.
                    return valueCollection.Select(x => x.Key).Where(x => !(x.Equals(valueCollection.Last().Key)));

                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }
}
