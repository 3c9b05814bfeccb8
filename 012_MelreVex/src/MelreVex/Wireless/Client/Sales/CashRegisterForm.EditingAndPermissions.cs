/*
 * Sets up the sale-items grid of the cash register and launches the tasks that run from its
 * buttons and keys. SetEditableCellOnRow takes the SaleItem bound to one row and sets column-wide
 * edit rights, input masks and styles for it. Those rights come from the item's bundle, inventory
 * and category data and from permission checks. TryChangeTax replaces an item's tax list with city
 * and country rates read from bill-payment XML on the receipt. The static permission getters
 * compare one access signature each against Accessible.Yes. The remaining handlers move scanner
 * focus with a short timer, change Up, Down and Tab in the grid, and start bill-payment wizards
 * and other screens.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Globalization;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Sales.Forms;
using MelreVex.Wireless.Client.Sales.Properties;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents;
using MelreVex.Wireless.Documents.Sales;

using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Client.Modules;
using ValnoLia.Client.JalneLor;
using ValnoLia.Contract.Coupons;

using Activation = Infragistics.Win.UltraWinGrid.Activation;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Resources = ValnoLia.Client.Modules.Resources;
using Category = MelreVex.Wireless.Client.Sales.ProductSystemCategoryEnum;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        /// <summary>
        /// Returns true as soon as any sale item on the current receipt has an ExtServiceinfo that
        /// contains the marker text. Items without a ProductDescription are skipped, so an empty
        /// receipt or one with only such items returns false.
        /// </summary>
        private bool CheckFor_K1K2()
        {
            foreach (SaleItem sale in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (sale.ProductDescription != null)
                {
                    if (sale.ProductDescription.ExtServiceinfo.Contains("BILLPAYMENT_C30_!"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks at every item on the current receipt, not only the two arguments. For each item
        /// whose service kind is one of the two bill-payment kinds, it reads tax codes and rates
        /// from the XML payload. It then writes the resulting tax list and tax total into
        /// currentItem and returns that same instance. These locals are declared once for the whole
        /// loop, so values read for one item stay in place while later items are read.
        /// </summary>
        private SaleItem TryChangeTax(SaleItem currentItem, SaleItem sourceItem)
        {
            bool isChanged = false;
            String extServiceInfo = null;
            String taxval = "";
            String countryTaxVal = "";
            String var_internal_serviceInfo = "";
            decimal city_tax = new decimal(), country_tax = new decimal();
            String t1 = null;
            String countryTaxCode = "";
            String cityCode = "";
            wscommon.ServiceProductFlags flags2 = default(wscommon.ServiceProductFlags);
            Tuple<int, decimal, decimal>[] taxList = null;
            foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (item.ProductDescription != null)
                {
                    if (item.ProductDescription.ExtServiceinfo != "")
                    {
                        try
                        {
                            // Splits the raw string into internal service info, t1, flags and the
                            // XML payload. If this throws, only extServiceInfo is reset to empty,
                            // and the empty payload keeps the XML branch below from running for
                            // this item.
                            wscommon.Utils.ParseExtServiceinfo(item.ProductDescription.ExtServiceinfo, out var_internal_serviceInfo, out t1, out flags2, out extServiceInfo);
                        }
                        catch
                        {
                            extServiceInfo = "";
                        }
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external entities or DTDs
                        // referenced by the payload.
                        doc.XmlResolver = null;
                        // Only these two service kinds are parsed, and only when they carry a
                        // non-empty payload. Any other item leaves the collected values untouched.
                        if ((var_internal_serviceInfo == "BILLPAYMENT_C30ACC" && extServiceInfo != "") || (var_internal_serviceInfo == "BILLPAYMENT_C30IPH" && extServiceInfo != ""))
                        {
                            doc.LoadXml(extServiceInfo);
                            // SelectNodes with a bare name, run from the document node, matches
                            // only a root element named CustomerAccount, so this loop runs at most
                            // once per item. A missing child element leaves the value from an
                            // earlier item or the initial empty string.
                            foreach (XmlNode node in doc.SelectNodes("CustomerAccount"))
                            {
                                if (node["CountryTaxCode"] != null)
                                    countryTaxCode = node["CountryTaxCode"].InnerText;
                                if (node["CityTaxCode"] != null)
                                    cityCode = node["CityTaxCode"].InnerText;
                                if (node["CityTax"] != null)
                                    taxval = node["CityTax"].InnerText;
                                if (node["CountryTax"] != null)
                                    countryTaxVal = node["CountryTax"].InnerText;
                            }
                            // Both codes must be present before a tax list is built. Without them
                            // this item does not set isChanged.
                            if (countryTaxCode != "" && cityCode != "")
                            {
                                if (taxval != null)
                                {
                                    // A comma is turned into a dot before parsing with the
                                    // invariant culture. If parsing fails, TryParse leaves city_tax
                                    // at zero.
                                    decimal.TryParse(taxval.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out city_tax);
                                    // The stored rate is divided by 10000. For example, "725"
                                    // gives 0.0725, while "7,25" becomes 7.25 after the comma swap
                                    // and gives 0.000725.
                                    city_tax = city_tax / 10000;
                                }
                                if (countryTaxVal != null)
                                {
                                    decimal.TryParse(countryTaxVal.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out country_tax);
                                    country_tax = country_tax / 10000;
                                }
                                // Builds two entries, city then country, each as (code, rate, 0).
                                // Convert.ToInt32 throws on a non-numeric code, and no try block
                                // surrounds it, so such a code ends the method with an exception.
                                taxList = new Tuple<int, decimal, decimal>[]  {  Tuple.Create(Convert.ToInt32(cityCode), city_tax, Decimal.Zero), Tuple.Create(Convert.ToInt32(countryTaxCode), country_tax, Decimal.Zero) };
                                isChanged = true;
                            }
                        }

                    }
                }
            }

            // The parsed rates are used only when some receipt item produced them and the source
            // item already has a tax list. For example, a city rate of 0.0725 and a country rate
            // of 0.01 give Tax 0.0825.
            if (isChanged && sourceItem.TaxList != null)
            {
                currentItem.TaxList = taxList;
                currentItem.Tax = Convert.ToDouble(city_tax + country_tax);
            }
            else
            {
                // Otherwise currentItem takes the source's tax list array itself, so both items
                // refer to the same array, and it takes the source's tax value.
                currentItem.TaxList = sourceItem.TaxList;
                currentItem.Tax = sourceItem.Tax;
            }

            return currentItem;

        }




        /// <summary>
        /// Does nothing when no item is current. For the placeholder new line it starts new-line
        /// editing, and for any other line it starts normal editing.
        /// </summary>
        private void SetEditMode()
        {
            if (this.GetCurrentSaleItem() == null)
                return;

            if (this.GetCurrentSaleItem() == NewLineItem)
                BeginEditNewLine();

            else
                BeginEdit();


        }

        /// <summary>
        /// Sets CellActivation on the columns of band 0, not on the row. Whatever one row decides
        /// therefore applies to every row until the next call. Later statements override earlier
        /// ones, so the final rules are those at the end: Tax for the two listed products, the
        /// eBank and serialized quantity locks, and the LookUp lock for any row with a product id.
        /// </summary>
        private void SetEditableCellOnRow(UltraGridRow row)
        {
            SaleItem tempSIResult = (SaleItem)row.ListObject;
            // Description is locked when the user lacks this signature in the default store.
            // Nothing in this method sets the column back to editable.
            if (!IsAccessAllowed("M010A002S001F013",WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE))
            {
                dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].CellActivation = Activation.NoEdit;
            }

            // Bundle members, by either bundle id, show the lookup as plain text and have a fixed
            // quantity.
            if (tempSIResult.BundleID > 0 || tempSIResult.BundleIDInternal > 0)
            {
                dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].CellActivation = Activation.NoEdit;
                dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].Style = ColumnStyle.Edit;
                dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].CellActivation = Activation.NoEdit;
                // For these two PRD product ids, Discount and Tax are locked whatever the
                // permissions are.
                if (tempSIResult.ProductType == "PRD" && (tempSIResult.ProductID == 995 || tempSIResult.ProductID == 967))
                {
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Activation.NoEdit;
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Tax"].CellActivation = Activation.NoEdit;
                }
                else
                {
                    // Discount is opened first and then immediately replaced by the permission
                    // result below, so GetAllowDiscountEdit decides it.
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Activation.AllowEdit;
                    if (GetAllowTaxEdit())
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Tax"].CellActivation = Activation.AllowEdit;
                    else
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Tax"].CellActivation = Activation.NoEdit;
                    if (GetAllowDiscountEdit())
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Activation.AllowEdit;
                    else
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Activation.NoEdit;
                }
            }
            else
            {
                // In the new GUI the lookup cell is read-only. In the old GUI it is editable with
                // a cell button, and clicks on that button reach dgSaleItems_ClickCellButton.
                if (_isnewgui)
                {
                    dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].CellActivation = Activation.NoEdit;
                    dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].Style = ColumnStyle.Default;
                }
                else
                {
                    dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].CellActivation = Activation.AllowEdit;
                    dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].Style = ColumnStyle.EditButton;
                }
                dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].CellActivation = Activation.AllowEdit;
                dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Activation.AllowEdit;
                if (GetAllowTaxEdit())
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Tax"].CellActivation = Activation.AllowEdit;
                else
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Tax"].CellActivation = Activation.NoEdit;
                if (GetAllowDiscountEdit())
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Activation.AllowEdit;
                else
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Activation.NoEdit;
            }

            // This repeats the Tax lock for the two product ids after both branches, so it also
            // holds on rows that are not bundle members.
            if (tempSIResult.ProductType == "PRD")
                if (tempSIResult.ProductID == 995 || tempSIResult.ProductID == 967)
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Tax"].CellActivation = Activation.NoEdit;


            // The eBank lock below is column-wide, so the price is opened again for every other
            // row; the price permissions are checked when the edit is committed.
            dgSaleItems.DisplayLayout.Bands[0].Columns["UnitPrice"].CellActivation = Activation.AllowEdit;

            // A row with no product description keeps Quantity editable and Serial locked.
            if (tempSIResult.ProductDescription == null)
            {
                dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].CellActivation = Activation.AllowEdit;
                dgSaleItems.DisplayLayout.Bands[0].Columns["Serial"].CellActivation = Activation.NoEdit;
            }
            else
            {
                // Serialized items lock Quantity. Serial is locked in both modes.
                if (tempSIResult.ProductDescription.InventoryType == InventoryType.Serialized)
                {

                    dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].CellActivation = Activation.NoEdit;
                    if (Mode == CashRegisterModeType.ReturnSale)
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Serial"].CellActivation = Activation.NoEdit;
                    else
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Serial"].CellActivation = Activation.NoEdit;
                    if (tempSIResult.ProductDescription.SystemCategory == (int)Category.UniversalActivationCode)
                    {
                        // This sets Activation on this row's own cell, so it overrides the column
                        // setting for this row only.
                        row.Cells["Description"].Activation = Activation.NoEdit;
                    }
                }
                else
                {
                    // Non-serialized items lock Quantity when they belong to a bundle or are eBank
                    // items, and keep it editable otherwise.
                    if (tempSIResult.BundleID > 0 || tempSIResult.BundleIDInternal > 0 || tempSIResult.ProductDescription.SystemCategory == (int)Category.eBank)
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].CellActivation = Activation.NoEdit;
                    else
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].CellActivation = Activation.AllowEdit;
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Serial"].CellActivation = Activation.NoEdit;

                    // eBank items also lock price and discount. This overrides the UnitPrice
                    // column opened above, until another row resets it.
                    if (tempSIResult.ProductDescription.SystemCategory == (int)Category.eBank)
                    {
                        dgSaleItems.DisplayLayout.Bands[0].Columns["UnitPrice"].CellActivation = Activation.NoEdit;
                        dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].CellActivation = Activation.NoEdit;
                    }
                }
            }

            // The tax cell color is refreshed first. The grid then pushes pending cell changes to
            // the bound data.
            ValidatingTaxCell(row);

            dgSaleItems.Update();
            // The mask allows six integer digits and two decimals, up to 999999.99. Credit card
            // items get a leading minus in the mask so that a negative price can be typed.
            if (tempSIResult.ProductDescription != null && tempSIResult.ProductDescription.SystemCategory == (int)Category.CreditCard)
            {

                dgSaleItems.DisplayLayout.Bands[0].Columns["UnitPrice"].MaskInput = "-nnnnnn.nn";
            }
            else
            {
                dgSaleItems.DisplayLayout.Bands[0].Columns["UnitPrice"].MaskInput = "nnnnnn.nn";
            }
            // Any row that already has a product id gets a read-only lookup, overriding the
            // GUI-dependent setting above. The lookup stays editable only for rows without a
            // product id, outside bundles, in the old GUI.
            if (tempSIResult.ProductID > 0)
            {
                dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].CellActivation = Activation.NoEdit;
                dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].Style = ColumnStyle.Edit;
            }
        }

        private void SetInputSaleItemProductID()
        {
            if (dgSaleItems.ActiveRow == null) return;
        }

        /// <summary>
        /// Stores the key that dgSaleItems_ClickCellButton compares against to detect lookup
        /// clicks, then subscribes four grid handlers. Each call adds the handlers again, so a
        /// second call makes each one run twice per event.
        /// </summary>
        private void SetLookUpColumn(string columnName)
        {
            _lookUpColumnnProductID = columnName;
            dgSaleItems.BeforeRowActivate += new RowEventHandler(dgSaleItems_BeforeRowActivate);
            dgSaleItems.BeforeCellActivate += new CancelableCellEventHandler(dgSaleItems_BeforeCellActivate);
            dgSaleItems.AfterCellActivate += new EventHandler(dgSaleItems_AfterCellActivate);
            dgSaleItems.AfterCellCancelUpdate += new CellEventHandler(dgSaleItems_AfterCellCancelUpdate);
        }
        /// <summary>
        /// This method sets new line as empty
        /// </summary>
        private void SetNewLineIsEmpty()
        {
            // Expects a current sale item, since it is dereferenced without a check. The item is
            // marked incomplete and its lookup text is cleared before the new-line edit flag is
            // turned off.
            SaleItem currentSaleItem = GetCurrentSaleItem();
            currentSaleItem.IsCompleted = false;
            currentSaleItem.LookUp = string.Empty;
            SetBeginEditNewLine(false);
        }
        /// <summary>
        /// Assign new SaleItem to NewLineObserver
        /// </summary>
        /// <param name="item">SaleItem</param>
        private void SetNewLineItem(SaleItem item)
        {
            _newLineItem = item;
        }

        private void SetPreviusObserverStateEmpty()
        {
            currentUtraGridRow = null;
        }

        /// <summary>
        /// Fills the serial product selector with the lookup's products and shows it as a modal
        /// dialog owned by this form. It returns null on cancel or an empty selection. Otherwise it
        /// copies the selected objects, in selection order, into a typed array. The using block
        /// disposes the selector on every path.
        /// </summary>
        private ProductDescription[] ShowChooseProductDialog(CashRegisterProductLookUp source)
        {
            using (SerialProductSelector selector = new SerialProductSelector())
            {
                selector.ShortNameMember = "ShortDescription"; ;
                selector.SerialMember = "Serial";
                selector.Init(source.Products.ToArray());
                if (selector.ShowDialog(this) == DialogResult.OK)
                {
                    if (selector.SelectedObjects.Length == 0)
                        return null;
                    ProductDescription[] products = new ProductDescription[selector.SelectedObjects.Length];

                    for (int i = 0; i < selector.SelectedObjects.Length; ++i)
                        products[i] = (ProductDescription)selector.SelectedObjects.GetValue(i);

                    return products;
                }
                return null;
            }
        }

        private void ShowMessageInffuicientQuantityItemInStore(int inStokItemCount)
        {

            // Users with this permission see a message that includes the stock count. Everyone
            // else sees the text without the count.
            MessageBox.Show(WirelessClient.ApplicationClient.ItemPermission("M012A013") == wscommon.Accessible.Yes
                ? ResManager.GetString(ResourceMessage.DialogMessageInficientQunatityItemInStoreWithBalance, inStokItemCount)
                : ResManager.GetString(ResourceMessage.DialogMessageInficientQunatityItemInStore),
                ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }



        /// <summary>
        /// Gets value indicator for alloiw execute Accept Payment Process
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAcceptPaymentPermision()
        {
            // Each of the getters below asks the application client about one signature field.
            // Only Accessible.Yes counts as allowed, and any other answer returns false.
            return WirelessClient.ApplicationClient.ItemPermission(signatureAcceptPayment) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for alloiw show Accept Payment Button
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAcceptPaymentButtonPermision()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureAcceptPaymentButton) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for alloiw show Issue Refund Button
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetIssueRefundButtonPermision()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureIssueRefundButton) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for allow modify Product Unit Price
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAllowModifyUnitPrice()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureAllowModifyUnitPrice) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for allow decreas Product Unit Price on sold
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAllowDecreaseUnitPriceOnSold()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureAllowDecreaseUnitPriceOnSold) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for allow increas Product Unit Price on sold
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAllowIncreaseUnitPriceOnSold()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureAllowIncreaseUnitPriceOnSold) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for allow decrease Product Unit Price on return
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAllowDecreaseUnitPriceOnReturn()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureAllowDecreaseUnitPriceReturn) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for allow view Product cost
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAllowShowProductCost()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureAllowShowProductCost) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for allow increas Product Unit Price on return
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAllowIncreaseUnitPriceOnReturn()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureAllowIncreaseUnitPriceReturn) == wscommon.Accessible.Yes;
        }
        /// <summary>
        /// Gets value indicator for allow edit Product Discount
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAllowDiscountEdit()
        {
            // Read by SetEditableCellOnRow on every call, so a change of this permission shows the
            // next time a row's edit rules are set.
            return WirelessClient.ApplicationClient.ItemPermission(signatureAllowEditDiscount) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for allow edit Product Tax
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetAllowTaxEdit()
        {
            // Read by SetEditableCellOnRow together with the discount permission. It also decides
            // the Tax column on rows that the product-id rule does not lock.
            return WirelessClient.ApplicationClient.ItemPermission(signatureAllowEditTax) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for alloiw execute Issue refund Process
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool GetIssueRefundPermision()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signatureIssueRefund) == wscommon.Accessible.Yes;
        }

        /// <summary>
        /// Gets value indicator for access to the item signature in the given store
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool IsAccessAllowed(string itemSignature, int storeID)
        {
            // The signature format is checked first. An invalid signature returns false without
            // asking the permission manager, because && stops at the first false operand.
            if (wscommon.UserAccessControl.ItemSignature.isValidSignature(itemSignature)
                && WirelessClient.ApplicationClient.Instance.MyPermissionManager.ItemPermission(new wscommon.UserAccessControl.ItemSignature(itemSignature), storeID) == wscommon.Accessible.Yes)
                return true;
            return false;
        }

        /// <summary>
        /// Gets value indicator for access to the item signature
        /// </summary>
        /// <returns>True if access allowed</returns>
        public static bool IsAccessAllowed(string itemSignature)
        {
            // Passes -1 as the store id to the two-argument overload.
            return IsAccessAllowed(itemSignature, -1);
        }

        private bool ValidateLookUpField(object lookUpValue)
        {
            return CheckInputSaleItemProductID(lookUpValue);
        }

        /// <summary>
        /// Skips null rows and incomplete items, whose tax color stays as it was. Negative
        /// quantities use the return color and others use the sale color, but an item whose tax is
        /// not used is gray in either case. For example, quantity -1 with IsTaxUsed false gives
        /// gray.
        /// </summary>
        private void ValidatingTaxCell(UltraGridRow row)
        {
            if (row == null)
                return;
            SaleItem sourceItem = (SaleItem)row.ListObject;
            if (!sourceItem.IsCompleted)
                return;
            var color = (sourceItem.Quantity < 0)
                ? RowColorDefines.RowTextColorReturn
                : RowColorDefines.RowTextColorSale;
            if (!sourceItem.IsTaxUsed)
                color = System.Drawing.Color.Gray;

            row.Cells["Tax"].Appearance.ForeColor = color;
        }

        /// <summary>
        /// Recolors the tax cell of each top-level grid row through ValidatingTaxCell.
        /// </summary>
        private void ValidatingTaxCells()
        {
            foreach (UltraGridRow row in dgSaleItems.Rows)
                ValidatingTaxCell(row);
        }

        /// <summary>
        /// Without the permission it returns silently, before the cursor is changed. The finally
        /// block restores the cursor even when DoIncludeTax throws. Totals are recalculated only
        /// after the tax is included, the grid is refreshed and IsTaxAllReadyIncluded is set.
        /// </summary>
        private void btnTaxIncluded_Click(object sender, EventArgs e)
        {
            try
            {
                if (WirelessClient.ApplicationClient.ItemPermission(signatureIncludeTax) != wscommon.Accessible.Yes)
                    return;
                this.Cursor = Cursors.WaitCursor;

                DoIncludeTax();
                dgSaleItems.Refresh();
                IsTaxAllReadyIncluded = true;
                RefreshTotals();


                includeTax.Checked = true;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reacts only to the lookup column's button. Edit mode is started if neither edit flag is
        /// set. BeginInvoke posts PrepareGetFromProductManager with the clicked cell, so it runs
        /// after this click event has finished.
        /// </summary>
        private void dgSaleItems_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == _lookUpColumnnProductID)
            {
                if (!(IsEdit || IsEditNewLine))
                    SetEditMode();

                this.BeginInvoke(new PrepareGetFromProductManagerHandler(PrepareGetFromProductManager), e.Cell);
            }
        }

        /// <summary>
        /// Nothing happens while a modal child form is visible. The timer fires after 400 ms, and
        /// its tick stops the timer again, so focus moves to the scan box once per call. DoEvents
        /// processes pending messages right away.
        /// </summary>
        private void SetScannerFocus()
        {
            if (this._modalChildForm != null && _modalChildForm.Visible == true) return;
            _timerFocus.Interval = 400;
            _timerFocus.Enabled = true;
            _timerFocus.Start();

            System.Windows.Forms.Application.DoEvents();
        }

        private void StopScannerFocus()
        {
            // Same modal-child guard as SetScannerFocus. A timer that was never created is
            // ignored.
            if (this._modalChildForm != null && _modalChildForm.Visible == true) return;
            if (_timerFocus == null) return;
            _timerFocus.Enabled = false;
            _timerFocus.Stop();

            System.Windows.Forms.Application.DoEvents();
        }

        private void _timerFocus_Tick(object sender, EventArgs e)
        {
            // Marshals the focus change to the form's UI thread when the tick arrives on another
            // thread.
            if (this.InvokeRequired)
            {
                Action myOtherThreadMethod = () => EditorScanHereFocus();
                this.Invoke(myOtherThreadMethod);
            }
            else
            {
                EditorScanHereFocus();
            }

        }

        /// <summary>
        /// Stopping the timer first makes each SetScannerFocus a single focus attempt. Any
        /// exception while focusing the scan box is swallowed, so a failed attempt leaves no trace.
        /// </summary>
        private void EditorScanHereFocus()
        {
            try
            {
                _timerFocus.Stop();
                System.Windows.Forms.Application.DoEvents();
                this._customerPanelN.textEditorScanHere.Focus();
            }
            catch { }
        }


        /// <summary>
        /// Looks up the control that owns the message's window handle. Up and Down inside the grid
        /// move one cell and reopen edit mode, and the key is consumed. Other keys fall through to
        /// the shortcut check and base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            Control focusedControl = System.Windows.Forms.Control.FromHandle(msg.HWnd);
            if (IsThatGridFocuse(focusedControl))
            {
                if (keyData == Keys.Down)
                {
                    dgSaleItems.PerformAction(UltraGridAction.BelowCell);
                    dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                    return true;
                }
                else if (keyData == Keys.Up)
                {
                    dgSaleItems.PerformAction(UltraGridAction.AboveCell);
                    dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
                    return true;
                }
                else if (keyData == Keys.Tab)
                {
                    // The row comes from the active cell if there is one, otherwise from the
                    // active row.
                    UltraGridRow row = null;
                    if (dgSaleItems.ActiveCell != null)
                        row = dgSaleItems.ActiveCell.Row;
                    else if (dgSaleItems.ActiveRow != null)
                        row = dgSaleItems.ActiveRow;
                    // Tab on an empty new line leaves the grid. Focus goes to the first enabled
                    // control in this order: activation, delete, tax included, tender. If none of
                    // them is enabled it goes to Close, and the key is consumed.
                    if ((row != null) && (IsNewSaleItem(row) && GetLookUpValue(row) == string.Empty))
                    {
                        BeginInternalUpdate();

                        Control lastFocus = btnClose;

                        if (btnAddActivation.Enabled)
                            lastFocus = btnAddActivation;
                        else if (btnDeleteSaleItem.Enabled == true)
                            lastFocus = btnDeleteSaleItem;
                        else if (btnTaxIncluded.Enabled == true)
                            lastFocus = btnTaxIncluded;
                        else if (_totalInfo.Slip.btnTender.Enabled == true)
                        {
                            lastFocus = _totalInfo.Slip.btnTender;
                        }
                        lastFocus.Focus();
                        EndInternalUpdate();
                        return true;
                    }
                    // Tab anywhere else returns false without calling the base method.
                    return false;
                }
            }

            // Ctrl+Shift+Alt+F12 opens a debug window over the receipt's sale items as a child of
            // the same MDI parent. The key is still passed to the base method afterwards.
            if ((keyData & Keys.F12) == Keys.F12 && (keyData & Keys.Control) == Keys.Control && (keyData & Keys.Shift) == Keys.Shift && (keyData & Keys.Alt) == Keys.Alt)
            {
                new CashRegisterDebugForm(cashRegisterProcessComponent.CurrentReceipt.SaleItems) { MdiParent = this.MdiParent }.Show();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            // For every system-command message, such as minimize, restore or window-menu commands,
            // BeginActivate is posted so that it runs after the message has been handled. Base
            // processing is not held back.
            if (m.Msg == WM_SYSCOMMAND)
                base.BeginInvoke(new ThreadStart(BeginActivate));

            base.WndProc(ref m);
        }


        public event EventHandler TenderClose;

        public event EventHandler TenderCompleted;

        public event EventHandler CRUCMClose;

        public void MakePOSInitialPage()
        {
            // Only records the page. The value is read wherever _initialPage is used.
            this._initialPage = POSPages.MainPOSPage;
        }

        internal void ExtService_Click(object sender, EventArgs e)
        {
            // The provider key comes from the controller context's Tag. Anything that is not a
            // bill-payment command is ignored.
            var serviceProviderType = _controller.Context.Tag as string;

            if (!FrmWizard.IsBillPaymentCommand(serviceProviderType))
            {
                return;
            }
            // The retention tool provider needs its own permission. Without it the user gets a
            // message and no wizard runs.
            if (serviceProviderType == "BILLPAYMENT_TW222")
            {
                if (WirelessClient.ApplicationClient.ItemPermission("M002F001") == wscommon.Accessible.Yes)
                    FrmWizard.ExecuteWizard(this, serviceProviderType, Config.CRRN);
                else
                    MessageBox.Show("You do not have permissions on 2-2-2 Retention Tool", ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.OK);

                return;
            }

            bool isCustomerMandatory;
            // A customer is required only when the provider's IsCustomerMandatory property parses
            // as true. A value that does not parse counts as not mandatory.
            if (bool.TryParse(FrmWizard.GetServiceProvider(serviceProviderType, Config.CRRN).properties["IsCustomerMandatory"], out isCustomerMandatory) && isCustomerMandatory)
            {
                if (Customer == null)
                {
                    MessageBox.Show("No customer selected. Please choose customer in cash register.", ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.OK);
                    return;
                }
            }
            FrmWizard.ExecuteWizard(this, serviceProviderType, Config.CRRN);
        }

        internal void btnAddActivation_Click(object sender, EventArgs e)
        {
            // With no customer, the user is asked first, and answering No cancels. Answering Yes
            // subscribes two handlers to the customer selector and opens it, and those handlers
            // receive the result of the selection.
            if (this.Customer == null)
            {
                if (DialogResult.No == MessageBox.Show(ResManager.GetString(ResourceMessage.CreditCheckManualQuestion), ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;

                CustomerPanel.Slip.etb_Customer.FinishSelecting += new EventHandler(etb_Customer_FinishSelecting);
                CustomerPanel.Slip.etb_Customer.SelectedObjectChanged += new EventHandler(etb_Customer_SelectedObjectChanged_ForActivation);
                CustomerPanel.Slip.etb_Customer.FireButtonSelect();
            }
            else
            {
                AddNewActivetion();
            }
        }

        internal void btnEddEPin_Click(object sender, EventArgs e)
        {
            AddNewEPin();
        }

        internal void btnPreCash_Click(object sender, EventArgs e)
        {
            // Starts the wizard under a fixed provider key with the configured CRRN. No permission
            // check is made here.
            FrmWizard.ExecuteWizard(this, "BILLPAYMENT_PRECASH", Config.CRRN);
        }

        internal void btnAlreren_Click(object sender, EventArgs e)
        {
            FrmWizard.ExecuteWizard(this, "BILLPAYMENT_ALREREN", Config.CRRN);
        }

        private void AddNewPreCash()
        {
            // Checks the permission and shows the resource message before anything is created. The
            // screen is then created by type and assembly name, with this form as its only
            // constructor argument.
            if (WirelessClient.ApplicationClient.ItemPermission("M010A002S006F000") != wscommon.Accessible.Yes)
            {
                MessageBox.Show(Properties.Resources.PreCashPermission, ResManager.DefaultMessageCaption);
                return;
            }

            TaskManager.Instance.CreateForm("ValnoLia.Client.PreCash.PreCashScreen", "ValnoLia.Client.PreCash", new object[] { this });
        }

        public void ShowTimeAndAttendance()
        {
            FrmWizard.ExecuteWizard(this, "TIMEANDATTENDANCE", Config.CRRN);
        }

        private void AddNewAlreren()
        {
            // Creates the screen by type and assembly name with this form as its argument. No
            // permission check is made here.
            TaskManager.Instance.CreateForm("WirelessClient.Manage.Alreren.AlrerenScreen", "ClientLibrary", new object[] { this });
        }

        private void CashRegisterForm_Activated(object sender, EventArgs e)
        {
            // Puts the active grid cell into edit mode when the form is activated, so typing goes
            // straight into the grid.
            dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void CashRegisterForm_Activated_1(object sender, EventArgs e)
        {
            // Runs BeginActivate directly. The WndProc override posts the same call for system
            // commands.
            BeginActivate();
        }
    }
}
