/*
 * Runs the card side of the cash register tender form: it handles remote-call timeouts, reveals up
 * to four split-payment credit panels, checks the tender before authorizing, gets the pin pad
 * ready and copies captured card data into the sale slip. The tender button handler runs referral,
 * zip, store-credit-limit and commission checks, then calls the private Authorization overload
 * with the button's Tag as the payment type. That overload either shows
 * CreditCardInformationScreen, whose OK button leads on to the pre-authorization request, or goes
 * straight to ContinuePreauthorizationP2 and SendAuthRequest. ContinuePreauthorization reads fCCI,
 * so it relies on that dialog having been created first. oSlip, _documentCashRegister.PinPad,
 * CreditAmount, fCCI, currentAuthButton and isProcessing are shared across these methods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;

using WW.Common;
using WW.Controls;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using PinPad = MelreVex.Wireless.Client.Sales.PinPads;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Documents.Sales;

using WW.Common.Data;


using ValnoLia.Common.Enums;

namespace WirelessClient.Manage.Sales.New
{
	public partial class CashRegisterTender : WirelessBaseForm, MelreVex.Wireless.Documents.Sales.ICashRegisterTender 
	{
        #region CallTimeout
        private void CurrentWirelessDomain_BeforeRemoteCallTimeoutError(object sender, MelreVex.Wireless.Security.Client.BeforeTimeoutExceptionEventArgs e)
        {
            // Marks the timeout event as cancelled, shows the localized unexpected-timeout message
            // and then calls ReconnectIfUia.
            e.Cancel = true;
            MessageBoxEx.ShowException(ResManager.GetString(ResourceMessage.UnexpectedTimeout));
            ReconnectIfUia();
        }
        /// <summary>
        /// Pair each call here with one call to UnssignCallTimeoutError; subscribing twice makes
        /// every timeout run the handler twice.
        /// </summary>
        private void AssignCallTimeoutError()
        {
            WirelessSystemDomain.CurrentWirelessDomain.BeforeRemoteCallTimeoutError += CurrentWirelessDomain_BeforeRemoteCallTimeoutError;
        }
        private void UnssignCallTimeoutError()
        {
            WirelessSystemDomain.CurrentWirelessDomain.BeforeRemoteCallTimeoutError -= CurrentWirelessDomain_BeforeRemoteCallTimeoutError;
        }
        #endregion

		#region CashRegister_SplitModify
		private void label15_Click(object sender, EventArgs e)
		{

		}
		#endregion

        private void txtCheck_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each click reveals at most one more split credit panel.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DoSplit();
        }

        /// <summary>
        /// Reveals the first hidden panel in creditPanels, indexes 0 to 3, and shows its buttons
        /// only in payment mode. Example: panels 0 and 1 visible, 2 hidden, so panel 2 is shown and
        /// the loop stops. When all four are already visible, nothing changes. panel1 is hidden
        /// before the loop and shown again afterwards on every path, because the loop only ever
        /// breaks.
        /// </summary>
        private void DoSplit()
        {
            this.panel1.Visible = false;
            for (int count = 0; count < 4; count++)
            {
                if (!this.creditPanels[count].Visible)
                {
                    this.creditPanels[count].Visible = true;
                    foreach (Control control in this.creditPanels[count].Controls)
                    {
                        if (control as Button != null && this.IsPayment())
                        {
                            control.Visible = true;
                        }
                    }
                    // The first panel also marks the slip as a split transaction, and it offers
                    // buttonAuth0 only if no card has been authorized on this slip yet.
                    if (count == 0)
                    {
                        if (this.IsPayment() && ((this.oSlip.CardsAuthorized.Count == 0)))
                        {
                            this.buttonAuth0.Visible = true;
                        }
                        oSlip.IsSplitTransaction = true;
                    }
                    // Revealing panels 0, 1 or 2 ends the loop here. Only revealing the fourth
                    // panel (index 3) also hides the split link, since no hidden panel remains.
                    if (count != 3)
                    {
                        break;
                    }
                    this.linkLabel1.Visible = false;
                    break;
                }
            }
            this.panel1.Visible = true;
        }

        /// <summary>
        /// Resets the split panels to match the cards already authorized on SaleSlip. Only panels
        /// whose index is below that count minus one stay visible. Example: with 2 cards authorized
        /// only panel 0 stays; panels 1 to 3 are hidden and cleared. With 0 or 1 authorized, all
        /// four are hidden.
        /// </summary>
        private void RefreshSplitControls()
        {
            this.panel1.Visible = false;
            int alreadyAuthorized = SaleSlip.CardsAuthorized.Count;
            for (int count = 0; count < 4; count++)
            {

                if (count < alreadyAuthorized - 1)// these panels have been Authorized previously
                {
                    this.creditPanels[count].Visible = true;
                }
                else
                {
                    this.creditPanels[count].Visible = false;
                    foreach (Control control in this.creditPanels[count].Controls)
                    {
                        var currency = control as CurrencyBox;
                        // Only boxes holding a positive amount are zeroed and re-enabled; boxes at
                        // zero or below keep both their value and their Enabled state.
                        if (currency != null && currency.Value > decimal.Zero)
                        {
                            currency.Value = decimal.Zero;
                            currency.Enabled = true;
                        }
                        var pb = control as PictureBox;
                        if (pb != null)
                        {
                            pb.Visible = false;
                        }

                    }
                    // The split link is shown again whenever any panel is hidden, so more splits
                    // can be added.
                    this.linkLabel1.Visible = true;
                }
            }
            this.panel1.Visible = true;
        }
        /// <summary>
        /// Returns true when any sold item on the slip carries ext service info that names one of
        /// three bill-payment services, or whose product ID is 995. Any failure while listing the
        /// items gives false.
        /// </summary>
        private bool HasGCIProducts()
        {
            try
            {
                foreach (SoldItemInfo soldItem in SoldItemInfo.ParseSoldItemList(oSlip.GetItemsString()))
                {
                    if (soldItem.ExtServiceinfo.Length > 0)
                    {
                        string serviceName, serviceNumber, extra;
                        wscommon.ServiceProductFlags serviceFlags;
                        {
                            try
                            {

                                // An item whose ext service info fails to parse is skipped, not
                                // treated as a match, and the scan goes on to the next item.
                                wscommon.Utils.ParseExtServiceinfo(soldItem.ExtServiceinfo, out serviceName,
                                                                   out serviceNumber, out serviceFlags, out extra);
                            }
                            catch (Exception e)
                            {
                                continue;
                            }
                            // Service names are compared case-insensitively. The product ID test
                            // sits inside this branch, so product 995 matches only if its item
                            // also has ext service info that parses.
                            if (0 == String.Compare("BILLPAYMENT_C30IPH", serviceName, true)||0==String.Compare("BILLPAYMENT_C30", serviceName, true)||0==String.Compare("BILLPAYMENT_C30APPLE", serviceName, true)||soldItem.ProductID==995)
                                return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tender/authorize button handler. isProcessing blocks re-entry while a previous click is
        /// still running, and every validation failure clears it before returning.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (isProcessing)
                return;
            isProcessing = true;
            // Copying the event to a local before the null check keeps the call from seeing a
            // handler list that changes in between. The event is raised before any validation, so
            // subscribers are notified even when the checks below reject the tender.
            var handler = TenderOKPressed;
            if (handler != null)
                handler(this, new EventArgs());

            if (_documentCashRegister.IsCashRegisterClosed())
                return;

            // The clicked button's Tag selects the payment type; it picks the amount box here and
            // is passed on to Authorization.
            this.currentAuthButton = sender as Button;

            if (this.GetControlForPaymentType<CurrencyBox>((int)this.currentAuthButton.Tag).Value == decimal.Zero)
            {
                MessageBox.Show("Please enter amount.",ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                isProcessing = false;
                return;
            }
            // When the referral setting is on and no referral is picked (index 0 or below) in
            // payment mode, the Reference tab is brought forward and its drop-down is opened for
            // the user.
            if ((Boolean)Config.GetConfigurationParameter("Sales.ReferralRequired")
                && this.cbxReferrals.SelectedIndex <= 0 && this._documentCashRegister.Mode == CashRegisterModeType.Payment)
            {
                TabControlMain.SelectedTab = TabControlMain.Tabs["Reference"];
                cbxReferrals.Focus();
                System.Windows.Forms.MessageBox.Show(GetLocalizedString("ReferralIsRequiredWords"), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption);
                cbxReferrals.DroppedDown = true;
                Application.DoEvents();
                isProcessing = false;
                return;
            }

            // The zip code is checked only when one was entered. The message text takes the
            // caption of the LocalizationLabels row whose ReferenceCaption is 'Zip'.
            if (!string.IsNullOrEmpty(this.txtAddressZipCode.Text.Trim()))
            {
                if (!WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(this.txtAddressZipCode.Text))
                {
                    WirelessDataSet.LocalizationLabelsRow[] zipRow = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'");
                    TabControlMain.SelectedTab = TabControlMain.Tabs["ShipTo"];
                    this.txtAddressZipCode.Focus();
                    MessageBox.Show(this, ResManager.GetString(ResourceMessage.ZipIsRequired, zipRow[0].Caption), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isProcessing = false;
                    return;
                }
            }

            // Store-credit limit check for a real customer, when either the payments radio is
            // visible but unchecked, or it is hidden and a store-account amount is entered.
            if (this._documentCashRegister.Customer != null)
                if (this._documentCashRegister.Customer.CustomerID != wscommon.ApplicationConstants.NO_CUSTOMER)
                    if ((rbtPayments.Visible && !rbtPayments.Checked) || (!rbtPayments.Visible && this.txtStoreAccont.Value > 0))
                    {
                        decimal CreLimit = 0;
                        // A DBNull credit limit falls back to the configured default limit.
                        if (!Convert.IsDBNull(_documentCashRegister.Customer.CreditLimit))
                        {
                            CreLimit = Convert.ToDecimal(_documentCashRegister.Customer.CreditLimit);
                        }
                        else
                        {
                            CreLimit = DefaultConfigCredilLimit();
                        }
                        if ((decimal)lblTotalDue.Tag > decimal.Zero)
                        {
                            if(rbtPayments.Enabled)
                            {
                                // Example: balance 400 plus store account 150 gives 550, which is
                                // over a limit of 500, so the store-account amount is zeroed,
                                // totals are recalculated and focus returns to that box.
                                if (_documentCashRegister.Balance + txtStoreAccont.Value > CreLimit)
                                {
                                    MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.StoreCreditOffCustAccountExceed), CreLimit), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    this.txtStoreAccont.Value = decimal.Zero;
                                    RecalculateAmounts();
                                    txtStoreAccont.Focus();
                                    isProcessing = false;
                                    return;

                                }

                            }
                            else
                            {
                                // With the payments radio disabled, the amount already tendered is
                                // added too: 400 + 50 + 100 = 550 is over a 500 limit.
                                if(_documentCashRegister.Balance + txtStoreAccont.Value + deTotalTendered > CreLimit)
                                {
                                    MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.StoreCreditOffCustAccountExceed), CreLimit), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    this.txtStoreAccont.Value = decimal.Zero;
                                    RecalculateAmounts();
                                    txtStoreAccont.Focus();
                                    isProcessing = false;
                                    return;
                                }

                            }
                        }
                    }

            // Second limit check, for a real customer when the refunds radio is disabled but
            // checked. It uses balance plus store account plus amount tendered.
            if (this._documentCashRegister.Customer != null)
                if (this._documentCashRegister.Customer.CustomerID != wscommon.ApplicationConstants.NO_CUSTOMER)
                {
                    decimal CreLimit = 0;
                    if (!Convert.IsDBNull(_documentCashRegister.Customer.CreditLimit))
                    {
                        CreLimit = Convert.ToDecimal(_documentCashRegister.Customer.CreditLimit);
                    }
                    else
                    {
                        CreLimit = DefaultConfigCredilLimit();
                    }
                    if (!rbtRefunds.Enabled)
                    {
                        if (rbtRefunds.Checked && this._documentCashRegister.Balance + txtStoreAccont.Value + deTotalTendered > CreLimit)
                        {
                            MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.StoreCreditOffCustAccountExceed), CreLimit), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            this.txtStoreAccont.Value = decimal.Zero;
                            RecalculateAmounts();
                            txtStoreAccont.Focus();
                            isProcessing = false;
                            return;
                        }

                    }

                }

            // Commission shares must total exactly 100 in absolute value, so -100 passes and 99.5
            // fails here, even though Authorization later checks a rounded value.
            if (Math.Abs(salesPersonCommissionControl1.TotalPercent) != 100)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidSumPercent), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isProcessing = false;
                return;
            }

            // Authorization can open a modal card dialog, so isProcessing stays set until that
            // dialog closes and the call returns.
            this.Authorization(true, this.currentAuthButton.Tag as int?, this);
            isProcessing = false;
        }

        /// <summary>
        /// Authorizes a given amount through the first split panel. buttonAuth0.Tag must hold an
        /// int, because its Value is read. The amount is written into that payment type's box and
        /// DoSplit reveals a panel before the shared path runs, with card info reset.
        /// </summary>
        public void Authorization(decimal amount, Control syncControl, bool isPreAuth = false)
        {
            LoadData(true);
            int? id = this.buttonAuth0.Tag as int?;
            this.currentAuthButton = this.buttonAuth0;
            this.GetControlForPaymentType<CurrencyBox>(id.Value).Value = amount;
            DoSplit();
            Authorization(true, id, syncControl, isPreAuth);
        }

        /// <summary>
        /// Runs the authorization path for one payment type. tap2pay starts true and is cleared
        /// only when the card dialog is shown. Otherwise ContinuePreauthorizationP2 and
        /// SendAuthRequest run at the end.
        /// </summary>
        private void Authorization(bool isNeedResetCreditCardInfo, int? payId, Control syncControl, bool isPreAuth = false)
        {
            _isPreAuth = isPreAuth;
            bool tap2pay = true;
            var creditBox = this.GetControlForPaymentType<CurrencyBox>(payId.Value);
            // CreditAmount keeps this box's amount for ContinuePreauthorization, which runs after
            // the dialog.
            CreditAmount = Convert.ToDecimal(creditBox.Value);
            if (creditBox.Value != Decimal.Zero)
            {
                bool usePinPad = false;
                if (!string.IsNullOrEmpty(GatewayPinpadsID) && _documentCashRegister.PinPad != null)
                {
                    // GatewayPinpadsID is a comma-separated list of pin pad IDs. Example: "3, 7,"
                    // with the current pin pad ID 7 matches on the trimmed "7"; blank entries are
                    // skipped.
                    string[] ids = GatewayPinpadsID.Split(',');
                    foreach (string id in ids)
                    {
                        if (id.Trim() != "")
                        {
                            if (id.Trim() == _documentCashRegister.PinPad.ID.ToString())
                            {
                                usePinPad = true;
                                break;
                            }
                        }
                    }
                }

                if (RealGateWayIsAvailable)
                {
                    if (!usePinPad)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.PinpadIsNotSetForGateway), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isProcessing = false;
                        return;
                    }
                    // Loops until the pin pad is ready, the user cancels the retry prompt, or the
                    // device reports UIA. A Pax device is reconnected on each pass.
                    while (true)
                    {
                        if (_documentCashRegister.PinPad.ID == (int)PinPad.PinPadId.Pax)
                        {
                            ReconnectPaxPinpad();
                        }
                        PinPadDirector.ShowOfflineForm();
                        // Only this first check also requires IsPinpadActive. The checks after the
                        // reset break out on DeviceIsReady alone.
                        if (_documentCashRegister.PinPad.DeviceIsReady() && _documentCashRegister.PinPad.IsPinpadActive())
                            break;

                        ResetPinpadScreen resetPinpad = new ResetPinpadScreen();

                        resetPinpad.Show();
                        Application.DoEvents();
                        Application.DoEvents();
                        Application.DoEvents();
                        _documentCashRegister.PinPad.Reset();
                        int timeout;
                        // Polls up to 300 times, sleeping 20 ms between tries (at least about 6
                        // seconds), and keeps the UI responding through DoEvents while the reset
                        // runs.
                        for (timeout = 0; timeout < 300; timeout++)
                        {
                            // A pin pad that turns out to be UIA ends the whole authorization
                            // quietly after closing the reset screen.
                            if (_documentCashRegister.PinPad.IsUIA)
                            {
                                resetPinpad.Close();
                                isProcessing = false;
                                return;
                            }

                            if (_documentCashRegister.PinPad.DeviceIsReady())
                            {
                                pinpadNotReady = false;
                                break;
                            }
                            Application.DoEvents();
                            Application.DoEvents();
                            Application.DoEvents();
                            Application.DoEvents();
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        resetPinpad.Close();

                        if (_documentCashRegister.PinPad.DeviceIsReady())
                        {
                            pinpadNotReady = false;
                            break;
                        }
                        DialogResult r;
                        if (_documentCashRegister.PinPad.ID == (int)PinPad.PinPadId.Pax)
                        {
                            r = MessageBox.Show(GetLocalizedString("PINPAD_UNAVAILABLE_PAX"), ResManager.DefaultMessageCaption,
                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            r = MessageBox.Show(GetLocalizedString("PINPAD_UNAVAILABLE"), ResManager.DefaultMessageCaption,
                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                        }
                        // Any answer other than Retry ends authorization. Retry goes round the
                        // loop again, starting with the Pax reconnect and the offline form.
                        if (r != DialogResult.Retry)
                        {
                            isProcessing = false;
                            return;
                        }
                        pinpadNotReady = false;
                    }
                }
                else if (!SuspendCCProcessing)
                {
                    // With no real gateway, card processing goes on only when SuspendCCProcessing
                    // is set; otherwise a warning ends the attempt.
                    MessageBox.Show(ResManager.GetString(ResourceMessage.NoCreditCardServiceAvailable), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isProcessing = false;
                    return;
                }
                UserSelectedCard = CardPaymentType.Credit;
            }
            try
            {
                TabControlMain.SelectedTab = TabControlMain.Tabs[0];
                
                // Nothing to do when the tender is empty, no credit is entered and the slip has no
                // items.
                if (!IsTenderNonEmpty() && creditBox.Value == decimal.Zero && oSlip.GetItemsString().Length == 0)
                    return;

                // This check rounds first, so 99.6 passes here. Direct callers of the public
                // overload get only this rounded check.
                if (decimal.Round(Math.Abs(salesPersonCommissionControl1.TotalPercent), 0) != 100)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidCommissionPercent), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                
                if (creditBox.Value != Decimal.Zero && RealGateWayIsAvailable)
                {
                    // Stale card data is cleared from the pin pad before a new card is collected
                    // through the real gateway.
                    _documentCashRegister.PinPad.ClearCardData();
                }

                PaymentInfo palInfo = new PaymentInfo();

                if (creditBox.Value != Decimal.Zero && _documentCashRegister.PinPad.NeedsSwipeCardStep)
                {

                    // Saving the card is offered only when the gateway supports EMV and the
                    // Emv.Enabled setting is on.
                    bool emvCapable = (GatewaySupportsEmv && Convert.ToString(Config.GetConfigurationParameter("Emv.Enabled")).ParseBool());
                    bool askSaveCard = emvCapable;
                    bool allowPartialAuth = true;
                    if (!emvCapable)
                        allowPartialAuth = true;
                    // Keyed entry needs the AllowKeyedCard setting and permission 0 on the
                    // manual-entry item for payment or refund, depending on mode.
                    bool allowKeyedEntry = (bool)Config.GetConfigurationParameter("CashRegister.AllowKeyedCard")
                                           && ApplicationClient.ItemPermission(IsPayment()
                                               ? signaturePaymentEnterCCManually
                                               : signatureRefundEnterCCManually) == 0;
                    if (isNeedResetCreditCardInfo)
                        oSlip.ResetCreditCardInfo();
                    if (UserSelectedCard == CardPaymentType.Credit && _documentCashRegister.PinPad.NeedsSwipeCardStep)
                    {
                        // Card data already stored on the slip is replayed to the pin pad. A swipe
                        // string takes precedence; keyed data is used only when the name and
                        // expiry date are both present.
                        if (!string.IsNullOrEmpty(oSlip.CreditCardSwipedString))
                        {
                            _documentCashRegister.PinPad.ManualEnterSwipe(UserSelectedCard, oSlip.CreditCardSwipedString);
                        }
                        else if (!string.IsNullOrEmpty(oSlip.CreditCardName) && !string.IsNullOrEmpty(oSlip.CreditCardExpDate))
                        {
                            _documentCashRegister.PinPad.ManualEnterCardData(oSlip.CreditCardNumber, oSlip.CreditCardExpDate, oSlip.CreditCardName, oSlip.CreditCardCVV2CVC, oSlip.CreditCardBillingZip, oSlip.CreditCardBillingAddress);
                        }
                    }

                    // Refunds send a negative amount: a refund of 25.00 reaches the pin pad as
                    // -25.00.
                    _documentCashRegister.PinPad.Amount = (_documentCashRegister.Mode == CashRegisterModeType.Refund ? -1 : 1) * Convert.ToDecimal(creditBox.Value);
                    _documentCashRegister.PinPad.CashRegisterAmount = _documentCashRegister.PinPad.Amount;
                    _documentCashRegister.PinPad.IsSplitTransaction = oSlip.IsSplitTransaction;
                    fCCI = new CreditCardInformationScreen(CRUCM, UserSelectedCard, RealGateWayIsAvailable,
                                                           _documentCashRegister.PinPad, palInfo, askSaveCard, allowPartialAuth, true,
                                                           allowKeyedEntry, syncControl, TAActivated, true);
                    fCCI.IsPaymentCard = creditBox.Value != Decimal.Zero && _documentCashRegister.PinPad.NeedsSwipeCardStep;
                    // The anonymous delegate reads fCCI when the event fires, so it acts on
                    // whichever dialog the field holds then. A declined sale clears that dialog
                    // for another swipe.
                    OnCompleteSaleEvent += delegate(bool approved) {
                        if (!approved)
                            fCCI.ClearControlsAndSwipeAgain();
                    };
                    tap2pay = false;
                    // The dialog's OK button leads on to the pre-authorization request. ShowDialog
                    // blocks until the dialog closes.
                    fCCI.OkButtonClicked += new EventHandler(cashRegisterTender_SendPreAutorizationRequest);
                    fCCI.ShowDialog(ApplicationClient.ApplicationMainForm); 
                    
                }
                else if (creditBox.Value != Decimal.Zero && !_documentCashRegister.PinPad.NeedsSwipeCardStep)
                {
                    _documentCashRegister.PinPad.Amount = (_documentCashRegister.Mode == CashRegisterModeType.Refund ? -1 : 1) * Convert.ToDecimal(creditBox.Value);
                    
                    // In this branch NeedsSwipeCardStep is false and the box is non-zero, so this
                    // expression is true.
                    oSlip.XchargeService = (creditBox.Value != Decimal.Zero &&
                                            (!_documentCashRegister.PinPad.NeedsSwipeCardStep || RealGateWayIsAvailable));
                }
                else
                {
                    // With no credit amount, any card details left on the slip are cleared.
                    oSlip.ResetCreditCardInfo();

                }

                if (tap2pay)
                {
                    ContinuePreauthorizationP2();
                    SendAuthRequest();
                }
            }
            catch (Exception ex)
            {
				btnTender.Enabled = true;
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
        /// <summary>
        /// Copies the result of the card dialog into the slip. It reads fCCI, so it assumes
        /// Authorization has already shown that dialog for this CreditAmount.
        /// </summary>
        public void ContinuePreauthorization()
        {
            oSlip.XchargeService = (CreditAmount != Decimal.Zero && fCCI.SelectedRealGateway);
            if (CreditAmount != Decimal.Zero && _documentCashRegister.PinPad.NeedsSwipeCardStep)
            {
                // On pin pad status 3, card info is reset, an error is shown, and EnableTender is
                // invoked on the form's UI thread before returning.
                if (_documentCashRegister.PinPad.StatusID == 3)
                {
                    oSlip.ResetCreditCardInfo();
                    MessageBox.Show(ResManager.GetString(ResourceMessage.NoCCResponse), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Invoke(new EventHandler(EnableTender));
                    return;
                }

                // For a real gateway, every card field, the signed flag, the manual-entry flag and
                // the amount come from the pin pad and the dialog.
                if (fCCI.SelectedRealGateway)
                {
					oSlip.CreditCardSwipedString = _documentCashRegister.PinPad.CardSwipeString;
					oSlip.CreditCardNumber = _documentCashRegister.PinPad.CardNumber;
					oSlip.CreditCardExpDate = _documentCashRegister.PinPad.CardExpDate;
					oSlip.CreditCardName = _documentCashRegister.PinPad.CardHolderName;
					oSlip.CreditCardCVV2CVC = _documentCashRegister.PinPad.CVVCode;
					oSlip.CreditCardType = _documentCashRegister.PinPad.CardTypeID.ToString();
					oSlip.CreditCardBillingZip = _documentCashRegister.PinPad.CardZipCode;
                    oSlip.CreditCardBillingAddress = _documentCashRegister.PinPad.CardAddress;
                    oSlip.TransactionWasSigned = fCCI.TransactionWasSigned;
                    oSlip.ManualKeyEnterCardNum = fCCI.ManualKeyEnterCardNum;
                    oSlip.CreditAmount = CreditAmount;
                }
                else
                {
                    // Otherwise only the external-service card number and type are copied from the
                    // dialog; other card fields on the slip are left as they are.
                    oSlip.CreditCardNumber = fCCI.ExtServCreditCardNumber;
                    oSlip.CreditCardType = fCCI.ExtServCreditCardType;
                }

            }
        }
    }
}
