/*
 * Sets up and drives the cash register's tender dialog. Initialize checks the user's register
 * permissions through a confirmation manager. It then fills the referral, address and state
 * controls, and decides which tenders are enabled and whether the dialog works as a payment or a
 * refund. Server calls go two ways: requests sent with SendRequest hand their XML reply to an
 * On...Response callback, which parses it into a DataSet and sets form state such as _userOpen,
 * the debit-void flag or the sales-person list, while ProcessorForm calls return their reply
 * directly. CheckSum trims non-cash tenders so the entered total does not overshoot the amount
 * due, and OnEndPrintCurrent prints the receipt, raises completion and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Sales.New {
    public partial class CashRegisterTender : WirelessBaseForm, MelreVex.Wireless.Documents.Sales.ICashRegisterTender {

        /// <summary>True when the DEBITCARDVOIDREFUND service is active (see IsDebitVoidReturnAllowed).</summary>
        private bool isDebitVoidAllowed;

        /// <summary>
        /// Callback for the debit void/refund service query. It reads the first row of the
        /// ww_ExternalServices table and sets the flag only when Active is "Y", ignoring case. If
        /// the reply is missing, has no rows or fails to parse, the flag keeps its previous value,
        /// because the catch swallows every error.
        /// </summary>
        private void OnIsDebitVoidReturnAllowedResponse(string response) {
            if (TryResponse(response)) {
                try {
                    wscommon.ResponseMessage _ResponseMessage = wscommon.ResponseMessage.RestoreObject(response);
                    System.Data.DataSet _ds = new System.Data.DataSet();
                    _ds.ReadXml(new System.IO.StringReader(_ResponseMessage.Data));
                    if (_ds.Tables.Contains("ww_ExternalServices")) {
                        System.Data.DataTable _dt = _ds.Tables["ww_ExternalServices"];
                        if (0 < _dt.Rows.Count) {
                            this.isDebitVoidAllowed = _dt.Rows[0]["Active"].ToString().ToUpperInvariant() == "Y";
                        }
                    }
                } catch { }
            }
        }
        /// <summary>
        /// Marks a receipt's transaction as complete or not through a stored procedure, using a
        /// blocking ProcessorForm call whose reply is ignored. Notification is sent only when it is
        /// non-empty, so passing null or "" leaves that parameter off the request.
        /// </summary>
        private void SetIsCompletedTransaction(int ReceiptID, int IsComplete, string notification = null) {
            wscommon.RequestMessage _RequestMessage = new wscommon.RequestMessage("sp_execute", "spSetIsCompletedTransaction");
            _RequestMessage.addParameter("TransactionID", ReceiptID);
            _RequestMessage.addParameter("IsCompletedTransaction", IsComplete);
            if (!String.IsNullOrEmpty(notification)) {
                _RequestMessage.addParameter("Notification", notification);
            }
            using (ProcessorForm _ProcessorForm = new ProcessorForm()) {
                _ProcessorForm.ProcessRequest(_RequestMessage.ToString());
            }
        }
        /// <summary>
        /// Blocking request for the gateway properties of the given store and register. It returns
        /// the reply parsed into a DataSet, or null when the response check fails or parsing
        /// throws; the exception is logged. As a side effect it also replaces the form's shared
        /// dataset field with a fresh WirelessDataSet whose constraints are off.
        /// </summary>
        private System.Data.DataSet GetTAGatewayProperties(string sStoreID, string sRegisterID) {
            wscommon.RequestMessage _RequestMessage = new wscommon.RequestMessage("SalesSpec.GetTAGatewayProperties");
            _RequestMessage.addParameter("StoreID", sStoreID);
            _RequestMessage.addParameter("RegisterID", sRegisterID);
            using (ProcessorForm _ProcessorForm = new ProcessorForm()) {

                String _Result = _ProcessorForm.ProcessRequest(_RequestMessage.ToString());
                if (_ProcessorForm.TryResponse(_Result)) {
                    try {
                        wscommon.ResponseMessage _ResponseMessage = wscommon.ResponseMessage.RestoreObject(_Result);
                        using (System.Data.DataSet _responceDS = new System.Data.DataSet()) {
                            _responceDS.EnforceConstraints = false;
                            dataset = new WW.Common.Data.WirelessDataSet();
                            dataset.EnforceConstraints = false;
                            System.IO.StringReader _sr = new System.IO.StringReader(_ResponseMessage.Data);
                            _responceDS.ReadXml(_sr);
                            return _responceDS;
                        }
                    } catch (Exception _E) {
                        ApplicationClient.WriteExceptionToLog(_E);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Final step after the print request. On a good reply it rebuilds the shared dataset from
        /// the response, merging column by column with type awareness, and prints the receipt with
        /// the current register document and state list. Printing and the complete-sale event sit
        /// in separate try blocks, so a print failure is logged and the sale is still reported
        /// complete. Tender completion and Close run even when the reply check fails.
        /// </summary>
        private void OnEndPrintCurrent(string response) {
            if (TryResponse(response)) {
                try {
                    wscommon.ResponseMessage _ResponseMessage = wscommon.ResponseMessage.RestoreObject(response);
                    dataset = new WW.Common.Data.WirelessDataSet();
                    using (System.Data.DataSet _responceDS = new System.Data.DataSet()) {
                        _responceDS.EnforceConstraints = false;
                        dataset.EnforceConstraints = false;
                        System.IO.StringReader _sr = new System.IO.StringReader(_ResponseMessage.Data);
                        _responceDS.ReadXml(_sr);
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, _responceDS);
                        (new ReceiptPrinter(dataset, ApplicationClient.Instance) { ParentForm = this }).PrintReceipt(true, _documentCashRegister, States);
                    }
                } catch (Exception Ex) {
                    ApplicationClient.WriteExceptionToLog(Ex);
                }
                try {
                    this.RaiseOnCompleteSaleEvent(true);
                } catch (Exception _E) {
                    ApplicationClient.WriteExceptionToLog(_E);
                }
            }
            OnTenderCompleted();
            Close();
        }
        /// <summary>
        /// Returns the signed total of the main credit box and the four split boxes, with rounding
        /// applied to the sum rather than to each box. For a store-amount operation the sign comes
        /// from the radio buttons: refunds give -1 and anything else gives +1. Otherwise it is the
        /// sign of SaleAmount, with zero counted as positive. Example: SaleAmount -25 with splits
        /// of 10 and 5 gives -15.
        /// </summary>
        private decimal GetCreditCardAmount() {
            int op = 1;
            if (IsStoreAmountOperation()) {
                op = rbtPayments.Checked ? 1 : (rbtRefunds.Checked ? -1 : 1);
            } else {
                op = System.Math.Sign(_documentCashRegister.Totals.SaleAmount == 0 ? 1 : _documentCashRegister.Totals.SaleAmount);
            }
            return op * MelreVex.Wireless.Business.Sales.SaleItem.RoundValue(Convert.ToDecimal(txtCreditSplit1.Value)
                + Convert.ToDecimal(txtCreditSplit2.Value)
                + Convert.ToDecimal(txtCreditSplit3.Value)
                + Convert.ToDecimal(txtCreditSplit4.Value)
                + Convert.ToDecimal(txtCredit.Value));
        }
        private void lblHideOptionalInformation_Click(object sender, System.EventArgs e) {

        }
        /// <summary>
        /// Asks for the user who opened the register in its latest batch: the CreatedUser of the
        /// OPEN log row with the highest BatchId for this register and store. Quotes in the
        /// register ID are doubled so it stays a valid string literal. The reply fills _userOpen,
        /// which Initialize compares with the confirmed user when only the opener may tender.
        /// </summary>
        private void GetUserWhoOpenRegister() {
            wscommon.SelectMessage _SelectMessage = new wscommon.SelectMessage("sl_CashRegisterLog");
            _SelectMessage.Select = "CreatedUser";
            _SelectMessage.Where = String.Format("RegisterID='{0}' AND StoreID={1} AND BatchId = (SELECT Max(BatchId) FROM sl_CashRegisterLog WHERE RegisterID='{0}' AND StoreID={1}) AND ActionType='OPEN'",
                MelreVex.Wireless.Client.Config.CRRN.Replace("'", "''").Replace("\"", "\"\""), MelreVex.Wireless.Client.Config.LOGINED_STORE);
            SendRequest(new onResponseFunctionPointer(this.OnGetUserResponse), _SelectMessage.ToString());
        }
        /// <summary>
        /// Stores CreatedUser from the first returned log row into _userOpen. An empty table or a
        /// parse error leaves _userOpen unchanged.
        /// </summary>
        private void OnGetUserResponse(string response) {
            if (base.TryResponse(response)) {
                try {
                    wscommon.ResponseMessage _ResponseMessage = wscommon.ResponseMessage.RestoreObject(response);
                    System.Data.DataSet _ds = new System.Data.DataSet();
                    _ds.ReadXml(new System.IO.StringReader(_ResponseMessage.Data));
                    if (_ds.Tables.Contains("sl_CashRegisterLog")) {
                        System.Data.DataTable _dt = _ds.Tables["sl_CashRegisterLog"];
                        if (0 < _dt.Rows.Count) {
                            _userOpen = _dt.Rows[0]["CreatedUser"].ToString();
                        }
                    }
                } catch { }
            }
        }
        /// <summary>
        /// Loads the sales-person list at most once. The request is sent only while SalesLoaded is
        /// false, the commission control's permission is not invisible and the control is not
        /// already loaded.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (SalesLoaded) return;
            if (salesPersonCommissionControl1.RunPermissionModel(applicationClient.MyPermissionManager,
                    applicationClient.MyPermissionManager.DEFAULT_STORE) != wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.ACCESS_INVISIBLE) {
                if (!salesPersonCommissionControl1.Loaded) {
                    wscommon.SelectMessage _SelectMessage = new wscommon.SelectMessage("vw_TenderUsers");
                    _SelectMessage.Where = "Active = 1";
                    SendRequest(new onResponseFunctionPointer(this.OnSalesPersonResponse), _SelectMessage.ToString());
                }
                return;
            }
        }
        /// <summary>
        /// Adds every active tender user except the confirmed user's own account, which Initialize
        /// sets as the default sales person, so that account is not listed twice. If the table is
        /// missing, the null-conditional count compares as false and nothing is added. SalesLoaded
        /// is set after any accepted reply, even one whose parsing threw, so later tab changes do
        /// not send the request again.
        /// </summary>
        public void OnSalesPersonResponse(string response) {
            if (base.TryResponse(response)) {
                try {
                    wscommon.ResponseMessage _ResponseMessage = wscommon.ResponseMessage.RestoreObject(response);
                    System.Data.DataSet _ds = new System.Data.DataSet();
                    _ds.ReadXml(new System.IO.StringReader(_ResponseMessage.Data));
                    for (int i = 0; i < _ds.Tables["vw_TenderUsers"]?.Rows.Count; i++) {
                        if (_ds.Tables["vw_TenderUsers"].Rows[i]["UserName"].ToString() != this.CRUCM.User.AccountName) {
                            salesPersonCommissionControl1.AddSalesPerson(_ds.Tables["vw_TenderUsers"].Rows[i]["UserName"].ToString());
                        }
                    }
                    if (SalesPersonCommisionsRecordRequried) {
                        salesPersonCommissionControl1.UncheckAllSalesPersons();
                    }
                    salesPersonCommissionControl1.UpdatePercentageLabel();
                } catch (Exception Ex) {
                    ApplicationClient.WriteExceptionToLog(Ex);
                }
                this.SalesLoaded = true;
            }
        }
        /// <summary>
        /// Runs only for a plain sale or return, where the single payment/refund label shows
        /// instead of the payment and refund radio buttons. It gathers the first currency box of
        /// each visible panel in reverse layout order. The fixed tender boxes are then moved to the
        /// end in the order store account, splits 4 to 1, credit, gift card, check; cash is dropped
        /// from the list. Boxes are trimmed in that order, and cash is only ever counted, never
        /// reduced.
        /// </summary>
        private void CheckSum() {
            if (lblPaymentRefund.Visible && !rbtPayments.Visible && !rbtRefunds.Visible) {
                List<WW.Controls.CurrencyBox> _controls = new List<WW.Controls.CurrencyBox>();
                this.layoutPanel.Controls.Cast<Control>().ForEach((c) => {
                    if (c.Visible && !_controls.Contains(c) && c is Panel) {
                        var _txtbox = c.Controls.OfType<WW.Controls.CurrencyBox>().FirstOrDefault();
                        if (_txtbox != null) {
                            _controls.Add(_txtbox);
                        }
                    }
                });
                //reverse scanning
                _controls.Reverse();

                _controls.Remove(txtStoreAccont);
                _controls.Remove(txtGiftCard);
                _controls.Remove(txtCheck);
                _controls.Remove(txtCredit);
                _controls.Remove(txtCreditSplit1);
                _controls.Remove(txtCreditSplit2);
                _controls.Remove(txtCreditSplit3);
                _controls.Remove(txtCreditSplit4);
                _controls.Remove(txtCash);

                _controls.AddRange(new[] { txtStoreAccont, txtCreditSplit4, txtCreditSplit3, txtCreditSplit2, txtCreditSplit1, txtCredit, txtGiftCard, txtCheck });

                foreach (WW.Controls.CurrencyBox c in _controls) {
                    // Each pass recomputes the totals from the boxes' current values, so
                    // reductions made in earlier passes are counted. totalDue is the absolute sale
                    // amount and sum is the overpayment, with cash included.
                    CheckForUnique(null);

                    decimal totalDue = Math.Sign(this._documentCashRegister.Totals.SaleAmount) * this._documentCashRegister.Totals.SaleAmount;
                    decimal cash = MelreVex.Wireless.Business.Sales.SaleItem.RoundValue(Convert.ToDecimal(txtCash.Value));
                    decimal credit = MelreVex.Wireless.Business.Sales.SaleItem.RoundValue(Convert.ToDecimal(txtCredit.Value));
                    decimal check = MelreVex.Wireless.Business.Sales.SaleItem.RoundValue(Convert.ToDecimal(txtCheck.Value));
                    decimal giftcard = MelreVex.Wireless.Business.Sales.SaleItem.RoundValue(Convert.ToDecimal(txtGiftCard.Value));
                    decimal storeaccount = MelreVex.Wireless.Business.Sales.SaleItem.RoundValue(Convert.ToDecimal(txtStoreAccont.Value));

                    decimal entered_sum = 0m;

                    _controls.ForEach((k) => { if (k != null) entered_sum += Convert.ToDecimal(k.Value); });
                    entered_sum += cash;
                    decimal sum = entered_sum - totalDue;

                    if ((_documentCashRegister.Totals.SaleAmount > 0 && c == txtCash)) {
                        continue;
                    }

                    // Gift card on a positive sale. If any credit box is disabled, an overpayment
                    // is taken off the gift card, but never more than its value. Otherwise a gift
                    // card larger than the sale is capped at the sale amount when the overpayment
                    // is smaller than the card.
                    if (_documentCashRegister.Totals.SaleAmount > 0 && c == txtGiftCard) {
                        if (!txtCredit.Enabled
                            || !txtCreditSplit1.Enabled
                            || !txtCreditSplit2.Enabled
                            || !txtCreditSplit3.Enabled
                            || !txtCreditSplit4.Enabled) {
                            if (sum > 0) {
                                c.Value -= sum <= c.Value ? sum : c.Value;
                                RecalculateAmounts();
                                continue;
                            }
                        }
                        if (giftcard > _documentCashRegister.Totals.SaleAmount && sum < giftcard) {
                            c.Value = _documentCashRegister.Totals.SaleAmount;
                            RecalculateAmounts();
                        }
                        continue;
                    }
                    // On a positive sale only the part of the overpayment beyond cash is removed,
                    // so cash can still produce change. Example: due 100, cash 30, credit 90 gives
                    // sum 20 and sum - cash -10, so nothing is cut. With cash 0 and credit 120,
                    // credit is reduced by 20 to 100. Disabled boxes are skipped.
                    if (_documentCashRegister.Totals.SaleAmount > 0) {
                        if (sum - cash > 0) {
                            if (c.Enabled == true) {
                                decimal cashout = sum - cash;
                                c.Value -= cashout <= c.Value ? cashout : c.Value;
                            }
                            RecalculateAmounts();
                        }
                    }
                    // On a negative sale (a refund) any excess is taken from the current box, up
                    // to its value, whether or not the box is enabled.
                    if (this._documentCashRegister.Totals.SaleAmount < 0 && sum > 0) {
                        c.Value -= sum <= c.Value ? sum : c.Value;
                        RecalculateAmounts();
                    }
                    // sum was computed before this pass's adjustment, so the loop stops early only
                    // when the amounts were already balanced at the start of a pass.
                    if (sum == 0m) {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Lazily creates the confirmation manager with double-checked locking on the form,
        /// discards the out flag and turns off access-denied messages. CheckCRUCM assigns _crucm
        /// directly, so after it runs this property returns that same manager.
        /// </summary>
        private CashRegisterUserConfirmationManager CRUCM {
            get {
                if (_crucm == null) {
                    lock (this) {
                        if (_crucm == null) {
                            bool IsUserConfirmationRequired = false;
                            _crucm = CashRegisterUserConfirmationManager.Create(out IsUserConfirmationRequired, true);
                            _crucm.IsAccessDeniedMessageEnabled = false;
                        }
                    }
                }
                return _crucm;
            }
        }
        /// <summary>
        /// Confirms the user and checks whether they may tender. It returns false when the
        /// confirmation is cancelled or a required permission is missing. The super user, whose
        /// account name is compared in upper case, bypasses every check. With items on the slip,
        /// SALE mode needs tender permission and other modes need return permission. Without items,
        /// the user needs either refund or payment permission, and an access-denied box is shown
        /// when both are missing.
        /// </summary>
        private bool CheckCRUCM() {
            // Initial value of the manual-entry flag, taken from the application-level item
            // permission. The confirmation block further down may replace it.
            _isManualMonerisAllowed = ApplicationClient.ItemPermission("M010A002S001F015") == wscommon.Accessible.ACCESS_NONE;
            Boolean cancel = false;
            _crucm = CashRegisterUserConfirmationManager.Create(out cancel, true);

            if (cancel) {
                return !cancel;
            }
            if (_documentCashRegister.Mode == MelreVex.Wireless.Documents.Sales.CashRegisterModeType.SALE) {
                if (oSlip.GetItemsString().Length > 0) {
                    if ((wscommon.ApplicationConstants.SUPER_USER != _crucm.User.AccountName.ToUpper())
                        && !_crucm.IsTenderAllowed) {
                        cancel = true;
                    }
                } else {
                    _crucm.IsAccessDeniedMessageEnabled = false;
                    if ((wscommon.ApplicationConstants.SUPER_USER != _crucm.User.AccountName.ToUpper())
                        && !(CRUCM.IsIssueRefundAllowed || CRUCM.IsAcceptPaymentAllowed)) {
                        MelreVex.Wireless.Client.MessageBoxEx.ShowAccessDeniedException();
                        cancel = true;
                    }
                }
            } else {
                if (oSlip.GetItemsString().Length > 0) {
                    if ((wscommon.ApplicationConstants.SUPER_USER != _crucm.User.AccountName.ToUpper())
                        && !_crucm.IsReturnOperationAllowed) {
                        cancel = true;
                    }
                } else {
                    _crucm.IsAccessDeniedMessageEnabled = false;
                    if ((wscommon.ApplicationConstants.SUPER_USER != _crucm.User.AccountName.ToUpper())
                        && !(CRUCM.IsIssueRefundAllowed || CRUCM.IsAcceptPaymentAllowed)) {
                        MelreVex.Wireless.Client.MessageBoxEx.ShowAccessDeniedException();
                        cancel = true;
                    }
                }
            }
            // When user confirmation is required, the flag comes from the confirmed user instead,
            // and is forced on when that user's OldID is negative.
            if (MelreVex.Wireless.Business2.Permissions.CashRegisterSecurityManagerHelper.IsUserCongfirmationRequered) {
                _isManualMonerisAllowed = _crucm.IsActionAllowedSimple("M010A002S001F015");
                if (_crucm.User.OldID < 0) {
                    _isManualMonerisAllowed = true;
                }
            }
            _crucm.IsAccessDeniedMessageEnabled = false;
            return !cancel;
        }
        /// <summary>
        /// Prepares the dialog for a register document and slip. It returns false, and shows the
        /// form no further, when the confirmation fails (raising CRUCMClose) or when the register
        /// may only be tendered by its opener and the user differs. With reInitialize false it also
        /// sets up the first-time state: the default sales person, the credit and check
        /// availability, and the gateway settings copied to the slip.
        /// </summary>
        public bool Initialize(MelreVex.Wireless.Documents.Sales.ICashRegister cashRegister, MelreVex.Wireless.Documents.Sales.RegisterSaleSlip saleSlip, bool reInitialize) {
            this._documentCashRegister = cashRegister;
            this.oSlip = saleSlip;
            if (!CheckCRUCM()) {
                OnCRUCMClose();
                return false;
            }
            if ((wscommon.ApplicationConstants.SUPER_USER != _crucm.User.AccountName.ToUpper())
                && (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.OnlyWhoOpenPOSEnabled")
                && _userOpen != _crucm.User.AccountName) {
                System.Windows.Forms.MessageBox.Show(this, string.Format(GetLocalizedString("OnlyWhoOpen"), _userOpen), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            try {
                // Referrals come from a facade loaded by type name through reflection. Any failure
                // there, including a missing assembly or an empty table, is swallowed and leaves
                // the referral list unfilled. The customer's referral is selected only when its ID
                // is positive.
                var _Type = Type.GetType("ValnoLia.Client.Referral.Facade, ValnoLia.Client.Referral");
                object _Instance = Activator.CreateInstance(_Type);
                cbxReferrals.DataSource = (_Type.GetMethod("GetReferralsForTender").Invoke(_Instance, null) as System.Data.DataSet).Tables[0];
                cbxReferrals.DisplayMember = "Name";
                cbxReferrals.ValueMember = "ID";
                cbxReferrals.SelectedIndex = 0;
                if (_documentCashRegister.Customer != null && Convert.ToInt32(_documentCashRegister.Customer.ReferralID) > 0) {
                    cbxReferrals.SelectedValue = _documentCashRegister.Customer.ReferralID;
                }
            } catch { }


            txtAddressOne.Text = saleSlip.ShippingAddressOne;
            txtAddressTwo.Text = saleSlip.ShippingAddressTwo;
            txtAddressCity.Text = saleSlip.ShippingAddressCity;
            txtAddressZipCode.Text = saleSlip.ShippingAddressZip;

            // A blank state entry is added before the server list is merged, so SelectedIndex 0
            // stands for no state. The slip's own state is applied by text afterwards.
            States = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Dictionaries.State));
            States.Add(new MelreVex.Wireless.Business.Dictionaries.State() { Code = " ", Name = " " });

            MelreVex.Wireless.Service.ServiceMessage sm = new MelreVex.Wireless.Service.ServiceMessage();
            sm.AddQuery("States", new MelreVex.Wireless.Business.Dictionaries.State());
            sm = MelreVex.Wireless.Client.TransportFacade.GetItems(sm);
            States.Merge((BusinessBase.FLCollection)sm.GetValue("States"));

            cbAddressState.DataSource = States;
            cbAddressState.DisplayMember = "Code";
            cbAddressState.ValueMember = "Code";
            cbAddressState.SelectedIndex = 0;

            txtAddressZipCode.InputMask = ValnoLia.Localization.LocalizationUtil.ZipCodeMask;

            WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] _StateRows = (WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'");
            WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] _ZipRows = (WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'");

            label6.Text = _StateRows[0].Caption;
            label5.Text = _ZipRows[0].Caption;

            cbAddressState.Text = saleSlip.ShippingAddressState;

            txtGiftCard.MaskInput = GetLocalizationHelper().LocalizeCurFormat(txtGiftCard.MaskInput);
            txtCash.MaskInput = GetLocalizationHelper().LocalizeCurFormat(txtCash.MaskInput);
            txtStoreAccont.MaskInput = GetLocalizationHelper().LocalizeCurFormat(txtStoreAccont.MaskInput);
            txtCheck.MaskInput = GetLocalizationHelper().LocalizeCurFormat(txtCheck.MaskInput);
            txtCredit.MaskInput = GetLocalizationHelper().LocalizeCurFormat(txtCredit.MaskInput);

            // lblTotalDue.Tag holds the amount due as a decimal, and the checks below read the Tag
            // rather than the formatted text.
            this.lblTotalDue.Tag = this._documentCashRegister.Totals.SaleAmount;
            this.lblTotalDue.Text = this._documentCashRegister.Totals.SaleAmount.ToString("C");

            txtNote.Text = saleSlip.Notes;
            txtReference.Text = saleSlip.ReferenceNumber;

            lblTotalTendered.Text = lblTotalTendered.Text = 0.0M.ToString("C");

            // Store account tender is unavailable without a real customer, when nothing is due, or
            // when the slip forces a register mode.
            if (this._documentCashRegister.Customer == null
                || this._documentCashRegister.Customer.CustomerID == wscommon.ApplicationConstants.NO_CUSTOMER
                || Convert.ToDecimal(lblTotalDue.Tag) == decimal.Zero
                || this.oSlip.ForcedlyCashRegister != string.Empty) {
                txtStoreAccont.Enabled = false;
            }

            // With nothing due and no items, the dialog becomes a choose-payment-or-refund screen.
            // Because && binds before ||, payments is checked when both payment permissions are
            // held or when refunds are not permitted; otherwise refunds is checked.
            if (Convert.ToDecimal(lblTotalDue.Tag) == decimal.Zero && this.oSlip.GetItemsString().Length == 0) {
                this.lblPaymentRefund.Visible = false;
                this.rbtPayments.Visible = true;
                this.rbtRefunds.Visible = true;
                this.rbtPayments.Enabled = MelreVex.Wireless.Client.Sales.CashRegisterForm.GetAcceptPaymentPermision();
                this.rbtRefunds.Enabled = MelreVex.Wireless.Client.Sales.CashRegisterForm.GetIssueRefundPermision();
                if (MelreVex.Wireless.Client.Sales.CashRegisterForm.GetAcceptPaymentPermision() && MelreVex.Wireless.Client.Sales.CashRegisterForm.GetAcceptPaymentButtonPermision()
                    || !MelreVex.Wireless.Client.Sales.CashRegisterForm.GetIssueRefundPermision()) {
                    rbtPayments.Checked = true;
                } else {
                    rbtRefunds.Checked = true;
                }
            }

            // A forced mode fixes the receipt type, zeroes the amount due, applies the refund
            // handler directly and locks both radio buttons. RETURN additionally selects refunds
            // and hides the link label.
            if (this.oSlip.ForcedlyCashRegister.Length > 0) {
                if (this.oSlip.ForcedlyCashRegister == MelreVex.Wireless.Documents.Sales.CashRegister.RETURN) {
                    this.rbtRefunds.Checked = true;
                    this.linkLabel1.Visible = false;
                }
                this.oSlip.ReceiptType = this.oSlip.ForcedlyCashRegister;
                this.lblPaymentRefund.Visible = false;
                this.rbtPayments.Visible = true;
                this.rbtRefunds.Visible = true;

                this.lblTotalDue.Tag = 0.0M;
                lblTotalDue.Text = 0.0M.ToString("C");
                rbtRefunds_CheckedChanged(this, new System.EventArgs());
                this.rbtPayments.Enabled = false;
                this.rbtRefunds.Enabled = false;
            }

            RecalculateAmounts();
            OptionalInformationHidden = true;
            if (!reInitialize) {
                this.salesPersonCommissionControl1.DefaultSalesPerson = this.CRUCM.User.AccountName;

                // Credit is disabled only for a negative total in SALE mode. Example: SaleAmount
                // -10 in SALE gives !(true) || false, so it is disabled; the same total in any
                // other mode stays enabled.
                this.txtCredit.Enabled = !(this._documentCashRegister.Totals.SaleAmount < 0M) || (this._documentCashRegister.Mode != MelreVex.Wireless.Documents.Sales.CashRegisterModeType.SALE);

                // The customer's AcceptCheck value decides check tender: "1" enables it, "2"
                // disables it, and any other value, DBNull or a missing customer falls back to the
                // configured default text.
                if (null != cashRegister.Customer && System.DBNull.Value != cashRegister.Customer.AcceptCheck) {
                    switch (cashRegister.Customer.AcceptCheck.ToString()) {
                        case "0":
                            txtCheck.Enabled = DefaultConfigAcceptCheck() == "Default Accept Checks";
                            break;
                        case "1":
                            txtCheck.Enabled = true;
                            break;
                        case "2":
                            txtCheck.Enabled = false;
                            break;
                        default:
                            txtCheck.Enabled = DefaultConfigAcceptCheck() == "Default Accept Checks";
                            break;
                    }
                } else {
                    txtCheck.Enabled = DefaultConfigAcceptCheck() == "Default Accept Checks";
                }

                // For receipt type "P" in refund mode, credit is turned off when the user holds
                // any access level for that item permission.
                if (saleSlip.ReceiptType == "P"
                    && rbtRefunds.Checked
                    && ApplicationClient.ItemPermission("M010A002S002F006") != wscommon.Accessible.ACCESS_NONE) {
                    this.txtCredit.Enabled = false;
                }

                GetGatewayConfiguration();
                this.oSlip.GatewayTypeName = this.GatewayTypeName;
                this.oSlip.UseRCEncryption = false;
            }

            this.txtCash.Focus();

            return true;
        }
        /// <summary>
        /// Returns the configured default for accepting checks, or an empty string when the
        /// parameter is absent, so the comparison above then evaluates to false.
        /// </summary>
        private static string DefaultConfigAcceptCheck() {
            return MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.DefaultAcceptChecks") == null ? String.Empty : (string)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.DefaultAcceptChecks");
        }
        public MelreVex.Wireless.Documents.Sales.RegisterSaleSlip SaleSlip {
            get {
                return oSlip;
            }
            set {
                oSlip = value;
            }
        }
        /// <summary>
        /// Shows the dialog modally, owned by the application's main form.
        /// </summary>
        public void ShowForm() {
            ShowDialog(ApplicationClient.ApplicationMainForm);
        }
        /// <summary>
        /// The On... helpers raise the matching event only when it has handlers.
        /// </summary>
        private void OnTransactionCompleted() {
            if (TransactionCompleted != null) {
                TransactionCompleted(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Besides raising TenderCompleted, it disconnects the pin pad unless the configuration
        /// keeps the connection open. The null-conditional call skips this when no pin pad exists.
        /// </summary>
        private void OnTenderCompleted() {
            if (TenderCompleted != null) {
                TenderCompleted(this, new EventArgs());
            }
            if (!MelreVex.Wireless.Client.Config.PinPadKeepConnection) {
                MelreVex.Wireless.Client.Sales.PinPadDirector.PinPad?.Disconnect();
            }
        }
        private void OnTenderClose() {
            if (TenderClose != null) {
                TenderClose(this, new EventArgs());
            }
        }
        private void OnCRUCMClose() {
            if (CRUCMClose != null) {
                CRUCMClose(this, new EventArgs());
            }
        }
        private void OnAuthorizationCompleted() {
            if (AuthorizationApproved != null) {
                AuthorizationApproved(this, EventArgs.Empty);
            }
        }
        private void OnAuthorizationVoidApproved() {
            if (AuthorizationVoidApproved != null) {
                AuthorizationVoidApproved(this, new EventArgs());
            }
        }
    }
}
