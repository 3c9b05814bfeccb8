/*
 * Adds traded-in phones and returned items to the cash register as return lines, and holds the
 * register's card pre-authorization, cash pickup, tender shortcut, closing, quick-sale,
 * bill-payment and coupon actions. The three trade-in paths (an interactive one driven by product
 * search, serial scanner and grade choice, one copying an existing sale item, and one with a named
 * return reason) share the same sequence. Each first decides from the current Mode whether the
 * line turns the receipt into an exchange, switches Mode, adds the item through
 * SetCurrentSaleItem, then sets the final Mode and fills the reason, grade and tax cells of the
 * grid row before the last. Pre-authorization keeps the approved tender in cashRegisterTender with
 * isTenderScreenCreated set, and closing and coupon navigation check that state before going on.
 * PickUpMoney, ShowPayment and ShowRefund save ReturnHasItemFromReceipt and put it back after
 * their dialogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;

using ValnoLia.Client.BinRuleManager;
using ValnoLia.Client.Branding;

using ValnoLia.Contract.Coupons;

using ValnoLia.Contract.TradeIn;

using ValnoLia.Client.JalneLor;
using ValnoLia.Client.CreditChecks;
using ValnoLia.CreditChecks.Contract;
using ValnoLia.Client.PoleDisplay;

using ValnoLia.Documents;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Base;
using ValnoLia.Documents.UI.Dictionaries;

using ValnoLia.Common.Calculation;

using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;


using MelreVex.Wireless.Client.Sales.Renovated;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Forms;



using MelreVex.Wireless.Documents.Sales;

using ValnoLia.Client.Modules.BillPayment;

using System.Data.OleDb;

using QUAVIRA.OPOS;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Represents a templatedialog box where the cashregister is performed
    /// </summary>
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
        /// <summary>
        /// Runs the interactive trade-in: product search, serial scan, grade choice, then a return
        /// line priced at the grade's suggested price. Every cancel or rejection shows a message or
        /// simply returns, leaving the receipt unchanged.
        /// </summary>
        private void NewTradeIn()
        {
            // A trade-in cannot be started while the FRU process is in the register.
            if (this.IsFRU)
            {
                MessageBox.Show(this.GetLocalizedString("TradeInIsNotAllowedWhileFRUProcessIsInTheCashRegisterWords"), WorkspaceCore.MessageBoxCaption);
                return;
            }

            // The row filled at the end is given the "ReturnReasonTradeIn" value list, so an empty
            // list stops the trade-in before anything is changed.
            if (this.dgSaleItems.DisplayLayout.ValueLists["ReturnReasonTradeIn"].ValueListItems.Count == 0)
            {
                MessageBox.Show(this.GetLocalizedString("YourSystemIsNotFullyConfiguredForTradeInProcessWords"), WorkspaceCore.MessageBoxCaption);
                return;
            }

            IsFRU = false;
            IsFRUProcessing = false;
            // The pole display is cleared and locked here, and each return from this point up to
            // the grade choice unlocks it first.
            poleDisplay.ClearTable();
            poleDisplay.Lock();

            // The product search task is opened with this client and a numeric argument chosen by
            // Mode, plus the configured cost evaluation method.
            ISearchPage serchp = TaskManager.Instance.CallSearchTask(
                "MelreVex.Manage.Product.ProductManager",
                "ClientLibrary",
                new object[]
				{
					WirelessClient.ApplicationClient.Instance,
					false,
					(Mode == CashRegisterModeType.Sale) ? 18 : 4,
					-1,
					(int) Config.GetConfigurationParameter("Sales.CostEvaluationMethod"),
					-1});

            serchp.AllowSelectNotActive = false;
            serchp.Initialize(null);
            // The search page's cbxSystemCategory field is read by reflection, fixed at index 2
            // and disabled so the category filter cannot be changed.
            ComboBox cb = serchp.GetType().GetField("cbxSystemCategory").GetValue(serchp) as ComboBox;
            cb.SelectedIndex = 2;
            cb.Enabled = false;

            // When the dialog is not confirmed with OK, the search form is disposed and the
            // trade-in ends.
            if(((Form)serchp).ShowDialog(this) != DialogResult.OK)
            {
                ((Form)serchp).Dispose();
                poleDisplay.UnLock();
                return;
            }

            // The selection is read before the search form is disposed, and an OK result with
            // nothing selected still ends the trade-in.
            Ps_ProductsItem psi = (Ps_ProductsItem)serchp.SelectedItem;
            ((Form)serchp).Dispose();

            if (psi == null)
            {
                poleDisplay.UnLock();
                return;
            }

            if (psi.SystemCategory != 1)//CELLULAR PHONES
            {
                MessageBox.Show(this.GetLocalizedString("OnlyCellPhoneProductsCouldBeSelectedForTradeInTransactionsWords"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                poleDisplay.UnLock();
                return;
            }


            // Collects the serials of receipt lines that carry the same product ID, and passes
            // them to the scanner as a list of strings.
            ArrayList sl = new ArrayList();
            for (int i = 0; i < cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count; i++)
            {
                if (psi.ID == cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].ProductID)
                {
                    sl.Add(cashRegisterProcessComponent.CurrentReceipt.SaleItems[i].Serial);
                }
            }

            SerialScanner scanner = new SerialScanner();

            scanner.OnGetSerialNumbersEvent +=
                 new OnGetSerialNumbersDelegate(Scanner_OnGetSerialNumbersEvent);

            // OpenTradeIn is found and invoked by reflection; its DialogResult decides whether the
            // trade-in goes on.
            var OpenTradeInMethod = scanner.GetType().GetMethod("OpenTradeIn");

            // The location comes from the "Locations" dictionary keyed by the user's default
            // store, and its LastVersionID goes to the scanner.
            LocationItem loc =
                DictionarySource.LookupDictionaryObject(
                    "Locations",
                    WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                    false) as LocationItem;

            if ((DialogResult)OpenTradeInMethod.Invoke(scanner, new object[] { psi.ID, loc.LastVersionID, this, psi.ShortDescription, new List<string>((string[])sl.ToArray(typeof(string))) }) == DialogResult.Cancel)
            {
                poleDisplay.UnLock();
                return;
            }


            string[] newSerialItems2 = scanner.SerialsArray;

            // ChooseGradeCodeObjects is a static method invoked by reflection on the TradeIn
            // facade; it returns an object array with the grade code at index 0 and the suggested
            // price at index 1, and a null result ends the trade-in.
            object[] gs = Type.GetType("ValnoLia.Client.TradeIn.Facade, ValnoLia.Client.TradeIn").GetMethod("ChooseGradeCodeObjects").Invoke(null, new object[] { psi.ID, psi.ShortDescription }) as object[];
            if (gs == null) { poleDisplay.UnLock(); return; }

            decimal suggestedNewPrice = (decimal)gs[1];
            int goodGradeCode = (int)gs[0];
            // The pole display was locked before the search dialogs so it stays blank while the
            // product is picked; it is unlocked once a grade has been chosen or the trade-in stops.
            poleDisplay.UnLock();


            // isReturn is true when a Sale already holds items or when the register is in
            // SalesReturn; for example a Sale with one item gives true, while an empty Sale gives
            // false.
            bool isReturn = false;

            if (Mode == CashRegisterModeType.Sale)
            {
                if (!IsEmptyCashRegister)
                {
                    isReturn = true;
                }
            }
            else if (Mode == CashRegisterModeType.SalesReturn)
            {
                isReturn = true;
            }



            // The item is added while Mode is Return, and Mode is set to its final value only
            // after SetCurrentSaleItem.
            Mode = CashRegisterModeType.Return;

            // The suggested price from the grade choice is passed for every price argument, and
            // the tax rate and code come from the searched product.
            ProductDescription selItem = new ProductDescription(psi.ID, psi.UPC, psi.ShortDescription, suggestedNewPrice, psi.Active, psi.SystemCategory, string.Empty, psi.StoreId, (double)psi.TaxRate, -1, (InventoryType)psi.InventoryType, suggestedNewPrice, suggestedNewPrice, (int)psi.TaxCode, suggestedNewPrice, false);


            // Only the first scanned row is used; Serial2 to Serial4 are copied only when the
            // scanner table has those columns.
            selItem.Serial = Convert.ToString(scanner.Serials.Rows[0]["Serial"]);
            if (scanner.Serials.Columns.Contains("Serial2"))
                selItem.Serial2 = Convert.ToString(scanner.Serials.Rows[0]["Serial2"]);
            if (scanner.Serials.Columns.Contains("Serial3"))
                selItem.Serial3 = Convert.ToString(scanner.Serials.Rows[0]["Serial3"]);
            if (scanner.Serials.Columns.Contains("Serial4"))
                selItem.Serial4 = Convert.ToString(scanner.Serials.Rows[0]["Serial4"]);
            // The minimum price and tax value are zeroed so the line carries only the suggested
            // price.
            selItem.MinPrice = decimal.Zero;
            selItem.TaxValue = 0;

            SetCurrentSaleItem(selItem);

            // With isReturn the receipt becomes a SalesReturn marked as a product exchange;
            // otherwise Mode stays Return and the return is flagged as having an item from a
            // receipt.
            if (isReturn)
            {
                this.Mode = CashRegisterModeType.SalesReturn;
                isProductExchange = true;
            }
            else
            {
                this.ReturnHasItemFromReceipt = true;
            }

            // Only when the grid has at least two rows does the row before the last get the
            // trade-in reason list, the default trade-in reason, the chosen grade and a disabled
            // tax cell.
            if (this.dgSaleItems.Rows.Count > 1)
            {
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].ValueList = dgSaleItems.DisplayLayout.ValueLists["ReturnReasonTradeIn"];
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].Value = defaultReasonIDTradeIn;
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["TradeInGradeCode"].Value = goodGradeCode;
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["Tax"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }

            // The reason column is resized to fit the reason text just set.
            this.dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].PerformAutoResize();
        }

        /// <summary>
        /// Adds a trade-in line copied from an existing sale item and looks up its grade and reason
        /// by name, not through dialogs.
        /// </summary>
        private void SetTradeInProduct(
                 SaleItem sourceItem,
                 bool isSuggestItem,
                 bool withActivation,
                 int activationLineNumber,
                 bool isCheckSystemCategoryDisabled = false)
        {

            int GradeCodeVal = -1;
            bool isReturn = false;
            // Same isReturn rule as NewTradeIn, taken from Mode before anything is changed.
            switch (Mode)
            {
                case CashRegisterModeType.Sale:
                    if (!IsEmptyCashRegister)
                    {
                        isReturn = true;
                    }
                    break;
                case CashRegisterModeType.SalesReturn:
                    isReturn = true;
                    break;
            }

            // Unlike NewTradeIn, Mode becomes Return only for a negative quantity; otherwise the
            // item is added under the current Mode.
            if (sourceItem.Quantity < 0)
            {
                this.Mode = CashRegisterModeType.Return;
            }


            // The grade name is matched case-insensitively against the product's grade codes and
            // the first match is taken; with no name or no match the grade cell gets -1.
            var gradeCodes = GetGradeCodes(sourceItem.ProductID);
            if (!string.IsNullOrEmpty(sourceItem.TradeInGradeCodeName))
            {
                foreach (GradeCode gc in gradeCodes.Where(item => item.Name.ToUpper() == sourceItem.TradeInGradeCodeName.ToUpper()))
                {
                    GradeCodeVal = gc.Id;
                    break;
                }
            }
            // The copy keeps the source item's prices, tax code and cost, but passes a zero tax
            // rate, and zero where NewTradeIn passes the suggested price as the second price
            // argument.
            ProductDescription selItem = new ProductDescription
            (
                    sourceItem.ProductDescription.ProductID,
                    sourceItem.ProductDescription.UPC,
                    sourceItem.ProductDescription.ShortDescription,
                    sourceItem.ProductDescription.SalePrice,
                    sourceItem.ProductDescription.Active,
                    sourceItem.ProductDescription.SystemCategory,
                    string.Empty,
                    sourceItem.ProductDescription.StoreID,
                    0d,
                    -1,
                    sourceItem.ProductDescription.InventoryType,
                    decimal.Zero,
                    sourceItem.ProductDescription.MaxPrice,
                    sourceItem.ProductDescription.TaxCode,
                    sourceItem.ProductDescription.ProductCost,
                    sourceItem.ProductDescription.IsTaxable

            );

            // Serial, trade-in flag and service info are copied after construction because the
            // constructor does not take them.
            selItem.Serial = sourceItem.Serial;
            selItem.IsTradeInProduct = sourceItem.IsTradeInProduct;
            selItem.ExtServiceinfo = sourceItem.ProductDescription.ExtServiceinfo;
            SetCurrentSaleItem(selItem);

            if (isReturn)
            {
                this.Mode = CashRegisterModeType.SalesReturn;
                isProductExchange = true;
            }
            else
            {
                this.ReturnHasItemFromReceipt = true;
            }

            // Same two-row rule as NewTradeIn, but the reason comes from the source item's reason
            // name and the grade comes from the lookup above.
            if (this.dgSaleItems.Rows.Count > 1)
            {
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].ValueList = dgSaleItems.DisplayLayout.ValueLists["ReturnReasonTradeIn"];

                ValueListItem vlii = null;
                if (!string.IsNullOrEmpty(sourceItem.ReasonCodeName))
                {
                    foreach (ValueListItem s in this.dgSaleItems.DisplayLayout.ValueLists["ReturnReasonTradeIn"].ValueListItems)
                    {
                        // Both texts are upper-cased so the match ignores case; the last
                        // matching item wins, and with none the default trade-in reason is used.
                        if (s.DisplayText.ToUpper() == sourceItem.ReasonCodeName.ToUpper())
                        {
                            vlii = s;
                        }
                    }
                }

                this.dgSaleItems.Rows[this.dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].Value = vlii != null ? vlii.DataValue : this.defaultReasonIDTradeIn;
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["TradeInGradeCode"].Value = GradeCodeVal;
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["Tax"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }

            this.dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].PerformAutoResize();


        }

        /// <summary>
        /// Authorizes a card amount before checkout. Only one pre-authorization is allowed: an
        /// existing tender with its screen created makes this return after a message.
        /// </summary>
        public void PreAuthorizeCards(decimal total)
        {
            if (this.cashRegisterTender != null && this.isTenderScreenCreated == true)
            {
                MessageBox.Show("You can not perform several authorizations.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            using (CardAuthorizeAmountDialog cardForm = new CardAuthorizeAmountDialog())
            {
                // The dialog starts at the passed total, and the amount entered there is the one
                // authorized.
                cardForm.txtCreditAmount.Value = total;
                if (cardForm.ShowDialog(this) != DialogResult.OK)
                    return;

                decimal cardTotal = cardForm.txtCreditAmount.Value;

                // A new tender form and sale slip are built for the authorization alone, and the
                // tender is not stored until approval.
                ICashRegisterTender cashRegisterForm = (ICashRegisterTender)TaskManager.Instance.CreateTemplateForm(TemplateFormType.CashRegisterTender);

                RegisterSaleSlip slip = ((ICashRegister)this).NewSaleSlip();

                // With an empty receipt the sale amount is still zero, so it takes the card
                // amount; for example 0 and a card amount of 50 leave SaleAmount at 50.
                if (_totals.SaleAmount == decimal.Zero)
                    _totals.SaleAmount = cardTotal;

                // The approval handler is attached only when the tender initializes, and that
                // handler keeps the tender.
                if (cashRegisterForm.Initialize(this, slip, false))
                {
                    cashRegisterForm.AuthorizationApproved += cashRegisterTender_AuthorizationApproved;
                    cashRegisterForm.Authorization(cardTotal, (Control)this, true);
                }
            }
        }


        /// <summary>
        /// True while an approved pre-authorization tender is held.
        /// </summary>
        public bool PreAuthorizeCheck()
        {
            return this.cashRegisterTender != null && this.isTenderScreenCreated == true;
        }

        /// <summary>
        /// Stores the approving tender and marks the tender screen as created, which makes
        /// PreAuthorizeCards and PreAuthorizeCheck see an authorization.
        /// </summary>
        private void cashRegisterTender_AuthorizationApproved(object sender, EventArgs e)
        {
            isTenderScreenCreated = true;
            cashRegisterTender = (ICashRegisterTender)sender;

            // The label shows the total of all authorized cards on the slip, formatted as currency
            // in the current culture.
            decimal amount = cashRegisterTender.SaleSlip.CardsAuthorized.Sum(x => x.CreditAmount);

            _totalInfo.Slip.lb_AuthorizedAmount.Text = string.Format("{0}", amount.ToString("C"));
            ShowAuthorizationAmountLable(true);

            MessageBox.Show("The authorization of the credit card was completed successfully.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Asks the wireless TradeIn service for the product's grade codes through the current
        /// session's client.
        /// </summary>
        public static GradeCodeCollection GetGradeCodes(int productId)
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Contract.TradeIn.ITradeIn>().
                ServiceOperation<ValnoLia.Contract.TradeIn.GradeCodeCollection>(o => o.GetGradeCodes(productId));
        }

        /// <summary>
        /// Adds a returned item under a reason given by its display text, using the general return
        /// reasons rather than the trade-in ones, and sets no grade.
        /// </summary>
        private void ERCTradeIn(
                SaleItem sourceItem,
                bool isSuggestItem,
                string reasonCode,
                bool withActivation,
                int activationLineNumber,
                bool isCheckSystemCategoryDisabled = false
            )
        {
            bool isReturn = false;
            if (Mode == CashRegisterModeType.Sale)
            {
                if (!IsEmptyCashRegister)
                {
                    isReturn = true;
                }
            }
            else if (Mode == CashRegisterModeType.SalesReturn)
            {
                isReturn = true;
            }

            // Mode is Return while the item is added, and SetCurrentSaleItem gets the source item
            // with all the flags passed in.
            this.Mode = CashRegisterModeType.Return;

            SetCurrentSaleItem(
                sourceItem,
                isSuggestItem,
                withActivation,
                activationLineNumber,
                isCheckSystemCategoryDisabled
            );

            if (isReturn)
            {
                this.Mode = CashRegisterModeType.SalesReturn;
                isProductExchange = true;
            }
            else
            {
                this.ReturnHasItemFromReceipt = true;
            }

            if (this.dgSaleItems.Rows.Count > 1)
            {
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].ValueList = dgSaleItems.DisplayLayout.ValueLists["ReturnReason"];

                ValueListItem vlii = null;
                // The match here is case-sensitive; the last matching item wins, and with none the
                // general default reason ID is used.
                foreach (ValueListItem s in this.dgSaleItems.DisplayLayout.ValueLists["ReturnReason"].ValueListItems)
                {
                    if (s.DisplayText == reasonCode)
                    {
                        vlii = s;
                    }
                }

                if (vlii != null)
                {
                    dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].Value = vlii.DataValue;
                }
                else
                {
                    dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["ReasonCode"].Value = defaultReasonID;
                }
                dgSaleItems.Rows[dgSaleItems.Rows.Count - 2].Cells["Tax"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }

            this.dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].PerformAutoResize();

        }




        /// <summary>
        /// Picks up the money
        /// </summary>
        private void PickUpMoney()
        {
            // Runs only when the pickup tool is enabled and the register is open.
            if (this.toolBarManager.Tools["miPickupCash"].SharedProps.Enabled == false)
                return;

            if (this.IsCashRegisterOpen == false)
                return;

            // The flag is saved before the cash output dialog and CheckCashState, and restored
            // after them.
            bool keepReturnReceipt = this.ReturnHasItemFromReceipt;

            // The drawer is opened before the cash output form is shown over the main application
            // window.
            CashDrawerHelper.OpenDrawer();

            using (Form cpo = (Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.CashOutput))
            {
                cpo.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
            }

            this.CheckCashState();
            this.ReturnHasItemFromReceipt = keepReturnReceipt;

        }

        #region Public Methods

        /// <summary>
        /// Has an empty body, so calling it does nothing.
        /// </summary>
        private void ShowCouponPage()
        {
        }

        private void ShowPayment()
        {
            bool keepReturnReceipt = this.ReturnHasItemFromReceipt;
            // The forced register type is set only around this btnTender_Click call and cleared
            // after, so only this one tender sees it; the receipt flag is restored as in
            // PickUpMoney.
            _ForcedlyCashRegister = CashRegister.SALE;
            this.btnTender_Click(this, new EventArgs());
            _ForcedlyCashRegister = string.Empty;
            this.ReturnHasItemFromReceipt = keepReturnReceipt;
        }

        private void ShowRefund()
        {
            bool keepReturnReceipt = this.ReturnHasItemFromReceipt;
            // Same as ShowPayment, but it forces the RETURN register type.
            _ForcedlyCashRegister = CashRegister.RETURN;
            this.btnTender_Click(this, new EventArgs());
            _ForcedlyCashRegister = string.Empty;
            this.ReturnHasItemFromReceipt = keepReturnReceipt;
        }

        /// <summary>
        /// Closes the form. On TryCloseForm needs to be called and if it returns true this needs to be called. Exists for compatibility!
        /// </summary>
        /// <remarks>When form name is something else from CashRegisterForm this will not work!!!</remarks>
        /// <param name="forceClose">forceClose is used when form needs to be closed forcefully and no other checks need to be ran!</param>
        /// <returns></returns>
        public bool CloseForm(bool forceClose)
        {
                // A forced close skips every check in TryCloseForm, including the
                // pre-authorization and unsaved-items prompts.
                if (forceClose)
                {
                    LowClose();
                    return true;
                }


            bool closeResult = this.TryCloseForm();
            if (closeResult)
                LowClose();
            return closeResult;
        }

        /// <summary>
        /// Checks if form can be closed and runs removal opperations
        /// </summary>
        /// <returns>True if it is okay to close this form</returns>
        public bool TryCloseForm()
        {
            // An OK from CheckPreAuthorizedCards voids the held authorization and keeps the form
            // open; a Cancel keeps it open with nothing voided.
            switch (this.CheckPreAuthorizedCards())
            {
                case DialogResult.OK:
                    cashRegisterTender.AuthorizationVoid(AuthorizationReversalOnCashRegisterClosing);
                    return false;
                case DialogResult.Cancel:
                    return false;
                default:
                    // Other results ask for confirmation when items are still on the receipt,
                    // disconnect the PIN pad unless configured to keep it, and run
                    // GCIProductWarning before allowing the close.
                    if (!this.IsEmptyCashRegister)
                    {
                        if (MessageBox.Show(ResManager.GetString(ResourceMessage.CashRegisterClosingWithProducts), BrandingManager.BrandModel.ApplicationName + " Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return false;
                    }

                    if (!Config.PinPadKeepConnection)
                    {
                        PinPadDirector.PinPad?.Disconnect();
                    }

                    GCIProductWarning();

                    return true;
            }
        }


        /// <summary>
        /// Closes the form (to be used when TryCloseForm has returned true)
        /// </summary>
        private void LowClose()
        {
            // The Closing handler is detached before Close, so CashRegisterForm_Closing does not
            // run on this close; the form is also taken out of its MDI parent.
            this.Closing -= new CancelEventHandler(CashRegisterForm_Closing);
            this.MdiParent = null;
            this.Close();
        }

        public void QuickSaleProductManager_Start(object sender, EventArgs e)
        {
            // The sender is cast with "as", so a sender that is not a SaleItem reaches
            // SetCurrentSaleItem as null.
            SaleItem _product = (sender as ProductDescription) as SaleItem;
            SetCurrentSaleItem(_product);

            try
            {
                // _quietDelete stays true through every deletion below and is reset in finally,
                // even if the loop throws.
                _quietDelete = true;
                // Lines are collected first and deleted in a second loop, so the SaleItems
                // collection is not changed while it is being enumerated.
                List<SaleItem> toRemove = new List<SaleItem>(cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count);
                foreach (SaleItem si in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                {
                    try
                    {
                        if (Mode == CashRegisterModeType.Sale || Mode == CashRegisterModeType.SalesReturn)
                        {
                            // In Sale or SalesReturn mode, when negative sales are not allowed,
                            // non-service lines whose product quantity is zero or less are
                            // deleted; for example a phone with quantity 0 is removed.
                            if ((si.ProductDescription != null)
                                && (si.ProductDescription.Quantity <= 0)
                                && (si.ProductDescription.InventoryType == InventoryType.NonServices)
                                && !(bool)Config.GetConfigurationParameter("Sales.AllowNegativeSale"))
                            {
                                toRemove.Add(si);

                            }
                        }
                    }
                    catch
                    {
                    }
                }

                foreach (SaleItem si in toRemove)
                {
                    try
                    {
                        // The item's index in SaleItems is used as the grid row index; the row is
                        // selected and activated, and DoEvents runs before the delete button
                        // handler removes it.
                        UltraGridRow ugr = this.dgSaleItems.Rows[cashRegisterProcessComponent.CurrentReceipt.SaleItems.IndexOf(si)];
                        ugr.Selected = true;
                        ugr.Activate();
                        System.Windows.Forms.Application.DoEvents();
                        this.btnDeleteSaleItem_Click(this, EventArgs.Empty);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                _quietDelete = false;
            }

            ((ICashRegister)this).EndUpdate();
        }

        public void QuickSale_Start(object sender, EventArgs e)
        {
            // The sender is taken as the looked-up text, and the scanner field gets focus again
            // only in the new GUI.
            ValidateLookUpField(sender as string);

            if (_isnewgui)
            {
                SetScannerFocus();
            }
        }

       

        public void ShowAlreren()
        {
            // When several active AlreRen providers are installed, the one with the highest code in
            // descending order is used.
            ServiceProvider alreRen = FrmWizard.GetBillPaymentServices().
                Where(prov => prov.IsInstalled && prov.IsActive && prov.Code.Contains("BILLPAYMENT_ALREREN")).
                OrderByDescending(prov => prov.Code).FirstOrDefault();

            // Without an installed active provider the wizard is not run and a message is shown.
            if (alreRen != null)
            {
                FrmWizard.ExecuteWizard<CashRegisterForm>(this, alreRen.Code, Config.CRRN);
            }
            else
            {
                MessageBox.Show(
                    "Unable to detect payment provider, AlreRen operation cancelled.",
                    ResManager.GetString(ResourceMessage.UnableToIdentityProcessingServiceProvider),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        #endregion Public Methods

        #region Private event handlers

        /// <summary>
        /// Clears and closes the register when the application goes idle less than five seconds
        /// after midnight; for example at 00:00:03 the span is 3 seconds and the form closes, while
        /// at 00:00:06 it returns.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {
            if ((DateTime.Now - DateTime.Today).TotalSeconds >= 5)
                return;

            Clear();
            this.Close();
        }

        void CashRegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The pole display is cleared once the form has closed.
            this.poleDisplay.ClearTable();
        }

        void GotoCoupons(object sender, EventArgs e)
        {
            // A held authorization larger than the sale total blocks coupons, unless the PIN pad
            // processes on the terminal; for example 100 authorized against a 60 total shows the
            // warning.
            if (this.cashRegisterTender != null && this.cashRegisterTender.SaleSlip != null && this.cashRegisterTender.SaleSlip.CardsAuthorized.Count != 0)
            {

                if (this.cashRegisterTender.SaleSlip.CardsAuthorized.Sum(x => x.CreditAmount) > this._totals.SaleAmount && !PinPadDirector.PinPad.ProcessOnTerminal)
                {
                    if (MessageBox.Show("Pre-authorized amount is more than transaction total balance, if you do not add products the authorization will be reversed.", ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // On OK the authorization is voided with PreventCloseOnReverse set and a
                        // void-approved handler attached; either answer then returns without
                        // opening coupons.
                        this.cashRegisterTender.PreventCloseOnReverse = true;
                        cashRegisterTender.AuthorizationVoidApproved += cashRegisterTender_AuthorizationVoidApproved;
                        cashRegisterTender.AuthorizationVoid(AuthorizationReversalOnWrongAmount);
                    }
                    return;
                }
            }

            // A failed restocking charge check stops the navigation before any coupon or tender
            // page opens.
            if (!this.CheckForRestockingCharge())
            {
                return;
            }

            // Without the coupon page (no WPF, see Controller) the tender opens directly.
            if ((bool)Config.GetConfigurationParameter("Sales.NewDiscountMode") && _controller.Pages.ContainsKey(POSPages.CouponChoosePage))
            {
                this.midpanel.FirePressTenderEvent();
            }

            else
                this.btnTender_Click(sender, e);
        }

        #endregion Private event handlers
    }
}
