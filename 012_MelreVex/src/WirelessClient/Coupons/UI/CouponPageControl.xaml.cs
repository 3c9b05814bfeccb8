/*
 * Drives the coupon page used while a sale is tendered. It pages through the host page's products
 * and coupons, keeps the navigation buttons in step with the current page, applies scanned or
 * toggled coupons, and recomputes the cost, discount, tax and total amounts whenever the host data
 * source reports a change. The host page is attached through the HostPage setter, which subscribes
 * to its ShowPageEvent; that event resets paging, hooks PropertyChanged on the data source and
 * resets the tax-included state. Tender writes the coupon discounts into the sale items and hands
 * control to the host page, while Cancel restores prices and releases serial coupon usage before
 * starting over.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using ValnoLia.Common.Calculation.Tax;
using ValnoLia.Contract.Coupons;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Base;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using wscommon;
using SystemForms = System.Windows.Forms;
using WinForms = System.Windows.Forms.Integration;
using MelreVex.Wireless.Client.Sales.Renovated.Coupons.ManagerOverride;

namespace WirelessClient.Coupons.UI
{
    using System.Data;
    using System.IO;
    using System.Text;

    using MelreVex.Wireless.Client.Sales;
    using MelreVex.Wireless.Client.Sales.Properties;

    /// <summary>
    /// Логика взаимодействия для CouponPageControl.xaml
    /// </summary>
    public partial class CouponPageControl: UserControl, IDisposable
    {
        #region Constants

        // database value
        public const string signatureIncludeTax = "M010A002S001F006";

        /// <summary>
        /// Promo code string to append product description
        /// </summary>
        private const string _promoCode = " (Promo Code: ";

        #endregion

        #region Fields

        /// <summary>
        /// Allow to apply the TaxIncludeTax functionality or not
        /// </summary>
        internal bool _isTaxAllreadyIncluded;

        /// <summary>
        /// context
        /// </summary>
        private MelreVex.Wireless.Client.Sales.Context _context;

        /// <summary>
        /// host page for coupons control
        /// </summary>
        private CouponChooserPaintPage _hostPage;

        /// <summary>
        /// Last fingerprint built by GetHashRefreshTotals. It is null until the first RefreshTotals
        /// run, so that first run never skips; later runs compare against it under
        /// _refreshTotalsLocker.
        /// </summary>
        private string _prevHashRefreshTotals;

        /// <summary>
        /// refresh totals sync object
        /// </summary>
        private object _refreshTotalsLocker = new object();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CouponPageControl class.
        /// </summary>
        public CouponPageControl()
        {
            // Most handlers below use HostPage without checking for null, so HostPage must be set
            // before the page is used.
            this.InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Page indexes are 1-based. With PageIndex 1 and PageCount 3, Prev is off and Next is on.
        /// The product Previous button is forced off here rather than computed from
        /// PageProductIndex.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (HostPage != null)
            {
                btnPrev.IsEnabled = 1 < HostPage.DataSource.PageIndex;
                btnNext.IsEnabled = HostPage.DataSource.PageIndex < HostPage.DataSource.PageCount;         
                
                btnPrevProduct.IsEnabled = false;
                btnNextProduct.IsEnabled = HostPage.DataSource.PageProductIndex < HostPage.DataSource.PageProductCount;  
            }
        }

        /// <summary>
        /// Runs each time the host shows the page. A Context sender is kept in _context, which
        /// IsEmptyCashRegister, RefreshTotals, Tender and tax inclusion read; any other sender
        /// leaves the earlier context in place.
        /// </summary>
        private void HostPage_ShowPageEvent(object sender, EventArgs e)
        {
            if (sender is MelreVex.Wireless.Client.Sales.Context)
            {
                _context = sender as MelreVex.Wireless.Client.Sales.Context;
            }

            if (this.HostPage != null)
            {
                // Both paging positions restart at the first page each time the page is shown.
                this.HostPage.DataSource.PageIndex = 1;                
                this.HostPage.DataSource.PageProductIndex = 1;                

                // The handler is removed before it is added, so it stays attached only once.
                this.HostPage.DataSource.PropertyChanged -= DataSource_PropertyChanged;
                this.HostPage.DataSource.PropertyChanged += DataSource_PropertyChanged;

                // Refresh Tax Incluede Method Functionality
                this.IsTaxAllReadyIncluded = false;
                // Setting IsTaxAllReadyIncluded has already recomputed the button through
                // CheckButtonTaxIncludeEnabled. This block applies the same rule again on the
                // dispatcher and also clears the button's tax-included visual state.
                ValnoLiaExtensions.SafeInvoke(this.Dispatcher, () =>
                {
                    this.btnTaxIncluded.IsEnabled = !IsEmptyCashRegister && !IsTaxAllReadyIncluded
                        && ApplicationClient.ItemPermission(signatureIncludeTax) == wscommon.Accessible.Atall;
                    btnTaxIncluded.IsTaxIncluded = false;
                });
            }
        }

        /// <summary>
        /// Every data source property change refreshes the totals and re-evaluates all four paging
        /// buttons, marshalled to this control's Dispatcher. RefreshTotals returns early when its
        /// fingerprint is unchanged, so frequent notifications do little work.
        /// </summary>
        private void DataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ValnoLiaExtensions.SafeInvoke(this.Dispatcher, () =>
            { 
                RefreshTotals();

                btnPrev.IsEnabled = 1 < HostPage.DataSource.PageIndex;
                btnNext.IsEnabled = HostPage.DataSource.PageIndex < HostPage.DataSource.PageCount;

                btnPrevProduct.IsEnabled = 1 < HostPage.DataSource.PageProductIndex;
                btnNextProduct.IsEnabled = HostPage.DataSource.PageProductIndex < HostPage.DataSource.PageProductCount;
            });
        }

        /// <summary>
        /// Focusing the grid on any mouse press takes focus away from whichever child control held
        /// it.
        /// </summary>
        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            MainGrid.Focus();
        }

        /// <summary>
        /// Asks for confirmation first; choosing No changes nothing. Otherwise each sale item's
        /// Discount and UnitPrice are reset from the product's Discount2 and UnitPrice2.
        /// </summary>
        private void CancelButtonControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MessageBoxResult.No == MessageBox.Show("All changes you have made will be lost. Continue?", ResManager.DefaultMessageCaption, MessageBoxButton.YesNo, MessageBoxImage.Hand))
            {
                return;
            }

            try
            {
                // An exception while restoring is reported through WorkspaceCore. It does not stop
                // the serial rollback or the start-over below, but products after the failing one
                // keep their current values.
                foreach (var p in HostPage.DataSource.Products)
                {
                    p.SaleItem.Discount = p.Discount2;
                    p.SaleItem.UnitPrice = p.UnitPrice2;
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            // Releases every serial coupon held by products that are not returns and strips the
            // promo code suffix from their names.
            this.RollBackSerialChanges(HostPage.DataSource.Products);

            if (HostPage != null)
            {
                // The handler is detached before Clear, so any change notification raised while
                // clearing does not reach RefreshTotals on an emptied list.
                HostPage.DataSource.PropertyChanged -= DataSource_PropertyChanged;
                HostPage.DataSource.Clear();
                HostPage.buttonStartOver_Click();
            }
        }

        /// <summary>
        /// Coupons that are postponed and not yet approved need a manager override first. If the
        /// dialog ends without a positive Result, tender is cancelled with no discounts written.
        /// </summary>
        private void buttonTender_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (HostPage.DataSource.Products.Any(p => p.SelectedCoupons.Any(c => c.IsPostponed && !c.IsApproved)))
            {
                ManagerOverrideWindow managerOverrideWindow = new ManagerOverrideWindow(HostPage.DataSource.Products, HostPage.Context.Form);
                // Makes the WinForms main form the owner of this WPF dialog, so the modal window
                // stays tied to the main window.
                WindowInteropHelper helper = new WindowInteropHelper(managerOverrideWindow);
                helper.Owner = ApplicationClient.ApplicationMainForm.Handle;
                managerOverrideWindow.ShowDialog();
                if (!managerOverrideWindow.Result)
                {
                    return;
                }
            }

            // For each product, the coupon discount is the sum of DiscountValue ×
            // ApplyingQuantity. For example, coupons of 5.00 × 1 and 2.50 × 2 give 10.00, which is
            // added to the product's base Discount. MinPrice is zeroed before CanSetDiscont is
            // asked; if the combined value is still refused, the sale item keeps its previous
            // discount.
            foreach (var p in this.HostPage.DataSource.Products)
            {
                var discount = p.SelectedCoupons.Sum(c => c.DiscountValue * c.ApplyingQuantity);
                p.SaleItem.ProductDescription.MinPrice = 0;
                if (p.SaleItem.CanSetDiscont(p.Discount + discount))
                {
                    p.SaleItem.Discount = p.Discount + discount;
                }
            }

            ((CashRegisterTotals)((MelreVex.Wireless.Documents.Sales.ICashRegister)_context.Form).Totals).Recalculate();

            // The cash register totals have just been recalculated from the new discounts. The
            // event args carry the host tender flow's answer back to this method.
            if (this.HostPage != null)
            {
                var eventArgs = new MelreVex.Wireless.Client.Sales.EventArguments.SaleWithCouponEventArgs();
                this.HostPage.buttonTender_Click(eventArgs);

                // When the pre-authorized amount exceeds the sale, the coupon discounts added above
                // are taken off again and the totals are recalculated.
                if (eventArgs.IsPreAuthorizedAmountExceedsSaleAmount)
                {
                    // Each sale item goes back to the product's base Discount, which removes only
                    // the coupon part.
                    HostPage.DataSource.Products.ForEach(p => p.SaleItem.Discount = p.Discount);
                    ((CashRegisterTotals)((MelreVex.Wireless.Documents.Sales.ICashRegister)_context.Form).Totals).Recalculate();
                }
            }
        }

        /// <summary>
        /// The permission for the tax-include signature is checked again at click time, not only
        /// through the button's enabled state. On success, the flag blocks a second inclusion and
        /// the button shows the included state. On failure, DoIncludeTax has already restored the
        /// prices and warned the user.
        /// </summary>
        private void TaxButtonControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // [tasks (bugs) section] M010A002S001F006
                if (ApplicationClient.ItemPermission(signatureIncludeTax) != wscommon.Accessible.Atall)
                {
                    return;
                }

                // The wait cursor is reset in finally, even if inclusion throws.
                this.Cursor = Cursors.Wait;
                if (this.DoIncludeTax())
                {
                    this.IsTaxAllReadyIncluded = true;
                    this.RefreshTotals();
                    this.btnTaxIncluded.IsEnabled = false;
                    btnTaxIncluded.IsTaxIncluded = true;
                }
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Allow to apply the TaxIncludeTax functionality or not
        /// </summary>
        internal bool IsTaxAllReadyIncluded
        {
            get
            {
                return _isTaxAllreadyIncluded;
            }

            // Every assignment, even of an unchanged value, re-evaluates the tax button and
            // refreshes the totals through CheckButtonTaxIncludeEnabled.
            set
            {
                _isTaxAllreadyIncluded = value;
                CheckButtonTaxIncludeEnabled();
            }
        }

        /// <summary>
        /// host page for coupons control
        /// </summary>
        internal CouponChooserPaintPage HostPage
        {
            get
            {
                return this._hostPage;
            }

            // Each assignment adds a ShowPageEvent subscription on the new page, and assigning
            // null throws. Dispose is the only place that subscription is removed.
            set
            {
                this._hostPage = value;
                _hostPage.ShowPageEvent += this.HostPage_ShowPageEvent;
            }
        }

        /// <summary>
        /// The receipt counts as empty when it has no sale items, or when its single item is not
        /// completed. It counts as not empty when there is no context or when there are two or more
        /// items. For example, one incomplete item gives true and one completed item gives false.
        /// </summary>
        private bool IsEmptyCashRegister
        {
            get
            {
                if (this._context == null)
                {
                    return false;
                }

                if (this._context.Form.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count > 1)
                {
                    return false;
                }

                if (this._context.Form.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count == 0)
                {
                    return true;
                }

                return !this._context.Form.cashRegisterProcessComponent.CurrentReceipt.SaleItems[0].IsCompleted;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets or sets value that indicates TaxCalculator used for reff
        /// </summary>
        public TaxCalculator TaxCalculator { get; set; }

        /// <summary>
        /// Modify the product's description 
        /// </summary>
        /// <param name="product"> product information</param>
        private void ModifyDescription(CouponProduct product)
        {
            // The suffix is cut only when both the product name and the sale item description
            // contain the promo marker. Everything from the first marker to the end is removed, so
            // "Case (Promo Code: X)" becomes "Case". If only one of the two contains it, neither
            // changes.
            if (product.Name.Contains(_promoCode) 
                && product.SaleItem.Description.Contains(_promoCode))
            {
                int productIndex = product.Name.IndexOf(_promoCode);
                product.Name = product.Name.Remove(productIndex);

                int saleItemIndex = product.SaleItem.Description.IndexOf(_promoCode);
                product.SaleItem.Description = product.SaleItem.Description.Remove(saleItemIndex);
            }
        }

        private void RollBackSerialChanges(ObservableCollection<CouponProduct> products)
        {
            // Return products are skipped, keeping their serial coupons and descriptions. For
            // every other product, each coupon holding a SerialCoupon has its usage rolled back by
            // Id through the coupon service. The reference is then cleared, so the Where filter
            // will not pick that coupon up again.
            var couponSvc = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();

            foreach (var p in products)
            {
                if (!p.IsReturnProduct)
                {
                    p.SelectedCoupons.Where(coupon => coupon.SerialCoupon != null).ForEach(coupon =>
                    {
                            couponSvc.ServiceOperation(o => o.RollBackSerialUsage(coupon.SerialCoupon.Id));
                            coupon.SerialCoupon = null;                  
                    });

                    this.ModifyDescription(p);
                }
            }
        }

        private void CheckButtonTaxIncludeEnabled()
        {
            // The button is enabled only with a non-empty receipt, tax not yet included, and full
            // access for the tax-include signature. This state is computed on the calling thread;
            // the button update, the scan text reset and the totals refresh then run through the
            // Dispatcher.
            bool isenabled = !IsEmptyCashRegister && !IsTaxAllReadyIncluded
                              && ApplicationClient.ItemPermission(signatureIncludeTax) == wscommon.Accessible.Atall;

            ValnoLiaExtensions.SafeInvoke(this.Dispatcher, () =>
            {
                this.btnTaxIncluded.IsEnabled = isenabled;
                this.couponScan.ScanText = string.Empty;
                RefreshTotals();
            });            
        }

        /// <summary>
        /// Converts each product's price to a tax-inclusive one, in product order. Each call sees
        /// the items already handled through prevSalItems, with a zero previous discount for each.
        /// The original unit prices are recorded first. If any product refuses its new price, or
        /// any product can no longer take its coupon discount afterwards, every price is put back,
        /// a warning is shown and false is returned.
        /// </summary>
        private bool DoIncludeTax()
        {
            if (_context == null)
            {
                return false;
            }

            bool result = false;
            bool restore = false;
            var initialPrices = new Dictionary<CouponProduct, decimal>(this.HostPage.DataSource.Products.Count);
            SaleItemCollection prevSalItems = new SaleItemCollection();
            SaleItemCollection fullSalItems = new SaleItemCollection();
            List<decimal> prevDiscounts = new List<decimal>();
            // fullSalItems is filled with every sale item before the loop, so the tax for each
            // item is computed with the whole receipt in view.
            foreach (var p in this.HostPage.DataSource.Products)
            {
                fullSalItems.Add(p.SaleItem);
            }

            foreach (var p in this.HostPage.DataSource.Products)
            {
                initialPrices.Add(p, p.UnitPrice);
                var isOK = DoIncludeTax(prevSalItems, fullSalItems, prevDiscounts, this.HostPage.DataSource.Products.Count, p);
                result |= isOK;

                if (!isOK)
                {
                    restore = true;
                }

                prevSalItems.Add(p.SaleItem);
                prevDiscounts.Add(0);
            }

            // This second pass checks that the coupon discounts still fit the lowered prices. A
            // failure here also triggers the full restore, even when every new price was accepted.
            foreach (var p in this.HostPage.DataSource.Products)
            {
                var discount = p.SelectedCoupons.Sum(c => c.DiscountValue * c.ApplyingQuantity);
                if (!p.SaleItem.CanSetDiscont(p.Discount + discount))
                {
                    restore = true;
                }
            }

            if (restore) // не получится включить налог
            {
                try
                {
                    // The restore writes the original price back to both the product and its sale
                    // item. If that throws, the exception message is shown instead of the usual
                    // warning and false is returned.
                    initialPrices.Keys.ForEach(k => k.UnitPrice = k.SaleItem.UnitPrice = initialPrices[k]);
                }
                catch (Exception exc)
                {
                    SystemForms.MessageBox.Show(ApplicationClient.ApplicationMainForm, exc.Message, ResManager.DefaultMessageCaption, SystemForms.MessageBoxButtons.OK, SystemForms.MessageBoxIcon.Warning);
                    return false;
                }

                SystemForms.MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.TaxProductByPrice), ResManager.DefaultMessageCaption, SystemForms.MessageBoxButtons.OK, SystemForms.MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true without changes when an item needs no conversion: a return with negative
        /// Quantity and a RealID, an item without tax, or a zero-quantity item. Otherwise the tax
        /// is backed out of the line cost. With UnitPrice2 10.00, Quantity 2 and tax 1.60, the cost
        /// of 20.00 becomes a unit price of (20.00 − 1.60) / 2 = 9.20, rounded by SaleItemHelper.
        /// </summary>
        private bool DoIncludeTax(SaleItemCollection prevSaleItems, SaleItemCollection fullSaleItems, List<decimal> prevDiscounts, int fullCountSaleItems, CouponProduct product)
        {
            // Если возврат с чека
            if (product.SaleItem.Quantity < 0 && product.SaleItem.RealID != null)
            {
                return true;
            }

            if (!product.SaleItem.IsTaxUsed)
            {
                return true;
            }

            #region Штуки созданные из Qty = 0

            if (product.SaleItem.Quantity == 0)
            {
                return true;
            }

            #endregion	

            decimal itemUnitPrice = 0;
            if (product.SaleItem.ProductDescription != null)
            {
                int systemCategory = product.SaleItem.ProductDescription.SystemCategory;
            }
            decimal discounts = product.SelectedCoupons.Sum(c => c.DiscountValue * c.ApplyingQuantity);
            decimal itemUnitCost = product.UnitPrice2 * product.Quantity;
            // The tax is computed over the preceding and full item lists, with the coupon
            // discounts and the tax-cap flag from CouponTaxes.
            decimal tax = SaleItemHelper.CalculateTax(prevSaleItems, fullSaleItems, prevDiscounts, fullCountSaleItems, product.SaleItem, this.TaxCalculator, true, CouponTaxes.IsTaxWithCapForReceiptExists, discounts);
            itemUnitPrice = product.Quantity == 0 ? 0 : SaleItemHelper.RoundValue((itemUnitCost - tax) / product.Quantity);

            //выставили цену вместе с налогом (даже если в телефоне налог выключен - надо учитывать количество штук)
            if (product.SaleItem.CanSetUnitPrice(itemUnitPrice))
            {
                // When CanSetUnitPrice refuses the price, nothing is changed; the false result
                // makes the caller restore every product.
                product.UnitPrice = product.SaleItem.UnitPrice = itemUnitPrice;
                return true;
            }

            return false;
        }

        /// <summary>
        /// VELTADEX say:
        /// коректировка коментария
        /// </summary>
        private void CorrectFinanceDescription(SaleItem si, decimal financedPrice)
        {
            // Runs only when the customization flag in the first ww_DBInfo row is false. A
            // negative financed amount is clamped to 0. A part such as "; Financed: $1,234.56" is
            // replaced with the amount in the current culture's currency format, and a description
            // without that part is left alone.
            if (!(bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
            {
                if (financedPrice < 0)
                    financedPrice = 0;

                var match = System.Text.RegularExpressions.Regex.Match(si.Description, "; Financed: \\$[0-9,]+\\.[0-9]+");

                if (match.Success)
                {
                    si.Description = si.Description.Replace(match.Value, string.Format("; Financed: {0}", financedPrice.ToString("C")));
                }
            }
        }

        /// <summary>
        /// Builds a comma-separated fingerprint of the values that feed the totals: cost, price,
        /// quantity, ids, tax, tax list length, discount, and each coupon's value and quantity.
        /// Items that are null, incomplete or invalid add nothing, so a change made only to such an
        /// item leaves the fingerprint unchanged.
        /// </summary>
        private string GetHashRefreshTotals()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var p in HostPage.DataSource.Products)
            {
                if (p.SaleItem != null && p.SaleItem.IsCompleted && p.SaleItem.IsValidProperties)
                {
                    sb.Append(p.SaleItem.ProductCost);
                    sb.Append(",");
                    sb.Append(p.SaleItem.UnitPrice);
                    sb.Append(",");
                    sb.Append(p.SaleItem.Quantity);
                    sb.Append(",");
                    sb.Append(p.SaleItem.SaleItemID);
                    sb.Append(",");
                    sb.Append(p.SaleItem.Tax);
                    sb.Append(",");
                    if (p.SaleItem.TaxList != null)
                    {
                        sb.Append(p.SaleItem.TaxList.Length);
                        sb.Append(",");
                    }
                    sb.Append(p.SaleItem.Discount);
                    sb.Append(",");
                    sb.Append(p.SaleItem.TransactionID);
                    sb.Append(",");
                    if (p.SelectedCoupons != null)
                    {
                        foreach (Coupon c in p.SelectedCoupons)
                        {
                            sb.Append(c.DiscountValue);
                            sb.Append(",");
                            sb.Append(c.ApplyingQuantity);
                            sb.Append(",");
                        }
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Recomputes the cost and discount labels, the tax and tender amounts, and the pin pad
        /// list from every product. The fingerprint is compared and stored under the lock before
        /// the work starts, so a later call with a matching fingerprint returns at once. An
        /// incomplete or invalid sale item, or any exception, stops the refresh before the labels
        /// change; exceptions go to WorkspaceCore.
        /// </summary>
        private void RefreshTotals()
        {
            lock (_refreshTotalsLocker)
            {
                string currentHashRefreshTotals = GetHashRefreshTotals();
                if (_prevHashRefreshTotals != null)
                {
                    if (currentHashRefreshTotals == _prevHashRefreshTotals)
                    {
                        return;
                    }
                }

                _prevHashRefreshTotals = currentHashRefreshTotals;
            }

            decimal totalsCosts = 0;
            decimal totalsDiscount = 0;
            decimal totalsTax = 0;
            decimal totalPrice = 0;
            // An activated phone return uses its stored return tax value. Every other item goes
            // through CalculateTax with the items already processed, the full list and the running
            // previous discounts.
            Func<SaleItemCollection, SaleItemCollection, List<decimal>, CouponProduct, decimal, decimal> tax = (sis, fsi, pd, cp, disc) =>
                cp.SaleItem.IsActivatedPhoneReturn > 0
                ? (decimal)cp.SaleItem.ActivatedReturnPhoneTaxValue
                : SaleItemHelper.CalculateTax(sis, fsi, pd, HostPage.DataSource.Products.Count, cp.SaleItem, this.TaxCalculator, !cp.SaleItem.IsTaxUsed, CouponTaxes.IsTaxWithCapForReceiptExists, disc);

            SaleItemCollection prevSalItems = new SaleItemCollection();
            SaleItemCollection fullSalItems = new SaleItemCollection();
            List<decimal> prevDiscounts = new List<decimal>();
            foreach (var p in HostPage.DataSource.Products)
            {
                fullSalItems.Add(p.SaleItem);
            }

            List<string> descriptions = new List<string>();
            List<decimal> prices = new List<decimal>();
            foreach (var p in HostPage.DataSource.Products)
            {
                try
                {
                    if (!p.SaleItem.IsCompleted || !p.SaleItem.IsValidProperties)
                    {
                        return;
                    }

                    // подгружаем информацию о лимитах налогов
                    if ((bool)Config.GetConfigurationParameter("Sales.EnableTaxCap"))
                    {
                        CouponTaxes.LoadTaxCaps(p.SaleItem, () => btnTaxIncluded.IsEnabled = false); // передаем кнопку, чтоб ее задизейблить в случае подгрузки информации о лимитах, так как в этом случае нельзя использовать кнопку "включить налоги"
                    }

                    // NOTE: 5.11 Partial Return for VELTADEX перенесли сюда ClearTaxesForReturnWithoutReceiptForVELTADEX было в 2 местах
                    CouponTaxes.ClearTaxesForReturnWithoutReceiptForVELTADEX(p.SaleItem);

                    // totalsCosts is price times quantity before any discount, so a return line
                    // with negative quantity lowers it.
                    totalsCosts += p.SaleItem.UnitPrice * p.SaleItem.Quantity;
                    // The coupon discount is rounded per product before any of the sums below use
                    // it.
                    decimal discounts = SaleItem.RoundValue(p.SelectedCoupons.Sum(c => c.DiscountValue * c.ApplyingQuantity));

                    // includes the discounts to totalPrice
                    totalPrice += SaleItemHelper.CalculatingAbsoluteExtendedPrice(
                        p.SaleItem.Quantity,
                        p.SaleItem.UnitPrice,
                        discounts + p.SaleItem.Discount,
                        p.SaleItem.EquipmentRebate) * (decimal)Math.Sign(p.SaleItem.Quantity);
                    // Multiplying by the sign of Quantity makes discounts on return lines count
                    // against the total. For example, a return of quantity −1 with a discount of
                    // 5.00 adds −5.00.
                    totalsDiscount += (p.SaleItem.Discount + discounts) * (decimal)Math.Sign(p.SaleItem.Quantity);

                    // Tax is skipped for a customer flagged IsNotTax, and the context customer
                    // takes precedence over the form's. If reading the customer throws, tax is
                    // counted as for a taxable sale.
                    if (this._context.Customer == null && this._context.Form.Customer == null)
                    {
                        totalsTax += tax(prevSalItems, fullSalItems, prevDiscounts, p, discounts);
                    }
                    else
                    {
                        try
                        {
                            totalsTax += (_context.Customer ?? _context.Form.Customer).IsNotTax ? 0 : tax(prevSalItems, fullSalItems, prevDiscounts, p, discounts);
                        }
                        catch
                        {
                            totalsTax += tax(prevSalItems, fullSalItems, prevDiscounts, p, discounts);
                        }
                    }

                    // Print out Financed amount on receipt
                    decimal productInstallment;
                    FinancingProgram financingProgram;
                    FinancingManager finManager = (FinancingManager)this._context.Form.GetFinancingManager();
                    // When the item is financed, the financed amount in its description is lowered
                    // by the coupon discounts.
                    if (CouponTaxes.CalcFinancedValue(p.SaleItem, out productInstallment, out financingProgram, finManager))
                    {
                        CorrectFinanceDescription(p.SaleItem, productInstallment - discounts);
                    }

                    // The item and its discount are appended only after its own tax is computed,
                    // so each item's tax sees only the items before it.
                    prevSalItems.Add(p.SaleItem);
                    prevDiscounts.Add(discounts);

                    descriptions.Add(p.SaleItem.ProductDescription.ShortDescription);
                    // The pin pad price is the line total less the coupon discounts; the sale
                    // item's own Discount is not subtracted here.
                    prices.Add(p.SaleItem.Quantity * p.SaleItem.UnitPrice - discounts);
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                    return;
                }
            }

            var correctedTaxesPrices = default(decimal);
            // Starting from zero, the two CouponTaxes calls fill correctedTaxesPrices by ref from
            // the full item list. That value, not totalsTax, is what the tax button, the tender
            // total and the pin pad receive.
            CouponTaxes.CorrectTaxAccordingToTotal(fullSalItems, ref correctedTaxesPrices);
            CouponTaxes.CorrectTaxCapsAccordingToTotal(fullSalItems, ref correctedTaxesPrices);
            lb_CostAmount.Text = totalsCosts.ToString("C");
            lb_DiscontAmount.Text = totalsDiscount.ToString("C");
            this.btnTaxIncluded.TaxAmount = TaxCalculator.RoundValue(correctedTaxesPrices).ToString("C");
            // The tender total is the discounted price plus the corrected tax, rounded by the
            // TaxCalculator; for example, 95.00 plus 7.60 gives 102.60.
            btnTender.TotalAmount = TaxCalculator.RoundValue(totalPrice + correctedTaxesPrices).ToString("C");
            PinPadDirector.UpdateProdList(descriptions, prices, correctedTaxesPrices, totalPrice + correctedTaxesPrices); // обновляем текущий список товаров на V8 Pinpad
        }

        #endregion

        #region IDisposable Members

        // 26.11.2015 changes dispose code
        void IDisposable.Dispose()
        {
            // Detaches both handlers, so the host page and its data source no longer call into
            // this control, and then drops the host reference.
            if (this.HostPage != null)
            {
                this.HostPage.DataSource.PropertyChanged -= DataSource_PropertyChanged;
                this.HostPage.ShowPageEvent -= this.HostPage_ShowPageEvent;
            }

            _hostPage = null;
        }

        #endregion

        /// <summary>
        /// The button's Tag carries an Item, and that Item's Tag is the Coupon; if any link is
        /// missing, the click ends silently. A coupon that is applying and cannot be deleted cannot
        /// be toggled; otherwise each click flips IsCouponsApplying.
        /// </summary>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            var amountButton = sender as Button;
            if (amountButton == null)
            {
                return;
            }

            Item item = amountButton.Tag as Item;
            if (item == null)
            {
                return;
            }

            Coupon coupon = item.Tag as Coupon;
            if (coupon == null)
            {
                return;
            }

            if (!coupon.IsCanBeDeleted && coupon.IsApplying)
            {
                MessageBox.Show(
                    "You cannot uncheck this coupon/discount.",
                    ResManager.DefaultMessageCaption,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
            else
            {
                coupon.SetIsCouponsApplying(!coupon.IsCouponsApplying);
            }
        }

        private void icProducts_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Product page size is one row per 20 units of list height, truncated, so a height of
            // 130 gives 6 rows.
            HostPage.DataSource.PageProductSize = (int)(icProducts.ActualHeight / 20);
            btnPrevProduct.IsEnabled = 1 < HostPage.DataSource.PageProductIndex;
            btnNextProduct.IsEnabled = HostPage.DataSource.PageProductIndex < HostPage.DataSource.PageProductCount;
        }

        /// <summary>
        /// Only the product buttons are refreshed here; the page buttons keep their state.
        /// </summary>
        private void CouponChanged(object sender, PropertyChangedEventArgs e)
        {
            btnPrevProduct.IsEnabled = 1 < HostPage.DataSource.PageProductIndex;
            btnNextProduct.IsEnabled = HostPage.DataSource.PageProductIndex < HostPage.DataSource.PageProductCount;
        }

        private void btnPrevProduct_Click(object sender, RoutedEventArgs e)
        {
            ((CashRegisterTotals)((MelreVex.Wireless.Documents.Sales.ICashRegister)_context.Form).Totals).Recalculate();
            
            // Cash register totals are recalculated before moving back one product page. The index
            // is kept in range only through the enabled state of the buttons set after each move.
            HostPage.DataSource.PageProductIndex = HostPage.DataSource.PageProductIndex - 1;
            btnPrevProduct.IsEnabled = 1 < HostPage.DataSource.PageProductIndex;
            btnNextProduct.IsEnabled = HostPage.DataSource.PageProductIndex < HostPage.DataSource.PageProductCount;
        }

        private void btnNextProduct_Click(object sender, RoutedEventArgs e)
        {
            HostPage.DataSource.PageProductIndex = HostPage.DataSource.PageProductIndex + 1;
            btnPrevProduct.IsEnabled = 1 < HostPage.DataSource.PageProductIndex;
            btnNextProduct.IsEnabled = HostPage.DataSource.PageProductIndex < HostPage.DataSource.PageProductCount;
        }    

        private void btnPrev_Click(object sender, RoutedEventArgs e)
        {
            // PageIndex stays within 1..PageCount only because Prev and Next are disabled at the
            // ends after every move.
            HostPage.DataSource.PageIndex = HostPage.DataSource.PageIndex - 1;
            btnPrev.IsEnabled = 1 < HostPage.DataSource.PageIndex;
            btnNext.IsEnabled = HostPage.DataSource.PageIndex < HostPage.DataSource.PageCount;
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            HostPage.DataSource.PageIndex = HostPage.DataSource.PageIndex + 1;
            btnPrev.IsEnabled = 1 < HostPage.DataSource.PageIndex;
            btnNext.IsEnabled = HostPage.DataSource.PageIndex < HostPage.DataSource.PageCount;
        }

        /// <summary>
        /// Matches the scanned text against the SKU of every coupon not yet applying, ignoring
        /// case. No match shows a not-found message, and exactly one match is applied directly.
        /// Several matches open a chooser dialog built from new Coupon objects made from them.
        /// </summary>
        private void CouponScanControl_OnScan(object sender, EventArgs e)
        {
            CouponScanControl csc = sender as CouponScanControl;
            if (csc == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(csc.ScanText))
            {
                return;
            }
            var result = from p in HostPage.DataSource.Products
                         from c in p.Coupons
                         where !c.IsApplying && c.SKU.ToLower().Equals(csc.ScanText.ToLower())
                         select c;
            // The query is deferred, so Count and First each evaluate it again over the current
            // products.
            int coupons_cnt = result.Count();
            if (coupons_cnt == 0)
            {
                SystemForms.MessageBox.Show(MelreVex.Wireless.Client.Sales.Properties.Resources.CouponScanNotFound, ResManager.DefaultMessageCaption, SystemForms.MessageBoxButtons.OK, SystemForms.MessageBoxIcon.Asterisk);
                return;
            }
            if (coupons_cnt == 1)
            {
                result.First().SetIsCouponsApplying(true);
                return;
            }
            if (coupons_cnt > 1)
            {
                SystemForms.Form _couponChooserForm = new CouponChooserForm(new List<Coupon>(result.Select(c => new Coupon(c))))
                {
                    MdiParent = null
                };
                _couponChooserForm.ShowDialog(ApplicationClient.ApplicationMainForm);
            }
        }
    }
}
