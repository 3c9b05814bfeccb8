/*
 * Builds a SaleItem from a product's raw values and adds it to the current receipt, with extra
 * price handling for activation products. It also sets the enabled and visible state of the cash
 * register's buttons and toolbar tools, shows the customer balance, raises the completion event
 * and validates the receipt lines. AddProductActivation carries state between calls in form
 * fields: _activationSpecialInstructString and the _sellingactivationphone, _returnactivationphone
 * and _lastaddedsaleietem references. The Check* methods recompute UI state from Mode,
 * ReturnHasItemFromReceipt, IsActivationEnabled, permissions and dictionary status values, so they
 * can be called again whenever any of these change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Documents.UI.Dictionaries;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Business.Dictionaries;

using WirelessClient;
using WirelessClient.Manage.Inventory;


namespace MelreVex.Wireless.Client.Sales
{
	public partial class CashRegisterForm : MelreVex.Wireless.Client.Common.Forms.ModalForm, ICashRegister, IWirelessForm, ValnoLia.Client.JalneLor.IJalneLor, ICashRegisterFormPager
	{
        #region Public Methods  & Properties

        /// <summary>
        /// Loose object arguments are unboxed directly in places, so productID, taxCode and
        /// inventoryType must hold boxed ints or enum values. unitPrice, serial, minPrice and
        /// productSystemCategory may also be null or DBNull. After the item is added, lines in SALE
        /// or EDIT mode whose stock is exhausted may be removed from the receipt.
        /// </summary>
        private void AddProductActivation(string productType, object productID, int bundleID, string description, int quantity, object unitPrice, object inventoryType, object productSystemCategory, object taxCode, object serial, string productSpecialInstructions, object minPrice, string lookup, decimal productCost,string ActivationSpecialInstructString)
        {
            // The item's values are filled in first, then its ProductDescription is resolved, and
            // only then is the item handed to SetCurrentSaleItem.
            SaleItem sa = new SaleItem();

            // Product identifier
            sa.ProductID = (int)productID;

            // Bundle identifier
            sa.BundleID = bundleID;
            // BundleID and BundleIDInternal both start with the same value.
            sa.BundleIDInternal = bundleID;

            // Description of the product/commodity
            sa.Description = description;

            // Quantity
            sa.Quantity = quantity;

            // Item Price
            decimal bsp = unitPrice == null || unitPrice is DBNull ? 0M : Convert.ToDecimal(unitPrice);
            // A negative price becomes a zero price with the same amount as a discount. For
            // example, -5 gives UnitPrice 0 and Discount 5. If a stock description is found below,
            // Discount is replaced by that description's Discount.
            sa.UnitPrice = bsp < 0M ? 0M : bsp;

            // Discount
            sa.Discount = bsp < 0M ? Math.Abs(bsp) : 0M;

            //Cost Product
            sa.ProductCost = productCost;

            // Serial number
            sa.Serial = (serial == null || serial is DBNull ? string.Empty : Convert.ToString(serial));

            // Reason code

            sa.ReasonCode = defaultReasonID;

            // Holds the stock description for the product. It is looked up differently for
            // activations and for other products, and it is built from the arguments if no lookup
            // returns one.
            ProductDescription activation;


            // The type check comes before the unboxing, so a null or DBNull category takes the
            // non-activation path.
            if ((productSystemCategory is int) && ((int)productSystemCategory) == 1 /*Activation category*/)
            {
                // In this branch ActivationSpecialInstructString must be non-null and must split
                // on '^' into at least 30 fields, because index 29 is read below.
                string[] activationAdditionalAttributes = ActivationSpecialInstructString.Split('^');

                // int.Parse throws if the field at index 16, 27 or 28 is not an integer.
                int indProdType = int.Parse(activationAdditionalAttributes[16]);

                int activationFeature = int.Parse(activationAdditionalAttributes[27]);
                int activationPlan = int.Parse(activationAdditionalAttributes[28]);

                int simcardSerial = 0;
                // Unlike the other fields, a non-numeric value at index 29 leaves simcardSerial at
                // 0.
                int.TryParse(activationAdditionalAttributes[29], out simcardSerial);

                // A positive quantity is passed as true and a zero or negative quantity as false.
                activation = this.GetProductDescriptionStockActivation(sa.ProductID, sa.Serial, quantity > 0, indProdType, activationFeature, activationPlan, simcardSerial, null);

                // With this setting on, the item keeps two descriptions: a clone of the activation
                // description priced at the entered UnitPrice, and a plain stock description. The
                // second one is used after SetCurrentSaleItem to restore the regular price.
                if ((bool)Config.GetConfigurationParameter("Sales.EsnExchangePriceReal"))
                {
                    // Cloning keeps the SalePrice change on the copy and leaves the activation
                    // description as it was.
                    var realPriceProduct = (ProductDescription)activation.Clone();
                    realPriceProduct.SalePrice = sa.UnitPrice;
                    sa.SetProductDescriptionActivation(realPriceProduct);

                    var productManagerPrice = GetProductDescriptionStock(sa.ProductID, sa.Serial, true);
                    sa.SetProductDescriptionProductManager(productManagerPrice);
                }
            }
            else
            {
                // Direction of the stock lookup: SALE mode gives true and EDIT mode follows the
                // quantity sign. Any other mode, such as RETURN, gives false.
                bool isOutcome = Mode == CashRegisterModeType.SALE;

                if (Mode == CashRegisterModeType.EDIT)
                {
                    isOutcome = quantity > 0;
                }

                activation = GetProductDescriptionStock(sa.ProductID, sa.Serial, isOutcome);
            }

            if (activation == null)
            {
                // Fallback description built from the arguments. A null or DBNull category becomes
                // 0, a DBNull minimum price becomes 0, and the store and its tax come from the
                // user's default store.
                activation = new ProductDescription((int)productID, string.Empty, string.Empty, sa.UnitPrice,
                    string.Empty, productSystemCategory == null || productSystemCategory is DBNull ? 0 : (int)productSystemCategory,
                    sa.Serial, ApplicationClient.Instance.UserDefaultStore, ApplicationClient.Instance.GetTaxByStore((int)taxCode),
                    sa.Quantity, (InventoryType)inventoryType,
                    Convert.ToDecimal(minPrice is DBNull ? 0 : minPrice), //Minimum price
                    0M, // Max price
                    (int)taxCode, //TaxCode
                    sa.ProductCost, false);
            }
            else
            {
                if (quantity < 0)
                {
                    minPrice = activation.MinPrice;
                }
                // Entered price, tax code and cost replace the looked-up values, and MaxPrice is
                // cleared to 0.
                activation.SalePrice = sa.UnitPrice;
                activation.MaxPrice = 0;
                activation.TaxCode = (int)taxCode;
                activation.ProductCost = sa.ProductCost;
                sa.Discount = activation.Discount;

            }


            // Special instructions are always copied. The activation string is copied only when
            // non-null, so a null argument keeps any value the description already had.
            activation.ProductInstructionsData = productSpecialInstructions;
            if (ActivationSpecialInstructString != null)
            {
                activation.ActivationSpecialInstructString = ActivationSpecialInstructString;
            }

            // Product description
            sa.ProductDescription = activation;
            // Tax value
            sa.Tax = activation.TaxValue;

            // Only fills an empty tax list and never replaces an existing one.
            if (sa.TaxList == null && activation.TaxList != null)
            {
                sa.TaxList = activation.TaxList;
            }

            // Complete for fact
            sa.IsCompleted = true;

            // Edit new line
            BeginEditNewLine();

            // Parsing specialInstruction
            int acceptInstallmentPayments = -1;

            // Reads the value between the first and second '^' as the installment flag. For
            // "X^1^Y" the start is 2 and the end is 3, which gives "1". With no '^' both indexes
            // come out as 0 and -1, Substring throws, and the flag stays -1.
            if (productSpecialInstructions != null && productSpecialInstructions.Length > 0)
            {
                int valueMarkStart = productSpecialInstructions.IndexOf('^') + 1;
                int valueMarkEnd = productSpecialInstructions.IndexOf('^', valueMarkStart);

                string instructionsValue;
                try
                {
                    instructionsValue = productSpecialInstructions.Substring(valueMarkStart, valueMarkEnd - valueMarkStart);
                    acceptInstallmentPayments = Convert.ToInt32(instructionsValue);
                }
                catch
                {
                    acceptInstallmentPayments = -1;
                }


            }

            // For category 2 the activation string is kept in the form field only until it is
            // reset to empty below. That span includes the call to SetCurrentSaleItem.
            if (productSystemCategory is int && (int)productSystemCategory == 2)
            {
                _activationSpecialInstructString = ActivationSpecialInstructString;
            }

            // productSystemCategory is type-checked before unboxing here, so a null or non-int
            // category is treated as not an activation.
            if ((INVENTORY_TYPE)inventoryType == INVENTORY_TYPE.IT_NON_LOCATION
                && productSystemCategory is int && (int)productSystemCategory == 1)
            {

                // The phone counts as bundled-activated when the integer setting is greater than
                // zero.
                sa.IsActivatedPhone = Convert.ToBoolean((int)Config.GetConfigurationParameter("CashRegister.BundledActivated") > 0);
                sa.IsPhoneActivatedforCoupons = true;
                sa.ActivatedPhoneRetailPrice = this.GetActivatedPhoneRetailPrice(sa.ProductID, ApplicationClient.GetCurrentStoreIdentity());

                //EsnExchange
                ((ICashRegister)this).IsEsnExchange = false;
            }

            // Hands the finished item and the parsed installment flag, or -1, to the receipt.
            SetCurrentSaleItem(sa, acceptInstallmentPayments);

            // Takes whatever _lastaddedsaleietem holds once SetCurrentSaleItem has returned.
            _sellingactivationphone = _lastaddedsaleietem;


            // If the receipt holds no returned activation phone outside category 2, the sold phone
            // goes back to its regular stock price and minimum. The three tracking references are
            // then cleared.
            if ((bool)Config.GetConfigurationParameter("Sales.EsnExchangePriceReal"))
            {
                var IsOneReturnActivation = false;

                foreach (SaleItem ss1 in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    // Counts as a return activation only when _returnactivationphone itself is on
                    // the receipt and its category is not 2.
                    if (ss1 == _returnactivationphone && ss1.ProductDescription.SystemCategory != 2)
                    {
                        IsOneReturnActivation = true;
                    }
                }

                if (!IsOneReturnActivation)
                {
                    // A product-manager description exists only when it was set in the activation
                    // branch above.
                    if (_sellingactivationphone != null && _sellingactivationphone.GetProductDescriptionProductManager() != null)
                    {

                        // The minimum is lowered first, then the unit price is set, and only after
                        // that is the minimum replaced by the product manager's minimum.
                        _sellingactivationphone.ProductDescription.MinPrice = -999999;
                        _sellingactivationphone.UnitPrice = _sellingactivationphone.GetProductDescriptionProductManager().SalePrice;
                        _sellingactivationphone.ProductDescription.MinPrice = _sellingactivationphone.GetProductDescriptionProductManager().MinPrice;

                        _returnactivationphone = _sellingactivationphone = _lastaddedsaleietem = null;

                        // The grid and totals are refreshed so they show the restored price.
                        dgSaleItems.UpdateData();
                        dgSaleItems.Update();
                        dgSaleItems.Refresh();
                        RefreshTotals();
                    }
                }
            }


            // Cleared so a category 2 string does not carry over to the next item added.
            _activationSpecialInstructString = string.Empty;

            #region Reduce app memory on this form, and delete unavailable SI
            SetPreviusObserverStateEmpty();

            // Items to delete are collected first and removed in a second loop, so the receipt
            // collection is not changed while it is being enumerated.
            List<SaleItem> listReqDel = new List<SaleItem>(cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count);
            try
            {
                // The flag stays set for the whole deletion pass and is reset in finally, even if
                // a deletion throws.
                this._quietDelete = true;

                foreach (SaleItem saleItemCheck in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    try
                    {
                        if ((Mode == CashRegisterModeType.SALE) || (Mode == CashRegisterModeType.EDIT))//sell or edit
                        {
                            // A line is removed when its location-based stock quantity is zero or
                            // less and the setting that allows negative sales is off. The setting
                            // is read again for each item.
                            if (saleItemCheck.ProductDescription != null && saleItemCheck.ProductDescription.Quantity <= 0 &&
                                saleItemCheck.ProductDescription.InventoryType == InventoryType.IT_LOCATION_BASED && !((bool)Config.GetConfigurationParameter("Sales.AllowNegativeSale")))
                            {
                                listReqDel.Add(saleItemCheck);
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                foreach (SaleItem saleItemCheck in listReqDel)
                {
                    try
                    {
                        // Assumes the grid rows are in the same order as the receipt's SaleItems,
                        // so the item's index in the list picks its row.
                        UltraGridRow activeRow = dgSaleItems.Rows[cashRegisterProcessComponent.CurrentReceipt.SaleItems.IndexOf(saleItemCheck)];
                        activeRow.Selected = true; activeRow.Activate();
                        // The row is selected and activated, and pending UI messages are processed
                        // before the delete handler runs. Failures on one item are ignored and the
                        // loop moves on.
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

            #endregion Reduce app memory on this form, and delete unavailable SI
        }

        /// <summary>
        /// Returns an empty string for null or DBNull and Convert.ToString for anything else.
        /// </summary>
        private static string Value2String(object value)
        {
            if (value == null || value is System.DBNull)
            {
                return string.Empty;
            }
            else
            {
                return Convert.ToString(value);
            }
        }


        private void BillPaymentDebug(string message)
        {
        }

        private string ChangeUnitPrice(string seltavoProduct, string unitPrice)
        {
            // seltavoProduct uses the same '^'-delimited format. Field 4 holds the unit price, and the
            // string must have at least 5 fields or indexing throws.
            string[] split = seltavoProduct.Split('^');
            // For example, "a^b^c^d^e" with "9.99" gives "a^b^c^d^9.99".
            split[4] = unitPrice;
            return string.Join("^", split);
        }

        private void CheckAddActivetionEnabled()
        {
            try
            {
                // && binds tighter than ||, so the tool is enabled outside RETURN mode when no
                // exchange item is in the grid, or whenever ReturnHasItemFromReceipt is true.
                bool VisibleAddActivation = Mode != CashRegisterModeType.RETURN && !CashRegisterProcessComponent.ContainsExchangeItem(CashRegisterProcessComponent.ToArray(dgSaleItems.Rows.All))
                                            || ReturnHasItemFromReceipt;

                // The form button follows the rule even when the toolbar is missing or activation
                // is disabled.
                btnAddActivation.Enabled = (VisibleAddActivation);

                if (toolBarManager != null && IsActivationEnabled)
                {
                    toolBarManager.Tools["AddActivation"].SharedProps.Enabled = (VisibleAddActivation);

                    //Credit Check
                    toolBarManager.Tools["CreditCheckSite"].SharedProps.Enabled = (VisibleAddActivation);

                    // Each toolbar tool whose key matches a bill payment provider's Code is
                    // enabled only when IsFRU is false. The try/catch ignores any exception from
                    // these steps.
                    ValnoLia.Client.Modules.BillPayment.ServiceProvider[] providers = ValnoLia.Client.Modules.BillPayment.FrmWizard.GetBillPaymentServices();

                    toolBarManager.Tools
                        .Cast<ToolBase>()
                        .SelectMany(tool => providers, (tool, provider) => new { tool, provider })
                        .Where(c => c.tool.Key == c.provider.Code)
                        .Select(c => c.tool)
                        .ToList()
                        .ForEach(x => { x.SharedProps.Enabled = !IsFRU; });
                }
            }
            catch { }
        }

        private void CheckAddePinEnabled()
        {
            // The ePin button is enabled in every mode except RETURN, unless the return has an
            // item from a receipt.
            bool VisibleAddePin = Mode != CashRegisterModeType.RETURN || ReturnHasItemFromReceipt;
            btnEddEPin.Enabled = VisibleAddePin;

            if (toolBarManager != null && IsActivationEnabled)
            {
                //ePin
                toolBarManager.Tools["EPins"].SharedProps.Enabled = VisibleAddePin;
            }
        }

        /// <summary>
        /// In RETURN mode without a receipt item, both SELTAVO tools are disabled whatever the
        /// status. Otherwise the status decides.
        /// </summary>
        private void CheckSELTAVOEnabled()
        {
            bool VisibleAddSELTAVO = Mode != CashRegisterModeType.RETURN || ReturnHasItemFromReceipt;

            if (toolBarManager != null && IsActivationEnabled)
            {
                if (!VisibleAddSELTAVO)
                {
                    toolBarManager.Tools["AddSELTAVO"].SharedProps.Enabled = VisibleAddSELTAVO;
                    toolBarManager.Tools["AddSELTAVOActivation"].SharedProps.Enabled = VisibleAddSELTAVO;
                    return;
                }

                // Any status other than the three listed leaves both SELTAVO tools as they are.
                switch (ValnoLia.Documents.UI.Dictionaries.DictionarySource.SELTAVOStatus)
                {
                    default:
                        return;

                    // Provisioning enables both tools.
                    case ValnoLia.Documents.UI.Dictionaries.DictionarySource.SELTAVOStatusEnum.Provisioning:

                        toolBarManager.Tools["AddSELTAVO"].SharedProps.Enabled = true;
                        toolBarManager.Tools["AddSELTAVOActivation"].SharedProps.Enabled = true;
                        break;

                    // Disabled turns off both tools and sets a localized tooltip explaining that
                    // the module is disabled.
                    case ValnoLia.Documents.UI.Dictionaries.DictionarySource.SELTAVOStatusEnum.Disabled:

                        toolBarManager.Tools["AddSELTAVO"].SharedProps.Enabled = false;
                        toolBarManager.Tools["AddSELTAVO"].SharedProps.ToolTipText = $"{GetLocalizedString("JalneLorNetworksIntegrationModuleIsDisabledWords")}{"\n"}{"\n"}{GetLocalizedString("PleaseContactYourAdministratorOrValnoLiaRepresetativeWords")}{"\n"}{GetLocalizedString("ToEnableItIfYouNeedToUseTheModuleWords")}{"\n"}{"\n"}{"\n"}  ";

                        toolBarManager.Tools["AddSELTAVOActivation"].SharedProps.Enabled = false;
                        toolBarManager.Tools["AddSELTAVOActivation"].SharedProps.ToolTipText = $"{GetLocalizedString("JalneLorNetworksIntegrationModuleIsDisabledWords")}{"\n"}{"\n"}{GetLocalizedString("PleaseContactYourAdministratorOrValnoLiaRepresetativeWords")}{"\n"}{GetLocalizedString("ToEnableItIfYouNeedToUseTheModuleWords")}{"\n"}{"\n"}{"\n"}  ";
                        break;

                    // Invisible hides both tools without changing their Enabled state.
                    case ValnoLia.Documents.UI.Dictionaries.DictionarySource.SELTAVOStatusEnum.Invisible:

                        toolBarManager.Tools["AddSELTAVO"].SharedProps.Visible = false;
                        toolBarManager.Tools["AddSELTAVOActivation"].SharedProps.Visible = false;
                        break;
                }
            }
        }


        /// <summary>
        /// Follows the same rules as CheckSELTAVOEnabled, applied to the single AddTIO tool.
        /// </summary>
        private void CheckTIOEnabled()
        {
            bool VisibleAddSELTAVO = Mode != CashRegisterModeType.RETURN || ReturnHasItemFromReceipt;

            if (toolBarManager != null && IsActivationEnabled)
            {
                if (!VisibleAddSELTAVO)
                {
                    toolBarManager.Tools["AddTIO"].SharedProps.Enabled = VisibleAddSELTAVO;
                    return;
                }

                switch (ValnoLia.Documents.UI.Dictionaries.DictionarySource.TIOStatus)
                {
                    default:
                        return;
                    case ValnoLia.Documents.UI.Dictionaries.DictionarySource.TIOStatusEnum.Provisioning:

                        toolBarManager.Tools["AddTIO"].SharedProps.Enabled = true;
                        break;

                    case ValnoLia.Documents.UI.Dictionaries.DictionarySource.TIOStatusEnum.Disabled:

                        toolBarManager.Tools["AddTIO"].SharedProps.Enabled = false;
                        toolBarManager.Tools["AddTIO"].SharedProps.ToolTipText = $"{GetLocalizedString("TIONetworksIntegrationModuleIsDisabledWords")}{"\n"}{"\n"}{GetLocalizedString("PleaseContactYourAdministratorOrValnoLiaRepresetativeWords")}{"\n"}{GetLocalizedString("ToEnableItIfYouNeedToUseTheModuleWords")}{"\n"}{"\n"}{"\n"}  ";
                        break;

                    case ValnoLia.Documents.UI.Dictionaries.DictionarySource.TIOStatusEnum.Invisible:

                        toolBarManager.Tools["AddTIO"].SharedProps.Visible = false;
                        break;
                }
            }
        }

        private void CheckTenderEnabled()
        {
            // Tender is enabled when the register is open and either of two cases holds. The
            // first: a customer is set, the receipt is empty, and there is permission to accept
            // payments or to issue refunds. The second: the receipt has items and tender
            // permission is granted. Casting to object makes the null test a reference comparison.
            _totalInfo.Slip.btnTender.Enabled = (IsCashRegisterOpen && ((((object)Customer != null) &&
                                                SaleItemsIsEmpty && (GetAcceptPaymentPermision() ||
                                                                     GetIssueRefundPermision())) || (!SaleItemsIsEmpty && GetTenderPermision())));

            // set state for toolbar "Tender" button
            try
            {
                if (toolBarManager != null)
                {
                    // The toolbar Tender copies the button state before the no-customer rule
                    // below, which disables both when it applies.
                    toolBarManager.Tools["Tender"].SharedProps.Enabled = _totalInfo.Slip.btnTender.Enabled;
                }
            }
            catch
            {
            }


            //Locked for sells without customer
            if (_totalInfo.Slip.btnTender.Enabled)
            {
                // Config errors are ignored here, leaving Tender as computed above.
                try
                {
                    if ((Boolean)Config.GetConfigurationParameter("Sales.NotAllowSellWithoutCustomer") && (this.Customer == null))
                    {
                        _totalInfo.Slip.btnTender.Enabled = false;
                        if (toolBarManager != null)
                            toolBarManager.Tools["Tender"].SharedProps.Enabled = false;
                    }
                }
                catch
                { }
            }

            if (toolBarManager != null)
            {
                // Payment and refund menu items need a customer and an open register, plus their
                // own permission. They do not depend on the items in the receipt.
                toolBarManager.Toolbars[0].Tools["miPayment"].SharedProps.Enabled = ((object)Customer != null && IsCashRegisterOpen) && GetAcceptPaymentPermision();
                toolBarManager.Toolbars[0].Tools["miRefund"].SharedProps.Enabled = ((object)Customer != null && IsCashRegisterOpen) && GetIssueRefundPermision();
            }
        }

        /// <summary>
        /// Maps the mode to a one-letter code, and any other mode to an empty string.
        /// </summary>
        private string GetCurentModeTypeDescription()
        {
            switch (_modeType)
            {
                case CashRegisterModeType.SALE:
                    return "S";
                case CashRegisterModeType.RETURN:
                    return "R";
                case CashRegisterModeType.EDIT:
                    return "E";
                default:
                    return string.Empty;
            }
        }

        private string GetCurentCurrencyLabel()
        {
            // Always returns the same fixed label.
            return "USD";
        }

        private LocationItem GetCurrentStore()
        {
            // Returns null when the lookup result is not a LocationItem.
            return DictionarySource.LookupDictionaryObject("Locations",
                ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, false) as LocationItem;
        }

        #endregion
        #region Event raisers

        /// <summary>
        /// Raise CompleteSale event
        /// </summary>
        private void OnCompleteSale(bool status)
        {
            // Copying the delegate to a local first means a subscriber removed after the null
            // check cannot cause a null invocation.
            CompleteSaleEventHandler handler = this.CompletedSale;
            if(handler != null)
                handler(this, new CompleteSaleEventArgs(status));
        }
        #endregion
        #region Some methods

        /// <summary>
        /// Sets current customer balance
        /// </summary>
        private void SetCustomerBalance()
        {
            // With no customer the label shows "$0.00" in the empty-customer color, and no server
            // call is made.
            if(this.Customer == null)
            {
                CustomerPanel.Slip.lblBalance.Text = "$0.00";
                CustomerPanel.Slip.lblBalance.ForeColor = BalanceColor_EmptyCustomer;
                return;
            }
            decimal balance = 0M;

            try
            {
                // On a connection failure the balance shown is 0 and the Balance property is left
                // unchanged.
                balance = (decimal) TransportFacade.CallDac("Accounts.CustomerBalance", this.Customer.CustomerID);
                this.Balance = balance;
            }
            catch(MelreVex.Wireless.Client.Exceptions.ConnectionFailException){}

            _CustomerBalance = balance;
            // The "C" format uses the current culture. In en-US, 12.5 shows as "$12.50".
            CustomerPanel.Slip.lblBalance.Text = $"{balance.ToString("C")}";

            if (this.Customer == null)
            {
                CustomerPanel.Slip.lblBalance.ForeColor = BalanceColor_EmptyCustomer;
                return;
            }

            // The customer debt the company
            if (balance <= 0)
            {
                // A zero or negative balance gets the BalanceColor_DolgCompany color, and a
                // positive balance gets BalanceColor_DolgCustomer.
                CustomerPanel.Slip.lblBalance.ForeColor = BalanceColor_DolgCompany;
            }
            // The customer CustomerDebtissue
            else
            {
                CustomerPanel.Slip.lblBalance.ForeColor = BalanceColor_DolgCustomer;
            }
        }

        /// <summary>
        /// Checks sale items
        /// </summary>
        /// <returns><c>true</c> if sale items are correct else <c>false</c></returns>
        private bool ValidateSaleItems(bool isNewDiscountMode)
        {
            // Only completed items are checked. Every failing item shows its own warning and the
            // loop continues, so the result is false if any item fails.
            bool OK = true;
            foreach (SaleItem saItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
            {
                if (saItem.IsCompleted)
                {
                    try
                    {
                        saItem.CheckValidateSaleItem(isNewDiscountMode);
                    }
                    catch (ProductValidationError prodErr)
                    {
                        OK = false;
                        MessageBox.Show(this, prodErr.Message, MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.Error), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            return OK;

        }
        #endregion


        void GetSerialCoupons(SaleItem item, RegisterSaleSlip saleSlip)
        {
            // A negative quantity's text starts with "-", so for -1 the coupon serial ids of a
            // returned item are added to the slip's return list.
            if (item.Quantity.ToString().Contains("-"))
            {
                if (item.CouponSerialIds != null)
                {
                    // CouponSerials/ReturnCouponSerials
                    saleSlip.ReturnSerialCouponIds.AddRange(item.CouponSerialIds);
                }
            }
        }
    }
}
