/*
 * Keeps running totals for the receipt held by a CashRegisterProcessComponent. The public
 * constructor subscribes to the receipt's SaleItems.TaxListChanged event, and both construction
 * and each later change run Recalculate. Recalculate first builds a text fingerprint of the
 * completed, valid lines and stops early when it matches the previous one. Otherwise it sums cost,
 * product cost, extended price and discount over the completed lines, runs the tax helpers, writes
 * the amount fields and raises TotalsChanged. Dispose removes the subscription and drops the
 * component reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using ValnoLia.Common.Calculation.Tax;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Client;
using ValnoLia.Common.Calculation;
using MelreVex.Wireless.Business;
using WirelessClient.Coupons.UI;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Represent class for showing totals only
    /// </summary>
    public class CashRegisterTotals : ICashRegisterTotals, IDisposable
    {
        /// <summary>
        /// Occures when totals changed
        /// </summary>
        public event EventHandler TotalsChanged;

        /// <summary>
        /// Called only at the end of Recalculate, after every amount field has been written, so
        /// handlers read the new totals.
        /// </summary>
        private void OnTotalsChanged()
        {
            if (TotalsChanged != null)
            {
                // Recalculate raises this event after updating the totals. Subscribers are notified only when this
                // method is called.
                TotalsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Guards only the read and write of _prevHashRefreshTotals; the summing in Recalculate
        /// runs outside this lock.
        /// </summary>
        private object _refreshTotalsLocker = new object();

        //other
        private CashRegisterProcessComponent _sourceList;
        private decimal _amountTotal;
        private decimal _amountCost;
        private decimal _amountDiscont;
        private decimal _amountTax;
        /// <summary>
        /// Fingerprint from GetHashRefreshTotals for the last run. It is null before the first run
        /// and after a failed run, which makes the next Recalculate do the full work.
        /// </summary>
        private string _prevHashRefreshTotals;

        #region Infrostractures

        private CashRegisterTotals()
        {
            _amountCost     =  0;
            _amountDiscont  =  0;
            _amountTax      =  0;
            _amountTotal    =  0;
            
        }

        /// <summary>
        /// Handler for the receipt's TaxListChanged event, so a change to any line's taxes runs the
        /// totals again.
        /// </summary>
        private void TaxListChange(object o, EventArgs e)
        {
            Recalculate();
        }

        /// <summary>
        /// Contruct to "CashRegisterTotals" class
        /// </summary>
        /// <param name="sourceList">Cash resiter instanse.</param>
        public CashRegisterTotals(CashRegisterProcessComponent sourceList)
            : this()
        {
            _sourceList = sourceList;
            // The handler is subscribed before the first Recalculate. The totals are therefore
            // filled when the constructor returns and stay current afterwards.
            _sourceList.CurrentReceipt.SaleItems.TaxListChanged += new EventHandler(TaxListChange);
            Recalculate();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the sales total including taxes. Also, round value to 2 digit after decimal point 
        /// </summary>
        public decimal SaleAmount
        {
            get
            {
                // Rounding happens on both read and write through SaleItem.RoundValue, so the
                // value returned is rounded whatever was stored.
                return SaleItem.RoundValue(_amountTotal);
            }
            set
            {
                _amountTotal = SaleItem.RoundValue(value);
            }
        }

        /// <summary>
        /// Calculates and returns the sales total (not including discounts and taxes)
        /// </summary>
        public decimal CostAmount
        {
            get
            {
                return this._amountCost;
            }
            // Recalculate overwrites this field from the lines, so a value set here lasts only
            // until the next change.
            set
            {
                this._amountCost = value;
            }
        }

        /// <summary>
        /// Gets the product cost. Cost does not depend on coupons. In contrast to CostAmount.
        /// </summary>
        public decimal ProductCost { get; set; }

        /// <summary>
        /// Calculates and returns the discont total
        /// </summary>
        public decimal DiscontAmount
        {
            get
            {
                return this._amountDiscont;
            }
            set
            {
                this._amountDiscont = value;
            }
        }

        /// <summary>
        /// Calculates and returns the tax total
        /// </summary>
        public decimal TaxAmount
        {
            get
            {
                return this._amountTax;
            }
            set
            {
                this._amountTax = value;
            }
        }

        /// <summary>
        /// Return Customer selected in CashRegister
        /// </summary>
        public Customer Customer
        {
            get;
            set;
        }

        /// <summary>
        /// Get calculation Tax object.
        /// </summary>
        public TaxCalculator TaxCalculator
        {
            get;
            set;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// unsubscribe on events
        /// </summary>
        public void Dispose()
        {
            // A new delegate for the same instance and method compares equal to the one added in
            // the constructor, so this removes that handler.
            this._sourceList.CurrentReceipt.SaleItems.TaxListChanged -= new EventHandler(TaxListChange);
            // Once this is null, Recalculate skips the summing and writes zero totals.
            _sourceList = null;
        }

        #endregion

        private void _sourceList_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        /// <summary>
        /// Forms hash by receipt items
        /// </summary>
        /// <returns></returns>
        string GetHashRefreshTotals()
        {
            StringBuilder sb = new StringBuilder();
            // Only lines that are non-null, completed and valid contribute. With no such line the
            // result is an empty string.
            foreach (SaleItem tmp in _sourceList.CurrentReceipt.SaleItems)
            {
                if (tmp != null && tmp.IsCompleted && tmp.IsValidProperties)
                {
                    sb.Append(tmp.ProductCost);
                    sb.Append(",");
                    sb.Append(tmp.UnitPrice);
                    sb.Append(",");
                    sb.Append(tmp.Quantity);
                    sb.Append(",");
                    sb.Append(tmp.SaleItemID);
                    sb.Append(",");
                    sb.Append(tmp.Tax);
                    sb.Append(",");
                    // A null TaxList adds no field here, while a list of length zero adds "0,", so
                    // the two give different fingerprints.
                    if (tmp.TaxList != null)
                    {
                        sb.Append(tmp.TaxList.Length);
                        sb.Append(",");
                    }
                    sb.Append(tmp.Discount);
                    sb.Append(",");

                    sb.Append(tmp.TransactionID);
                    sb.Append(",");

                    // Uses this object's Customer property, not the receipt's customer. Setting it
                    // changes the fingerprint only when at least one line is included.
                    sb.Append(Customer?.CustomerID);
                    sb.Append(",");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Calculate Amount, Cost, Total and etc by products
        /// </summary>
        internal void Recalculate()
        {
            decimal LocalAmountCost = 0;
            decimal LocalProductCost = 0;
            decimal LocalAmountTotal = 0;
            decimal LocalAmountDiscont = 0;
            decimal LocalAmountTax = 0;
            decimal ZeroCIOAmountTax = 0;

            try
            {
                if (_sourceList != null)
                {
                    lock (_refreshTotalsLocker)
                    {
                        string hashRefreshTotals = GetHashRefreshTotals();
                        // An empty fingerprint never matches, so a receipt with no completed lines
                        // is recalculated every time. On a match the method returns before
                        // TotalsChanged is raised.
                        if (!string.IsNullOrEmpty(hashRefreshTotals) && _prevHashRefreshTotals != null && hashRefreshTotals == _prevHashRefreshTotals)
                        {
                            return;
                        }

                        // The hash is stored before the calculation runs. If the calculation then
                        // throws, the stored hash is cleared so the same items are calculated again
                        // next time.
                        _prevHashRefreshTotals = hashRefreshTotals;
                    }

                    // saleItemsForCalculation holds every line of the receipt, completed or not,
                    // and it is the set the two correction calls after the loop work on.
                    var calculatedSaleItems = new SaleItemCollection();
                    var saleItemsForCalculation = new SaleItemCollection();
                    foreach (SaleItem saleItem in this._sourceList.CurrentReceipt.SaleItems)
                    {
                        saleItemsForCalculation.Add(saleItem);
                    }

                    // calculatedSaleItems and discountList each grow by one entry after a line's
                    // tax call. Each CalculateTax call therefore sees only the lines processed
                    // before it, with their discounts at matching positions.
                    var discountList = new List<decimal>();
                    foreach (SaleItem currSaleItem in this._sourceList.CurrentReceipt.SaleItems)
                    {
                        if (currSaleItem.IsCompleted)
                        {
                            // The configuration value is unboxed straight to bool. If it is not a
                            // bool the cast throws, and the catch below takes over.
                            if ((bool)Config.GetConfigurationParameter("Sales.EnableTaxCap"))
                            {
                                CouponTaxes.LoadTaxCaps(currSaleItem, null);
                            }

                            CouponTaxes.ClearTaxesForReturnWithoutReceiptForVELTADEX(currSaleItem);

                            
                            // Example: UnitPrice 10 with Quantity 3 adds 30 to the cost, and a
                            // return line with Quantity -3 subtracts 30.
                            LocalAmountCost += (currSaleItem.UnitPrice * currSaleItem.Quantity);
                            LocalProductCost += (currSaleItem.ProductCost * currSaleItem.Quantity);
                            LocalAmountTotal += currSaleItem.ExtendedPrice;

                            // The discount takes the sign of the quantity. Discount 5 on Quantity
                            // -2 adds -5, so discounts on return lines lower the total discount.
                            decimal discount = currSaleItem.Discount * Math.Sign(currSaleItem.Quantity);
                            LocalAmountDiscont += discount;


                            if (this._sourceList.CurrentReceipt.Customer != null)
                            {
                                try
                                {
                                    if (currSaleItem.IsTaxUsed)
                                    {
                                        LocalAmountTax += SaleItemHelper.CalculateTax(calculatedSaleItems, saleItemsForCalculation,
                                            discountList, this._sourceList.CurrentReceipt.SaleItems.Count, currSaleItem, this.TaxCalculator, false,
                                            CouponTaxes.IsTaxWithCapForReceiptExists, decimal.Zero);
                                    }
                                }
                                catch
                                {
                                    LocalAmountTax += SaleItemHelper.CalculateTax(calculatedSaleItems, saleItemsForCalculation,
                                        discountList, this._sourceList.CurrentReceipt.SaleItems.Count, currSaleItem, this.TaxCalculator, false,
                                        CouponTaxes.IsTaxWithCapForReceiptExists, decimal.Zero);
                                }
                            }
                            else
                            {
                                LocalAmountTax += SaleItemHelper.CalculateTax(calculatedSaleItems, saleItemsForCalculation,
                                    discountList, this._sourceList.CurrentReceipt.SaleItems.Count, currSaleItem, this.TaxCalculator, false,
                                    CouponTaxes.IsTaxWithCapForReceiptExists, decimal.Zero);

                            }

                            calculatedSaleItems.Add(currSaleItem);
                            discountList.Add(discount);
                        }
                    }

                    // ZeroCIOAmountTax starts at zero and is passed by reference to both
                    // corrections over all lines, first for plain tax and then for tax caps. The
                    // stored tax and total are taken from it.
                    CouponTaxes.CorrectTaxAccordingToTotal(saleItemsForCalculation, ref ZeroCIOAmountTax);
                    CouponTaxes.CorrectTaxCapsAccordingToTotal(saleItemsForCalculation, ref ZeroCIOAmountTax);

                }
            }
            catch (Exception exc)
            {
                // The failure is logged and the fingerprint cleared, and the exception does not
                // reach the caller.
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
                lock (_refreshTotalsLocker)
                {
                    _prevHashRefreshTotals = null;
                }
                //do nothing, it is probably not a sale item!
                //Do not interupt execution
            }

            // These assignments run even after an exception, so the totals then hold whatever the
            // loop summed before it failed, and TotalsChanged still fires.
            _amountCost = LocalAmountCost;
            _amountDiscont = LocalAmountDiscont;
            _amountTax = TaxCalculator.RoundValue(ZeroCIOAmountTax);
            // The sale total is the summed extended prices plus the corrected tax, rounded once.
            // For example, lines totalling 100.00 with a corrected tax of 8.25 give 108.25.
            _amountTotal = TaxCalculator.RoundValue(LocalAmountTotal + ZeroCIOAmountTax);
            ProductCost = LocalProductCost;
            OnTotalsChanged();
        }
    }
}
