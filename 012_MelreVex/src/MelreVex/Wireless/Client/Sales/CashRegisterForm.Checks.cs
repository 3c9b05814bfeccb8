/*
 * Handles the cash register form's checks as lines are entered. It shows the register state and
 * mode, rejects duplicate serials, switches an exchange with nothing given out into a return, and
 * shows the restocking reminder. It also turns a typed lookup value into sale lines, checks stock
 * on hand, and creates or removes the blank new line. The main path is
 * CheckInputSaleItemProductID, which calls SearchProduct, may show a product selector, then
 * CheckSerial, which opens a serial scanner by reflection and fetches descriptions through
 * TransportFacade.CallDac before lines are set with SetCurrentSaleItem. All of these methods read
 * or change the shared receipt in cashRegisterProcessComponent.CurrentReceipt.SaleItems, together
 * with Mode, ReturnHasItemFromReceipt and NewLineItem.
 */
using ValnoLia.Client.Interfaces;
using ValnoLia.Client.JalneLor;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using System.Collections.Generic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MelreVex.Business;
using MelreVex.Wireless.Client.Common.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents;
using Newtonsoft.Json;
using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.BinRuleManager;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows.Controls;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.Documents.UI.Base;
using ValnoLia.Modules.Contract;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Sales.Exceptions;
using TextBox = Infragistics.Win.UltraWinEditors.UltraTextEditor;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        /// <summary>
        /// Refreshes the mode caption, the enabled actions and the ReasonCode column from the
        /// register state. It does nothing while firtsCreate is set, and it logs any exception
        /// rather than passing it to the caller.
        /// </summary>
        private void CheckCashState()
        {
            try
            {
                if (firtsCreate)
                {
                    return;
                }
                // The state is stored through SetCashState before the switch, so it is saved even
                // for states that have no case below; only Closed and Open change the display.
                CashRegisterProcessComponent.RegisterStateType regState = CashRegisterProcessComponent.GetCashState(false);
                SetCashState(regState);
                switch (regState)
                {
                    case CashRegisterProcessComponent.RegisterStateType.Closed:
                        SetPOSModeText(GetLocalizedString("ClosedWord"));
                        break;
                    case CashRegisterProcessComponent.RegisterStateType.Open:
                        {
                            // The caption starts as the sale word, so a mode outside the three
                            // cases below still shows the sale caption.
                            string info = GetLocalizedString("SaleWord");
                            switch (_modeType)
                            {
                                case CashRegisterModeType.Sale:
                                    info = GetLocalizedString("SaleWord");
                                    break;
                                case CashRegisterModeType.Return:
                                    info = GetLocalizedString("ReturnWord");
                                    break;
                                case CashRegisterModeType.Exchange:
                                    info = GetLocalizedString("ExchangeWord");
                                    break;
                            }

                            // Each time the register is found open, IsProductExchange is reset to
                            // false before the mode caption is shown.
                            IsProductExchange = false;
                            SetPOSModeText(info);

                            string closedWord = GetLocalizedString("ClosedWord");

                            // These calls re-evaluate which line actions are enabled for the
                            // current mode and register state, so they must run after the mode
                            // text is set and on every refresh.
                            CheckAddActivetionEnabled();
                            CheckAddePinEnabled();
                            CheckTIOEnabled();
                            CheckSELTAVOEnabled();
                            CheckButtonTaxIncludeEnabled();

                            // The ReasonCode column is shown only in Return and Exchange modes. In
                            // Sale mode it is hidden, because a reason applies only to lines
                            // coming back.
                            bool visibilityReasonCode = ((Mode == CashRegisterModeType.Return) || (Mode == CashRegisterModeType.Exchange));
                            dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].Hidden = !visibilityReasonCode;
                        }
                        break;
                }
            }
            catch (Exception uex)
            {
                // A failed state lookup is only logged, so the form stays usable with whatever
                // caption it showed before.
                WirelessClient.ApplicationClient.WriteExceptionToLog(uex);
            }
        }


        /// <summary>
        /// Runs after a tender to clear the customer once. The selected customer is cleared only
        /// when a customer exists and the tender completed, and the balance is refreshed at the
        /// same time. isTenderCompleted is reset on every call, so a later call without a new
        /// tender does nothing.
        /// </summary>
        private void CheckClearCustomerQuestion()
        {
            if (Customer != null && isTenderCompleted)
            {
                if (Visible)
                {
                    // The slip selector is cleared only while the form is visible, but the balance
                    // below is refreshed either way.
                    CustomerPanel.Slip.etb_Customer.SelectedObject = null;
                }
                SetCustomerBalance();
            }
            isTenderCompleted = false;
        }

        /// <summary>
        /// Throws SaleItemIsDublicateException when another line on the current receipt has the
        /// same ProductID and the same non-empty Serial as searchItem. The new line, searchItem
        /// itself, the current sale item, the listed product IDs, the listed system categories and
        /// lines of type "ACT" are never compared. Example: another line with ProductID 500, serial
        /// "A1" and category 5 against a searchItem 500/"A1" throws; the same line with category 3
        /// does not.
        /// </summary>
        private void CheckDublicate(MelreVex.Wireless.Business.Sales.SaleItem searchItem)
        {
            foreach (MelreVex.Wireless.Business.Sales.SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (item != NewLineItem && searchItem != item
                    && GetCurrentSaleItem() != item && item.ProductID != 801 && item.ProductID != 802 && item.ProductDescription.SystemCategory != 13
                    && item.ProductID != 995 && item.ProductID != 967
                    && item.ProductDescription.SystemCategory != 0 && item.ProductDescription.SystemCategory != 11 && item.ProductDescription.SystemCategory != 14
                    && !String.IsNullOrEmpty(item.Serial) && item.Serial == searchItem.Serial && item.ProductID == searchItem.ProductID && item.ProductType != "ACT")
                {
                    // A matching line of system category 3 is tolerated, so only other categories
                    // raise the duplicate exception.
                    if (item.ProductDescription != null && item.ProductDescription.SystemCategory != 3)
                    {
                        throw new SaleItemIsDublicateException(searchItem);
                    }
                }
            }
        }

        /// <summary>
        /// In Exchange mode during a product exchange, checks whether any line has a positive
        /// quantity. If none does, nothing is being handed out, so the form switches to Return mode
        /// and marks ReturnHasItemFromReceipt. Example: lines with quantities -1 and 0 give Return;
        /// a line with 1 leaves Exchange unchanged.
        /// </summary>
        private void CheckForReturnOrExchange()
        {
            if (Mode == CashRegisterModeType.Exchange)
                if (isProductExchange)
                {
                    bool existItem = false;
                    foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                    {
                        // The scan stops at the first line with a positive quantity, since one
                        // such line is enough to keep the exchange.
                        if (item.Quantity > 0)
                        {
                            existItem = true;
                            break;
                        }
                    }
                    if (!existItem)
                    {
                        Mode = CashRegisterModeType.Return;
                        ReturnHasItemFromReceipt = true;
                    }
                }
        }

        /// <summary>
        /// Returns false only when the user declines the restocking reminder, otherwise true. Sale
        /// mode always returns true. The reminder is shown at most once per call, because the
        /// method returns at the first qualifying line.
        /// </summary>
        private bool CheckForRestockingCharge()
        {
            if (Mode == CashRegisterModeType.Exchange || Mode == CashRegisterModeType.Return)
            {
                foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    // A line qualifies when the reminder parameter is on, its quantity is negative
                    // (coming back), it has a description, it is not a trade-in product and its
                    // TradeInGradeCode is below zero.
                    if ((bool)Config.GetConfigurationParameter("Sales.RestockingChargeReminder") && (item.Quantity < 0) && (item.ProductDescription != null)
                        && (!(item.ProductDescription.IsTradeInProduct) && (item.TradeInGradeCode < 0)))
                    {
                        // Any answer other than Yes, including closing the box, counts as
                        // declining.
                        DialogResult result = MessageBox.Show(GetLocalizedString("RestockingChargeReminder"), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (result != DialogResult.Yes)
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Turns the value typed into the product cell into the current sale line and returns true
        /// when a line was set or when the product manager reported success. Empty input goes to
        /// the product manager, and several matches go to a selector dialog. A serializable product
        /// goes through CheckSerial, while any other product becomes the line directly. The finally
        /// block always runs the negative-stock cleanup and EndUpdate, matching the BeginUpdate at
        /// the start.
        /// </summary>
        private bool CheckInputSaleItemProductID(object lookUpValue)
        {
            SaleItem itemSearch = null;
            try
            {
                ((ICashRegister)this).BeginUpdate();

                // Convert.ToString turns a null lookup value into an empty string, so null input
                // also takes the product manager path below.
                string searchValue = Convert.ToString(lookUpValue);
                bool isFromProductManager = false;

                // With no text, the product manager is opened with an empty filter and its result
                // is returned as is.
                if (searchValue.Length == 0)
                {
                    isFromProductManager = GetFromProductManager(string.Empty);

                    return isFromProductManager;
                }

                // A null search result skips all processing and ends with false at the final
                // return.
                CashRegisterProductLookUp itemsLookUp = SearchProduct(searchValue);
                if (itemsLookUp == null)
                {
                    isFromProductManager = false;
                }
                else
                {
                    // When several products match, the user picks one in ProductSelectorForm;
                    // cancelling the dialog returns false at once.
                    if (itemsLookUp.Products.Count > 1)
                    {
                        using (var pselector = new ValnoLia.Client.ProductCatalog.ProductSelectorForm(ProductCatalogDataSchemaConverter.ConvertFrom(itemsLookUp), lookUpValue.ToString()))
                        {
                            if (pselector.ShowDialog(this) == DialogResult.OK)
                            {
                                var selectedItem = pselector.SelectedProduct;
                                foreach (ProductDescription item in itemsLookUp.Products)
                                {

                                    // The chosen entry is matched back by comparing the ProductID
                                    // text with the selected Code without regard to case, and the
                                    // Serial exactly.
                                    if ((item.ProductID.ToString()).ToUpper().Equals(selectedItem.Code.ToUpper()) && item.Serial.Equals(selectedItem.Serial))
                                    {
                                        // The match is moved to index 0 because all the code below
                                        // reads Products[0], so the user's choice replaces the
                                        // first search result.
                                        itemsLookUp.Products[0] = item;

                                        var lineEntity = (SaleItem)((ProductDescription)itemsLookUp.Products[0]);
                                        // When a serialized item with a serial is returned, the
                                        // earlier sale of that serial is looked up to carry the
                                        // activated-phone return flag and tax. The tax is made
                                        // non-positive: an original 12.5 becomes -12.5, and -3
                                        // stays -3.
                                        if (Mode == CashRegisterModeType.Return && ((ProductDescription)item).InventoryType == InventoryType.Serializable && !String.IsNullOrEmpty(((ProductDescription)item).Serial))
                                        {
                                            ProductDescription searchItem = GetProductDescription(((ProductDescription)item).ProductID, ((ProductDescription)item).Serial);
                                            if (searchItem != null)
                                            {
                                                lineEntity.IsActivatedPhoneReturn = IsActivatedPhoneReturn(searchItem.IsAllowedTaxChange);
                                                lineEntity.ActivatedReturnPhoneTaxValue = (searchItem.OriginalTaxValue > 0) ? -searchItem.OriginalTaxValue : searchItem.OriginalTaxValue;
                                            }
                                        }

                                        // A serialized pick that already carries a serial needs no
                                        // scanner, so it becomes the current line and the method
                                        // returns true. Otherwise the loop breaks and the generic
                                        // path below handles Products[0].
                                        if (lineEntity.ProductDescription.InventoryType == InventoryType.Serializable
                                            && lineEntity.Serial != null && lineEntity.Serial.Length > 0)
                                        {
                                            SetCurrentSaleItem(lineEntity);
                                            isFromProductManager = true;
                                            return isFromProductManager;
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                isFromProductManager = false;
                                return isFromProductManager;
                            }
                        }
                    }
                    // No match at all opens the product manager filtered by the typed text.
                    if (itemsLookUp.Products.Count == 0)
                    {
                        isFromProductManager = GetFromProductManager(searchValue);
                        return isFromProductManager;
                    }


                    // The first product is converted into a sale line; if the conversion yields
                    // null, the method returns false.
                    itemSearch = (SaleItem)((ProductDescription)itemsLookUp.Products[0]);
                    if (itemSearch == null)
                    {
                        isFromProductManager = false;
                        return isFromProductManager;
                    }
                    // Every line found this way starts with the default reason code, which matters
                    // only in modes that show the ReasonCode column.
                    itemSearch.ReasonCode = defaultReasonID;
                    // System category 3 products are typed "EPN" and marked completed here, before
                    // any mode checks.
                    if (((ProductDescription)itemsLookUp.Products[0]).SystemCategory == 3)
                    {
                        itemSearch.ProductType = "EPN";
                        itemSearch.IsCompleted = true;
                    }

                    // For a return not tied to an original receipt, discount, rebate and tax
                    // options are copied from the product's current description, since no original
                    // sale supplies them.
                    if (Mode == CashRegisterModeType.Return && !ReturnHasItemFromReceipt)
                    {
                        if ((itemSearch.ProductDescription != null))
                        {
                            itemSearch.Discount = itemSearch.ProductDescription.Discount;
                            itemSearch.EquipmentRebate = itemSearch.ProductDescription.EquipmentRebate;
                            itemSearch.valueTaxOption = itemSearch.ProductDescription.valueOfTax;
                            itemSearch.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)itemSearch.ProductDescription.MethodOfTax;
                        }
                    }
                    if (Mode == CashRegisterModeType.Return || Mode == CashRegisterModeType.Exchange)
                    {


                        // In Return and Exchange modes a category 3 product is refused. A message
                        // is shown, the product cell is emptied and re-activated, the grid is put
                        // back into edit mode and the method returns false.
                        if (itemSearch.ProductDescription.SystemCategory == 3)
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.GiftCardAddNotPossible), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            currentUtraGridRow.Cells[_lookUpColumnnProductID].Value = string.Empty;
                            currentUtraGridRow.Cells[_lookUpColumnnProductID].Activate();
                            dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                            isFromProductManager = false;
                            return isFromProductManager;
                        }
                    }

                    // Serializable products are copied into a Ps_ProductsItem, which is the form
                    // CheckSerial expects.
                    var prdItemD = ((ProductDescription)itemsLookUp.Products[0]);
                    if (prdItemD.InventoryType == InventoryType.Serializable)
                    {
                        Ps_ProductsItem productItem = new Ps_ProductsItem();

                        productItem.ID = prdItemD.ProductID;
                        productItem.InventoryType = (int)prdItemD.InventoryType;
                        productItem.TaxCode = prdItemD.TaxCode;
                        productItem.SystemCategory = prdItemD.SystemCategory;
                        productItem.ShortDescription = prdItemD.ShortDescription;
                        productItem.UPC = prdItemD.UPC;
                        productItem.Active = prdItemD.Active;
                        productItem.RetailSalePrice = prdItemD.SalePrice;
                        productItem.MinSalePrice = prdItemD.MinPrice;
                        productItem.IsTaxable = prdItemD.IsTaxable;
                        // A category 3 product is sold or exchanged through GetEPinDescription and
                        // returned at once. Only a plain return that is not from a receipt falls
                        // through to the serial handling.
                        if (productItem.SystemCategory == 3)
                        {
                            if (Mode != CashRegisterModeType.Return || (Mode == CashRegisterModeType.Return && ReturnHasItemFromReceipt))
                            {
                                SaleItem lineEntityOut = (SaleItem)GetEPinDescription(productItem.ID);
                                lineEntityOut.ProductType = "EPN";
                                lineEntityOut.IsCompleted = true;
                                SetCurrentSaleItem(lineEntityOut);
                                SetPreviusObserverStateEmpty();
                                isFromProductManager = true;
                                return isFromProductManager;
                            }
                        }
                        // When the search result already carries a serial, no scanner is needed.
                        // The line is set directly, and firstLookUpValue keeps its ProductID as
                        // text.
                        if (itemSearch.ProductDescription.InventoryType == InventoryType.Serializable && itemSearch.Serial != null && itemSearch.Serial.Length > 0)
                        {
                            if (Mode == CashRegisterModeType.Return && itemSearch.ProductDescription.InventoryType == InventoryType.Serializable && !ReturnHasItemFromReceipt)
                            {
                                ProductDescription searchItem = GetProductDescription(itemSearch.ProductID, itemSearch.Serial);
                                if (searchItem != null)
                                {
                                    itemSearch.Discount = searchItem.Discount;
                                    itemSearch.EquipmentRebate = searchItem.EquipmentRebate;
                                    itemSearch.IsActivatedPhoneReturn = IsActivatedPhoneReturn(searchItem.IsAllowedTaxChange);
                                    itemSearch.ActivatedReturnPhoneTaxValue = (searchItem.OriginalTaxValue > 0) ? -searchItem.OriginalTaxValue : searchItem.OriginalTaxValue;
                                }
                            }

                            SetCurrentSaleItem(itemSearch);
                            firstLookUpValue = ((itemSearch).ProductID).ToString();
                            isFromProductManager = true;
                            return isFromProductManager;
                        }
                        else
                        {
                            // The tax rate is copied only on the scanner path, because CheckSerial
                            // uses it when it has to build descriptions itself for returns.
                            productItem.TaxRate = Convert.ToDecimal(((ProductDescription)itemsLookUp.Products[0]).TaxValue);
                        }
                        // An empty array, meaning the scan was cancelled or nothing came back,
                        // ends with false. Otherwise each returned serial is handled in turn and
                        // the method returns true.
                        ProductDescription[] prdDesc = CheckSerial(productItem);
                        if (prdDesc != null)
                        {
                            if (prdDesc.Length == 0)
                            {
                                isFromProductManager = false;
                                return isFromProductManager;
                            }
                            // SetCurrentSaleItem is called once per returned description, in the
                            // order the data access call returned them.
                            foreach (ProductDescription item in prdDesc)
                            {
                                var prd = ((ProductDescription)itemsLookUp.Products[0]);
                                SaleItem localItemSearch = (SaleItem)(item);
                                // Tax list and department come from the looked-up product, while
                                // linked SIM and master product fields come from the description
                                // of each serial.
                                localItemSearch.TaxList = prd.TaxList;

                                localItemSearch.ProductDescription.LinkedSIM = item.LinkedSIM;
                                localItemSearch.ProductDescription.LinkedSIMProductId = item.LinkedSIMProductId;
                                localItemSearch.ProductDescription.LinkedSIMSerial = item.LinkedSIMSerial;
                                localItemSearch.ProductDescription.LinkSimFreeReceive = item.LinkSimFreeReceive;
                                localItemSearch.ProductDescription.LinkSimFreeSell = item.LinkSimFreeSell;
                                localItemSearch.ProductDescription.MasterProductID = item.MasterProductID;
                                localItemSearch.ProductDescription.MasterProductSerial = item.MasterProductSerial;
                                localItemSearch.ProductDescription.TaxList = localItemSearch.TaxList;
                                localItemSearch.DepartmentId = prd.DepartmentId;

                                if (Mode == CashRegisterModeType.Return && !ReturnHasItemFromReceipt)
                                {
                                    if ((localItemSearch.ProductDescription != null))
                                    {

                                        localItemSearch.Discount = localItemSearch.ProductDescription.Discount;
                                        localItemSearch.EquipmentRebate = localItemSearch.ProductDescription.EquipmentRebate;
                                        localItemSearch.valueTaxOption = localItemSearch.ProductDescription.valueOfTax;
                                        localItemSearch.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)localItemSearch.ProductDescription.MethodOfTax;

                                    }
                                }

                                // For a return not from a receipt, each serial's earlier sale is
                                // looked up. If IsActivatedPhoneReturn is 0 the original cost is
                                // kept; otherwise the original unit price is kept.
                                if (Mode == CashRegisterModeType.Return && itemSearch.ProductDescription.InventoryType == InventoryType.Serializable && !ReturnHasItemFromReceipt)
                                {
                                    ProductDescription searchItem = GetProductDescription(itemSearch.ProductID, item.Serial);

                                    if (searchItem != null)
                                    {
                                        SaleItem returnLineSearch = (SaleItem)(searchItem);
                                        localItemSearch.IsActivatedPhoneReturn = IsActivatedPhoneReturn(searchItem.IsAllowedTaxChange);
                                        localItemSearch.ActivatedReturnPhoneTaxValue = (searchItem.OriginalTaxValue > 0) ? -searchItem.OriginalTaxValue : searchItem.OriginalTaxValue;
                                        if (localItemSearch.IsActivatedPhoneReturn == 0)
                                        {
                                            localItemSearch.ProductCost = returnLineSearch.ProductCost;
                                        }
                                        else
                                        {
                                            localItemSearch.UnitPrice = returnLineSearch.UnitPrice;
                                        }
                                    }
                                }

                                SetCurrentSaleItem(localItemSearch);
                            }
                            isFromProductManager = true;
                            return isFromProductManager;
                        }
                    }

                    // Products that are not serializable become the current line straight from the
                    // search result.
                    SetCurrentSaleItem((SaleItem)prdItemD);
                    isFromProductManager = true;
                }
                return isFromProductManager;
            }
            finally
            {
                try
                {
                    // _quietDelete stays true for the whole removal pass and is reset in the inner
                    // finally, even if a deletion throws.
                    _quietDelete = true;
                    //Check for negative sale and remove line item.
                    List<SaleItem> forDelete = new List<SaleItem>(cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count);
                    // In Sale and Exchange modes, stock lines whose description quantity is below
                    // zero are collected for deletion unless Sales.AllowNegativeSale is true. An
                    // error on one line is ignored, and the rest are still checked.
                    foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                    {
                        try
                        {
                            ProductDescription prdDescription = item.ProductDescription;
                            if (Mode == CashRegisterModeType.Sale || Mode == CashRegisterModeType.Exchange)
                            {
                                if (prdDescription != null)
                                {
                                    if (prdDescription.Quantity < 0 && prdDescription.InventoryType == InventoryType.Stock)
                                    {
                                        if (Convert.ToBoolean(Config.GetConfigurationParameter("Sales.AllowNegativeSale")) == false)
                                        {
                                            forDelete.Add(item);
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Lines are collected first and deleted afterwards, so SaleItems is not
                    // changed while it is being enumerated.
                    foreach (SaleItem item in forDelete)
                    {
                        try
                        {
                            // The grid row is found by the item bound to it, so the grid row order
                            // does not need to follow the order of SaleItems.
                            UltraGridRow row = dgSaleItems.Rows.Cast<UltraGridRow>().First(r => r.ListObject == item);
                            // The row is selected, activated and given a DoEvents pass so that the
                            // delete button handler runs with this row as the grid's selection.
                            row.Selected = true;
                            row.Activate();
                            Application.DoEvents();
                            btnDeleteSaleItem_Click(this, EventArgs.Empty);
                        }
                        catch (Exception ex)
                        {
                            // A failure on one row is logged and the remaining rows are still
                            // deleted; First throws if no row is bound to the item.
                            WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                        }
                    }
                }
                finally
                {
                    _quietDelete = false;
                }

                ((ICashRegister)this).EndUpdate();

            }
        }

        /// <summary>
        /// Warns when the requested count plus the same product on other lines exceeds
        /// ProductDescription.Quantity, outside Return mode. If negative sales are not allowed, it
        /// then sets the line's quantity to 0. Non-stock items are skipped when onlyStandartProduct
        /// is set, as are Unknown inventory and system category 8. Example: on hand 5, itemCount 3,
        /// another stock line of 4 gives 7 &gt; 5, so a warning and quantity 0.
        /// </summary>
        private void CheckQuantityInStoreForItem(SaleItem item, int itemCount, bool onlyStandartProduct)
        {
            if (onlyStandartProduct)
                if (item.ProductDescription.InventoryType != InventoryType.Stock)
                    return;
            if (item.ProductDescription.InventoryType == InventoryType.Unknown)
            {
                return;
            }
            if (item.ProductDescription.SystemCategory == 8)
            {
                return;
            }

            int itemQuantity = item.ProductDescription.Quantity;
            int itemCountRaw = itemCount;


            // Other lines are added only when ExtServiceinfo is empty; otherwise only itemCount is
            // compared with the stock on hand.
            if (String.IsNullOrEmpty(item.ProductDescription.ExtServiceinfo))
            {
                foreach (SaleItem itemTemp in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    if (item != itemTemp && item.ProductID == itemTemp.ProductID)
                    {
                        try
                        {
                            // Only stock-type lines count, and never in Return mode; an error
                            // reading a line, such as a missing description, skips that line.
                            if ((CashRegisterModeType.Return) != Mode && (InventoryType.Stock == itemTemp.ProductDescription.InventoryType))
                            {
                                itemCountRaw += itemTemp.Quantity;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            if ((itemCountRaw > itemQuantity)
                && (CashRegisterModeType.Return != Mode))
            {
                ShowMessageInffuicientQuantityItemInStore(itemQuantity);

                if (Convert.ToBoolean(Config.GetConfigurationParameter("Sales.AllowNegativeSale")) == false)
                {
                    item.Quantity = 0;
                }
            }
        }

        /// <summary>
        /// Short form for single-item scanning, with no required quantity and not mandatory; the
        /// cancel flag it gets back is discarded.
        /// </summary>
        private ProductDescription[] CheckSerial(Ps_ProductsItem productItem)
        {
            bool notInvoked = false;
            return CheckSerial(productItem, false, 0, false, ref notInvoked);
        }
        /// <summary>
        /// Lets the user scan serials for a serializable product and returns their descriptions
        /// from the server. It returns null when the product is not serializable, and an empty
        /// array on cancel, on the allRequired path or when the call fails. canceled is set only
        /// when mandatory is true and no OK result was obtained.
        /// </summary>
        private ProductDescription[] CheckSerial(Ps_ProductsItem productItem, bool allRequired, int requiredQuantity, bool mandatory, ref bool canceled)
        {
            if (productItem.InventoryType != (int)InventoryType.Serializable)
                return null;
            
            // The cancel flag is cleared before any dialog, so only the mandatory-cancel branch at
            // the end can set it.
            canceled = false;
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("ShortDescription", typeof(string));
            dt.Columns.Add("UPC", typeof(string));
            dt.Columns.Add("InventoryType", typeof(int));

            DataRow dtrow = dt.NewRow();

            dtrow["ID"] = productItem.ID;
            dtrow["ShortDescription"] = productItem.ShortDescription;
            dtrow["UPC"] = productItem.UPC;
            dtrow["InventoryType"] = productItem.InventoryType;
            dt.Rows.Add(dtrow);

            ArrayList array = new ArrayList();

            // Serials already on the receipt for this ProductID are collected and passed to the
            // scanner as its exception list.
            for (int i = 0; i < cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count; i++)
            {
                if (productItem.ID == cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].ProductID)
                {
                    array.Add(cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].Serial);
                }
            }

            string[] arrayExeptList = (string[])array.ToArray(typeof(string));

            DialogResult result = DialogResult.Cancel;
            SerialScanner sSerialScanner = null;
            if (!allRequired)
            {
                // The Sales.Action text is mapped to a SerialReturnOption. Text that matches none
                // of the three cases leaves NotWarnAndNotProcess.
                string act = (string)Config.GetConfigurationParameter("Sales.Action");
                SerialReturnOption srvalue = SerialReturnOption.NotWarnAndNotProcess;
                switch (act)
                {
                    case "Warn and allow process":
                        srvalue = SerialReturnOption.WarnAndAllowProcess;
                        break;
                    case "Warn and deny process":
                        srvalue = SerialReturnOption.WarnAndDenyProcess;
                        break;
                    case "Not warn and not process":
                        srvalue = SerialReturnOption.NotWarnAndNotProcess;
                        break;
                }
                sSerialScanner = new SerialScanner();

                sSerialScanner.OnGetSerialNumbersEvent += Scanner_OnGetSerialNumbersEvent;

                // OpenScannerSale is found by reflection using this exact parameter type list, so
                // the argument array in the Invoke below must keep the same order and types.
                MethodInfo methodOpenScanner = sSerialScanner.GetType().GetMethod("OpenScannerSale", new Type[]{typeof(int), typeof(int), typeof(int), typeof(bool), typeof(Form), typeof(string),
                    typeof( List<string>),typeof(SerialReturnOption)});
                // The default store's location item supplies LastVersionID for the scanner.
                var loc = DictionarySource.LookupDictionaryObject("Locations", WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, false) as LocationItem;
                // The scanner flag is true only for a return not taken from a receipt.
                bool isSellFromInventory = Mode == CashRegisterModeType.Return;
                if (isSellFromInventory && ReturnHasItemFromReceipt)
                {
                    isSellFromInventory = false;
                }
                result = (DialogResult)methodOpenScanner.Invoke(sSerialScanner, new object[] {1, productItem.ID, loc.LastVersionID,
                    isSellFromInventory, this, productItem.ShortDescription, new List<string>(arrayExeptList), srvalue});
            }
            else
            {
                // On this path result is never set and stays Cancel, so after the task call the
                // method takes the final else branch.
                TaskManager.Instance.CallSearchTask("WirelessClient.Manage.Inventory.SerialInventoryScanner",
                        "ClientLibrary", new object[] {WirelessClient.ApplicationClient.Instance, WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                         productItem, arrayExeptList, (Mode != CashRegisterModeType.Return), false
                         , requiredQuantity, mandatory});
            }

            if (result == DialogResult.OK)
            {
                // The serials read come from the scanner opened above, which exists only on the
                // non-allRequired path that can produce OK.
                string[] serialArray = sSerialScanner.SerialsArray;

                Hashtable requestedItems = new Hashtable();
                // Category 3 requests use the scalar keys ePinID and storeID; other products use
                // array-valued ProductID and StoreID keys.
                if (productItem.SystemCategory == 3)
                {
                    requestedItems["ePinID"] = productItem.ID;
                    requestedItems["storeID"] = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
                }
                else
                {
                    requestedItems["ProductID"] = new int[] { productItem.ID };
                    requestedItems["StoreID"] = new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore };
                }
                requestedItems["Serial"] = serialArray;

                // Only a return that is not from a receipt asks for items outside current stock.
                bool isOnlyInStokItem = !(Mode == CashRegisterModeType.Return);
                if (ReturnHasItemFromReceipt && Mode == CashRegisterModeType.Return)
                {
                    isOnlyInStokItem = true;
                }

                requestedItems["IsOnlyInStokItem"] = isOnlyInStokItem;
                requestedItems["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

                // CustomerId is sent only when a customer is selected.
                if (Customer != null)
                {
                    requestedItems["CustomerId"] = Customer.CustomerID;
                }
                ProductDescription[] prdDesc = new ProductDescription[0];
                try
                {
                    // The data access name depends on the category, in step with the key names
                    // chosen above.
                    string dac = "CashRegister.ReceiveProductDescription";

                    if (productItem.SystemCategory == 3)
                    {
                        dac = "CashRegister.ReceiveEPinDescription";
                    }

                    prdDesc = TransportFacade.CallDac(dac, requestedItems) as ProductDescription[];
                    var legacyreact = prdDesc;
                    // For a return, when the count of descriptions differs from the count of
                    // serials, one description per serial is built from productItem. Example: 3
                    // serials scanned and 1 returned gives 3 built descriptions.
                    if (serialArray.Length != prdDesc.Length && Mode == CashRegisterModeType.Return)
                    {
                        prdDesc = new ProductDescription[serialArray.Length];
                        for (int i = 0; i < serialArray.Length; i++)
                        {
                            prdDesc[i] = new ProductDescription(productItem.ID, productItem.UPC, productItem.ShortDescription, productItem.RetailSalePrice,
                               productItem.Active, productItem.SystemCategory, serialArray[i], productItem.StoreId, (double)productItem.TaxRate, productItem.Quantity,
                               (InventoryType)productItem.InventoryType, productItem.MinSalePrice, new decimal(99999999), (int)productItem.TaxCode, productItem.ProductCost,
                               productItem.IsTaxable);
                            // TaxIDs are comma-separated and TaxValues semicolon-separated, and
                            // they are paired by position. Example: "1,2" with "5.0;2.5" gives (1,
                            // 5.0, 0) and (2, 2.5, 0).
                            if (!string.IsNullOrEmpty(productItem.TaxIDs.Trim()) && !string.IsNullOrEmpty(productItem.TaxValues.Trim()))
                            {
                                string[] taxs = productItem.TaxIDs.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                string[] taxVal = productItem.TaxValues.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                prdDesc[i].TaxList = taxs.Select((t, index0) => new Tuple<int, decimal, decimal>(int.Parse(t), decimal.Parse(taxVal[index0]), 0)).ToArray();
                            }
                            // Sale price comes from productItem, and the tax method and tax option
                            // come from SaleItem's defaults.
                            prdDesc[i].SalePrice = productItem.RetailSalePrice;
                            prdDesc[i].MethodOfTax = (int)SaleItem.Internal_GetValueMethodOfTaxCalculation();
                            prdDesc[i].valueOfTax = SaleItem.Internal_GetValueTaxOption();

                            try
                            {
                                // Linked SIM fields are copied from the returned description at
                                // the same index; when that index is past the end, the exception
                                // is swallowed and the fields stay unset.
                                prdDesc[i].LinkedSIMProductId = legacyreact[i].LinkedSIMProductId;
                                prdDesc[i].LinkedSIMSerial = legacyreact[i].LinkedSIMSerial;
                            }
                            catch
                            {
                            }

                        }
                    }
                }
                catch (MelreVex.Wireless.Client.Exceptions.ConnectionFailException ex)
                {
                    // A connection failure is only logged; if CallDac itself failed, the empty
                    // array is returned and the caller treats it as nothing found.
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }

                return prdDesc;
            }
            else
            {
                // Without an OK result the method returns an empty array, and canceled is reported
                // only when mandatory is true.
                if (mandatory)
                    canceled = true;

                return new ProductDescription[0];
            }
        }
        /// <summary>
        /// When Client.Extensions.dll exists in the application base folder, it is loaded into a
        /// MEF catalog and this form is composed against it as a part; the container is kept in
        /// _container. Without the file nothing happens and _container is left as it was.
        /// </summary>
        private void Compose()
        {
            if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var assemblyCatalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                CompositionBatch batch = new CompositionBatch();

                batch.AddPart(this);

                this._container = new CompositionContainer(assemblyCatalog);
                this._container.Compose(batch);
            }
        }

        // Creates a new line item when there is none or the current one is completed.
        // Then allows editing of the new line.
        private void CreateNewLine()
        {
            // A new line that is not yet completed is reused, so repeated calls add at most one
            // blank line; the Exchange flag goes to the SaleItem constructor.
            if (NewLineItem == null || NewLineItem.IsCompleted)
            {
                SaleItem item = new SaleItem(Mode == CashRegisterModeType.Exchange);
                item.ReasonCode = defaultReasonID;
                SetNewLineItem(item);


                // Add new items to current transaction to control updating with ListObject in Grid.

                cashRegisterProcessComponent.CurrentReceipt.SaleItems.Add(item);
            }

            // Editing starts on the new line whether it was just created or reused.
            SetBeginEditNewLine(true);
        }

        // Creates a new line item when there is none or the current one is completed.
        private void CreateNewLineReturn()
        {
            // Same creation rule as CreateNewLine, but it does not start editing the line.
            if (NewLineItem == null || NewLineItem.IsCompleted)
            {
                SaleItem item = new SaleItem(Mode == CashRegisterModeType.Exchange);
                item.ReasonCode = defaultReasonID;
                SetNewLineItem(item);


                // Add new items to current transaction to control updating with ListObject in Grid.

                cashRegisterProcessComponent.CurrentReceipt.SaleItems.Add(item);
            }
        }


        /// <summary>
        /// Removes NewLineItem from the receipt by finding the grid row bound to it. Only the first
        /// matching row is used, and nothing happens when no row is bound to it.
        /// </summary>
        private void DeleteNewLineItem()
        {
            foreach (UltraGridRow item in dgSaleItems.Rows)
            {
                if (item.ListObject == NewLineItem)
                {
                    // The item is removed from SaleItems, but the NewLineItem field itself is not
                    // cleared here.
                    cashRegisterProcessComponent.CurrentReceipt.SaleItems.Remove((SaleItem)item.ListObject); 
                    return;
                }

            }
        }
    }
}
