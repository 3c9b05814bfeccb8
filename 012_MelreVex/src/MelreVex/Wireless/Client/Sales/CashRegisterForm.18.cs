using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Infragistics.Win.UltraWinGrid;

using MessageQueue.Common.RabbitMQClient;
using MessageQueue.Common.RabbitMQClient.Base;
using MessageQueue.Common.RabbitMQClient.Base.Base;

using MelreVex.Common.Calculation;
using MelreVex.Common.Calculation.Entities;

using ValnoLia.Client.JalneLor;
using ValnoLia.Client.JalneLor.Common;
using ValnoLia.Client.Chromium;
using ValnoLia.Client.CreditCardProcess.Notifications;

using ValnoLia.Contract.Coupons;

using ValnoLia.Client.ProductCatalog;

using ValnoLia.Client.BillPayment;
using ValnoLia.Client.BillPayment.ServiceProvider;
using ValnoLia.Client.CashRegister.ServiceProvider;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Client.Mexico.BillPayment.ServiceProvider;

using ValnoLia.Client.OPOS;
using ValnoLia.Client.Payments;
using ValnoLia.Client.Modules.Common;
using ValnoLia.Client.Modules.SerialInventoryScanner;
using ValnoLia.Client.Modules.SerialInventoryScanner.Common;
using ValnoLia.Client.Modules.SerialInventoryScanner.Delegates;
using ValnoLia.Client.Modules.SerialInventoryScanner.CSSControlement;
using ValnoLia.Client.Modules.CreditChecks;
using ValnoLia.CreditChecks.Contract.Schema;

using ValnoLia.Client.ProductCatalog.Common;
using ValnoLia.Client.CashRegister.Operations;
using ValnoLia.Client.ProductCatalog.Operations;
using ValnoLia.Client.BinRuleManager.Processor;
using ValnoLia.Client.BinRuleManager.Common;

using ValnoLia.Documents.UI;


using ValnoLia.Modules.Contract;
using ValnoLia.Modules.Contract.Main;

using ValnoLia.Service.Contract;

using ValnoLia.Base.Resources;

using MelreVex.Wireless.Common;
using MelreVex.Wireless.Extensions;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Common.Utilities;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Documents.ReportFields;
using MelreVex.Wireless.Documents;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Documents.SIMCardActivation;
using MelreVex.Wireless.Documents.Customer;
using MelreVex.Wireless.Documents.Device;
using MelreVex.Wireless.Client.JalneLor;
using MelreVex.Wireless.Client.Events;
using MelreVex.Wireless.Business.Customer;
using MelreVex.Wireless.Client.Customer.UI;
using MelreVex.Wireless.Service.Facade.Entity;
using MelreVex.Wireless.Contract.SIMCardActivation;
using MelreVex.Wireless.Business.Promotions;
using MelreVex.Wireless.Documents.Promotions;
using MelreVex.Wireless.Business.Sales.MexicoCash;
using MelreVex.Wireless.Documents.Sales.MexicoCash;
using TaxCollectors = MelreVex.Wireless.Contract.SIMCardActivation.TaxCollectors;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Касса
    /// </summary>
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, ValnoLia.Client.JalneLor.IJalneLor, ICashRegisterFormPager
    {
        #region ColorDefines
        static readonly Color BalanceColor_DolgCompany = Color.FromArgb(224, 224, 224);
        static readonly Color BalanceColor_DolgCustomer = Color.FromArgb(218, 30, 5);
        static readonly Color BalanceColor_EmptyCustomer = Color.FromArgb(64, 64, 64);
        private class ImageIndexDefines
        {
            public const int Activation = 4;
            public const int Depozit = 5;
            public const int Phone = 1;
            public const int Regular = 0;
            public const int SimCard = 2;
            public const int ePin = 3;
        }
        private class RowColorDefines
        {
            static readonly Color _RowTextColorReturn = Color.Brown;
            public static Color RowTextColorReturn { get { return _RowTextColorReturn; } }
            static readonly Color _RowTextColorSale = Color.Black;
            public static Color RowTextColorSale { get { return _RowTextColorSale; } }
        }
        #endregion ColorDefines

        private delegate void PrepareGetFromProductManagerHandler(UltraGridCell cell);
        private delegate void SetAmountCallback();
        private delegate void actionDelegate();

        /// <summary>
        /// Built on first access and the same list is returned afterwards, so any change a caller
        /// makes to it stays for the life of the form.
        /// </summary>
        protected List<string> BoostRTRCheckToolKeys
        {
            get
            {
                if (_boostRTRCheckToolKeys == null)
                {
                    _boostRTRCheckToolKeys = new List<string>();
                    _boostRTRCheckToolKeys.Add("AddActivation");
                    _boostRTRCheckToolKeys.Add("EPins");
                    _boostRTRCheckToolKeys.Add("AddAlreRen");
                    _boostRTRCheckToolKeys.Add("AddTIO");
                }
                return _boostRTRCheckToolKeys;
            }
        }

        /// <summary>
        /// Adds a prepaid top-up and its service fee as two completed sale items. It runs only when
        /// the sale is empty.
        /// </summary>
        void ICashRegister.AddBoostPrepaid(int ProductId, decimal Amount, string PhoneNumber)
        {
            // Any row other than the new-line placeholder means a sale is already in progress. The
            // top-up is refused with a message, and nothing is added.
            foreach (UltraGridRow row in dgSaleItems.Rows)
            {
                SaleItem item = (SaleItem)row.ListObject;

                if (item == NewLineItem)
                    continue;

                MessageBox.Show(ResManager.GetString(ResourceMessage.CompletePreviousSalBoostPrepaidPrevented), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // In GUI mode 0 this polls every 100 ms until _controller is assigned.
            // Application.DoEvents keeps the form handling messages while it waits.
            if ((int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") == 0)
            {
                while (_controller == null)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                (_controller.Pages[POSPages.SaleChooserPage].Controller as SaleChooserController).GoToPOS();
            }
            
            // The fee is worked out before either item is added, because it is both stored in
            // Serviceinfo and used as the fee item's price.
            decimal saleFeeAmount = GetFeeAmount(Amount);

            SaleItem saleBoostItem = (SaleItem)GetProductDescription(ProductId);
            saleBoostItem.UnitPrice = Amount;
            saleBoostItem.IsCompleted = true;
            // The parts are joined by carets: amount, phone number, fee. For example, an Amount of
            // 15 gives "15", the phone number, then "1.95".
            saleBoostItem.ProductDescription.Serviceinfo = Amount + "^" + PhoneNumber + "^" + saleFeeAmount;
            BeginEditNewLine();

            // The top-up row goes in first and the fee row after it. Each is preceded by a
            // BeginEditNewLine call.
            SetCurrentSaleItem(saleBoostItem, false, false, -1, true);
            BeginEditNewLine();

            // The fee line is the product with code "EPAY_FEE", priced with the fee computed
            // above.
            SaleItem saleFeeItem = (SaleItem)(((ICashRegister)this).LookupProduct("EPAY_FEE"));
            saleFeeItem.UnitPrice = saleFeeAmount;
            saleFeeItem.IsCompleted = true;

            SetCurrentSaleItem(saleFeeItem, false, false, -1, true);
        }

        /// <summary>
        /// Amounts strictly below 20, including zero and negatives, get 1.95. Everything from 20 up
        /// gets 3.95. For example, 19.99 gives 1.95 and 20 gives 3.95.
        /// </summary>
        protected decimal GetFeeAmount(decimal boostAmount)
        {
            if (boostAmount < 20) return 1.95m;
            return 3.95m;
        }

        /// <summary>
        /// Returns true on the first BoostPrepaid row and skips the new-line placeholder. The
        /// warning is shown at most once. An empty grid returns false.
        /// </summary>
        protected bool BoostPrepaidExistanceCheck(bool ShowWarning)
        {
            foreach (UltraGridRow row in dgSaleItems.Rows)
            {
                SaleItem item = (SaleItem)row.ListObject;

                if (item == NewLineItem)
                    continue;

                if (item.ProductDescription.SystemCategory == ProductDescription.ProductSystemCategory.BoostPrepaid)
                {
                    if (ShowWarning)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.BoostTransferPrevented), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return true;
                }
            }

            return false;
        }
    }
}
