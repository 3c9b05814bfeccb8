/*
 * Builds a RegisterSaleSlip from the form's customer panel and the current receipt, and implements
 * the ICashRegister members that other code calls on the form. NewSaleSlip copies the customer,
 * address, referral, note and user data onto the slip. Unless the slip is forced, it then walks
 * every receipt item except NewLineItem, adding one DataTable row per item with taxes, financing
 * and extended service data, and setting slip-level financing, TIO, SELTAVO, Boost and coupon
 * values on the way. Several steps write back into each item's ProductDescription (ExtServiceinfo,
 * Serviceinfo, ProductInstructionsData), so later calls and the final special-instruction pass see
 * the changed values. The filled table is passed to SetItems last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValnoLia.Client.JalneLor;
using ValnoLia.Common.Calculation.Entities;
using ValnoLia.Common.Calculation.Tax;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
using Infragistics.Win.UltraWinGrid;
using ClientConfig = MelreVex.Wireless.Client.Config;
using ProductSystemCategory = MelreVex.Wireless.Client.Sales.ProductSystemCategoryEnum;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        /// <summary>
        /// Fills the given <see cref="RegisterSaleSlip"/> from the fields and information
        /// in the form
        /// </summary>
        public RegisterSaleSlip NewSaleSlip(RegisterSaleSlip saleSlip)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("ForcedlyCashRegister state : {0}", _ForcedlyCashRegister));
            saleSlip.ForcedlyCashRegister = _ForcedlyCashRegister;
            string balance = CustomerPanel.Slip.lblBalance.Text;
            balance = balance.Replace("$", "");
            char[] toTrimMark = { '(', ')' };
            balance = balance.Trim(toTrimMark);
            saleSlip.CustomerBalance = _CustomerBalance.ToString();
            saleSlip.SetCustomer(Customer);
            // StoreID comes from the application client's default store, not from the customer
            // panel, and TerminalID comes from the client configuration.
            saleSlip.StoreID = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
            saleSlip.TerminalID = ClientConfig.CRRN;

            // Billing fields are copied as they are, except ZipCode, which is trimmed; a null
            // ZipCode would throw here.
            saleSlip.BillingAddressCity = CustomerPanel.Slip.billToInfo.City;
            saleSlip.BillingAddressOne = CustomerPanel.Slip.billToInfo.StreetOne;
            saleSlip.BillingAddressTwo = CustomerPanel.Slip.billToInfo.StreetTwo;
            saleSlip.BillingAddressZip = CustomerPanel.Slip.billToInfo.ZipCode.Trim();
            saleSlip.BillingAddressState = CustomerPanel.Slip.billToInfo.StateName;

            // Shipping fields follow the same rule as billing: only ZipCode is trimmed.
            saleSlip.ShippingAddressCity = CustomerPanel.Slip.shipToInfo.City;
            saleSlip.ShippingAddressOne = CustomerPanel.Slip.shipToInfo.StreetOne;
            saleSlip.ShippingAddressTwo = CustomerPanel.Slip.shipToInfo.StreetTwo;
            saleSlip.ShippingAddressZip = CustomerPanel.Slip.shipToInfo.ZipCode.Trim();
            saleSlip.ShippingAddressState = CustomerPanel.Slip.shipToInfo.StateName;

            // RefId is set only when a referral is selected; the cast requires the bound
            // SelectedValue to be a boxed int, or it throws InvalidCastException.
            if (CustomerPanel.Slip.cbxReferrals.SelectedValue != null)
            {
                saleSlip.RefId = (int)CustomerPanel.Slip.cbxReferrals.SelectedValue;
            }
            saleSlip.Notes = CustomerPanel.Slip.textNote.Text;
            saleSlip.ReferenceNumber = CustomerPanel.Slip.txtReference.Text;

            // For a user id of zero or more, the LastVersionID is looked up in the "SysUsers"
            // dictionary; a negative id is stored directly as UserLastVersionID. The lookup result
            // must be a SYS_usersItem, since the as cast gives null otherwise and reading
            // LastVersionID then throws.
            if (WorkspaceCore.GetCurrentLoginedUserID() >= 0)
            {
                SYS_usersItem sys_UsersItem = null;
                sys_UsersItem = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;
                saleSlip.UserLastVersionID = sys_UsersItem.LastVersionID;
            }
            else
            {
                saleSlip.UserLastVersionID = WorkspaceCore.GetCurrentLoginedUserID();
            }

            // The table gets one row per processed receipt item and is handed to saleSlip.SetItems
            // at the end. Values of another type are converted to the column type on assignment,
            // so TaxValue's decimal 0M is stored as a double.
            var dt = new DataTable();
            dt.Columns.Add("Discounts", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("Serial", typeof(string));
            dt.Columns.Add("UnitPrice", typeof(decimal));
            dt.Columns.Add("Discount", typeof(decimal));
            dt.Columns.Add("ExtendedPrice", typeof(decimal));
            dt.Columns.Add("Quantity", typeof(int));
            dt.Columns.Add("ProductType", typeof(string));
            dt.Columns.Add("ProductID", typeof(int));
            dt.Columns.Add("BundleID", typeof(int));
            dt.Columns.Add("Tax", typeof(double));
            dt.Columns.Add("TransactionID", typeof(int));
            dt.Columns.Add("TaxableAmount", typeof(double));
            dt.Columns.Add("TaxValue", typeof(double));
            dt.Columns.Add("TaxMethod", typeof(double));
            dt.Columns.Add("ProductCost", typeof(double));
            dt.Columns.Add("TaxOption", typeof(double));
            dt.Columns.Add("Serial2", typeof(string));
            dt.Columns.Add("Serial3", typeof(string));
            dt.Columns.Add("Serial4", typeof(string));
            dt.Columns.Add("CancelDate", typeof(DateTime));
            dt.Columns.Add("CancelReason", typeof(int));
            dt.Columns.Add("CancelNote", typeof(string));
            dt.Columns.Add("ActivationBundleID", typeof(int));
            dt.Columns.Add("ReturnReasonCode", typeof(string));
            // RealID is typed as object, so whatever item.RealID holds, including DBNull, is
            // stored unchanged.
            dt.Columns.Add("RealID", typeof(object));
            dt.Columns.Add("SI_BundleID", typeof(string));
            dt.Columns.Add("FruBundle", typeof(Guid));
            dt.Columns.Add("TradeInGradeCode", typeof(int));
            dt.Columns.Add("ExtServiceinfo", typeof(string));
            dt.Columns.Add("TaxList", typeof(string));
            dt.Columns.Add("FinancingList", typeof(string));
            dt.Columns.Add("PhoneNumber", typeof(string));
            dt.Columns.Add("IsReturnItem", typeof(bool));
            dt.Columns.Add("IsCarrierCompensated", typeof(bool));
            dt.Columns.Add("FinancedAmount", typeof(decimal));

            // Any non-empty ForcedlyCashRegister value skips every per-item step, including the
            // financing, coupon, SELTAVO and special-instruction handling.
            if (string.IsNullOrEmpty(saleSlip.ForcedlyCashRegister))
            {
                SaleItemCollection saleItemCollection = new SaleItemCollection();
                SaleItemCollection receiptItems = new SaleItemCollection();
                List<decimal> discountList = new List<decimal>();

                foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    receiptItems.Add(item);
                }

                // nItemIndex counts every receipt item, including the skipped NewLineItem.
                // Positions in TaxList and FinancingList are therefore 1-based receipt positions:
                // if the second item is NewLineItem, the third item is still written as position
                // 3.
                int nItemIndex = -1;

                foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    nItemIndex++;

                    // NewLineItem is matched by reference, so only that exact object is skipped;
                    // it adds no row, payment, coupon or discount, but it still advances
                    // nItemIndex.
                    if (!ReferenceEquals(NewLineItem, item))
                    {
                        // Every item except those of type "ACT" is registered as a linked item on
                        // the slip.
                        if (!item.ProductType.Equals("ACT"))
                        {
                            saleSlip.SetLinkedItems(item);
                        }

                        //Clear coupon to deal issue where entitlements are included.
                        WirelessClient.Coupons.UI.CouponTaxes.ClearTaxesForReturnWithoutReceiptForVELTADEX(item);

                        // The en-US culture makes tax amounts and percents in TaxList use '.' as
                        // the decimal separator whatever the machine culture is.
                        CultureInfo us_culture = CultureInfo.GetCultureInfo("en-US");

                        // These taxes feed both the summed TaxValue column and the TaxList string
                        // below.
                        var taxes = GetTaxes(item);

                        // A new calculator is built for each item from the configuration and
                        // MethodOfTaxCalculation. ErBeforeDiscAndTax sets both
                        // PriceIncludeDiscount and PriceIncludeER, OldErBeforeTax sets only the
                        // first, and ErBeforeTax sets only the second. The configuration values
                        // are unboxed directly, so they must be stored as int and bool.
                        var taxCalculator = new TaxCalculator(new Options()
                        {
                            BundledWithServiceEquipment = (int)Config.GetConfigurationParameter("CashRegister.BundledActivated"),
                            CostBased = (bool)Config.GetConfigurationParameter("Sales.TaxOption"), // 是否用Cost去算稅
                            CustomerSpecified = _customer != null,
                            CustomerTaxExempt = _customer != null && (_customer).IsNotTax,
                            PriceIncludeDiscount = (int)MethodOfTaxCalculation == (int)wscommon.ErTaxConst.ErBeforeDiscAndTax ||
                                                (int)MethodOfTaxCalculation == (int)wscommon.ErTaxConst.OldErBeforeTax,
                            PriceIncludeER = (int)MethodOfTaxCalculation == (int)wscommon.ErTaxConst.ErBeforeDiscAndTax ||
                                                (int)MethodOfTaxCalculation == (int)wscommon.ErTaxConst.ErBeforeTax
                        });

                        // The calculator input combines the manual and coupon discounts into one
                        // amount, uses the real id when GetRealID returns one and ProductID
                        // otherwise, and counts an item as an activation when it is an activated
                        // phone or has a positive IsActivatedPhoneReturn.
                        var productItem = new ProductItem
                        {
                            DiscountAmount = item.Discount + item.CouponDiscount,
                            EquipmentRebateAmount = item.EquipmentRebate,
                            Id = SaleItemHelper.GetRealID(item) ?? item.ProductID,
                            ProductCost = item.ProductCost,
                            IsActivation = item.IsActivatedPhone || item.IsActivatedPhoneReturn > 0,
                            Quantity = item.Quantity,
                            RetailPrice = item.ActivatedPhoneRetailPrice,
                            Serial = item.Serial,
                            Taxable = item.IsTaxUsed,
                            UnitPrice = item.UnitPrice,
                            IsFinanced = item.ProductDescription?.IsFinanced ?? false,
                            TaxList = item.TaxList
                        };

                        // The calculator's taxable amount goes only into the TaxableAmount column;
                        // the tax amounts themselves come from GetTaxes.
                        var taxableAmount = taxCalculator.CalculateTaxableAmount(productItem, true);

                        var row = dt.NewRow();

                        row["Discounts"] = item.Discounts;
                        row["Description"] = item.Description;
                        row["Serial"] = item.Serial;
                        row["UnitPrice"] = item.UnitPrice;
                        row["Discount"] = item.Discount;
                        row["ExtendedPrice"] = item.ExtendedPrice;
                        row["Quantity"] = item.Quantity;
                        row["ProductType"] = item.ProductType;
                        row["ProductID"] = item.ProductID;
                        row["BundleID"] = item.BundleID;
                        row["Tax"] = item.Tax;
                        row["TaxableAmount"] = taxableAmount;
                        row["TransactionID"] = item.TransactionID;
                        row["TaxMethod"] = item.valueMethodOfTaxCalculation;
                        row["IsReturnItem"] = item.IsReturnItem;
                        row["IsCarrierCompensated"] = item.IsCarrierCompensated;
                        row["FinancedAmount"] = item.FinancedAmount;

                        // A tax-exempt customer gets TaxValue 0 on sold items, but return items
                        // keep their summed tax. For example, an exempt customer returning an item
                        // with taxes of 1.50 and 0.75 gets TaxValue 2.25.
                        if (Customer != null && Customer.IsNotTax && !item.IsReturnItem)
                        {
                            row["TaxValue"] = 0M;
                        }
                        else
                        {
                            row["TaxValue"] = taxes.Sum(n => n.TaxAmount);
                        }

                        row["TaxOption"] = item.valueTaxOption;
                        // Trade-in items, meaning any grade other than Undefined, record their
                        // UnitPrice in the ProductCost column; all other items record ProductCost.
                        row["ProductCost"] = item.TradeInGradeCode != (int)TradeInItemsGrade.Undefined ? item.UnitPrice : item.ProductCost;

                        // A returned item (negative quantity) whose ExtServiceinfo contains this
                        // marker goes back to ProductCost even when it has a trade-in grade,
                        // overriding the rule above. ExtServiceinfo must be non-null here.
                        if (item.ProductDescription.ExtServiceinfo.Contains("EXTSRVCODE:BILLPAYMENT_C30IPH") && item.Quantity < 0) // 退貨設定
                        {
                            if (item.TradeInGradeCode != (int)TradeInItemsGrade.Undefined)
                            {
                                row["ProductCost"] = item.ProductCost;
                            }
                        }

                        row["Serial2"] = item.ProductDescription.Serial2;
                        row["Serial3"] = item.ProductDescription.Serial3;
                        row["Serial4"] = item.ProductDescription.Serial4;
                        row["CancelDate"] = item.ProductDescription.ActivationCancelDate;
                        row["CancelReason"] = item.ProductDescription.ActivationReasonCode;
                        row["CancelNote"] = item.ProductDescription.ActivationReasonNote;
                        row["ActivationBundleID"] = item.ProductDescription.BundleID;
                        // A reason code is written only for negative quantities; sold items get an
                        // empty string.
                        row["ReturnReasonCode"] = item.Quantity < 0 ? item.ReasonCode.ToString() : string.Empty;
                        row["RealID"] = item.RealID;
                        row["SI_BundleID"] = item.SI_BundleID;
                        row["FruBundle"] = item.FruBundle;
                        row["TradeInGradeCode"] = item.TradeInGradeCode;
                        row["ExtServiceinfo"] = item.ProductDescription.ExtServiceinfo;
                        // Only taxes with a positive Id are listed. Each entry is
                        // "ProductID^Serial^TaxId^Amount^Percent^Position", and entries are joined
                        // by "^|". For example, the third receipt item with product 12, serial A1
                        // and tax id 3 gives an entry starting "12^A1^3" and ending "^3".
                        row["TaxList"] = string.Join("^|", taxes.Where(n => n.Id > 0).Select(t => string.Format("{0}^{1}^{2}^{3}^{4}^{5}",
                                                                                    item.ProductID
                                                                                    , item.Serial
                                                                                    , t.Id
                                                                                    , t.TaxAmount.ToString(us_culture)
                                                                                    , t.Percent.ToString(us_culture)
                                                                                    , (nItemIndex + 1).ToString())));

                        // The financing list is written only when a program is found for this
                        // product, bundle and QUAVONIX id. The format is
                        // "Position^ProductID^1^IsProfit^ProgramID".
                        if (item.ProductDescription.IsFinanced)
                        {
                            var finprogram = FinManager.SearchProgram(item.ProductID, item.BundleID, item.QUAVONIXId);
                            if (finprogram != null)
                            {
                                var financingInfo = new
                                {
                                    Index = (nItemIndex + 1).ToString(),
                                    item.ProductID,
                                    IsFinanced = item.ProductDescription.IsFinanced ? 1 : 0,
                                    IsProfit = item.ProductDescription.IsProfit ? 1 : 0,
                                    ProgramID = finprogram.ProgramID
                                };

                                row["FinancingList"] = string.Format("{0}^{1}^{2}^{3}^{4}", financingInfo.Index
                                    , financingInfo.ProductID
                                    , financingInfo.IsFinanced
                                    , financingInfo.IsProfit
                                    , financingInfo.ProgramID);
                            }
                        }

                        row["PhoneNumber"] = item.PhoneNumber;

                        // The row is added to the table before the later SELTAVO steps run. Those
                        // steps still change ExtServiceinfo on this same row object, so the table
                        // sees their values.
                        dt.Rows.Add(row);

                        decimal financedAmount;
                        FinancingProgram financingProduct = null;
                        // Financing amounts with the same CustomPaymentType are merged into one
                        // payment entry. The slip-level Installment adds up every financed amount.
                        // FinancingProductID and QUAVONIXId end up holding the last financed item.
                        // Adding a new payment assumes FinancingPayments is not null, even though
                        // the loop above allows for null.
                        if (WirelessClient.Coupons.UI.CouponTaxes.CalcFinancedValue(item, out financedAmount, out financingProduct, this.FinManager))
                        {
                            saleSlip.IsFinancing = true;
                            bool isExistPaymentType = false;

                            // If CalcFinancedValue succeeds but returns no program, the slip is
                            // still marked as financing and Installment still grows, but no
                            // FinancingPayment entry is added.
                            if (null != financingProduct)
                            {
                                var payments = saleSlip.FinancingPayments;
                                foreach (var payment in payments ?? Enumerable.Empty<FinancingPayment>())
                                {
                                    // 判斷新增的付款方式與已有的付款方式相同則加總金額。
                                    if (payment.CustomPaymentType == financingProduct.CustomPaymentType)
                                    {
                                        // For example, two items financed for 300 and 200 under
                                        // the same CustomPaymentType give one payment with
                                        // Installment 500, and the slip-level Installment also
                                        // reaches 500.
                                        payment.Installment += financedAmount;
                                        isExistPaymentType = true;
                                        break;
                                    }
                                }

                                if (!isExistPaymentType)
                                {
                                    FinancingPayment newPayment = new FinancingPayment
                                    {
                                        FinancingProductID = item.ProductID,
                                        QUAVONIXId = financingProduct.QUAVONIXId,
                                        Installment = financedAmount,
                                        CustomPaymentType = financingProduct.CustomPaymentType,
                                        ProgramID = financingProduct.ProgramID
                                    };
                                    saleSlip.FinancingPayments.Add(newPayment);
                                }
                            }

                            saleSlip.FinancingProductID = item.ProductID;
                            saleSlip.QUAVONIXId = item.QUAVONIXId;
                            saleSlip.Installment += financedAmount;
                        }

                        // Product ids 901 through 970 inclusive with non-empty Serviceinfo set
                        // TIOProduct to "time^storeIdentity^serviceinfo", using the current
                        // culture's "G" format. A later matching item overwrites an earlier one.
                        if (item.ProductID >= 901 && item.ProductID <= 970 && item.ProductDescription != null && Convert.ToString(item.ProductDescription.Serviceinfo).Length > 0)
                        {
                            saleSlip.TIOProduct = DateTime.Now.ToString("G") + "^" + WirelessClient.ApplicationClient.GetCurrentStoreIdentity() + "^" + Convert.ToString(item.ProductDescription.Serviceinfo);
                        }

                        // In activation mode, or when there is no extended info yet, a new SELTAVO
                        // string is built as "time^store^serviceinfo^price". Otherwise the stored
                        // string is parsed and only its price is replaced. In both cases the
                        // result is written back to the item and the row.
                        if (IsSELTAVOProduct(item.ProductDescription))
                        {
                            CultureInfo seltavoCulture = CultureInfo.GetCultureInfo("en-US");

                            // Despite its name, this value is the item's extended price, not its
                            // unit price.
                            decimal unitprice = item.ExtendedPrice;

                            // Every SELTAVO item overwrites saleSlip.SELTAVOProduct, so with
                            // several such items the slip keeps the last one. Any wallet item
                            // processed afterwards then finds the value already set.
                            if (this.Mode == CashRegisterModeType.ActivationMode || string.IsNullOrEmpty(item.ProductDescription.ExtServiceinfo))
                            {
                                var store = GetCurrentStore();

                                // With Serviceinfo "X" and an extended price of 25.5, the string
                                // is "time^MainName^X^25.5". The price uses en-US formatting, but
                                // the time uses the current culture.
                                saleSlip.SELTAVOProduct = DateTime.Now.ToString("G") + "^" + store.ExportMainName + "^" +
                                    Convert.ToString(item.ProductDescription.Serviceinfo + "^" + unitprice.ToString(seltavoCulture));

                                item.ProductDescription.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(
                                             "RalbeLiaHomeSite", string.Empty, wscommon.ServiceProductFlags.None, saleSlip.SELTAVOProduct);
                                row["ExtServiceinfo"] = item.ProductDescription.ExtServiceinfo;
                            }
                            else
                            {
                                string Code = null, Name = null, Phone = null;
                                wscommon.ServiceProductFlags Flags = wscommon.ServiceProductFlags.None;

                                // Only the last parsed part, named Phone here, is passed on to
                                // ChangeUnitPrice. Code, Name and Flags are dropped, and the
                                // recomposed value always uses the fixed code with no flags.
                                wscommon.Utils.ParseExtServiceinfo(item.ProductDescription.ExtServiceinfo, out Code, out Name, out Flags, out Phone);
                                saleSlip.SELTAVOProduct = ChangeUnitPrice(Phone, unitprice.ToString(seltavoCulture));
                                item.ProductDescription.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(
                                             "RalbeLiaHomeSite", string.Empty, wscommon.ServiceProductFlags.None, saleSlip.SELTAVOProduct);
                                row["ExtServiceinfo"] = item.ProductDescription.ExtServiceinfo;
                            }
                        }

                        // A wallet item fills SELTAVOProduct with price 0 only when no earlier item
                        // has set it. Otherwise it writes only its own item and row, with its
                        // extended price, and leaves the slip value alone.
                        if (IsSELTAVOWalletProduct(item.ProductDescription))
                        {
                            CultureInfo walletCulture = CultureInfo.GetCultureInfo("en-US");
                            var store = GetCurrentStore();

                            if (string.IsNullOrEmpty(saleSlip.SELTAVOProduct))
                            {
                                if (this.Mode == CashRegisterModeType.ActivationMode || string.IsNullOrEmpty(item.ProductDescription.ExtServiceinfo))
                                {
                                    // Same layout as the SELTAVO string above, but the price field
                                    // is always "0" for a wallet item.
                                    saleSlip.SELTAVOProduct = DateTime.Now.ToString("G") + "^" + store.ExportMainName + "^" +
                                        Convert.ToString(item.ProductDescription.Serviceinfo + "^" + 0.ToString(walletCulture));

                                    item.ProductDescription.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(
                                                "RalbeLiaHomeSite", string.Empty, wscommon.ServiceProductFlags.None, saleSlip.SELTAVOProduct);
                                    row["ExtServiceinfo"] = item.ProductDescription.ExtServiceinfo;
                                }
                                else
                                {
                                    CultureInfo en_culture = CultureInfo.GetCultureInfo("en-US");
                                    string Code = null, Name = null, Serviceinfo = null;
                                    wscommon.ServiceProductFlags flags = wscommon.ServiceProductFlags.None;

                                    wscommon.Utils.ParseExtServiceinfo(item.ProductDescription.ExtServiceinfo, out Code, out Name, out flags, out Serviceinfo);

                                    // Mirrors the SELTAVO parse branch: the stored string's last
                                    // part has its price changed, here to "0".
                                    saleSlip.SELTAVOProduct = ChangeUnitPrice(Serviceinfo, 0.ToString(en_culture));

                                    item.ProductDescription.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(
                                                "RalbeLiaHomeSite", string.Empty, wscommon.ServiceProductFlags.None, saleSlip.SELTAVOProduct);
                                    row["ExtServiceinfo"] = item.ProductDescription.ExtServiceinfo;
                                }
                            }
                            else
                            {
                                // This branch builds a fresh string with the current time and the
                                // extended price. It ignores Mode and any stored ExtServiceinfo,
                                // and the slip value stays unchanged.
                                decimal unitprice = item.ExtendedPrice;

                                var _tempSELTAVOProduct = DateTime.Now.ToString("G") + "^" + store.ExportMainName + "^" +
                                    Convert.ToString(item.ProductDescription.Serviceinfo + "^" + unitprice.ToString(walletCulture));
                                item.ProductDescription.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(
                                            "RalbeLiaHomeSite", string.Empty, wscommon.ServiceProductFlags.None, _tempSELTAVOProduct);
                                row["ExtServiceinfo"] = item.ProductDescription.ExtServiceinfo;
                            }
                        }

                        // Fee items never touch saleSlip.SELTAVOProduct. They only stamp their own
                        // extended info with the extended price.
                        if (IsSELTAVOFeeProduct(item.ProductDescription))
                        {
                            CultureInfo feeCulture = CultureInfo.GetCultureInfo("en-US");
                            var store = GetCurrentStore();

                            // The fee string uses the item's extended price, so a quantity of 2 at
                            // 10 each is written as 20 if ExtendedPrice holds that total.
                            decimal totalPrice = item.ExtendedPrice;

                            var _tempSELTAVOProduct = DateTime.Now.ToString("G") + "^" + store.ExportMainName + "^" +
                                Convert.ToString(item.ProductDescription.Serviceinfo + "^" + totalPrice.ToString(feeCulture));
                            item.ProductDescription.ExtServiceinfo = wscommon.Utils.ComposeExtServiceInfo(
                                        "RalbeLiaHomeSite", string.Empty, wscommon.ServiceProductFlags.None, _tempSELTAVOProduct);
                            row["ExtServiceinfo"] = item.ProductDescription.ExtServiceinfo;
                        }

                        // For Boost monthly service items with empty Serviceinfo, a "price^serial"
                        // value is built from UnitPrice, negated for returns, using two decimals
                        // in the current culture. For example, quantity -1 at 40 gives "-40.00^S1"
                        // for serial S1. The value is stored back on the description, and the
                        // slip's BoostProduct keeps the last such item.
                        if (item.ProductDescription.SystemCategory ==
                            (int)ProductSystemCategory.BoostMobileMonthlyService)
                        {
                            if (string.IsNullOrEmpty(item.ProductDescription.Serviceinfo))
                            {
                                var productTotalPrice = item.Quantity < 0
                                    ? decimal.MinusOne * item.UnitPrice
                                    : item.UnitPrice;
                                item.ProductDescription.Serviceinfo =
                                    $"{productTotalPrice.ToString("F02")}^{item.ProductDescription.Serial}";
                            }

                            saleSlip.BoostProduct = item.ProductDescription.Serviceinfo;
                        }

                        // MSS and SOCs stay null and empty unless an ACT item has instruction
                        // data; they are passed to ProductCoupons below.
                        int? MSS = null;
                        string SOCs = string.Empty;
                        if (item.ProductDescription != null)
                        {
                            // The deposit defaults to "0.0". For ACT items it becomes the en-US
                            // unit price of the first PRD item in the same bundle whose id is one
                            // of the four deposit products; non-ACT items always keep "0.0".
                            string deposit = "0.0";
                            if ("ACT" == item.ProductType)
                            {
                                foreach (SaleItem inItem in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                                {
                                    if (inItem.BundleID == item.BundleID)
                                    {
                                        if ("PRD" == inItem.ProductType)
                                        {
                                            if (inItem.ProductID == (int)ProductIDFlags.PhoneDepositProduct
                                                || inItem.ProductID == (int)ProductIDFlags.FruitxDepositProduct
                                                || inItem.ProductID == (int)ProductIDFlags.IphoneDepositProduct
                                                || inItem.ProductID == (int)ProductIDFlags.IphoneDaigyouDepositProduct)
                                            {
                                                deposit = inItem.UnitPrice.ToString(new CultureInfo("en-US"));
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (item.ProductDescription.ProductInstructionsData != null)
                                {
                                    // The instruction data is split on '^'. Field 16 is parsed as
                                    // MSS, and int.Parse throws if there are fewer than 17 fields
                                    // or the field is not an integer. SOCs joins fields 34, 37, 40
                                    // and so on with ':', so fields 34="A" and 37="B" give "A:B".
                                    // This reads the data before the deposit placeholder is
                                    // replaced.
                                    string[] parameters = item.ProductDescription.ProductInstructionsData.Split('^');
                                    MSS = int.Parse(parameters[16]);
                                    for (int i = 34; i < parameters.Length; i += 3)
                                    {
                                        SOCs += (parameters[i] + ":");
                                    }
                                    SOCs = SOCs.TrimEnd(':');
                                }
                            }

                            if (!string.IsNullOrEmpty(item.ProductDescription.ProductInstructionsData))
                            {
                                // 由於帶入新資料時參照可能為null會發生Exception所以判斷是否需重新Create一個新的String
                                if (item.ProductDescription.ProductInstructionsDataProxy != null && item.ProductDescription.ProductInstructionsDataProxy.Length == 0)
                                {
                                    item.ProductDescription.ProductInstructionsDataProxy = item.ProductDescription.ProductInstructionsData;
                                }

                                //由於 item.ProductDescription.ProductInstructionsData 會被 Replace，第二次在 GenerateJSONData 時會無法找到 deposit 值，
                                // 因此要處理這個問題，有找到 "$$DEPOSIT$$" 才記錄原始資料 "ProductInstructionsDataProxy"，
                                // 沒找到代表需要使用之前的原始資料 ProductInstructionsDataProxy，因為在 ProductDescription 檢查是否已經 Push 過時沒有找到
                                // "$$DEPOSIT$$"，所以不能使用 "ProductInstructionsData"，因為 ProductDescription 讀取時已經替換過了，已經沒有 "$$DEPOSIT$$" 。
                                if (item.ProductDescription.ProductInstructionsData.IndexOf("$$DEPOSIT$$") == -1 &&
                                    item.ProductDescription.ProductInstructionsDataProxy != null &&
                                    item.ProductDescription.ProductInstructionsDataProxy.Length > 0)
                                {
                                    // Trace of two calls. On the first call the data still holds
                                    // "$$DEPOSIT$$" and an empty proxy captures it, then the data
                                    // is replaced. On the second call the placeholder is gone, so
                                    // the data is restored from the proxy and replaced again with
                                    // the current deposit. A null proxy is never filled here.
                                    item.ProductDescription.ProductInstructionsData = item.ProductDescription.ProductInstructionsDataProxy;
                                }

                                // Every "$$DEPOSIT$$" occurrence is replaced with the deposit
                                // string, for example "0.0" when no deposit item shares the
                                // bundle.
                                item.ProductDescription.ProductInstructionsData = item.ProductDescription.ProductInstructionsData.Replace("$$DEPOSIT$$", deposit);
                            }
                        }

                        //create new product coupon item.
                        var couponChoser = _controller != null && _controller.Pages.ContainsKey(POSPages.CouponChoosePage) ? _controller.Pages[POSPages.CouponChoosePage].Page as ICouponChooser : null;
                        // Coupons are attached only when the coupon page exists (only the default
                        // layout has a page controller) and lists this exact SaleItem instance.
                        // Serial coupons also carry the serial coupon id.
                        if (couponChoser != null)
                        {
                            var theProduct = couponChoser.DataSource.Products.FirstOrDefault(cp => cp.SaleItem == item);
                            if (theProduct != null)
                            {
                                var clist = new CouponDataList();
                                // A serial coupon whose SerialCoupon is null is recorded like a
                                // plain coupon, without a serial coupon id.
                                theProduct.SelectedCoupons.ForEach(c =>
                                {
                                    if (c.IsSerial && c.SerialCoupon != null)
                                    {
                                        clist.Add(new CouponData(c.ID, c.DiscountValue, c.CompetitorID, c.UserLogin, c.SerialCoupon.Id));
                                    }
                                    else
                                    {
                                        clist.Add(new CouponData(c.ID, c.DiscountValue, c.CompetitorID, c.UserLogin));
                                    }
                                });

                                // One ProductCoupons entry is added for each matched product, even
                                // when SelectedCoupons is empty. MSS and SOCs are the values from
                                // the instruction step above, so they are null and empty for
                                // non-ACT items.
                                var productCoupon = new ProductCoupons(item.ProductID, MSS, SOCs, clist);
                                saleSlip.ProductCouponsList.Add(productCoupon);
                            }
                        }
                        saleItemCollection.Add(item);

                        // Return items collect serial coupons only while the current mode
                        // description is "R" or "E".
                        if (item.IsReturnItem)
                        {
                            if (this.GetCurentModeTypeDescription() == "R" ||
                                this.GetCurentModeTypeDescription() == "E")
                            {
                                GetSerialCoupons(item, saleSlip);
                            }
                        }

                        var discount = item.Discount * Math.Sign(item.Quantity);
                        discountList.Add(discount);
                    }
                }

                // This second pass runs after the loop has replaced the deposit placeholders, so
                // the collected strings carry substituted values. It walks all receipt items,
                // NewLineItem included, and skips only items with no description or empty
                // instruction data.
                var productSpecialInstructions = new List<string>();
                foreach (SaleItem inItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    if (!string.IsNullOrEmpty(inItem.ProductDescription?.ProductInstructionsData))
                    {
                        productSpecialInstructions.Add(inItem.ProductDescription.ProductInstructionsData);
                    }
                }
                saleSlip.AddProductSpecialInstructions(productSpecialInstructions);
            }

            // These run in every case; in forced mode the table has its columns but no rows.
            saleSlip.IsProductExchange = IsProductExchange;
            saleSlip.SetItems(dt);
            return saleSlip;
        }

        #region ICashRegister Members

        /// <summary>
        /// The form itself is the ICashRegister's window, so callers get this instance.
        /// </summary>
        Form ICashRegister.GetForm()
        {
            return this;
        }
        /// <summary>
        /// Serials are collected in receipt order from items with serial inventory; items without a
        /// ProductDescription are skipped.
        /// </summary>
        string[] ICashRegister.GetSerialItemsInRegister()
        {
            ArrayList SerialItems = new ArrayList();
            foreach (SaleItem saleItem in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                if ((saleItem.ProductDescription != null) && (saleItem.ProductDescription.InventoryType == InventoryType.Serial))
                    SerialItems.Add(saleItem.Serial);
            return (string[])SerialItems.ToArray(Type.GetType("System.String"));
        }
        /// <summary>
        /// Edit mode is exited first so any pending grid cell edit ends; the customer box is then
        /// disabled so the customer cannot be changed after activation.
        /// </summary>
        void ICashRegister.OnActivationCompleted()
        {
            this.dgSaleItems.PerformAction(UltraGridAction.ExitEditMode);
            this.CustomerPanel.Slip.etb_Customer.Enabled = false;
        }

        /// <summary>
        /// Opens a separate register under the application's MDI main form. Its initial page is set
        /// up and it is shown before NewSale starts a sale, and the new form is returned while this
        /// form stays unchanged.
        /// </summary>
        ICashRegister ICashRegister.OpenNewCashRegister()
        {
            CashRegisterForm newForm = new CashRegisterForm();
            newForm.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
            newForm.MakePOSInitialPage();
            newForm.Show();
            newForm.NewSale();
            return newForm;
        }
        #endregion

    }
}
