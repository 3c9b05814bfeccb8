/*
 * Supplies the equipment rebate title to WPF bindings. It reads the title from the client
 * configuration setting Sales.EquipmentRebateTitle. When that setting is an empty string, it falls
 * back to the fixed English title "Equipment Rebate".
 */
#region using;

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
#endregion;

namespace WirelessClient.Coupons.UI
{
    [Localizability(LocalizationCategory.NeverLocalize)]
    public class EquipmentRebateTitleConverter : IValueConverter
    {
        #region IValueConverter Members;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value, target type, parameter and culture are all ignored. The setting is
            // read a second time only when it is not empty.
            return
                (MelreVex.Wireless.Client.Config.GetConfigurationParameter(
                     "Sales.EquipmentRebateTitle").ToString() == string.Empty)
                    ? "Equipment Rebate"
                    : MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.EquipmentRebateTitle").ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion;
    }
}
