using RALDATIA.Helper.UI;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient.CommonLibrary;
using wireless.contract.business;
using WirelessClient.Framework;
using WirelessClient.UIProcess;
using System.Windows.Forms;
using wireless.common.AsyncUserControl;
using wireless.common.UI;
using wireless.common;
using System.Security.Cryptography;
using wireless.gateway;
using wireless.exchange;

namespace WirelessClient.Manage.Products
{
    /// <summary>
    /// Option flags passed to price calculation; every flag defaults to false.
    /// </summary>
    public class PriceCalculatorOptions
    {
        public bool isManual;
        public bool isCommission;
        public bool isPlanOption;
        public bool isEquipment;
        public bool isNegativePrice;
    }
}
