/*
 * Turns a finished activation into a bundle of receipt lines and applies financing programs to
 * those lines. It also holds bundle numbering helpers, register open and close entry points, and
 * menu handlers. AddActivation builds the activation, phone, down payment, warranty, SIM and
 * deposit lines and stamps them with one bundle number from GetNextBundle. It pushes each line
 * through the new-line editor, then walks the whole receipt to turn a plain deposit into a down
 * payment, apply SetFinancingParams to financed lines of that bundle, and drop unsellable
 * serialized lines during returns. SetDownPayment and SetFinancingParams change SaleItem objects
 * in place, so they also work on lines already on the receipt. The open and close register forms
 * are created on first use and created again once disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ValnoLia.Client.Opos;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.Documents.UI.Core;

using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Security;

using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.Branding;
using ValnoLia.Client.BinRuleManager;
using ValnoLia.Client.JalneLor;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Contract.Extensions;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using SB = System.Data.SqlClient;

using ValnoLia.Modules.Contract.TIO;

using CefSharp;
using CefSharp.WinForms;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister
    {

        #region Cashless Device Functions

        /// <summary>
        /// Serializes the request to XML, encodes it as ASCII and returns it as Base64. With
        /// ASCIIEncoding, any character outside ASCII becomes '?' before encoding.
        /// </summary>
        private string GetTIOInstructionString(TIOServiceSchema request)
        {
            return Convert.ToBase64String(new ASCIIEncoding().GetBytes(request.GetXml()));
        }

        #endregion

        /// <summary>
        /// Builds the lines in a fixed order: activation, phone, down payment, warranty, SIM, then
        /// a plain deposit. All of them share one bundle number and are added to the receipt one by
        /// one. A second pass over the full receipt then applies financing and return cleanup.
        /// sActivationStringData is a '^'-separated record. Fields 16, 27 and 28 must hold
        /// integers. Field 29 may be blank. Fields from 34 onward, in groups of four, carry plan
        /// option IDs.
        /// </summary>
        void ICashRegister.AddActivation(string sActivationStringData, System.Data.DataRow oActivation, object minPrice, object m_EsnSimMinPrice, System.Data.DataRow oPhone, System.Data.DataRow oSim, System.Data.DataRow oDeposit, decimal mrc, int carrierId, string planOptionIDList, decimal paidOutDeposit, int cartBundleId)
        {
            // Every line in the bundle is added with quantity 1.
            int newlineQuantity = 1;

            ArrayList bundleItems = new ArrayList();
            SaleItem actItem = new SaleItem();
            actItem.ProductID = (int)oActivation["ProductID"];
            actItem.Description = (string)oActivation["Description"];
            actItem.ProductType = "ACT";
            actItem.Tax = 0;
            actItem.Quantity = newlineQuantity;
            actItem.ProductCost = (decimal)oActivation["ProductCost"];
            actItem.UnitPrice = (decimal)oActivation["UnitPrice"];
            actItem.ActivationInfo = (string)oActivation["ActivationInfo"];

            bundleItems.Add(actItem);
            actItem.IsCompleted = true;

            actItem.ProductDescription = new ProductDescription();
            actItem.ProductDescription.MRC = mrc;
            actItem.ProductDescription.ProductInstructionsData = sActivationStringData;
            actItem.ReasonCode = this.defaultReasonID;

            // Field 10 of the '|'-separated ActivationInfo marks a free phone. If there are fewer
            // than 11 fields, or the field does not parse as a bool, the phone is treated as not
            // free.
            string[] activationInfo = actItem.ActivationInfo.Split('|');
            bool isFreePhone = false;
            if (activationInfo.Count() > 10)
            {
                Boolean.TryParse(activationInfo[10], out isFreePhone);
            }
            List<PlanOption> listAddedPlanOptions = new List<PlanOption>();
            string[] activationDataArray = sActivationStringData.Split('^');
            // Takes every fourth field from index 34 and stops before the last four fields. For
            // example, 46 fields give i = 34 and 38, and 42 is excluded because it is not below 46
            // - 4. Each chosen field must convert to an int, or Convert.ToInt32 throws.
            for (int i = 34; i < activationDataArray.Length - 4; i += 4)
            {
                int ppOptionID = Convert.ToInt32(sActivationStringData.Split('^')[i]);
                listAddedPlanOptions.Add(new PlanOption(ppOptionID, null, null, 0m));
            }

            // The bundle number is taken before any line of this activation is added. Every new
            // line then gets the same number, and the financing lookups and the receipt pass below
            // can find them by it.
            int nextBundle = this.GetNextBundle();

            FinancingProgram fp = null;
            if (oPhone != null)
            {
                // A phone flagged IsFinanced is matched to its program by QUAVONIXId. Otherwise the
                // program is looked up from the phone, bundle, activation, the program ID in field
                // 28 and the chosen plan options. A null result means the phone is not financed.
                if (oPhone.Table.Columns.Contains("IsFinanced") && oPhone.Field<bool>("IsFinanced"))
                {
                    fp = this.FinManager.SearchProgramByName(oPhone.Field<string>("QUAVONIXId"));
                }
                else
                {
                    fp = this.FinManager.SearchProgram(
                        (int)oPhone["ProductID"], nextBundle, actItem.ProductID,
                        Convert.ToInt32(sActivationStringData.Split('^')[28]), listAddedPlanOptions, carrierId);
                }
            }
            // True only when a program was found. With no phone row, fp stays null and the phone
            // counts as not financed.
            bool isPhoneFinanced = fp != null;
            bool doNotSetDeposit = false;

            SaleItem phoneItem = null;
            SaleItem phoneDownPaymentItem = null;
            // The flag is read from the first row of ww_DBInfo. It decides whether deposits reduce
            // the phone price here and in the receipt pass below.
            bool isVELTADEXCustomizationEnabled = (bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"];
            if (oPhone != null)
            {
                decimal phoneCost = (decimal)oPhone["UnitPrice"];
                string phoneDesciption = (string)oPhone["Description"];
                string phoneSerial = (string)oPhone["Serial"];

                // Without the customization, a financed or free phone is priced net of deposits.
                // For example, a 500 phone with 100 paid out and a 50 deposit gives depositSum
                // 150, so phoneCost becomes 350. If the deposits reach or pass the price, the
                // price becomes 0.
                if (!isVELTADEXCustomizationEnabled && (isPhoneFinanced || isFreePhone) )
                {
                    decimal depositSum = 0M;
                    if (paidOutDeposit > 0)
                    {
                        depositSum += paidOutDeposit;
                    }

                    if (oDeposit != null)
                    {
                        decimal depositPrice = (decimal)oDeposit["UnitPrice"];
                        decimal depositCost = (decimal)oDeposit["ProductCost"];
                        // Only a positive deposit becomes a down payment line (product 967). A
                        // zero or negative deposit is left for the plain deposit step further
                        // down.
                        if (depositPrice > 0)
                        {
                            phoneDownPaymentItem = new SaleItem();
                            SetDownPayment(phoneDownPaymentItem, depositPrice, newlineQuantity, phoneDesciption, phoneSerial, depositCost, fp);
                            depositSum += phoneDownPaymentItem.UnitPrice;
                        }
                    }

                    if (depositSum < phoneCost)
                    {
                        phoneCost -= depositSum;
                    }
                    else
                    {
                        phoneCost = 0M;
                    }
                }

                phoneItem = new SaleItem();
                phoneItem.ProductID = (int)oPhone["ProductID"];
                phoneItem.Description = phoneDesciption;
                // A negative price is moved into Discount and the unit price set to 0. For
                // example, -20 gives UnitPrice 0 and Discount 20. A non-negative price passes
                // through unchanged.
                phoneItem.UnitPrice = phoneCost >= 0M ? Math.Abs(phoneCost) : 0M;
                phoneItem.Discount = phoneCost < 0M ? Math.Abs(phoneCost) : 0M;
                phoneItem.EquipmentRebate = 0M;
                phoneItem.ProductType = "PRD";
                phoneItem.Serial = phoneSerial;

                phoneItem.Tax = Convert.ToDouble(oPhone["Tax"]);
                phoneItem.ProductCost = (decimal)oPhone["ProductCost"];
                phoneItem.Quantity = newlineQuantity;
                phoneItem.IsCompleted = true;
                phoneItem.ReasonCode = this.defaultReasonID;

                ProductDescription upc = new ProductDescription();
                upc.ProductID = phoneItem.ProductID;
                upc.ShortDescription = phoneItem.Description;
                upc.Serial2 = (string)oPhone["Serial2"];
                upc.ProductCost = phoneItem.ProductCost;

                phoneItem.QUAVONIXId = oPhone.Field<string>("QUAVONIXId");
                upc.IsFinanced = oPhone.Field<bool>("IsFinanced");
                // A null or DBNull minPrice counts as a minimum price of 0.
                upc.MinPrice = minPrice == null || minPrice is DBNull ? 0 : Convert.ToDecimal(minPrice);
                upc.Serial = phoneItem.Serial;
                upc.SystemCategory = 1;

                // int.Parse throws if field 16, 27 or 28 is not an integer. Field 29 uses
                // TryParse, so a bad value leaves the carrier type at 0.
                string[] dataArray = sActivationStringData.Split('^');
                int activationType = int.Parse(dataArray[16]);
                int finProgramTypeId = int.Parse(dataArray[27]);
                int finProgramId = int.Parse(dataArray[28]);
                int carrierTypeId = 0;
                int.TryParse(dataArray[29], out carrierTypeId);


                // Stock data looked up with the activation context can override pricing. Discount,
                // rebate and min price are copied only when the stock discount is positive. Tax
                // values and tax lists are copied whenever stock data is found.
                ProductDescription phoneProductDescriptionStock = GetProductDescriptionStockActivation(phoneItem.ProductID, phoneItem.Serial, true, activationType, finProgramTypeId, finProgramId, carrierTypeId, planOptionIDList);
                if (phoneProductDescriptionStock != null)
                {
                    if (phoneProductDescriptionStock.Discount > 0)
                    {
                        upc.MinPrice = phoneProductDescriptionStock.MinPrice;
                        upc.Discount = phoneProductDescriptionStock.Discount;
                        upc.EquipmentRebate = phoneProductDescriptionStock.EquipmentRebate;

                        // Discount and rebate are each capped at the unit price. For example, with
                        // a unit price of 100, a stock discount of 150 gives a line discount of
                        // 100.
                        phoneItem.Discount = (phoneProductDescriptionStock.Discount > phoneItem.UnitPrice) ? phoneItem.UnitPrice : phoneProductDescriptionStock.Discount;
                        phoneItem.EquipmentRebate = (phoneProductDescriptionStock.EquipmentRebate > phoneItem.UnitPrice) ? phoneItem.UnitPrice : phoneProductDescriptionStock.EquipmentRebate;
                    }

                    upc.TaxValue = phoneProductDescriptionStock.TaxValue;
                    phoneItem.Tax = phoneProductDescriptionStock.TaxValue;
                    phoneItem.TaxList = phoneProductDescriptionStock.TaxList;
                    upc.IsTaxable = phoneProductDescriptionStock.IsTaxable;
                    upc.TaxList = phoneProductDescriptionStock.TaxList;
                }

                phoneItem.ProductDescription = upc;

                // The phone counts as activated when the integer parameter
                // CashRegister.BundledActivated is above 0.
                phoneItem.IsActivatedPhone = Convert.ToBoolean((int)Config.GetConfigurationParameter("CashRegister.BundledActivated") > 0);
                phoneItem.IsPhoneActivatedforCoupons = true;
                phoneItem.ActivatedPhoneRetailPrice = this.GetActivatedPhoneRetailPrice(phoneItem.ProductID, WirelessClient.ApplicationClient.GetCurrentStoreIdentity());

                ProductDescription warrantyDiscountItem = null;

                // A free phone is marked financed just like one with a program. If the program
                // names a service product, the first ';'-separated entry of ServiceProduct must be
                // an integer product ID. That product's discount description becomes an extra
                // warranty line.
                if (isPhoneFinanced || isFreePhone)
                {
                    phoneItem.ProductDescription.IsFinanced = true;
                    if (fp != null && !string.IsNullOrEmpty(fp.ServiceProduct))
                    {
                        int productId = Convert.ToInt32(fp.ServiceProduct.Split(';')[0]);
                        warrantyDiscountItem = this.GetProductDescriptionStockDiscount(productId, null, true);
                    }
                }

                bundleItems.Add(phoneItem);
                // A down payment built here sets doNotSetDeposit, so the same deposit row is not
                // added a second time as a plain deposit line.
                if (phoneDownPaymentItem != null)
                {
                    bundleItems.Add(phoneDownPaymentItem);
                    doNotSetDeposit = true;
                }
                if (warrantyDiscountItem != null)
                {
                    SaleItem warantyItem = new SaleItem();
                    warantyItem = (SaleItem)warrantyDiscountItem;
                    // LookUp holds the warranty product ID as text.
                    warantyItem.LookUp = Convert.ToString(warrantyDiscountItem.ProductID);
                    bundleItems.Add(warantyItem);
                }
            }

            // The SIM line gets pricing from its own stock data. The phone's stock data, looked up
            // again without activation context, is used only for a starting tax value and for the
            // LinkSimFreeSell flag.
            if (oSim != null)
            {
                ProductDescription phoneProductDescriptionStock = null;
                if (phoneItem != null)
                {
                    phoneProductDescriptionStock = this.GetProductDescriptionStock(phoneItem.ProductID, phoneItem.Serial, true);
                }
                SaleItem simItem = new SaleItem();
                simItem.ProductID = (int)oSim["ProductID"];
                simItem.Description = (string)oSim["Description"];
                simItem.ProductCost = (decimal)oSim["ProductCost"];
                decimal simPrice = (decimal)oSim["UnitPrice"];
                // A negative SIM price becomes a discount, as for the phone. The unit price itself
                // is set further down, in either the free-SIM branch or the else branch.
                simItem.Discount = simPrice < 0M ? Math.Abs(simPrice): 0M;
                simItem.EquipmentRebate = 0M;
                simItem.ProductType = "PRD";
                simItem.Serial = (string)oSim["Serial"];
                simItem.Quantity = newlineQuantity;
                simItem.Tax = Convert.ToDouble(oSim["Tax"]);
                simItem.IsCompleted = true;
                simItem.ReasonCode = this.defaultReasonID;

                ProductDescription upc = new ProductDescription();
                upc.ProductID = simItem.ProductID;
                upc.ShortDescription = simItem.Description;
                if (phoneProductDescriptionStock != null)
                {
                    upc.TaxValue = phoneProductDescriptionStock.TaxValue;
                }
                upc.Serial = simItem.Serial;
                upc.SystemCategory = 2;
                // A null or DBNull SIM minimum price counts as 0.
                upc.MinPrice = m_EsnSimMinPrice == null || m_EsnSimMinPrice is DBNull ? 0 : Convert.ToDecimal(m_EsnSimMinPrice);

                ProductDescription simProductDescriptionStock = this.GetProductDescriptionStock(simItem.ProductID, simItem.Serial, true);
                // Stock discount, rebate and min price replace the defaults only when the stock
                // discount is positive.
                if (simProductDescriptionStock != null && simProductDescriptionStock.Discount > 0)
                {
                    upc.MinPrice = simProductDescriptionStock.MinPrice;
                    upc.Discount = simProductDescriptionStock.Discount;
                    upc.EquipmentRebate = simProductDescriptionStock.EquipmentRebate;

                    simItem.Discount = simProductDescriptionStock.Discount;
                    simItem.EquipmentRebate = simProductDescriptionStock.EquipmentRebate;
                }
                simItem.ProductDescription = upc;
                // This tax value comes from the phone's stock data or the default. It is replaced
                // below by the SIM's own stock tax.
                simItem.Tax = simItem.ProductDescription.TaxValue;

                // When the phone's stock allows a linked SIM for free and the SIM stock has a
                // master product, the SIM is sold at 0. The minimum price is cleared before the
                // price is zeroed.
                if (phoneProductDescriptionStock != null && phoneProductDescriptionStock.LinkSimFreeSell && simProductDescriptionStock.MasterProductID != null)
                {
                    if (simItem.ProductDescription.MinPrice > 0M)
                    {
                        simItem.ProductDescription.MinPrice = 0M;
                    }
                    // If any of these assignments throws ProductPriceInvalidValueException, its
                    // message is shown as a warning and the SIM is still added with whatever
                    // values were set.
                    try
                    {
                        simItem.ProductDescription.Discount = 0;
                        simItem.ProductDescription.EquipmentRebate = 0;
                        simItem.Discount = 0;
                        simItem.EquipmentRebate = 0;
                        simItem.UnitPrice = 0;
                    }
                    catch (ProductPriceInvalidValueException ex)
                    {
                        MessageBox.Show(this, ex.Message, ResManager.GetString(ResourceMessage.Warning), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    simItem.UnitPrice = simPrice >= 0M ? Math.Abs(simPrice) : 0M;
                }

                // Cost, taxability, tax value and tax list always come from the SIM's stock data,
                // whichever price branch ran.
                simItem.ProductDescription.ProductCost = simProductDescriptionStock.ProductCost;
                simItem.ProductDescription.IsTaxable = simProductDescriptionStock.IsTaxable;
                simItem.ProductDescription.TaxList = simProductDescriptionStock.TaxList;
                simItem.ProductCost = simProductDescriptionStock.ProductCost;
                simItem.Tax = simProductDescriptionStock.TaxValue;
                simItem.TaxList = simProductDescriptionStock.TaxList;

                bundleItems.Add(simItem);
            }

            // A deposit becomes a plain line only if no down payment line was built for the phone.
            // For a financed phone without the customization, the receipt pass below may still
            // turn this line into a down payment.
            if (!doNotSetDeposit && oDeposit != null)
            {
                phoneDownPaymentItem = new SaleItem();
                phoneDownPaymentItem.ProductID = (int)oDeposit["ProductID"];
                phoneDownPaymentItem.Description = (string)oDeposit["Description"];
                phoneDownPaymentItem.UnitPrice = (decimal)oDeposit["UnitPrice"];
                phoneDownPaymentItem.ProductType = "PRD";
                phoneDownPaymentItem.Quantity = newlineQuantity;
                phoneDownPaymentItem.ProductCost = (decimal)oDeposit["ProductCost"];
                phoneDownPaymentItem.IsCompleted = true;

                ProductDescription upc = new ProductDescription();
                upc.ProductID = phoneDownPaymentItem.ProductID;
                upc.ShortDescription = phoneDownPaymentItem.Description;
                // The tax is computed by SaleItemHelper for this line. IsTaxable is false and
                // SystemCategory is -1, the same as for a down payment line.
                upc.TaxValue = (double)SaleItemHelper.CalculateTax(null, null, null, 0, phoneDownPaymentItem, this.TaxCalculator, false, null, 0);
                upc.IsTaxable = false;
                upc.Serial = phoneDownPaymentItem.Serial;
                upc.SystemCategory = -1;

                phoneDownPaymentItem.ProductDescription = upc;
                phoneDownPaymentItem.ReasonCode = this.defaultReasonID;
                bundleItems.Add(phoneDownPaymentItem);
            }

            // Each line of the bundle gets Guid.Empty as its SI_BundleID.
            Guid extendedWarrantyBundleId = Guid.Empty;
            string phoneNumber = null;


            // Finds the text after "Mobile# " in the form (NNN) NNN-NNNN in the activation
            // description. If there is no match, every line keeps a null phone number.
            Match m = Regex.Match((string)oActivation["Description"], @"Mobile\# (?<num>\([0-9]{3}\) [0-9]{3}-[0-9]{4})");
            if (m.Success)
            {
                phoneNumber = m.Groups["num"].Value;
            }
            // Each line is stamped with the bundle IDs, phone number and cart bundle.
            // BeginEditNewLine then opens a fresh editing line before SetCurrentSaleItem places
            // the item, so each item lands on its own line.
            foreach (SaleItem item in bundleItems)
            {
                item.BundleID = nextBundle;
                item.BundleIDInternal = nextBundle;
                item.SI_BundleID = extendedWarrantyBundleId;
                item.PhoneNumber = phoneNumber;
                item.CartBundleId = cartBundleId;

                this.BeginEditNewLine();
                this.SetCurrentSaleItem(item, true, true);
            }

            // Offers suggested items for each non-activation line in order. It stops at the first
            // line for which ShowSuggestItem returns false.
            foreach (SaleItem si in bundleItems)
            {
                if ("ACT" != si.ProductType && !this.ShowSuggestItem(si, true))
                {
                    break;
                }
            }

            // _quietDelete stays set for the whole pass and the deletions below. The finally block
            // clears it even if something throws.
            try
            {
                this._quietDelete = true;
                // Walks every receipt line, not only the new bundle. Lines to remove are collected
                // first and deleted after the loop, so the receipt collection is not changed while
                // it is being enumerated.
                List<SaleItem> itemsToDelete = new List<SaleItem>(this.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count);
                foreach (SaleItem i in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    try
                    {
                        if (i.ProductDescription != null)
                        {
                            // In return modes, a serialized line whose Quantity is zero or below
                            // is removed, unless Sales.AllowNegativeSale is true.
                            if (this.Mode == CashRegisterModeType.ReturnNoReceipt || this.Mode == CashRegisterModeType.ReturnUsingReceipt)
                            {
                                if (i.ProductDescription.Quantity <= 0 && i.ProductDescription.InventoryType == InventoryType.SerializedItem && !((bool)Config.GetConfigurationParameter("Sales.AllowNegativeSale")))
                                {
                                    itemsToDelete.Add(i);
                                }
                            }
                            // Only financed lines of the bundle just added are given financing
                            // here. Lines of earlier bundles are left as they are.
                            if (i.ProductDescription.IsFinanced && i.BundleID == nextBundle)
                            {
                                // Lines with a QUAVONIXId keep the program found earlier. Other lines
                                // look up a program by product and bundle, which can return null.
                                fp = !string.IsNullOrEmpty(i.QUAVONIXId) ? fp : this.FinManager.SearchProgram(i.ProductDescription.ProductID, i.BundleID, (string)null);

                                #region Financing

                                // When the customization is off, a plain deposit line is turned
                                // into a down payment line (967) with the final program name, and
                                // its amount is taken off the financed line, floored at zero. A
                                // down payment already built as 967 skips this step: its amount
                                // was taken off the phone price when it was built.
                                if (!isVELTADEXCustomizationEnabled && phoneDownPaymentItem != null && phoneDownPaymentItem.UnitPrice > 0 && phoneDownPaymentItem.ProductID != 967)
                                {
                                    // Every receipt line of this bundle with the deposit's product
                                    // ID is rewritten as a 967 down payment named after the final
                                    // program. This needs a program; with fp null, no line is
                                    // rewritten, but the price is still reduced below.
                                    foreach (SaleItem t in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                                    {
                                        if (t.BundleID == i.BundleID && t.ProductID == phoneDownPaymentItem.ProductID && fp != null)
                                        {
                                            SetDownPayment(t, (decimal)oDeposit["UnitPrice"], newlineQuantity, (string)oPhone["Description"], (string)oPhone["Serial"], (decimal)oDeposit["ProductCost"], fp);
                                        }
                                    }
                                    // For example, a financed line at 400 with a 100 down payment
                                    // drops to 300. A down payment of 500 drops it to 0.
                                    if (i.UnitPrice > phoneDownPaymentItem.UnitPrice)
                                    {
                                        i.UnitPrice -= phoneDownPaymentItem.UnitPrice;
                                    }
                                    else
                                    {
                                        i.UnitPrice = 0;
                                    }
                                }

                                this.SetFinancingParams(i, fp);
                                #endregion Financing
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one line is shown as a warning, and the loop goes on with
                        // the next line.
                        MessageBox.Show(this, ex.Message, ResManager.GetString(ResourceMessage.Warning), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Each line is found in the grid by its current index in the receipt. The index is
                // looked up again on every pass because earlier deletions shift it. The row is
                // selected and activated and pending UI messages are run before the delete handler
                // acts on the active row. Failures are ignored.
                foreach (SaleItem i in itemsToDelete)
                {
                    try
                    {
                        UltraGridRow row = this.dgSaleItems.Rows[this.cashRegisterProcessComponent.CurrentReceipt.SaleItems.IndexOf(i)];
                        row.Selected = true;
                        row.Activate();
                        Application.DoEvents();
                        btnDeleteSaleItem_Click(this, EventArgs.Empty);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                this._quietDelete = false;
            }
            this.SetPreviusObserverStateEmpty();

            // The net width is unchanged. The two assignments only make the grid go through a
            // column resize.
            dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].Width += 1;
            dgSaleItems.DisplayLayout.Bands[0].Columns["Description"].Width -= 1;
        }

        /// <summary>
        /// Rewrites the given item in place as a down payment, product 967. Its description names
        /// the phone, its serial and the program, or "Undefined" when fp is null. Tax comes from
        /// SaleItemHelper, the line is not taxable and SystemCategory is -1. It works the same for
        /// a new item and for a line already on the receipt.
        /// </summary>
        private void SetDownPayment(SaleItem depositItem, decimal depositPrice, int defaultQuantity, string phoneDescription, string phoneSerial, decimal productCost, FinancingProgram fp)
        {
            depositItem.ProductID = 967;
            depositItem.Description = string.Format("Down Payment; collected for {0} serial# {1}; {2}", phoneDescription, phoneSerial, fp != null ? fp.ProgramName : "Undefined");
            depositItem.UnitPrice = depositPrice;
            depositItem.ProductType = "PRD";
            depositItem.Quantity = defaultQuantity;
            depositItem.ProductCost = productCost;
            depositItem.IsCompleted = true;

            ProductDescription upc = new ProductDescription();
            upc.ProductID = depositItem.ProductID;
            upc.ShortDescription = depositItem.Description;
            upc.TaxValue = (double)SaleItemHelper.CalculateTax(null, null, null, 0, depositItem, this.TaxCalculator, false, null, 0);
            upc.IsTaxable = false;
            upc.Serial = depositItem.Serial;
            upc.SystemCategory = -1;

            depositItem.ProductDescription = upc;
            depositItem.ReasonCode = this.defaultReasonID;
        }

        void ICashRegister.SetFinancingProgramParams(SaleItem sourceItem, string quavonixId)
        {
            // If no program matches the QUAVONIXId, the item is left unchanged.
            FinancingProgram fp = this.FinManager.SearchProgramByName(quavonixId);
            {
                if (fp != null)
                {
                    SetFinancingParams(sourceItem, fp);
                }
            }
        }

        /// <summary>
        /// Applies a program to a financed line in place and then refreshes the totals.
        /// FinancingPOSUnitPrice and TaxCollector are compared as exact strings, so any other text
        /// skips those branches. fp must not be null, because its members are read without a check.
        /// </summary>
        private void SetFinancingParams(SaleItem phoneItem, FinancingProgram fp)
        {
            phoneItem.ProductDescription.IsFinanced = true;
            phoneItem.ProductDescription.IsProfit = fp.CalculateAsProfit;
            // A program with POS unit price "$0.00" sells the device at 0. The financed amount
            // then stays 0, because only "Retail Price" computes one.
            if (fp.FinancingPOSUnitPrice == "$0.00")
            {
                phoneItem.UnitPrice = 0M;
            }

            // If the carrier collects tax, the line's tax value and tax lists are cleared. "Dealer
            // (based on MSRP)" instead loads the retail price and sets FinancingDealerMSRP on the
            // tax calculator's options. Nothing in this method clears that option again.
            if (fp.TaxCollector == "Carrier")
            {
                phoneItem.ProductDescription.TaxValue = 0;
                phoneItem.Tax = 0;
                phoneItem.ProductDescription.TaxList = phoneItem.TaxList = null;
            }
            else if (fp.TaxCollector == "Dealer (based on MSRP)")
            {
                phoneItem.ActivatedPhoneRetailPrice = this.GetActivatedPhoneRetailPrice(phoneItem.ProductID, WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
                TaxCalculator._options.FinancingDealerMSRP = true;
            }
            decimal activationCost = 0M;

            // The financed amount is computed from the extended price. With no initial
            // installment, it is the price less FinancingCalculatedInstallment percent of the
            // price; for example, 600 with 25 gives 600 - 150 = 450. Otherwise it is the price
            // less the installment value, floored at 0; for example, 600 - 100 gives 500.
            if (fp.FinancingPOSUnitPrice == "Retail Price")
            {
                if (fp.FinancingInitialInstallment == 0)
                {
                    activationCost = phoneItem.ExtendedPrice - phoneItem.ExtendedPrice / 100 * (decimal)fp.FinancingCalculatedInstallment;
                }
                else
                {
                    activationCost = phoneItem.ExtendedPrice - fp.FinancingInitialInstallmentValue;
                    if (activationCost < 0M)
                    {
                        activationCost = 0M;
                    }
                }
				// With the customization on, the description keeps its text, and a negative amount
				// from the percentage formula is not floored.
				if ((bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
                {
                    if (activationCost > 0)
                    {
                        phoneItem.Description = string.Format("{0}",
                            phoneItem.Description);
                    }
                }
                else
                {
                    if (activationCost < 0M)
                    {
                        activationCost = 0M;
                    }
                    // Only the text before the first ';' is kept before MSRP, the financed amount
                    // and the program name are added. Running this again on the same line
                    // therefore replaces the suffix instead of stacking it. Amounts are formatted
                    // with the current culture's currency format.
                    if (!fp.DoNotUpdateDeviceDescr)
                    {
                        phoneItem.Description = string.Format("{0}; MSRP: {1}; Financed: {2}; {3}",
                            phoneItem.Description.Split(';')[0],
                            this.GetActivatedPhoneRetailPrice(phoneItem.ProductID, WirelessClient.ApplicationClient.GetCurrentStoreIdentity()).ToString("C"),
                            activationCost.ToString("C"),
                            fp != null ? fp.ProgramName : "Undefined");
                    }
                }
            }

            // FinancedAmount stays 0 unless the program's POS unit price is "Retail Price".
            phoneItem.IsCarrierCompensated = fp.IsCarrierCompensated;
            phoneItem.FinancedAmount = activationCost;
            RefreshTotals();
        }

        /// <summary>
        /// Queries "Products" by store and product ID and returns the RetailSalePrice of the first
        /// result.
        /// </summary>
        private decimal GetActivatedPhoneRetailPrice(int productid, int storeid)
        {
            MelreVex.Business.Ps_ProductsItem item = new MelreVex.Business.Ps_ProductsItem();
            item.StoreId = storeid;
            item.ID = productid;

            ServiceMessage message = new ServiceMessage();
            message.AddQuery("Products", item);
            return ((TransportFacade.GetItems(message, null).GetValue("Products") as BusinessBase.FLCollection)[0] as MelreVex.Business.Ps_ProductsItem).RetailSalePrice;
        }

        /// <summary>
        /// Returns one more than the highest BundleID on the receipt. The new-line placeholder and
        /// lines with negative quantity are skipped. For example, an empty receipt gives 1, and
        /// bundles 1 and 3 give 4.
        /// </summary>
        private int GetNextBundle()
        {
            int maxID = 0;
            foreach (SaleItem item in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (item != this.NewLineItem && item.Quantity >= 0) //Don't include NewLine so we always get the next number.
                {
                    SaleItem internalItem = item;
                    if (internalItem.BundleID > maxID)
                    {
                        maxID = internalItem.BundleID;
                    }
                }
            }
            return (maxID + 1);
        }

        /// <summary>
        /// Same scheme as GetNextBundle but over BundleIDInternal. Only the new-line placeholder is
        /// skipped, so negative-quantity lines count here.
        /// </summary>
        private int GetNextBundleInternal()
        {
            int maxID = 0;
            foreach (SaleItem item in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (item != this.NewLineItem) //Don't include NewLine so we always get the next number.
                {
                    SaleItem internalItem = item;
                    if (internalItem.BundleIDInternal > maxID)
                    {
                        maxID = internalItem.BundleIDInternal;
                    }
                }
            }
            return (maxID + 1);
        }

        /// <summary>
        /// Returns a new random Guid on every call.
        /// </summary>
        private Guid GetNextSIBundleInternal()
        {
            return Guid.NewGuid();
        }

        public string BaseCardTransactionIdForReturn { get; set; }

        public string BaseCardTransactionOrderIDForReturn { get; set; }

        /// <summary>
        /// Creates the close register form on first use, or again after it has been disposed. The
        /// form is made an MDI child of the main form and frm_Closed is hooked to it. Creation
        /// happens inside a lock on the form.
        /// </summary>
        private Form CashRegisterCloseForm
        {
            get
            {
                lock (this)
                {
                    if ((this._cashRegisterCloseForm == null) || (this._cashRegisterCloseForm.IsDisposed))
                    {
						this._cashRegisterCloseForm = (Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.Sales_CloseCashRegister);
                        this._cashRegisterCloseForm.MdiParent = WirelessClient.ApplicationClient._MainForm;
                        this._cashRegisterCloseForm.Closed += new EventHandler(frm_Closed);
                    }
                }
                return this._cashRegisterCloseForm;
            }
        }

        /// <summary>
        /// Same lazy creation as the close form, for the open register template.
        /// </summary>
        private Form CashRegisterOpenForm
        {
            get
            {
                lock (this)
                {
                    if ((this._cashRegisterOpenForm == null) || (this._cashRegisterOpenForm.IsDisposed))
                    {
						this._cashRegisterOpenForm = (Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.Sales_OpenCashRegister);
                        this._cashRegisterOpenForm.MdiParent = WirelessClient.ApplicationClient._MainForm;
                        this._cashRegisterOpenForm.Closed += new EventHandler(frm_Closed);
                    }
                }
                return this._cashRegisterOpenForm;
            }
        }

        /// <summary>
        /// Does nothing when the close menu tool is disabled or the register is not open.
        /// CheckCashState runs only if the closing screen returns true. Any exception is swallowed.
        /// </summary>
        public void CloseCash()
        {
            if (!this.toolBarManager.Tools["miCloseRegister"].SharedProps.Enabled)
                return;

            if (!this.IsCashRegisterOpen)
                return;

            try
            {
                if (ClientLibraryLinker.Projects32Linker.ShowClosingScreen((Form)this))
                {
                    this.CheckCashState();
                }

            }
            catch
            {
            }
        }

        internal void miDropCash_Click(object sender, System.EventArgs e)
        {
            this.DropMoney();
        }

        internal void miNewReturnSimply_Click(object sender, EventArgs e)
        {
            this.NewReturnSimply();
        }

        /// <summary>
        /// Totals refresh is suppressed while NewReturn runs, then done once afterwards. If
        /// NewReturn throws, the finally block still clears the flag, but no refresh happens.
        /// </summary>
        internal void miNewReturn_Click(object sender, EventArgs e)
        {
            try
            {
                this._doNotRefreshTotals = true;

                this.NewReturn();

                this._doNotRefreshTotals = false;
                this.RefreshTotals();
            }
            finally
            {
                this._doNotRefreshTotals = false;
            }


        }

        /// <summary>
        /// The receipt, product and bundle are stored in fields before NewReturn is called, so they
        /// are in place for the return it starts.
        /// </summary>
        public void NewActivationReturn(string ReceiptNum, int ProductID, int BundleID)
        {
            this._receiptNum = ReceiptNum;
            this._productID = ProductID;
            this._bundleID = BundleID;
            this.NewReturn();
        }


        /// <summary>
        /// Does nothing when the open menu tool is disabled or the register is already open. Any
        /// exception from the opening screen or the state check is swallowed.
        /// </summary>
        public void OpenCash()
        {

            if (!this.toolBarManager.Tools["miOpenRegister"].SharedProps.Enabled)
                return;

            if (this.IsCashRegisterOpen)
                return;

            try
            {
                if (ClientLibraryLinker.Projects32Linker.ShowOpeningScreen((Form)this))
                {
                    // An opening ends the form's first pass (its pages open no document first),
                    // so CheckCashState takes the opened state.
                    firtsCreate = false;
                    this.CheckCashState();
                }
            }
            catch
            {
            }
        }


        internal void miPickUpCash_Click(object sender, System.EventArgs e)
        {
            this.PickUpMoney();
        }


        /// <summary>
        /// Like the other menu handlers here, it forwards to its button's handler only while that
        /// button is enabled. A menu command therefore cannot bypass a disabled button.
        /// </summary>
        private void miAddActivation_Click(object sender, System.EventArgs e)
        {
            if (this.btnAddActivation.Enabled)
            {
                this.btnAddActivation_Click(this, new System.EventArgs());
            }
        }


        private void miDeleteProduct_Click(object sender, System.EventArgs e)
        {
            if (this.btnDeleteSaleItem.Enabled)
            {
                this.btnDeleteSaleItem_Click(this, new System.EventArgs());
            }
        }


        private void miIncludeTax_Click(object sender, System.EventArgs e)
        {
            if (this.btnTaxIncluded.Enabled)
            {
                this.btnTaxIncluded_Click(this, new System.EventArgs());
            }
        }


        private void miNewSale_Click(object sender, EventArgs e)
        {
            this.NewSale();
        }


        /// <summary>
        /// Toggles the register by its current state. Each branch repeats its own enabled and state
        /// checks.
        /// </summary>
        private void miOpenCloseRegister_Click(object sender, System.EventArgs e)
        {
            if (this.IsCashRegisterOpen)
            {
                this.CloseCash();
            }
            else
            {
                this.OpenCash();
            }

        }


        /// <summary>
        /// Runs only when the ALERTINGSERVICE service is installed and activated. It sends a
        /// register-open message through the RabbitMQ service client, routed as
        /// REGISTEROPEN.&lt;OLRIdentity&gt;. The connection and exchange fields hold setting keys,
        /// not the values themselves. On any failure, the store, register, user and time are
        /// written to the event log and the exception is not rethrown.
        /// </summary>
        private void SendNotificationMQ()
        {
            try
            {
                var client = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("ALERTINGSERVICE");
                if (client)
                {
                    var rebbitMqServiceClnt = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Contract.RabbitMQ.IRabbitMqService>();
                    var serviceOptions = new ValnoLia.Contract.RabbitMQ.RebbitMqConnectConfiguration
                    {
                        HostSettingKey = "RabbitHost",
                        UserSettingKey = "RabbitWirelessUser",
                        PasswordSettingKey = "RabbitWirelessPassword",
                        VirtualHostSettingKey = "RabbitWirelessVirtualHost"
                    };

                    rebbitMqServiceClnt.ServiceOperation(o =>
                    {
                        o.SendNotification(serviceOptions, new ValnoLia.Contract.RabbitMQ.RabbitMqNotification
                        {
                            ExchangeSettingKey = "RabbitWirelessPosExchangeName",
                            RoutingKey = $"REGISTEROPEN.{MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity}",
                            MessageBody = new ValnoLia.Contract.RabbitMQ.RegisterOpenNotification
                            {
                                StoreId = WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                                StoreName = WirelessClient.ApplicationClient.Instance.MyPermissionManager.DefaultStoreName,
                                Register = Config.CRRN,
                                User = WirelessClient.ApplicationClient.Instance.UserName,
                                Date = DateTimeOffset.Now
                            }
                        });
                    });
                }
            }
            catch (Exception notEx)
            {
                WirelessClient.ApplicationClient.WriteToEventLog(($"StoreId = {WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE}, StoreName = {WirelessClient.ApplicationClient.Instance.MyPermissionManager.DefaultStoreName}, Register = {Config.CRRN}, User = {WirelessClient.ApplicationClient.Instance.UserName}, ") + $"DateTime = {DateTime.Now}");
            }
        }

        private void miShowHideCustomer_Click(object sender, System.EventArgs e)
        {
            this.btnShowCustomer_Click(this, new System.EventArgs());
        }


        private void miStartEdit_Click(object sender, EventArgs e)
        {
            this.BeginEditNewLine();
        }


        private void miTender_Click(object sender, System.EventArgs e)
        {
            if (this.btnTender.Enabled)
            {
                this.btnTender_Click(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Unlike miTender_Click, this opens tender without checking whether the tender button is
        /// enabled.
        /// </summary>
        public void ShowTender()
        {
            this.btnTender_Click(this, new System.EventArgs());
        }

        public void ShowTender(EventArgs e)
        {
            this.btnTender_Click(this, e);
        }
    }
}
