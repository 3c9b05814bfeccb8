/*
 * Takes a looked-up product and puts it on the cash register's sale grid. SetCurrentSaleItem first
 * runs a chain of guard checks: tax setup, store permissions, a white-list service, bill payment,
 * system categories and e-pin availability. Any failing check shows a message and returns before
 * anything changes. If all checks pass, it copies the source item's fields onto the grid line
 * being edited, colours that row, checks stock and offers suggested items. For system category 1
 * or 2 it then builds the linked SIM or phone and feeds it back through SetCurrentSaleItem in the
 * same bundle. Form state ties the steps together. _saleLinkedProduct marks the linked product ID
 * during that nested call so the nested call does not link again. BeginInternalUpdate is closed by
 * EndInternalUpdate in the finally block, which also writes the pole display lines before a fresh
 * grid line is opened and totals are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Client.Sales.Exceptions;
using MelreVex.Wireless.Business.Sales;
using System.IO;
using System.Data.SqlTypes;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.Client.JalneLor;
using ValnoLia.Contract.Coupons;
using wscommon;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Documents.UI;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.CreditChecks.Contract;
using Service.Facade.Interfaces;
using WW.Common.Data;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        /// <summary>
        /// Adds sourceItem to the receipt. isSuggestItem set to true skips the suggested-item step.
        /// withActivation is passed on to ShowSuggestItem and to the nested adds.
        /// activationLineNumber of -1 means no activation line, so no last-exchange lookup and no
        /// special instructions. isCheckSystemCategoryDisabled set to true bypasses the bill
        /// payment, category 12, BoostPrepaidExistanceCheck and category 14 guards. Most guards end
        /// by clearing the lookup cell, activating it and putting the grid back into edit mode, so
        /// the user can type another product at once.
        /// </summary>
        private void SetCurrentSaleItem(SaleItem sourceItem, bool isSuggestItem, bool withActivation, int activationLineNumber, bool isCheckSystemCategoryDisabled = false)
        {
            // These four locals only receive the out values of Utils.ParseExtServiceinfo further
            // down; of them, only personalInfo is read afterwards.
            ServiceProductFlags sflags = default(ServiceProductFlags);
            string accountType = null;
            string sProductId = null;
            string personalInfo = null;

            // While IsFRU is set, products can be added only while IsFRUProcessing is also true.
            if (!IsFRUProcessing && IsFRU)
            {
                MessageBox.Show(GetLocalizedString("YouCanNotAddProductToFRUTransactionWords"), WorkspaceCore.MessageBoxCaption);
                return;
            }

            // The tax check runs only for items without ReceiptProducts, when
            // Product.EnableTaxCheck is on, and for types other than "ACT". The nested condition
            // rejects the product when IsTaxable is null, or when IsTaxable and TaxList disagree.
            // For example, IsTaxable true with a null or zero-length TaxList is rejected, and
            // IsTaxable false with two taxes in TaxList is rejected.
            if (sourceItem.ReceiptProducts == null && Convert.ToBoolean(Config.GetConfigurationParameter("Product.EnableTaxCheck")) && sourceItem.ProductType != "ACT")
                if ((bool?)sourceItem.ProductDescription.IsTaxable == null || ((bool?)sourceItem.ProductDescription.IsTaxable != null && (bool)sourceItem.ProductDescription.IsTaxable == false && sourceItem.ProductDescription.TaxList != null && sourceItem.ProductDescription.TaxList.Length > 0) || ((bool?)sourceItem.ProductDescription.IsTaxable != null && (bool)sourceItem.ProductDescription.IsTaxable == true && (sourceItem.ProductDescription.TaxList == null || (sourceItem.ProductDescription.TaxList != null && sourceItem.ProductDescription.TaxList.Length == 0))))
                {
                    MessageBox.Show(String.Format("Taxes are not configured on the product {0} ({1}). Please ask your manager to configure tax and restart this transaction", sourceItem.ProductDescription.ShortDescription, sourceItem.ProductDescription.ProductID), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            // A return that already holds an item from a receipt blocks any further product while
            // CheckFor_K1K2 reports true.
            if (this.ReturnHasItemFromReceipt && CheckFor_K1K2())
            {
                MessageBox.Show("You can not add any products.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Applies only to system category 9 in sale mode, when the white-list external service
            // is installed, activated and set to "1" for the user's default store. The service is
            // asked about the product's UPC; a non-null answer carries the error text and rejects
            // the product.
            if (sourceItem.ProductDescription.SystemCategory == 9 && Mode == CashRegisterModeType.SaleMode && WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("AlphaCommWhiteList") && WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetByStore("AlphaCommWhiteList", "SwitchedOnForStore", WirelessClient.ApplicationClient.Instance.UserDefaultStore) == "1")
            {
                WhiteListInfo whiteList = TransportFacade.GetProductManager().ServiceOperation(o => o.CheckProductInWhiteList(sourceItem.ProductDescription.UPC, null, null));
                if (whiteList != null)
                {
                    MessageBox.Show(whiteList.ErrorMsg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Bill payment products are refused here unless the category guards are bypassed, a
            // return is in progress, or IsBillPaymentProductAddedByIntegration accepts the
            // product. Resetting _skipCheckDublicates to false restores the duplicate and linking
            // checks for the next add.
            if (IsBillPaymentProduct(sourceItem.ProductDescription) && !isCheckSystemCategoryDisabled && !IsReturnInProcess && !IsBillPaymentProductAddedByIntegration(sourceItem.ProductDescription))
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.BillPaymentCannotBeAddedManually), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (currentUtraGridRow != null)
                {
                    currentUtraGridRow.Cells[this._lookUpColumnnProductID].Value = string.Empty;
                    currentUtraGridRow.Cells[this._lookUpColumnnProductID].Activate();
                }
                this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                this._skipCheckDublicates = false;
                return;
            }

            // System category 12 is refused unless the category guards are bypassed; category 14
            // below shows the same message.
            if (sourceItem.ProductDescription.SystemCategory == 12 && isCheckSystemCategoryDisabled == false)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.MultiOddTypeBasicEditError), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (this.currentUtraGridRow != null)
                {
                    this.currentUtraGridRow.Cells[this._lookUpColumnnProductID].Value = string.Empty;
                    this.currentUtraGridRow.Cells[this._lookUpColumnnProductID].Activate();
                    this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                }
                return;
            }

            // No message is shown here; the lookup cell is just cleared and reopened when
            // BoostPrepaidExistanceCheck(true) returns true.
            if (!isCheckSystemCategoryDisabled && BoostPrepaidExistanceCheck(true))
            {
                currentUtraGridRow.Cells[this._lookUpColumnnProductID].Value = string.Empty;
                currentUtraGridRow.Cells[this._lookUpColumnnProductID].Activate();
                this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                return;
            }

            if (!isCheckSystemCategoryDisabled && sourceItem.ProductDescription.SystemCategory == 14)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.MultiOddTypeBasicEditError), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (this.currentUtraGridRow != null)
                {
                    this.currentUtraGridRow.Cells[this._lookUpColumnnProductID].Value = string.Empty;
                    this.currentUtraGridRow.Cells[this._lookUpColumnnProductID].Activate();
                    this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                }
                return;
            }

            // System category 3 depends on permission M010A005S001. The levels None and ReadOnly
            // each block the add with their own message, and any other level lets it through.
            if (sourceItem.ProductDescription.SystemCategory == 3)
            {
                Accessible val = WirelessClient.ApplicationClient.ItemPermission("M010A005S001");
                if (Accessible.None == val)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ImeiCollectionBlocked), ResManager.DefaultMessageCaption);
                    currentUtraGridRow.Cells[this._lookUpColumnnProductID].Value = string.Empty;
                    currentUtraGridRow.Cells[this._lookUpColumnnProductID].Activate();
                    this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }
                else if (Accessible.ReadOnly == val)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ImeiCollectionReadOnly), ResManager.DefaultMessageCaption);
                    currentUtraGridRow.Cells[this._lookUpColumnnProductID].Value = string.Empty;
                    currentUtraGridRow.Cells[this._lookUpColumnnProductID].Activate();
                    this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }
            }

            // Starts as true, so the e-pin guard below passes when no WIRELESSPREPAID row exists.
            // If such rows exist, the last one read decides, with Installed equal to "Y" meaning
            // available.
            bool isExternalProvider = true;
            foreach (WirelessDataSet.ww_ExternalServicesRow row in WirelessClient.ApplicationClient.dataset.ww_ExternalServices.Rows)
            {
                if (row.Code == "WIRELESSPREPAID")
                {
                    isExternalProvider = row.Installed == "Y";
                }
            }

            // Products of type "EPN" are refused when the WIRELESSPREPAID service is marked as not
            // installed.
            if (sourceItem.ProductType == "EPN" && !isExternalProvider)
            {
                MessageBox.Show(Properties.Resources.EPinDisabled, ResManager.DefaultMessageCaption);
                return;
            }

            // Product IDs 850 to 853 need permission M010A002S006F000 at Full, and 901 to 903 need
            // M010A002S004F000 at Full; any other ID skips this switch.
            switch (sourceItem.ProductID)
            {
                case 850:
                case 851:
                case 852:
                case 853:
                    if (WirelessClient.ApplicationClient.ItemPermission("M010A002S006F000") != Accessible.Full)
                    {
                        MessageBox.Show(Properties.Resources.PreCashPermission, ResManager.DefaultMessageCaption);
                        currentUtraGridRow.Cells[this._lookUpColumnnProductID].Value = string.Empty;
                        currentUtraGridRow.Cells[this._lookUpColumnnProductID].Activate();
                        this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                        return;
                    }
                    break;
                case 901:
                case 902:
                case 903:
                    if (WirelessClient.ApplicationClient.ItemPermission("M010A002S004F000") != Accessible.Full)
                    {
                        MessageBox.Show(Properties.Resources.TIOPermission, ResManager.DefaultMessageCaption);
                        currentUtraGridRow.Cells[this._lookUpColumnnProductID].Value = string.Empty;
                        currentUtraGridRow.Cells[this._lookUpColumnnProductID].Activate();
                        this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                        return;
                    }
                    break;
            }

            // Adding a product to a return that holds a receipt item turns the transaction into an
            // exchange. ReturnHasItemFromReceipt is kept true and tax is marked as not yet
            // included. Exceptions from these setters are ignored so the add goes on.
            try
            {
                if (this.ReturnHasItemFromReceipt)
                {
                    this.Mode = CashRegisterModeType.ExchangeMode;
                    this.ReturnHasItemFromReceipt = true;
                    this.IsTaxAllReadyIncluded = false;
                    this.IsProductExchange = true;

                }
            }
            catch
            {
            }

            // With SalesPolicy.IsCustomerReturnByZero on, a returned item that is not a trade-in
            // gets cost 0. This changes sourceItem itself, so the zero is carried into the copy
            // below.
            if ((this.Mode == CashRegisterModeType.ReturnMode) && (bool)Config.GetConfigurationParameter("SalesPolicy.IsCustomerReturnByZero") && !sourceItem.IsTradeInProduct)
                sourceItem.ProductCost = 0;

            // Declared outside the try so that the finally block can read the item that was filled
            // in.
            SaleItem item = null;

            try
            {
                try
                {
                    // CheckDublicate signals a duplicate by throwing SaleItemIsDublicateException.
                    // When the form is not visible the exception goes to the caller. Otherwise the
                    // lookup cell of the active row is focused, the message is shown and the add
                    // stops.
                    this.CheckDublicate(sourceItem);
                }
                catch (SaleItemIsDublicateException ex)
                {
                    if (!this.Visible)
                    {
                        throw;
                    }

                    if (this.dgSaleItems.ActiveRow != null)
                    {
                        this.dgSaleItems.ActiveCell = this.dgSaleItems.ActiveRow.Cells[this._lookUpColumnnProductID];
                    }

                    MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.ErrorFormTitle), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Once a customer is attached, the customer entry box on the slip is disabled
                // while items are added.
                if (!(this.Customer == null))
                {
                    this.CustomerPanel.Slip.etb_Customer.Enabled = false;
                }
                // The phone number prompt appears only for one unit of a category 1 product that
                // has no phone number yet. It also needs a sale rather than a return, the
                // IsGCICustomizationEnabled flag in the first ww_DBInfo row, and permission
                // M010A002F020 at Full.
                if (sourceItem.Quantity == 1 && sourceItem.ProductDescription != null && sourceItem.ProductDescription.SystemCategory == 1 && sourceItem.PhoneNumber == null && !this.IsReturn && (bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsGCICustomizationEnabled"] && WirelessClient.ApplicationClient.ItemPermission("M010A002F020") == Accessible.Full)
                {
                    using (ChangePhoneNumberForm changePhoneNumberForm = new ChangePhoneNumberForm(sourceItem.Description, sourceItem.Serial))
                    {
                        if (changePhoneNumberForm.ShowDialog() == DialogResult.OK)
                        {
                            sourceItem.PhoneNumber = changePhoneNumberForm.PhoneNumber;

                            // An empty description becomes just the formatted number; otherwise "
                            // - " and the number are appended. For example, a description "Phone"
                            // becomes "Phone - " followed by the formatted number.
                            if (string.IsNullOrEmpty(sourceItem.Description))
                                sourceItem.Description += GetFormattedPhoneNumber(changePhoneNumberForm.PhoneNumber);
                            else
                                sourceItem.Description += string.Format(" - {0}", GetFormattedPhoneNumber(changePhoneNumberForm.PhoneNumber));
                        }
                    }
                }

                // Opens the internal update that EndInternalUpdate in the finally block closes.
                this.BeginInternalUpdate();

                // Chooses the grid line to fill. The active row's own item is used if its
                // ProductID is 0, meaning it is still empty. If the active row already holds a
                // product, or there is no active row but IsEditNewLine is set, NewLineItem is used
                // instead.
                if (this.dgSaleItems.ActiveRow != null)
                {
                    item = (SaleItem)this.dgSaleItems.ActiveRow.ListObject;
                    if (item.ProductID != 0)
                    {
                        item = this.NewLineItem;
                    }
                }
                else if (this.IsEditNewLine)
                {
                    item = this.NewLineItem;
                }

                // With the customization flag on, TryChangeTax returns the item to use, which is
                // then filled below. Otherwise the source's TaxList and Tax are copied straight
                // across.
                if ((bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsGCICustomizationEnabled"])
                {
                    item = TryChangeTax(item, sourceItem);
                }
                else
                {
                    item.TaxList = sourceItem.TaxList;
                    item.Tax = sourceItem.Tax;
                }

                item.CapTaxList = sourceItem.CapTaxList;
                item.PhoneNumber = sourceItem.PhoneNumber;

                item.ReceiptProducts = sourceItem.ReceiptProducts;
                item.QUAVONIXId = sourceItem.QUAVONIXId;
                item.IsCompleted = false;
                item.ProductID = sourceItem.ProductID;
                item.LookUp = sourceItem.ProductID.ToString();
                item.BundleID = sourceItem.BundleID;
                item.CartBundleId = sourceItem.CartBundleId;
                item.SI_BundleID = sourceItem.SI_BundleID;
                item.BundleIDInternal = sourceItem.BundleIDInternal;
                item.Description = sourceItem.Description;
                item.Discounts = sourceItem.Discounts;
                item.Discount = sourceItem.Discount;
                item.EquipmentRebate = sourceItem.EquipmentRebate;
                item.UnitPrice = sourceItem.UnitPrice;
                item.AllowRemoveFromBundle = sourceItem.AllowRemoveFromBundle;
                item.WithSuggestItems = sourceItem.WithSuggestItems;
                item.SuggestItemMasterProductID = sourceItem.SuggestItemMasterProductID;
                item.ProductCost = sourceItem.ProductCost;
                item.valueMethodOfTaxCalculation = sourceItem.valueMethodOfTaxCalculation;
                item.valueTaxOption = sourceItem.valueTaxOption;
                item.ReasonCode = sourceItem.ReasonCode;
                item.IsActivatedPhone = sourceItem.IsActivatedPhone;
                item.IsPhoneActivatedforCoupons = sourceItem.IsPhoneActivatedforCoupons;
                // Activated phone returns (IsActivatedPhoneReturn above 0) get the retail price
                // looked up again for this product at the current store. Other items keep the
                // price from the source.
                item.ActivatedPhoneRetailPrice = sourceItem.IsActivatedPhoneReturn > 0 ? GetActivatedPhoneRetailPrice(sourceItem.ProductID, WirelessClient.ApplicationClient.GetCurrentStoreIdentity()) : sourceItem.ActivatedPhoneRetailPrice;
                item.IsActivatedPhoneReturn = sourceItem.IsActivatedPhoneReturn;
                item.ActivatedReturnPhoneTaxValue = sourceItem.ActivatedReturnPhoneTaxValue;
                item.ActivationInfo = sourceItem.ActivationInfo;
                item.DepartmentId = sourceItem.DepartmentId;
                item.IsCarrierCompensated = sourceItem.IsCarrierCompensated;
                item.FinancedAmount = sourceItem.FinancedAmount;

                // Without a department, the item's lookup text is searched again and the
                // department of the first product found is taken. If the search fails or finds
                // nothing, the message is sent to TrackEvent and DepartmentId stays 0.
                if (item.DepartmentId == 0)
                {
                    try
                    {
                        ProductDescription prod = (ProductDescription)this.SearchProduct(item.LookUp).Products[0];
                        item.DepartmentId = prod.DepartmentId;
                    }
                    catch (Exception ex2)
                    {
                        this._serviceFacade.ServiceOperation(c => c.TrackEvent(ex2.Message));
                    }
                }

                // An empty reason code is replaced by the form's defaultReasonID.
                if (item.ReasonCode.Equals(Guid.Empty))
                {
                    item.ReasonCode = this.defaultReasonID;
                }

                // This step applies only to returned items (negative quantity) whose
                // ExtServiceinfo contains "BILLPAYMENT_C30IPH" and that have no RealID yet. For
                // these, the original item ID is read from the personal-info XML.
                if ((sourceItem.ProductDescription != null) && (sourceItem.ProductDescription.ExtServiceinfo.Contains("BILLPAYMENT_C30IPH")) && (sourceItem.Quantity < 0) && (sourceItem.RealID == null))
                {
                    XmlDocument docMsg = new XmlDocument();

                    try
                    {
                        // If parsing throws, personalInfo is set to empty, the XML step is skipped
                        // and RealID stays null.
                        Utils.ParseExtServiceinfo(sourceItem.ProductDescription.ExtServiceinfo, out accountType, out sProductId, out sflags, out personalInfo);
                    }
                    catch
                    {
                        personalInfo = "";
                    }
                    if (!string.IsNullOrEmpty(personalInfo))
                    {
                        // SelectNodes("CustomerAccount") on the document matches a root element of
                        // that name. When several nodes match, the last one's OriginalItemID wins.
                        docMsg.LoadXml(personalInfo);
                        foreach (XmlNode child in docMsg.SelectNodes("CustomerAccount"))
                            sourceItem.RealID = child["OriginalItemID"].InnerText;
                    }

                }

                item.RealID = sourceItem.RealID;


                // Only return mode copies the SIM and master-product links, which tie the returned
                // item back to its bundle partner.
                if (this.Mode == CashRegisterModeType.ReturnMode)
                {
                    item.LinkedSIM = sourceItem.LinkedSIM;
                    item.LinkedSIMSerial = sourceItem.LinkedSIMSerial;
                    item.MasterProductID = sourceItem.MasterProductID;
                    item.MasterProductSerial = sourceItem.MasterProductSerial;
                }
                // A missing product type defaults to "PRD".
                if (string.IsNullOrEmpty(sourceItem.ProductType))
                {
                    item.ProductType = "PRD";
                }
                else
                {
                    item.ProductType = sourceItem.ProductType;
                }

                item.TransactionID = sourceItem.TransactionID;
                item.Quantity = sourceItem.Quantity;
                item.Serial = sourceItem.Serial;
                // Return mode makes the quantity negative. For example, a source quantity of 2
                // becomes -2, while -2 is left as it is.
                if ((this.Mode == CashRegisterModeType.ReturnMode) && (sourceItem.Quantity > 0))
                {
                    item.Quantity = -1 * sourceItem.Quantity;
                }

                item.ProductDescription = sourceItem.ProductDescription;
                item.IsCompleted = sourceItem.IsCompleted;
                // Return items keep the source's tax-included flag; other items follow the form's
                // IsIncludeTax setting.
                item.IsTaxInclude = item.IsReturnItem ? sourceItem.IsTaxInclude : this.IsIncludeTax;

                // Carries over the activation and product-manager descriptions when the source has
                // them. The item becomes _lastaddedsaleietem when it holds both, or when its
                // quantity is negative. Failures in this block are ignored.
                try
                {
                    if (sourceItem.GetProductDescriptionActivation() != null)
                        item.SetProductDescriptionActivation(sourceItem.GetProductDescriptionActivation());

                    if (sourceItem.GetProductDescriptionProductManager() != null)
                        item.SetProductDescriptionProductManager(sourceItem.GetProductDescriptionProductManager());

                    if (item.GetProductDescriptionActivation() != null && item.GetProductDescriptionProductManager() != null)
                        _lastaddedsaleietem = item;

                    if (item.Quantity < 0)//исключительно для возвратов через серии!!
                        _lastaddedsaleietem = item;
                }
                catch (Exception)
                {

                }

                if (this.dgSaleItems.ActiveRow != null)
                {
                    this.SetEditableCellOnRow(this.dgSaleItems.ActiveRow);
                }

                // When the filled item is the new line, it is committed with EndEditNewLineReturn
                // in return mode or EndEditNewLine otherwise.
                if (this.NewLineItem == item)
                {
                    if (this.Mode == CashRegisterModeType.ReturnMode)
                    {
                        this.EndEditNewLineReturn();
                    }
                    else
                    {
                        this.EndEditNewLine();
                    }
                }

                // Picks the row image index. Type "ACT" or category 12 uses 4, product IDs 995 and
                // 967 use 5, and any other item uses its category number. For example, category 2
                // gives image 2.
                int imageValue;
                if (item.ProductType == "ACT" || item.ProductDescription.SystemCategory == 12)
                {
                    imageValue = 4;
                }
                else if (item.ProductID == 995 || item.ProductID == 967)
                {
                    imageValue = 5;
                }
                else
                {
                    imageValue = item.ProductDescription.SystemCategory;
                }

                var row = FindGridRowBy(item);

                // Negative quantities get the return text colour and the rest get the sale colour.
                if (item.Quantity < 0)
                {
                    row.Appearance.ForeColor = CashRegisterForm.RowColorDefines.RowTextColorReturn;
                }
                else
                {
                    row.Appearance.ForeColor = CashRegisterForm.RowColorDefines.RowTextColorSale;
                }

                row.Cells["SaleItemImage"].Appearance.Image = imageValue;

                this.CheckQuantityInStoreForItem(item, item.Quantity, true);

                // A zero quantity puts the Quantity cell into edit mode and returns at once. This
                // skips suggestions and linking, and also the BeginEditNewLine and RefreshTotals
                // calls at the end; the finally block still runs.
                if (item.Quantity == 0)
                {
                    this.dgSaleItems.Focus();
                    this.dgSaleItems.ActiveRow = row;
                    this.dgSaleItems.ActiveCell = this.dgSaleItems.ActiveRow.Cells["Quantity"];
                    this.dgSaleItems.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    return;
                }

                // Suggested items are offered only for items that did not come from a suggestion
                // themselves. The mode must be sale, or exchange with a positive quantity, and the
                // transaction must not be FRU.
                if (!isSuggestItem)
                {
                    if (this.Mode == CashRegisterModeType.SaleMode || (this.Mode == CashRegisterModeType.ExchangeMode && item.Quantity > 0))
                    {
                        if (!this.IsFRU)
                        {
                            ShowSuggestItem(item, withActivation);
                        }
                    }
                }

                // Linking runs only when the source's product ID is not marked in
                // _saleLinkedProduct and the item is in the current receipt's SaleItems.
                // _skipCheckDublicates and IsIgnoreLinkedInSetSaleItem must both be false. During
                // the nested add of a linked SIM or phone its ID is marked, so that nested call
                // does not link again.
                if (!this._saleLinkedProduct.ContainsKey(sourceItem.ProductID) && this.cashRegisterProcessComponent.CurrentReceipt.SaleItems.IndexOf(item) != -1 && !this._skipCheckDublicates && !this.IsIgnoreLinkedInSetSaleItem)
                {
                    //add linked product
                    Object newItemId = null;

                    switch (item.ProductDescription.SystemCategory)
                    {
                        // For category 1, the linked SIM is fetched by LinkedSIMProductId and
                        // LinkedSIMSerial, marked for sale when the item's quantity is positive.
                        case 1:

                            if (item.ProductDescription.LinkedSIMProductId != null)
                            {
                                SoldProductInfo rows = default(SoldProductInfo);

                                ProductDescription productSIM = this.GetProductDescriptionStockDiscount((int)item.ProductDescription.LinkedSIMProductId, item.ProductDescription.LinkedSIMSerial, (item.Quantity > 0));

                                // With LinkSimFreeSell on the main item, a positive-quantity sale
                                // or exchange gives the SIM zero price, discount and rebate. The
                                // original MinPrice and SalePrice are kept in RealMinPrice and
                                // RealSalePrice.
                                if (productSIM != null && item.ProductDescription.LinkSimFreeSell)
                                {
                                    if (this.Mode == CashRegisterModeType.SaleMode || this.Mode == CashRegisterModeType.ExchangeMode)
                                    {
                                        if (item.Quantity > 0)
                                        {
                                            productSIM.RealMinPrice = productSIM.MinPrice;
                                            productSIM.RealSalePrice = productSIM.SalePrice;
                                            productSIM.MinPrice = 0;
                                            productSIM.SalePrice = 0;
                                            productSIM.Discount = 0;
                                            productSIM.EquipmentRebate = 0;
                                        }
                                    }
                                }

                                // Earlier sale figures for the SIM are fetched only outside sale
                                // mode, with an activation line, and for a negative quantity. In
                                // any other case rows keeps default(SoldProductInfo).
                                if (this.Mode != CashRegisterModeType.SaleMode && activationLineNumber != -1 && item.Quantity < 0)
                                {
                                    rows = TransportFacade.GetProductManager().ServiceOperation(o => o.GetSIMLastExchangeInfo(activationLineNumber));
                                }

                                if (item.BundleID == 0)
                                {
                                    item.BundleID = 0;
                                }

                                // A zero internal bundle ID gets the next one, so the item and its
                                // SIM share a bundle. In this branch BundleID is left as it is.
                                if (item.BundleIDInternal == 0)
                                {
                                    item.BundleIDInternal = this.GetNextBundleInternal();
                                }

                                if (item.SI_BundleID.Equals(Guid.Empty))
                                {
                                    item.SI_BundleID = Guid.Empty;
                                }

                                SaleItem newLinkedItem = null;

                                if (productSIM != null)
                                {
                                    // The SIM joins the item's bundle by taking all three bundle
                                    // identifiers.
                                    newLinkedItem = (SaleItem)productSIM;
                                    newLinkedItem.BundleID = item.BundleID;
                                    newLinkedItem.BundleIDInternal = item.BundleIDInternal;
                                    newLinkedItem.SI_BundleID = item.SI_BundleID;
                                    // In return mode the SIM's discount, rebate and tax settings
                                    // come from its stock description.
                                    if (this.Mode == CashRegisterModeType.ReturnMode)
                                    {
                                        newLinkedItem.Discount = productSIM.Discount;
                                        newLinkedItem.EquipmentRebate = productSIM.EquipmentRebate;
                                        newLinkedItem.valueTaxOption = productSIM.valueOfTax;
                                        newLinkedItem.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)productSIM.MethodOfTax;
                                    }

                                    // With valid earlier sale figures, the SIM takes that sale's
                                    // price, discount, rebate, tax, cost and tax settings.
                                    // MinPrice is set to 0 before these are written and is
                                    // restored to the SIM's MinPrice only when the earlier
                                    // discount was above 0.
                                    if (rows.Valid)
                                    {
                                        newLinkedItem.ProductDescription.MinPrice = 0;
                                        newLinkedItem.UnitPrice = rows.UnitPrice;

                                        if (rows.Discount > 0)
                                        {
                                            newLinkedItem.ProductDescription.MinPrice = productSIM.MinPrice;
                                        }

                                        newLinkedItem.Discount = rows.Discount;
                                        newLinkedItem.EquipmentRebate = rows.EquipmentRebate;
                                        newLinkedItem.Tax = (double)rows.Tax;
                                        newLinkedItem.ProductCost = rows.ProductCost;
                                        newLinkedItem.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)rows.TaxMethod;
                                        newLinkedItem.valueTaxOption = rows.IsSalesTaxOption;
                                        newLinkedItem.ProductDescription.TaxValue = (double)rows.TaxValue;

                                    }

                                    // Marks the SIM's product ID for the nested add; the mark is
                                    // removed after the switch.
                                    newItemId = newLinkedItem.ProductID;
                                    this._saleLinkedProduct[newLinkedItem.ProductID] = true;
                                }
                                // Returns and exchanges with a negative item quantity take back
                                // one SIM. Otherwise an activation line adds SIM special
                                // instructions to the item, separated by "|". For example,
                                // existing instructions "A" plus new "B" become "A|B".
                                if ((this.Mode == CashRegisterModeType.ExchangeMode || this.Mode == CashRegisterModeType.ReturnMode) && item.Quantity < 0)
                                {
                                    if (newLinkedItem != null)
                                    {
                                        newLinkedItem.Quantity = -1;
                                    }
                                }
                                else if (activationLineNumber != -1 && newLinkedItem != null)
                                {
                                    string specialInstructions = GetSIMCardSpecialInstructionsString(activationLineNumber, newLinkedItem.Serial, newLinkedItem.ProductID);
                                    if (item.ProductDescription.ProductInstructionsData == null)
                                    {
                                        item.ProductDescription.ProductInstructionsData = specialInstructions;
                                    }
                                    else
                                    {
                                        item.ProductDescription.ProductInstructionsData += "|" + specialInstructions;
                                    }
                                }

                                // A new grid line is opened before the SIM is passed back through
                                // SetCurrentSaleItem.
                                if (newLinkedItem != null)
                                {
                                    this.BeginEditNewLine();
                                    this.SetCurrentSaleItem(newLinkedItem, isSuggestItem, withActivation);
                                }
                            }

                            break;

                        // For category 2, the linked phone is found through the item's
                        // MasterProductID and MasterProductSerial.
                        case 2:

                            // start code to support looking up linked phone inventory
                            bool activationPathTaken = false;
                            if (item.ProductDescription.MasterProductID != null)
                            {
                                SoldProductInfo rows = default(SoldProductInfo);

                                int servicePlanID = -1;
                                int termID = -1;
                                int contractTypeID = -1;
                                ProductDescription productPhone;
                                // The activation path needs a non-empty
                                // _activationSpecialInstructString and a positive quantity. The
                                // string must split on '^' into at least 30 fields, with fields
                                // 16, 27 and 28 as integers for plan, term and contract type.
                                // Field 29 falls back to a quantity of 0 when it is not a number.
                                if (this._activationSpecialInstructString.Length > 0 && item.Quantity > 0)
                                {
                                    bool forSale = this.Mode == CashRegisterModeType.SaleMode;

                                    if (this.Mode == CashRegisterModeType.ExchangeMode)
                                    {
                                        forSale = item.Quantity > 0;
                                    }
                                    string[] activationInstructionsArray = _activationSpecialInstructString.Split('^');
                                    servicePlanID = int.Parse(activationInstructionsArray[16]);
                                    termID = int.Parse(activationInstructionsArray[27]);
                                    contractTypeID = int.Parse(activationInstructionsArray[28]);

                                    int qtyPerItem = 0;
                                    int.TryParse(activationInstructionsArray[29], out qtyPerItem);

                                    productPhone = this.GetProductDescriptionStockActivation((int)item.ProductDescription.MasterProductID, item.ProductDescription.MasterProductSerial, forSale, servicePlanID, termID, contractTypeID, qtyPerItem);
                                    // Cleared after one use, so only the first phone added after
                                    // an activation uses its instructions. activationPathTaken records that this
                                    // path was taken.
                                    _activationSpecialInstructString = string.Empty;
                                    activationPathTaken = true;
                                }
                                else
                                {
                                    // Without activation instructions, the phone is looked up from
                                    // stock like the SIM, marked for sale when the quantity is
                                    // positive.
                                    productPhone = this.GetProductDescriptionStockDiscount((int)item.ProductDescription.MasterProductID, item.ProductDescription.MasterProductSerial, (item.Quantity > 0));
                                }
                                // If no phone is found the switch is left; nothing is linked and
                                // newItemId stays null.
                                if (productPhone == null)
                                {
                                    break;
                                }
                                // Here the phone's LinkSimFreeSell flag decides, and it is the
                                // current item's price that is zeroed. The real min and sale
                                // prices are kept first. A rejected price value is shown as a
                                // message and the remaining steps go on.
                                if (productPhone.LinkSimFreeSell)
                                {
                                    if (this.Mode == CashRegisterModeType.SaleMode || this.Mode == CashRegisterModeType.ExchangeMode)
                                    {
                                        if (item.Quantity > 0)
                                        {
                                            item.ProductDescription.RealMinPrice = item.ProductDescription.MinPrice;
                                            item.ProductDescription.RealSalePrice = item.ProductDescription.SalePrice;
                                            item.ProductDescription.MinPrice = 0;
                                            try
                                            {
                                                item.Discount = 0;
                                                item.EquipmentRebate = 0;
                                                item.UnitPrice = 0;
                                            }
                                            catch (ProductPriceInvalidValueException ex)
                                            {
                                                MessageBox.Show(this, ex.Message, ResManager.GetString(ResourceMessage.ErrorFormTitle), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            item.ProductDescription.SalePrice = 0;
                                        }
                                    }
                                }

                                // Earlier sale figures for the phone are fetched only outside sale
                                // mode, with an activation line, and for a negative quantity.
                                if (this.Mode != CashRegisterModeType.SaleMode && activationLineNumber != -1)
                                {
                                    if (item.Quantity < 0)
                                    {
                                        rows = TransportFacade.GetProductManager().ServiceOperation(o => o.GetESNLastExchangeInfo(activationLineNumber));
                                    }
                                }

                                // Missing bundle identifiers get new values, so the item and the
                                // phone can share a bundle.
                                if (item.BundleID == 0)
                                {
                                    item.BundleID = this.GetNextBundle();
                                }

                                if (item.BundleIDInternal == 0)
                                {
                                    item.BundleIDInternal = this.GetNextBundleInternal();
                                }

                                if (item.SI_BundleID.Equals(Guid.Empty))
                                {
                                    item.SI_BundleID = Guid.Empty;
                                }

                                SaleItem phoneItem = (SaleItem)productPhone;
                                phoneItem.BundleID = item.BundleID;
                                phoneItem.SI_BundleID = item.SI_BundleID;
                                phoneItem.BundleIDInternal = item.BundleIDInternal;

                                if (this.Mode == CashRegisterModeType.ReturnMode)
                                {
                                    phoneItem.Discount = productPhone.Discount;
                                    phoneItem.EquipmentRebate = productPhone.EquipmentRebate;
                                    phoneItem.valueTaxOption = productPhone.valueOfTax;
                                    phoneItem.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)productPhone.MethodOfTax;
                                }

                                // With valid earlier sale figures, the phone takes that sale's
                                // price, discount, rebate, tax and cost. The item's MinPrice is
                                // copied over only when the earlier discount was above 0 and
                                // free-sell is off.
                                if (rows.Valid)
                                {
                                    phoneItem.UnitPrice = rows.UnitPrice;

                                    if (rows.Discount > 0 && !productPhone.LinkSimFreeSell)
                                    {
                                        phoneItem.ProductDescription.MinPrice = item.ProductDescription.MinPrice;
                                    }

                                    try
                                    {
                                        phoneItem.Discount = rows.Discount;
                                        phoneItem.EquipmentRebate = rows.EquipmentRebate;
                                    }
                                    catch (ProductPriceInvalidValueException ex)
                                    {
                                        MessageBox.Show(this, ex.Message, ResManager.GetString(ResourceMessage.ErrorFormTitle), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    phoneItem.Tax = (double)rows.Tax;
                                    phoneItem.ProductCost = rows.ProductCost;
                                    phoneItem.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)rows.TaxMethod;
                                    phoneItem.valueTaxOption = rows.IsSalesTaxOption;
                                    phoneItem.ProductDescription.TaxValue = (double)rows.TaxValue;
                                }

                                // Mirrors the SIM branch: returns and exchanges with a negative
                                // item quantity take back one phone, and an activation line adds
                                // "|"-separated phone special instructions to the item.
                                if ((this.Mode == CashRegisterModeType.ExchangeMode || this.Mode == CashRegisterModeType.ReturnMode) && item.Quantity < 0)
                                {
                                    phoneItem.Quantity = -1;
                                }
                                else if (activationLineNumber != -1)
                                {
                                    string specialInstructions = GetCellPhoneSpecialInstructionsString(activationLineNumber, phoneItem.Serial, phoneItem.ProductID, phoneItem.ProductDescription.ShortDescription);
                                    if (item.ProductDescription.ProductInstructionsData == null)
                                    {
                                        item.ProductDescription.ProductInstructionsData = specialInstructions;
                                    }
                                    else
                                    {
                                        item.ProductDescription.ProductInstructionsData += "|" + specialInstructions;
                                    }
                                }
                                newItemId = phoneItem.ProductID;
                                this._saleLinkedProduct[phoneItem.ProductID] = true;

                                // A servicePlanID above -1 is possible only when the activation
                                // path parsed it. The server's inventory lookup is then asked for
                                // this phone's serial and product at the current store.
                                if (servicePlanID > -1)
                                {
                                    RequestMessage request = new wscommon.RequestMessage("sp_execute", "spSerialItemInventoryLookupPhoneChange");
                                    request.addParameter("ServicePlanID", servicePlanID);
                                    request.addParameter("TermID", termID);
                                    request.addParameter("ContractTypeID", contractTypeID);
                                    request.addParameter("NEWSTOREID", WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
                                    request.addParameter("OLDSTOREID", -1);
                                    request.addParameter("SALESERIAL1", phoneItem.Serial);
                                    request.addParameter("SALEPRODUCTSID", phoneItem.ProductID);
                                    request.addParameter("ACTIVATIONID", -1);
                                    request.addReturnTable("vw_SerialItemInventoryLookup");

                                    string sResult = TransportFacade.CallSendToServer(request.ToString());

                                    try
                                    {
                                        ResponseMessage result = ResponseMessage.RestoreObject(sResult);
                                        WirelessDataSet ds = new WirelessDataSet();

                                        ds.ReadXml(new StringReader(result.Data));

                                        // The discount and rebate are saved and set to zero, and
                                        // MinPrice is set to -999999. Then the looked-up SalePrice
                                        // and ProductCost are written, the saved discount and
                                        // rebate are put back, and MinSalePrice becomes the new
                                        // floor. Errors, including an empty result, go to the
                                        // exception log.
                                        decimal tempDiscount = phoneItem.Discount;
                                        decimal tempEquipmentRebate = phoneItem.EquipmentRebate;

                                        phoneItem.ProductDescription.MinPrice = new Decimal(-999999);
                                        phoneItem.Discount = 0;
                                        phoneItem.EquipmentRebate = 0;
                                        phoneItem.UnitPrice = (decimal)ds.vw_SerialItemInventoryLookup.Rows[0]["SalePrice"];
                                        phoneItem.ProductCost = (decimal)ds.vw_SerialItemInventoryLookup.Rows[0]["ProductCost"];
                                        phoneItem.Discount = tempDiscount;
                                        phoneItem.EquipmentRebate = tempEquipmentRebate;
                                        phoneItem.ProductDescription.MinPrice = (decimal)ds.vw_SerialItemInventoryLookup.Rows[0]["MinSalePrice"];
                                    }
                                    catch (Exception ex)
                                    {
                                        WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                                    }

                                }

                                // With Sales.EsnExchangePriceReal on and the activation path
                                // taken, the phone keeps two descriptions. The product-manager one
                                // is a fresh stock lookup, and the activation one is a clone of
                                // its current description.
                                if ((bool)Config.GetConfigurationParameter("Sales.EsnExchangePriceReal") && activationPathTaken)
                                {
                                    ProductDescription prd = this.GetProductDescriptionStockDiscount((int)item.ProductDescription.MasterProductID, item.ProductDescription.MasterProductSerial, (item.Quantity > 0));

                                    phoneItem.SetProductDescriptionProductManager(prd);
                                    phoneItem.SetProductDescriptionActivation(phoneItem.ProductDescription.Clone() as ProductDescription);

                                }

                                // Bundled phones count as activated when
                                // CashRegister.BundledActivated is above 0, and they get the
                                // retail price for the current store.
                                phoneItem.IsActivatedPhone = Convert.ToBoolean((int)Config.GetConfigurationParameter("CashRegister.BundledActivated") > 0);
                                phoneItem.ActivatedPhoneRetailPrice = GetActivatedPhoneRetailPrice(phoneItem.ProductID, WirelessClient.ApplicationClient.GetCurrentStoreIdentity());

                                this.SetCurrentSaleItem(phoneItem, isSuggestItem, withActivation);
                            }

                            break;
                    }

                    //end of code added to support linking

                    // On return, remove the newly added linked item id for the check for duplicate item detection
                    if (newItemId != null)
                    {
                        // Removing the mark lets a later add of the same product link its partner
                        // again.
                        this._saleLinkedProduct.Remove(newItemId);
                        newItemId = null;
                    }
                }
            }
            finally
            {
                // Failures anywhere in this cleanup are ignored, so a failing step skips the steps
                // after it.
                try
                {
                    // Closes the update opened before the item was filled, then refreshes whether
                    // activation can be added.
                    this.EndInternalUpdate();
                    this.CheckAddActivetionEnabled();
                    if (!this.MarkedProducts.Contains(item.ProductID.ToString()))
                    {
                        // Non-negative quantities show the discount with "$" replaced by "$-". For
                        // example, a discount of 5 formatted as "$5.00" becomes "$-5.00". Returns
                        // keep the plain currency text, and a culture whose symbol is not "$" is
                        // left unchanged.
                        string sDiscount = (item.Quantity >= 0) ? item.Discount.ToString("C").Replace("$", "$-") : item.Discount.ToString("C");
                        // The pole display shows the description with "quantity @ unit price",
                        // plus a discount line when the discount is not zero.
                        this.poleDisplay.AddMessage(new string[]{ item.Description,
                                                                  item.Quantity + " @ " + item.UnitPrice.ToString("C") } );

                        if (item.Discount != 0)
                            this.poleDisplay.AddMessage(new string[] { item.Description, "Discount: " + sDiscount });
                        // Records this item's receipt index in _skipPoleItemIndex; it is reset to
                        // -1 at the end of a completed add.
                        this._skipPoleItemIndex = cashRegisterProcessComponent.CurrentReceipt.SaleItems.IndexOf(item);
                    }
                    else
                    {
                        // A marked product is not shown on the pole display; instead, its first
                        // matching entry in MarkedProducts is removed. For example, with
                        // ["10","20","10"] and product 10, index 0 is removed and the second "10"
                        // stays.
                        int i = -1;

                        foreach (string str in this.MarkedProducts)
                        {
                            i++;
                            if (str == item.ProductID.ToString())
                                break;

                        }
                        try
                        {
                            this.MarkedProducts.RemoveAt(i);
                        }
                        catch
                        {
                        }

                    }

                    // Outside return mode, positive-quantity rows hide the ReasonCode cell; in
                    // return mode only "ACT" items hide it. Errors finding the row are ignored.
                    if (item.Quantity > 0 && Mode != CashRegisterModeType.ReturnMode)
                    {
                        try
                        {
                            FindGridRowBy(item).Cells["ReasonCode"].Hidden = true;
                        }
                        catch
                        {
                        }
                    }

                    if (Mode == CashRegisterModeType.ReturnMode)
                    {
                        if (sourceItem.ProductType == "ACT")
                        {
                            try
                            {
                                FindGridRowBy(item).Cells["ReasonCode"].Hidden = true;
                            }
                            catch
                            {
                            }
                        }

                    }

                    // Lets pending window messages, such as grid painting, be processed before the
                    // method continues.
                    Application.DoEvents();

                }
                catch{}
            }

            // Only an add that reaches this point opens the next new line, refreshes totals and
            // clears the pole item index; the early returns above skip these steps.
            this.BeginEditNewLine();
            this.RefreshTotals();
            Application.DoEvents();

            this._skipPoleItemIndex = -1;
            return;
        }
    }
}
