/*
 * Adds a returned product to the cash register's sale grid as a new sale line, and provides a few
 * small register helpers. The long AddReturn copies the return's values into a SaleItem and
 * attaches a ProductDescription, taken from stock when one is found and built otherwise. For
 * exchange refunds it may also load the original receipt's tax breakdown. It then inserts the line
 * through SetCurrentSaleItem, lets the grid settle, renumbers every item's SaleItemID and
 * refreshes the totals. The shorter AddReturn overload calls the ICashRegister AddReturn overload
 * that takes an activation line number, passing -1.
 */
namespace MelreVex.Wireless.Client.Sales
{
    using MelreVex.Wireless.Business.Dictionaries;
    using MelreVex.Wireless.Business.Sales;
    using MelreVex.Wireless.Client.Common.Forms;
    using MelreVex.Wireless.Documents.Sales;
    using ValnoLia.Client.JalneLor;
    using ValnoLia.Common.Calculation.Entities;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        /// <summary>
        /// Builds and inserts one return line. activationLineNumber picks the insert position, and
        /// saleTransactionId links the line to the original sale.
        /// </summary>
        void ICashRegister.AddReturn(
           int bundle,
           int productID,
           string description,
           string serial,
           int quantity,
           decimal unitPrice,
           decimal discount,
           decimal taxRate,
           decimal taxValue,
           int taxMethod,
           decimal productCost,
           bool isSaleTaxOption,
           InventoryType inventoryType,
           int systemCategory,
           decimal minPrice,
           string productSpecialInstructions,
           int activationLineNumber,
           int saleTransactionId,
           bool isFinancing,
           bool isNotTax,
           bool isCompensated,
            decimal financedAmount,
            bool isProfitProduct)
        {
            // In return or exchange refund mode, the SalesPolicy.IsCustomerReturnByZero setting
            // can force the returned item's cost to zero before it is copied into the item and its
            // description.
            if ((Mode == CashRegisterModeType.ReturnRefund)
                || (Mode == CashRegisterModeType.ExchangeRefund))
            {
                // return by zero
                if ((bool)Config.GetConfigurationParameter("SalesPolicy.IsCustomerReturnByZero"))
                {
                    productCost = 0;
                }
            }
            SaleItem newSaleItem = new SaleItem();

            #region Add values to sales item from returns

            // taxMethod arrives as an int and is cast straight to the enum, so it must hold a
            // valid MethodOfTaxCalculationType value.
            newSaleItem.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)taxMethod;
            newSaleItem.valueTaxOption = isSaleTaxOption;
            newSaleItem.ProductID = productID;
            // LookUp holds the product id as text. The same value is written into the grid's
            // Lookup cell after insertion.
            newSaleItem.LookUp = productID.ToString();
            newSaleItem.BundleID = bundle;
            newSaleItem.BundleIDInternal = bundle;
            newSaleItem.Description = description;
            newSaleItem.Quantity = quantity;
            newSaleItem.UnitPrice = unitPrice;

            newSaleItem.Discount = discount;
            newSaleItem.Serial = serial;
            newSaleItem.ProductCost = productCost;
            newSaleItem.ReasonCode = defaultReasonID;
            newSaleItem.WithSuggestItems = false;
            newSaleItem.TransactionID = 0;
            newSaleItem.IsCompleted = true;
            // RealID keeps the original sale transaction id, while TransactionID stays 0 for the
            // new line.
            newSaleItem.RealID = saleTransactionId;
            // The isNotTax flag is inverted, so passing true marks the item as not tax-inclusive.
            newSaleItem.IsTaxInclude = !isNotTax;

            /////////////////////// manage product description
            ProductDescription productDescription = this.GetProductDescriptionStock(productID, serial, false);
            // With no stock description found, a new one is built from the return's price, serial,
            // tax rate, quantity, cost and the user's default store, with a "Y" flag and two zero
            // arguments.
            if (productDescription == null)
            {
                productDescription = new ProductDescription(
                        productID,
                        string.Empty,
                        string.Empty,
                        newSaleItem.UnitPrice,
                        "Y",
                        systemCategory,
                        newSaleItem.Serial,
                        WirelessClient.ApplicationClient.Instance.UserDefaultStore,
                        (double)taxRate,
                        newSaleItem.Quantity,
                        inventoryType,
                        minPrice,
                        0,
                        0,
                        newSaleItem.ProductCost,
                        false
                        );
            }
            else
            {
                // A stock description is overwritten with the return's price, tax rate, quantity,
                // minimum price and cost, and its TaxCode is reset to 0.
                productDescription.SalePrice = newSaleItem.UnitPrice;
                productDescription.TaxValue = (double)taxRate;
                productDescription.Quantity = newSaleItem.Quantity;
                productDescription.MinPrice = minPrice;
                productDescription.TaxCode = (int)0;
                productDescription.ProductCost = newSaleItem.ProductCost;
            }

            // Carrier, plan, activation, model, ESN, SIM and phone number are cleared on either
            // path, so the return line carries no activation details from the description.
            productDescription.CarrierName = string.Empty;
            productDescription.ServicePlanName = string.Empty;
            productDescription.ActivationTypeName = string.Empty;
            productDescription.BundleID = bundle;
            productDescription.PhoneModel = string.Empty;
            productDescription.ESN = string.Empty;
            productDescription.SIM = string.Empty;
            productDescription.CellPhoneNumber = string.Empty;
            productDescription.ProductInstructionsData = productSpecialInstructions;
            productDescription.IsFinanced = isFinancing;
            productDescription.IsProfit = isProfitProduct;

            newSaleItem.ProductDescription = productDescription;
            // In the update branch TaxValue is the taxRate assigned above, converted to double.
            newSaleItem.Tax = productDescription.TaxValue;

            // The financed amount is stored negated, so a financed amount of 300 becomes -300 on
            // the return line.
            newSaleItem.FinancedAmount = financedAmount * -1;
            newSaleItem.IsCarrierCompensated = isCompensated;

            #endregion

            SetPreviusObserverStateEmpty();

            // Duplicate checking is switched off while the line is inserted and turned back on
            // after the insert and the first DoEvents.
            _skipCheckDublicates = true;

            // The grid row that is active before insertion is remembered, and its Lookup cell is
            // filled after SetCurrentSaleItem runs.
            var currentLineNumber = dgSaleItems.ActiveRow.Index;
            newSaleItem.IsActivatedPhoneReturn = IsActivatedPhoneReturn(productDescription.IsAllowedTaxChange);

            // This value is never positive. An original tax of 12.5 becomes -12.5, while -3 and 0
            // stay as they are.
            newSaleItem.ActivatedReturnPhoneTaxValue = productDescription.OriginalTaxValue > 0
                                                            ? -productDescription.OriginalTaxValue
                                                            : productDescription.OriginalTaxValue;
            if (newSaleItem.RealID != null)
            {
                int realTransactionID = (int)newSaleItem.RealID;

                // Only exchange refunds with a positive original transaction id and a negative
                // quantity fetch the per-receipt tax list. The same array is assigned to both the
                // item and its description.
                if (Mode == CashRegisterModeType.ExchangeRefund && realTransactionID > 0 && newSaleItem.Quantity < 0)
                {
                    newSaleItem.TaxList = newSaleItem.ProductDescription.TaxList =
                        TransportFacade.CallDac("CashRegister.GetTaxBySaleReceiptItem",
                                                realTransactionID) as Tuple<int, decimal, decimal>[];
                }

            }

            if (productDescription.IsFinanced)
            {
                // For financed products, a program whose TaxCollector equals "Dealer (based on
                // MSRP)" makes the line fetch the current store's retail price. It also sets
                // FinancingDealerMSRP on the shared tax calculator options, where the flag stays
                // set after this call.
                FinancingProgram fp = FinManager.SearchProgram(productDescription.ProductID, bundle, (string)null);

                if (fp != null && fp.TaxCollector == "Dealer (based on MSRP)")
                {
                    newSaleItem.ActivatedPhoneRetailPrice =
                    GetActivatedPhoneRetailPrice(newSaleItem.ProductID, WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
                    this.TaxCalculator._options.FinancingDealerMSRP = true;
                }
            }
            if (activationLineNumber == -1)
            {
                //standart at the end
                SetCurrentSaleItem(newSaleItem, false, false, -1, true);
            }
            else
            {
                // A line number other than -1 is passed through as the insert position.
                SetCurrentSaleItem(newSaleItem, false, false, activationLineNumber, true);
                
            }

            dgSaleItems.Rows[currentLineNumber].Cells["Lookup"].Value = newSaleItem.LookUp;
            newSaleItem.IsCompleted = true;

            // DoEvents lets the grid process pending messages from the insertion before duplicate
            // checking is re-enabled.
            Application.DoEvents();

            _skipCheckDublicates = false;
            // The first item added, unless its ProductType is "EPN" or its system category is 2,
            // becomes _returnactivationphone. That field is only set while it is still null.
            if (_returnactivationphone == null && _lastaddedsaleietem != null &&
                _lastaddedsaleietem.ProductType != "EPN" && _lastaddedsaleietem.ProductDescription.SystemCategory != 2)
            {
                _returnactivationphone = _lastaddedsaleietem;
            }

            // A new edit line is opened, internal update mode ends, and the observer state is
            // cleared again, with DoEvents between the steps so each one is processed before the
            // next.
            BeginEditNewLine();
            Application.DoEvents();
            this.EndInternalUpdate();
            Application.DoEvents();
            SetPreviusObserverStateEmpty();

            this.dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].PerformAutoResize();
            // The Description width is raised by one and lowered by one, so its final width equals
            // its starting width.
            this.dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].Width += 1;
            this.dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].Width -= 1;
            this.dgSaleItems.EndUpdate();
            // The grid scrolls to the last row and leaves edit mode only when it has rows.
            if (this.dgSaleItems.DisplayLayout.Rows.Count > 0)
            {
                dgSaleItems.DisplayLayout.RowScrollRegions[0].Scroll(RowScrollAction.LastRow);
                Application.DoEvents();
                dgSaleItems.PerformAction(UltraGridAction.ExitEditMode);
                Application.DoEvents();
            }
            // SaleItemIDs are renumbered from zero in receipt order, so three items get 0, 1 and 2
            // whatever their earlier ids were.
            var count = 0;
            foreach (SaleItem saleItem in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                saleItem.SaleItemID = count++;
            }

            this.RefreshTotals();
            Application.DoEvents();
            this.dgSaleItems.Focus();
        }

        void ICashRegister.AddReturn(
            int bundle,
            int productID,
            string description,
            string serial,
            int quantity,
            decimal unitPrice,
            decimal discount,
            decimal taxRate,
            decimal taxValue,
            int taxMethod,
            decimal productCost,
            bool isSaleTaxOption,
            InventoryType inventoryType,
            int systemCategory,
            decimal minPrice,
            string productSpecialInstructions)
        {
            ((ICashRegister)this).AddReturn(
                bundle,
                productID,
                description,
                serial,
                quantity,
                unitPrice,
                discount,
                taxRate,
                taxValue,
                taxMethod,
                productCost,
                isSaleTaxOption,
                inventoryType,
                systemCategory,
                minPrice,
                productSpecialInstructions,
                -1);
        }

        void ICashRegister.AddSaleItem(int productID, string description, string serialID, decimal unitPrice, decimal minPrice, decimal maxPrice)
        {
        }

        /// <summary>
        /// Any exception raised while reading IsEmptyCashRegister is swallowed and reported as no
        /// products.
        /// </summary>
        bool ICashRegister.AreAnyProducts()
        {
            try
            {
                return !IsEmptyCashRegister;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Converts an item's tax tuples into Tax objects. A non-empty CapTaxList wins and also
        /// fills the from and to amounts. Otherwise TaxList supplies only id, percent and amount,
        /// and an empty list is returned when both are null.
        /// </summary>
        private List<Tax> GetTaxes(SaleItem si)
        {
            List<Tax> taxList = new List<Tax>();
            if (si.CapTaxList != null && si.CapTaxList.Length > 0)
            {
                foreach (var item in si.CapTaxList)
                {
                    taxList.Add(new Tax()
                    {
                        Id = item.Item1,
                        Percent = item.Item2,
                        TaxAmount = item.Item3,
                        FromAmount = item.Item4,
                        ToAmount = item.Item5,
                    });
                }
            }
            else if (si.TaxList != null)
            {
                foreach (var item in si.TaxList)
                {
                    taxList.Add(new Tax()
                    {
                        Id = item.Item1,
                        Percent = item.Item2,
                        TaxAmount = item.Item3
                    });
                }
            }
            return taxList;
        }

        /// <summary>
        /// Creates a sale slip headed with the current user name and the mode description, then
        /// hands it to the NewSaleSlip overload that finishes it.
        /// </summary>
        public RegisterSaleSlip NewSaleSlip()
        {
            RegisterSaleSlip slip = new RegisterSaleSlip(
                WirelessClient.ApplicationClient.Instance.UserName,
                GetCurentModeTypeDescription());

            return NewSaleSlip(slip);
        }

    }
}
