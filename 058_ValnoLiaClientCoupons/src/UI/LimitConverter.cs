/*
 * Formats a limit amount for a multi-binding. values[0] is the decimal amount and values[1] the
 * limit type id. The Percentage type gives a percent with two decimals, so 0.15 becomes 15.00%;
 * any other type gives currency. ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ValnoLia.Contract.Coupons;

namespace ValnoLia.Client.Coupons.UI
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using ValnoLia.Contract.Coupons;

    public class LimitConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Format(((int)LimitTypes.Percentage == (int)values[1]) ? "{0:0.00%}" : "{0:C}", (decimal)values[0]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
