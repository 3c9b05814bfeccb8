/*
 * Plain holder of five independent boolean flags for a price calculation. Each is a public field
 * that defaults to false, and no code ties them together.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient.CommonLibrary;
using WirelessClient.Framework;
using WirelessClient.UIProcess;
using System.Windows.Forms;
using System.Security.Cryptography;
using wireless.exchange;

namespace WirelessClient.Manage.Products
{
    public class PriceCalculatorOptions
    {
        public bool isManual;
        public bool isCommission;
        public bool isPlanOption;
        public bool isEquipment;
        public bool isNegativePrice;
    }
}
