/*
 * Handles the events of the cash register tender form: closing it, switching between payments and
 * refunds, validating amount boxes and loading the form. Closing voids any authorized card
 * payments before the form may close, either when the user cancels (non-null sender) or when code
 * calls it with a null sender and a CashRegisterTenderCancelEventArgs carrying a callback. The
 * handler sets e.Cancel and waits; onResponseAuthVoid receives the void response. Loading sets up
 * the panels once, with LoadData enabling or disabling each payment box by permission codes, and
 * starts a timer. IsPayment and IsReturnWithOutReceipt decide the mode from radio buttons, forced
 * register mode, total due and receipt state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using WW.Controls;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Service.Contract;
using ValnoLia.Service.Alreren.Contract;
using WirelessClient.Manage.Sales.New;
using Infragistics.Win.UltraWinEditors;
using Newtonsoft.Json;
using Service.Facade.Interfaces.Business.Entities;
using Service.Facade.Interfaces.Business.Entities.Sales;
using CreditCardInfo = Service.Facade.Interfaces.Business.Entities.Sales.CreditCardInfo;
using ValnoLia.Common;
using ValnoLia.Common.Enums;
using wscommon;

namespace WirelessClient.Manage.Sales.New
{
	public partial class CashRegisterTender : WirelessBaseForm, ICashRegisterTender
	{
		#region EventHandlers
		/// <summary>
		/// Two ways in: a real close event from the user (sender set) or a direct call with a null
		/// sender, whose e must be a CashRegisterTenderCancelEventArgs because that branch casts it
		/// to read the callback.
		/// </summary>
		private void CashRegisterTender_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (needToVoidAuth || sender == null) //Need to void auth only if user clicked cancel
			{
				if (oSlip.CardsAuthorized.Any())
				{
					oSlip.XchargeService = true;

					// The bank-hold warning only appears when at least one card is not a pre-auth,
					// so slips holding only pre-auths are voided without asking; answering No
					// keeps the form open and voids nothing.
					if(oSlip.CardsAuthorized.Any(c=>!c.IsPreAuth))
					{
						if (MessageBox.Show("One or more payments were authorized. If you will cancel, the issuing bank could put a hold on the authorized amounts for up to 7 business days. Are you sure you want to cancel?", ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
						{
							e.Cancel = true;
							return;
						}
					}
					// A logging failure is swallowed so it cannot stop the void from being sent.
					try
					{
						CashRegisterLogger.Log("send request", oSlip.CashierName, oSlip.TerminalID, _sessionhash.ToString());
					}
					catch
					{
					}

					ShowWaitDialog(GetLocalizedString("TenderProcessingWords"));

					var cct = new CreditCardTransactionProcessor(oSlip, _documentCashRegister.PinPad);

					// Assign call timeout exception errors to be logged
					AssignCallTimeoutError();
					
					// When the pin pad processes on the terminal, each card is voided there first:
					// a user close voids the non-pre-auth cards, a call with a null sender voids
					// the pre-auth cards. The first failure keeps the form open, closes the wait
					// dialog, re-enables the tender and skips the remaining cards and the server
					// request; cards already voided in this loop stay voided.
					if (_documentCashRegister.PinPad.ProcessOnTerminal)
					{
						var cardInfo = oSlip.CardsAuthorized;
						if (sender != null)
							cardInfo = cardInfo.Where(c => !c.IsPreAuth).ToList();
						else
							cardInfo = cardInfo.Where(c => c.IsPreAuth).ToList();

						foreach (var card in cardInfo)
						{
							string st = "There was a problem completing a transaction. Please check if device is turned on and connected to network. Response message: ";
							if (!cct.VoidTransactionAuth(card, st))
							{
								e.Cancel = true;
								CloseWaitDialog();
								Invoke(new EventHandler(EnableTender));

								return;
							}
						}
					}
					// The server void request differs by path: a user close builds it with false
					// and its response handler gets no callback and true, while a call with a null
					// sender builds it with true and passes its callback and false.
					if (sender != null)
					{
						Dictionary<string, string> jss = new Dictionary<string, string>() { { "callFromMethod", "FormClosing" }, { "oSlip.ReceiptID", oSlip.ReceiptID.ToString() },
					{ "TransRowsId", oSlip.TransRowsId.ToString() }, { "callBackType", "null" } };
						string json = JsonConvert.SerializeObject(jss, Formatting.Indented);
						WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(
							c =>
							{
								c.LogClientMessage("Before Call CreditCardAuthentificationVoid", json);
							});

						// The result of SendRequest is not used; the form is closed later by the
						// response handler, not here.
						if (SendRequest(new onResponseFunctionPointer((k) => { onResponseAuthVoid(k, null, true); })
						, oSlip.GetCreditCardAuthVoidRequestMessage(false).ToString()))
						{
							//Do nothing this will auto close when the return from the request comes in
						}
					}
					else
					{
						var callback = ((CashRegisterTenderCancelEventArgs)e).CallBack;
						Dictionary<string, string> jss = new Dictionary<string, string>() { { "oSlip.ReceiptID", oSlip.ReceiptID.ToString() },
					{ "TransRowsId", oSlip.TransRowsId.ToString() }, { "callBackType", callback.GetType().ToString() } };
						try
						{
							// StackTrace(2) skips two frames, so frame 0 names the method two
							// levels above this handler, which is logged as the caller. If the
							// stack is too short or lookup fails, the exception message is logged
							// in its place.
							jss.Add("callFromMethod", new StackTrace(2).GetFrame(0).GetMethod().Name);
						}

						catch (Exception ex)
						{
							jss.Add("callFromMethod", ex.Message);
						}
						string json = JsonConvert.SerializeObject(jss, Formatting.Indented);
						WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(
							c =>
							{
								c.LogClientMessage("Before Call CreditCardAuthentificationVoid", json);
							});

						SendRequest(new onResponseFunctionPointer((k) => { onResponseAuthVoid(k, callback, false); })
						, oSlip.GetCreditCardAuthVoidRequestMessage(true).ToString());
					}

					// Closing is cancelled in both paths so the form stays open until the void
					// response arrives; when no card is authorized this block is skipped and the
					// form closes normally.
					e.Cancel = true;//Wait for void response
				}
			}
		}

		/// <summary>
		/// Rebuilds the payment lines from authorized cards, keeping only cards whose IsPreAuth
		/// differs from the argument. Nothing changes unless at least one card matches the
		/// argument. Example: cards [sale A, pre-auth B] with FilterCards(true): B matches, all
		/// payments are cleared and only A is added, with index 1.
		/// </summary>
		private void FilterCards(bool isPreAuthCards)
		{

			if (oSlip.CardsAuthorized.FindAll(c => c.IsPreAuth == isPreAuthCards).Count > 0)
			{

				oSlip.ClearPayments(true);

				// A zero sale amount has sign 0, so it is treated as a sale, not a return.
				bool isSale = Math.Sign(_documentCashRegister.Totals.SaleAmount) >= 0;

				// Credit and credit return are the defaults; a user choice of debit or EBT
				// replaces both with that card kind's sale and return types.
				var isSaleCreditCard = RegisterSaleSlip.PAYMENT_TYPES.CreditCard;
				var isSaleDebitCard = RegisterSaleSlip.PAYMENT_TYPES.CreditCardReturn;
                if (UserSelectedCard == CardPaymentType.Debit)
                {
                    isSaleCreditCard = RegisterSaleSlip.PAYMENT_TYPES.DebitCard;
                    isSaleDebitCard = RegisterSaleSlip.PAYMENT_TYPES.DebitCardReturn;
                }
                else if (UserSelectedCard == CardPaymentType.Ebt)
                {
                    isSaleCreditCard = RegisterSaleSlip.PAYMENT_TYPES.EbtCard;
                    isSaleDebitCard = RegisterSaleSlip.PAYMENT_TYPES.EbtCardReturn;
                }

			    int paymentType = (int)(isSale ? isSaleCreditCard : isSaleDebitCard);

				int currentIndex = 1;

				// The index counts every authorized card, skipped ones included, so each added
				// line keeps its card's position in CardsAuthorized: with [pre-auth B, sale A] and
				// FilterCards(true), A is added with index 2. EMV data set and entry method come
				// from the card for a PAX pin pad, otherwise from the pin pad.
				foreach (var card in oSlip.CardsAuthorized)
				{
					if (card.IsPreAuth != isPreAuthCards)
					{
						// The slip's current card fields are set from this card before its payment
						// line is added.
						oSlip.CreditCardSwipedString = card.CreditCardSwipedString;
						oSlip.CreditCardNumber = card.CreditCardNumberOpen;
						oSlip.CreditCardExpDate = card.CreditCardExpDate;
						oSlip.CreditCardCVV2CVC = card.CreditCardCVV2CVC;
						oSlip.CreditCardType = card.CreditCardType;
						oSlip.CreditCardBillingZip = card.CreditCardBillingZip;
						oSlip.CreditCardBillingAddress = card.CreditCardBillingAddress;

						//Add payment line
						oSlip.AddPayment(
							paymentType,
							card.CreditAmount,
							string.Empty,
							GetPaymentNameForPaymentType(paymentType),
							CreditCardInfo.GetCreditCardNumberMasked(card.CreditCardNumber),
							card.CreditCardNumber,
							card.CreditCardName,
							card.CreditCardType,
							GatewayCurrencyLabel,
							card.EMVData, //EMV Receipt 
							_documentCashRegister.PinPad is PaxPinPad //Use PAX Data Set
								? card.EMVDataSet
								: _documentCashRegister.PinPad.EMVDataSet,
							_documentCashRegister.PinPad is PaxPinPad
								? card.EntryMethod
								: _documentCashRegister.PinPad.EntryMethod,
							!string.IsNullOrEmpty(card.CreditCardSwipedString),
							card.ContactlessPayment,
							currentIndex,
							_documentCashRegister.PinPad.Cvm,
							_documentCashRegister.PinPad.IsPinBypassed
							);
					}

					currentIndex++;
				}
			}
		}


		private void CashRegisterTender_Closed(object sender, System.EventArgs e)
		{
			// Runs OnTenderClose after the form is closed.
			OnTenderClose();
		}

        private bool checkPermissionsRefundPayment()
        {
            // Without the right for the chosen mode, the other radio button is checked if the user
            // has the right for it. That fires its CheckedChanged and runs this check again for that mode.
            if ((rbtPayments.Checked && !CashRegisterForm.GetAcceptPaymentButtonPermision()) ||
                (rbtRefunds.Checked && !CashRegisterForm.GetIssueRefundButtonPermision())
                )
            {
                if (rbtPayments.Checked)
                {
                    if (CashRegisterForm.GetIssueRefundButtonPermision())
                        this.rbtRefunds.Checked = true;
                }
                else if (CashRegisterForm.GetAcceptPaymentButtonPermision())
                {
                    this.rbtPayments.Checked = true;
                }
                // False is returned even when the other button was switched on, so the calling
                // handler still shows access denied for the mode that was picked.
                return false;
            }

            return true;
        }

        private void rbtRefunds_CheckedChanged(object sender, System.EventArgs e)
        {
            // On denial nothing else runs; the label, exchange view and amounts are left as they
            // were.
            if (!checkPermissionsRefundPayment())
            {
                MessageBoxEx.ShowAccessDeniedException();
                return;
            }
            if (rbtRefunds.Visible)
            {
                // Refund mode shows zero due. Payment mode shows the customer balance only when it
                // is not negative: a balance of "25.50" stores 25.50 in Tag and shows it as
                // currency for the current culture. A negative balance leaves the label unchanged.
                // decimal.Parse throws if the balance text is not a number.
                if (rbtRefunds.Checked)
                {
                    lblTotalDue.Tag = 0m;
                    lblTotalDue.Text = 0m.ToString("C");
                }
                else if(decimal.Parse(oSlip.CustomerBalance)>=0)
                {
                    lblTotalDue.Tag = decimal.Parse(oSlip.CustomerBalance);
                    lblTotalDue.Text = decimal.Parse(oSlip.CustomerBalance).ToString("C");
                }
            }
            // The exchange calculator only shows for a store-amount operation in payment mode.
            this.viewCalculateExchange.Visible = IsStoreAmountOperation() && rbtPayments.Checked;
            this.RecalculateAmounts();
        }

		
		private void txtCash_Validated(object sender, System.EventArgs e)
		{
			// Rebalances the tender after the cash amount is validated.
			this.CheckSum();
		}

		private void txtCustomPayment_Validated(object sender, System.EventArgs e)
		{
			// Rebalances the tender after the custom payment amount is validated.
			this.CheckSum();
		}

		/// <summary>
		/// Shared by the card amount and the four split amounts: the tender is balanced again
		/// as for the other payment boxes.
		/// </summary>
		private void txtCreditSplit1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.CheckSum();
		}

		private void CashRegisterTender_Load(object sender, System.EventArgs e)
		{
		    // The exchange calculator also shows whenever the register is forced into sale mode,
		    // whatever the radio buttons say.
		    viewCalculateExchange.Visible = oSlip.ForcedlyCashRegister == CashRegister.SALE || (IsStoreAmountOperation() && rbtPayments.Checked);
		    this.RecalculateAmounts();

		    // Focus moves forward three tab stops, with pending messages processed after each
		    // move.
		    this.ProcessTabKey(true);
		    System.Windows.Forms.Application.DoEvents();
		    this.ProcessTabKey(true);
		    System.Windows.Forms.Application.DoEvents();
		    this.ProcessTabKey(true);
		    System.Windows.Forms.Application.DoEvents();

		    // Preparing all panels and controllers
		    // _isPayment allows to calculate Exchange controller visibility
		    bool _isPayment = false;
		    // When the payment/refund label is shown, its localized text decides payment mode;
		    // otherwise the payments radio button does.
		    if (lblPaymentRefund.Visible)
		    {
		        if (lblPaymentRefund.Text == GetLocalizedString("lblPaymentRefund/"))
		        {
		            _isPayment = true;
		        }
		    }
		    else
		    {
		        if (rbtPayments.Checked)
		        {
		            _isPayment = true;
		        }
		    }
		    // Everything above runs on each load, but data, permissions and the timer are set up
		    // only once; a second timer would add a second stream of ticks.
		    if (_isFormWasLoaded)
		    {
		        return;
		    }

		    LoadData(_isPayment);
		    cbxReferrals.Enabled = _isPayment;

            // Ticks every 400 ms into _timer_Tick for as long as the form runs it.
            _timer = new System.Windows.Forms.Timer();
		    _timer.Interval = 400;
		    _timer.Tick += _timer_Tick;
		    _timer.Start();
		    _isFormWasLoaded = true;
		}


	    /// <summary>
	    /// Enables or disables each payment box by permission code. In refund mode each disabled
	    /// box adds its id to a set: 1 for cash, 2 for credit, 3 for check, 8 for store account and
	    /// 10 for gift card. The set goes to the LoadData overload; payment mode always passes an
	    /// empty set.
	    /// </summary>
	    private void LoadData(bool isPayment)
	    {
	        HashSet<int> disabledPluageIds = new HashSet<int>();

	        if (isPayment)
	        {
	            if (ApplicationClient.ItemPermission("M010A002S002F007") != Accessible.Yes)
	            {
	                txtCash.Enabled = false;
	            }
	            if (ApplicationClient.ItemPermission("M010A002S002F003") != Accessible.Yes)
	            {
	                // The credit permission covers the card box and all four split boxes.
	                txtCredit.Enabled = false;
	                txtCreditSplit1.Enabled = false;
	                txtCreditSplit2.Enabled = false;
	                txtCreditSplit3.Enabled = false;
	                txtCreditSplit4.Enabled = false;
	            }
                if (ApplicationClient.ItemPermission("M010A002S002F002") != Accessible.Yes)
	            {
	                txtCheck.Enabled = false;
	            }
	            if (ApplicationClient.ItemPermission("M010A002S002F008") != Accessible.Yes)
	            {
	                txtStoreAccont.Enabled = false;
	            }
	            if (ApplicationClient.ItemPermission("M010A002S002F009") != Accessible.Yes)
	            {
	                txtGiftCard.Enabled = false;
	            }
	        }
	        else
	        {
	            // For a return without a receipt, cash and store account are enabled first and
	            // then turned off again unless both the configuration switch and the permission
	            // allow them.
	            if (IsReturnWithOutReceipt())
	            {
	                txtCash.Enabled = true;
	                txtStoreAccont.Enabled = true;

	                if (!Convert.ToBoolean(
	                        Config.GetConfigurationParameter("Sales.AllowRefundsUsingCash")) ||
	                    ApplicationClient.ItemPermission("M010A002F037F001") != Accessible.Yes)
	                {
	                    txtCash.Enabled = false;
	                    disabledPluageIds.Add(1);
	                }

	                // Store account refunds also need a real customer: none, or the NO_CUSTOMER
	                // id, disables the box.
	                if (!Convert.ToBoolean(
	                        Config.GetConfigurationParameter("Sales.AllowRefundsUsingStoreAccount")) ||
	                    ApplicationClient.ItemPermission("M010A002F037F002") !=
	                    Accessible.Yes || _documentCashRegister.Customer == null ||
	                    (_documentCashRegister.Customer != null &&
	                     _documentCashRegister.Customer.CustomerID == ApplicationConstants.NO_CUSTOMER))
	                {
	                    txtStoreAccont.Enabled = false;
	                    disabledPluageIds.Add(8);
	                }
	            }
	            else
	            {
	                if (ApplicationClient.ItemPermission("M010A002S002F005") != Accessible.Yes)
	                {
	                    txtCash.Enabled = false;
	                    disabledPluageIds.Add(1);
	                }
	                if (ApplicationClient.ItemPermission("M010A002S002F006") != Accessible.Yes)
	                {
	                    txtCredit.Enabled = false;
	                    disabledPluageIds.Add(2);
	                }
                    if (ApplicationClient.ItemPermission("M010A002S002F004") != Accessible.Yes)
	                {
	                    txtCheck.Enabled = false;
	                    disabledPluageIds.Add(3);
	                }
                    if (ApplicationClient.ItemPermission("M010A002S002F001") != Accessible.Yes)
	                {
	                    txtStoreAccont.Enabled = false;
	                    disabledPluageIds.Add(8);
	                }
	                if (ApplicationClient.ItemPermission("M010A002S002F010") != Accessible.Yes)
	                {
	                    txtGiftCard.Enabled = false;
	                    disabledPluageIds.Add(10);
	                }
	            }
	        }
	        LoadData(disabledPluageIds);

	        // For a return without a receipt, each panel other than cash and store account that
	        // holds a CurrencyBox is disabled along with its box. Cast<Panel> throws if
	        // layoutPanel holds any control that is not a Panel.
	        if (IsReturnWithOutReceipt())
	        {
	            layoutPanel.Controls.Cast<Panel>().ForEach(panel =>
	            {
	                foreach (var ctrl in panel.Controls)
	                {
	                    var b = ctrl as CurrencyBox;
	                    if (panel != panelCash && panel != panelStoreAccount && b != null)
	                    {
	                        b.Enabled = panel.Enabled = false;
	                    }
	                }
	            });
	        }
        }

	    #endregion

        #region PublicProperties

        /// <summary>
        /// Tried in order: a visible checked payments button or forced sale gives true; a visible
        /// checked refunds button or forced return gives false. Otherwise a negative total due, or
        /// zero due on a RETURN receipt, gives false. Example: zero due on a SALE receipt gives
        /// true.
        /// </summary>
        private bool IsPayment()
        {
            if ((rbtPayments.Visible && rbtPayments.Checked) || oSlip.ForcedlyCashRegister == CashRegister.SALE) return true;
            if ((rbtRefunds.Visible && rbtRefunds.Checked) || oSlip.ForcedlyCashRegister == CashRegister.RETURN) return false;

            if (deTotalDue < 0 || (deTotalDue == 0 && oSlip.ReceiptType == CashRegister.RETURN)) return false;
            return true;
        }
        #endregion
        #region Private Methods

        private bool IsReturnWithOutReceipt()
        {
            // True only for a return with no item taken from a receipt and no customer receipt
            // attached.
            return (!_documentCashRegister.ReturnHasItemFromReceipt && _documentCashRegister.IsReturn && _documentCashRegister.CustomerReceipt == null);
        }
        #endregion
    }
}
