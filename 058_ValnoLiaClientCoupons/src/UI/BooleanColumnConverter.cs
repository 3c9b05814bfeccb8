/*
 * Converts between a bool and the strings "Y" and "N" in both directions for WPF data binding.
 */
using System;
using System.Windows.Data;

namespace ValnoLia.Client.Coupons.UI
{
	/// <summary>
	/// Class that translates Y/N to Bool
	/// </summary>
	public class BooleanColumnConverter:IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if ((bool)value == true)
				return "Y";
			return "N";
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Only the exact, case-sensitive string "Y" gives true; "y", "N", an empty string or
			// null all give false.
			if ((String)value == "Y")
				return true;
			return false;
		}

		#endregion
	}
}
