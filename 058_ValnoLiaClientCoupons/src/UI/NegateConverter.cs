/*
 * A binding converter that inverts booleans in both directions, so true becomes false and false
 * becomes true. Any non-bool value, including null, is returned unchanged, in Convert and in
 * ConvertBack.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ValnoLia.Client.Coupons.UI
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class NegateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                return !(bool)value;
            }
            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                return !(bool)value;
            }
            return value;
        }
    }
}
