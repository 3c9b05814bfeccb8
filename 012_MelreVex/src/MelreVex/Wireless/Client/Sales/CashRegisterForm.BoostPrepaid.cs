/*
 * Adds a prepaid top-up sale to the register grid as two lines, the top-up product and a fee
 * product, and checks whether the grid already holds such a line. AddBoostPrepaid proceeds only
 * when the grid has no real sale rows. When the GUI POS mode is 0, it first moves the screen to
 * the POS page. It then computes the fee with GetFeeAmount and adds the top-up item, followed by
 * the EPAY_FEE item, through SetCurrentSaleItem. BoostPrepaidExistanceCheck scans the same grid
 * rows for an item in the BoostPrepaid system category.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Infragistics.Win.UltraWinGrid;



using ValnoLia.Client.JalneLor;
using ValnoLia.Client.Chromium;

using ValnoLia.Contract.Coupons;

using ValnoLia.Client.ProductCatalog;

using ValnoLia.Client.BillPayment;
using ValnoLia.Client.Modules.BillPayment;



using ValnoLia.Documents.UI;


using ValnoLia.Modules.Contract;

using ValnoLia.Service.Contract;


using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Documents;
using MelreVex.Wireless.Documents.Sales;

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
        /// Built on first read and cached in the backing field, so every later read returns the
        /// same list of four keys, and any change a caller makes to it stays.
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

        void ICashRegister.AddBoostPrepaid(int ProductId, decimal Amount, string PhoneNumber)
        {
            // The loop returns on the first row that is not the NewLineItem placeholder, so
            // execution passes it only when the grid is empty or holds just that placeholder.
            foreach (UltraGridRow row in dgSaleItems.Rows)
            {
                SaleItem item = (SaleItem)row.ListObject;

                if (item == NewLineItem)
                    continue;

                MessageBox.Show(ResManager.GetString(ResourceMessage.CompletePreviousSalBoostPrepaidPrevented), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if ((int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") == 0)
            {
                // Blocks until _controller is assigned, checking every 100 ms and pumping window
                // messages in between so the UI keeps processing events while it waits.
                while (_controller == null)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }

                (_controller.Pages[POSPages.SaleChooserPage].Controller as SaleChooserController).GoToPOS();
            }
            
            // The fee is computed once and used both in the service info string and as the fee
            // line's price, so the two always agree.
            decimal saleFeeAmount = GetFeeAmount(Amount);

            SaleItem saleBoostItem = (SaleItem)GetProductDescription(ProductId);
            saleBoostItem.UnitPrice = Amount;
            saleBoostItem.IsCompleted = true;
            // Joins amount, phone and fee with '^', for example Amount 25 with fee 3.95 gives
            // "25^" + phone + "^3.95".
            saleBoostItem.ProductDescription.Serviceinfo = Amount + "^" + PhoneNumber + "^" + saleFeeAmount;
            // The top-up item goes into the grid first, then a further BeginEditNewLine precedes
            // the fee item, so the fee always follows the top-up line.
            BeginEditNewLine();

            SetCurrentSaleItem(saleBoostItem, false, false, -1, true);
            BeginEditNewLine();

            SaleItem saleFeeItem = (SaleItem)(((ICashRegister)this).LookupProduct("EPAY_FEE"));
            saleFeeItem.UnitPrice = saleFeeAmount;
            saleFeeItem.IsCompleted = true;

            SetCurrentSaleItem(saleFeeItem, false, false, -1, true);
        }

        /// <summary>
        /// Amounts below 20 get 1.95 and all others get 3.95, for example 19.99 gives 1.95 while
        /// exactly 20 gives 3.95.
        /// </summary>
        protected decimal GetFeeAmount(decimal boostAmount)
        {
            if (boostAmount < 20) return 1.95m;
            return 3.95m;
        }

        /// <summary>
        /// Stops at the first BoostPrepaid row and returns true, showing the warning only when
        /// ShowWarning is set. The placeholder row is skipped, and an empty grid returns false.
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
