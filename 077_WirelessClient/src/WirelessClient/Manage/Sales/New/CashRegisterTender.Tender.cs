/*
 * Finishes a cash-register sale. Tender checks the balance, the entered amounts and the
 * sales-person commission split, collects card and other payment details, then rebuilds the
 * payment lines on the shared slip object oSlip and sends it as a register-sale request. Card
 * amounts take one of three routes: charged now through a CreditCardTransactionProcessor, recorded
 * from cards the slip already holds as authorized, or recorded without a gateway call. AddPayments
 * turns each non-card currency box in the layout panel into a slip payment, signed by payment
 * mode, with detail text from the matching PaymentInfo row. Tender reads deBalance and deTotalDue
 * only after RecalculateAmounts has set them. It locks the window before building the card lines,
 * and the shown exit paths after that point re-enable tendering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Client.Sales.PinPads;
using ValnoLia.Contract.Coupons;
using DaldeNo.Api;
using ValnoLia.Client.Opos;
using ValnoLia.Common.Enums;
using MelreVex.Wireless.Documents.Sales;
using Infragistics.Win.UltraWinEditors;
using Service.Facade.Interfaces.Business.Entities.Sales;
using WW.Controls;
using PaymentType = MelreVex.Wireless.Documents.Sales.RegisterSaleSlip.PAYMENT_TYPES;

namespace WirelessClient.Manage.Sales.New
{
    public partial class CashRegisterTender : WirelessBaseForm, ICashRegisterTender
    {
        /// <summary>
        /// Runs one tender attempt. isNeedResetCreditCardInfo is passed through to the
        /// GetCardInformation calls. A true result from GetCardInformation stops the tender, so the
        /// method returns early. Exceptions inside the try block are logged, and the form is put
        /// back into a usable state.
        /// </summary>
        private void Tender(bool isNeedResetCreditCardInfo)
        {
            // The time the first product was added is copied onto the slip only when it has been
            // recorded.
            if (_documentCashRegister.FirstProductAddedTime != null)
            {
                oSlip.FirstProductAddedTime = _documentCashRegister.FirstProductAddedTime.Value;
            }
            // Captured before any card step. It is true when no cards were authorized on entry, so
            // cards authorized during this attempt can be cleared again if the attempt is
            // abandoned or throws.
            var isCreditCardRefunded = oSlip.CardsAuthorized.Count == 0;

            PaymentInfo payments;
            // Read from the first row of ww_DBInfo. It turns on the BTA checks further down.
            var isVELTADEXCustomizationEnable = (bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"];
            // Becomes true only in the branch where IsPayment() holds and no cards are authorized
            // yet. It moves the card step for that case to after the BTA products are validated.
            var isBTA = false;
            try
            {
                // The first tab is selected and amounts are recalculated so deBalance is current.
                // A negative balance ends the tender silently, before any prompt.
                TabControlMain.SelectedTab = TabControlMain.Tabs[0];
                RecalculateAmounts();
                if (deBalance < 0)
                {
                    return;
                }

                // True for a zero or positive sale amount. It decides whether payment lines keep
                // or flip their sign, and the payment/refund radio buttons can override it later.
                var paymentMode = Math.Sign(_documentCashRegister.Totals.SaleAmount) >= 0;

                // Nothing to record: there is no tender, no credit amount and an empty item
                // string.
                if (!IsTenderNonEmpty() && !IsCreditAmountPresent() && oSlip.GetItemsString().Length == 0)
                {
                    return;
                }

                // The commission total is compared after rounding its absolute value to whole
                // percent. For example, 33.3 + 33.3 + 33.3 = 99.9 rounds to 100 and passes, while
                // 99.4 rounds to 99 and stops with a warning.
                if (Math.Round(Math.Abs(salesPersonCommissionControl1.TotalPercent), 0) != 100)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidSalesPersonCommission100), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // With a credit amount and a live gateway, card data left on the pin pad is
                // cleared. Otherwise the slip is marked as a non-EMV payment.
                if (IsCreditAmountPresent() && RealGateWayIsAvailable)
                {
                    _documentCashRegister.PinPad.ClearCardData();
                }
                else
                {
                    oSlip.EMVPayment = false;
                }

                // Collects rows for non-card tenders that need extra details. The object is passed
                // to GetCardInformation and to AddPayments, which reads each row's Information
                // text.
                payments = new PaymentInfo();
                // A swipe step is needed only when there is a credit amount, the pin pad asks for
                // a swipe, and no cards are already authorized.
                var needsSwipeStep = IsCreditAmountPresent() && _documentCashRegister.PinPad.NeedsSwipeCardStep && oSlip.CardsAuthorized.Count == 0;

                // The detail step runs for a swipe, a check or gift-card amount, or when
                // IsPaymentInfoStepRequired says so. Otherwise the branches below either set the
                // pin-pad amount or reset the card info.
                if (needsSwipeStep || txtCheck.Value != 0 || txtGiftCard.Value != 0 || IsPaymentInfoStepRequired())
                {
                    // Builds one PaymentInfo row for each remaining currency box whose payment
                    // settings have IsShowInPaymentInfo set.
                    layoutPanel.Controls.Cast<Control>().ForEach(c =>
                    {
                        var boxObject = c.Controls.Cast<Control>().OfType<CurrencyBox>().FirstOrDefault();
                        if (boxObject == null)
                        {
                            return;
                        }
                        // Store account, cash and the card boxes are skipped here. Card boxes are
                        // handled by the credit panel loop and the txtCredit call below.
                        if ((boxObject == txtStoreAccont || boxObject == txtCash || boxObject == txtCredit ||
                            boxObject == txtCreditSplit1 || boxObject == txtCreditSplit2 || boxObject == txtCreditSplit3 ||
                            boxObject == txtCreditSplit4))
                        {
                            return;
                        }

                        // Tags above 99 are reduced to a payment id by integer division. For
                        // example, a tag of 1205 gives 12 and a tag of 300 gives 3.
                        var paymentid = Convert.ToInt32(boxObject.Tag);
                        if (paymentid > 99)
                        {
                            paymentid /= 100;
                        }

                        var paymentname = Convert.ToString(boxObject.Name);
                        var amount = boxObject.Value;

                        // Only positive amounts get a row, so zero and negative boxes are left out
                        // of the detail step.
                        if (amount > 0 && GetPaymentInfoForControl(boxObject).Field<bool>("IsShowInPaymentInfo"))
                        {
                            var infoRow = payments.Info.NewInfoRow();
                            infoRow.PaymentID = paymentid;
                            infoRow.Name = paymentname;
                            infoRow.Amount = amount;
                            payments.Info.AddInfoRow(infoRow);

                        }
                    });
                    // Sale or return path. Each visible credit split with a non-zero amount goes
                    // through GetCardInformation in turn, then txtCredit goes through with the
                    // collected payment rows.
                    if (!IsPayment())
                    {
                        // Extra confirmation for split refunds on the UserInteractionApp pin pad
                        // when the configuration flag is on. Choosing Cancel stops the tender.
                        if (_documentCashRegister.PinPad.ID == (int)PinPadId.UserInteractionApp && _documentCashRegister.Totals.SaleAmount < 0 && Convert.ToBoolean(Config.GetConfigurationParameter("CashRegister.IsCheckReturnCreditCard")) && oSlip.IsSplitTransaction)
                        {
                            if (MessageBox.Show("Please make sure that cards customer planning to use in this Refund transaction has the same last 4 digits as cards used in original Sale.", ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }

                        // True only for the first card handled. Every later card is preceded by
                        // ProcessGatewayResponse(true, null).
                        var bIsFirstRow = true;
                        foreach (var panel in creditPanels.Where(panel => panel.Visible))
                        {
                            // The FirstOrDefault result is used directly, so each visible credit
                            // panel is expected to contain a CurrencyBox.
                            var creditBox = panel.Controls.Cast<Control>().OfType<CurrencyBox>().FirstOrDefault();
                            if (creditBox.Value == 0)
                            {
                                continue;
                            }
                            if (!bIsFirstRow)
                            {
                                _documentCashRegister.PinPad.ProcessGatewayResponse(true, null);
                            }
                            // Each split gets a fresh, empty PaymentInfo. A true result abandons
                            // the tender and drops cards authorized in this attempt if there were
                            // none on entry.
                            if (GetCardInformation(creditBox, isNeedResetCreditCardInfo, new PaymentInfo(), false, true, true, bIsFirstRow))
                            {
                                if (isCreditCardRefunded)
                                {
                                    oSlip.CardsAuthorized.Clear();
                                }
                                return;
                            }
                            bIsFirstRow = false;

                        }
                        // The main credit box is also run when payment rows were collected,
                        // because those rows are passed along with this call.
                        if (txtCredit.Value != 0 || payments.Info.Rows.Count > 0)
                        {
                            if (!bIsFirstRow)
                            {
                                _documentCashRegister.PinPad.ProcessGatewayResponse(true, null);
                            }
                            if (GetCardInformation(txtCredit, isNeedResetCreditCardInfo, payments, false, true, true, bIsFirstRow))
                            {
                                if (isCreditCardRefunded)
                                {
                                    oSlip.CardsAuthorized.Clear();
                                }
                                return;
                            }
                        }
                    }
                    else if (oSlip.CardsAuthorized.Count > 0)
                    {
                        // Cards are already authorized here, so the detail step runs only for
                        // collected rows. A true result resets the pin pad before returning.
                        if (payments.Info.Rows.Count > 0 && GetCardInformation(txtCredit, isNeedResetCreditCardInfo, payments, true, true, true, true))
                        {
                            _documentCashRegister.PinPad.Reset();
                            return;
                        }
                    }
                    else
                    {
                        // isBTA requires a payment row named BTA and a customer with account type
                        // B whose billing type is AddToTheMasterInvoice.
                        if (isVELTADEXCustomizationEnable)
                        {
                            isBTA = payments.Info.Cast<PaymentInfo.InfoRow>().Any(b => b.Name == "BTA") && _documentCashRegister.Customer != null && _documentCashRegister.Customer.AccountType == "B" && new int[] { (int)BillingType.AddToTheMasterInvoice }.Contains(_documentCashRegister.Customer.CustomerBillingTypesID);
                        }
                        // When isBTA is true, the card step is skipped here and runs after product
                        // validation. A true result reconnects a UIA pin pad and stops the tender.
                        if ((txtCredit.Value != 0 || payments.Info.Rows.Count > 0) && !isBTA && GetCardInformation(txtCredit, isNeedResetCreditCardInfo, payments, false, true, true))
                        {
                            ReconnectIfUia();
                            return;
                        }
                    }
                }
                else if (IsCreditAmountPresent() && !_documentCashRegister.PinPad.NeedsSwipeCardStep || oSlip.CardsAuthorized.Count > 0)
                {
                    // Reached when a credit amount needs no swipe step, or when any card is
                    // already authorized. The pin-pad amount is txtCredit negated in Return mode,
                    // so 25.00 becomes -25.00.
                    _documentCashRegister.PinPad.Amount = Convert.ToDecimal((_documentCashRegister.Mode == CashRegisterModeType.Return) ? -1 : 1) * Convert.ToDecimal(txtCredit.Value);
                    // XchargeService decides further down whether the card is charged through the
                    // processor now.
                    oSlip.XchargeService = IsCreditAmountPresent() && (!_documentCashRegister.PinPad.NeedsSwipeCardStep || RealGateWayIsAvailable) || oSlip.CardsAuthorized.Count > 0;
                }
                else
                {
                    // No card is in play, so the card details on the slip are cleared.
                    oSlip.ResetCreditCardInfo();
                }

                System.Threading.Thread.Sleep(1);

                // The receipt type is set to refund only when the refund option is both visible
                // and checked.
                if (rbtRefunds.Visible && rbtRefunds.Checked)
                {
                    oSlip.ReceiptType = CashRegister.REFUND;
                }

                // When both options are visible, the radio choice replaces the sign-based payment
                // mode.
                if (rbtPayments.Visible && rbtRefunds.Visible)
                {
                    paymentMode = rbtPayments.Checked;
                }

                // Captured before the slip's payments are rebuilt. It becomes the amount of the
                // card line.
                var dValCreditCard = Convert.ToDecimal(txtCredit.Value);

                // ClearPayments runs before every AddPayments call, both here and in the BTA
                // block.
                oSlip.ClearPayments(false);

                oSlip.CashierName = CRUCM.User.AccountName;

                AddPayments(payments, paymentMode);

                // The BTA products are validated first. The BTA row is then taken out so
                // GetCardInformation sees only the other rows. After the card step the row is
                // added back and the payment lines are rebuilt.
                if (isBTA)
                {
                    if (ValidateBTAProducts() == false)
                    {
                        UnlockWindow();
                        EnableAndCloseWaitDialog();
                        btnTender.Enabled = true;
                        return;
                    }
                    var infobta = payments.Info.Cast<PaymentInfo.InfoRow>().First(b => b.Name == "BTA");
                    payments.Info.Rows.Remove(infobta);
                    if (txtCredit.Value != 0 || payments.Info.Rows.Count > 0)
                    {
                        if (GetCardInformation(txtCredit, isNeedResetCreditCardInfo, payments, false, true, true, true))
                        {
                            return;
                        }
                    }
                    // The BTA row is appended back to the table before the lines are rebuilt with
                    // it.
                    payments.Info.Rows.Add(infobta);
                    oSlip.ClearPayments(false);
                    AddPayments(payments, paymentMode);
                }

                // Adds a change line of -deBalance, so a balance of 5.00 gives a CashBack line of
                // -5.00. It is added whenever something is due or a payment/refund option is
                // visible.
                if (deTotalDue != 0 || rbtPayments.Visible || rbtRefunds.Visible)
                {
                    oSlip.AddPayment((int)PaymentType.CashBack, -1 * deBalance, string.Empty, "Change");
                }

                // deTotalDue is kept non-negative from here on.
                deTotalDue = Math.Abs(deTotalDue);

                if (_documentCashRegister.Customer != null)
                {
                    oSlip.CustomerAccountNumber = _documentCashRegister.Customer.ReferenceNumber;
                }

                // Slip header fields are taken from the form. Convert.ToInt32 gives 0 when no
                // referral value is selected (null).
                oSlip.ReferenceNumber = txtReference.Text;
                oSlip.RefId = Convert.ToInt32(cbxReferrals.SelectedValue);
                oSlip.Notes = txtNote.Text;
                oSlip.SalesPersonList = salesPersonCommissionControl1.GetSalesPersonCommissionString();
                oSlip.SessionHash = _sessionhash;

                // From here the window is locked and the form disabled. Each later exit must undo
                // this, either through EnableTender or through UnlockWindow with
                // EnableAndCloseWaitDialog and btnTender.
                LockWindow();
                Enabled = false;

                // _CCProc is assigned only by a successful charge below, so on every other path of
                // this attempt it stays null.
                _CCProc = null;

                // The charge path runs when no cards were authorized earlier or paymentMode is
                // false. Otherwise the else branch logs the transaction and records the authorized
                // cards.
                if (oSlip.CardsAuthorized.Count == 0 || !paymentMode)
                {
                    // The card is charged now only when there is a credit amount and
                    // XchargeService is set.
                    if (IsCreditAmountPresent() && oSlip.XchargeService)
                    {
                        var ccProc = new CreditCardTransactionProcessor(oSlip, _documentCashRegister.PinPad);
                        // The extra tags are set only when the pin pad is an AbstractPinPad. They
                        // include the parent transaction and order ids kept for returns.
                        var abstractPinPad = _documentCashRegister.PinPad as AbstractPinPad;
                        if (abstractPinPad != null)
                        {
                            abstractPinPad.AddTag("MonerisManualTransactionSignature", _isManualMonerisAllowed);
                            abstractPinPad.AddTag("ParentTrancationID", _documentCashRegister.BaseCardTransactionIdForReturn);
                            abstractPinPad.AddTag("ParentOrderID", _documentCashRegister.BaseCardTransactionOrderIDForReturn);
                        }

                        oSlip.IsCardPaymentSlip = paymentMode;
                        string emvResponse = null;

                        if (!ccProc.ProcessTransactionPurchase(ref emvResponse))// PROCESS CREDIT CARD AND IF FAILED THEN RETURN
                        {
                            // On a failed charge the gateway response is reported as failed. If
                            // the card was processed on the terminal and the void fails, the
                            // operator is warned and a void/refund dialog opens. Either way the
                            // tender is re-enabled and the method returns.
                            _documentCashRegister.PinPad.ProcessGatewayResponse(false, null);
                            if (oSlip.XchargeService && ccProc != null && _documentCashRegister.PinPad.ProcessOnTerminal && !ccProc.VoidProcessedTransaction())
                            {
                                MessageBox.Show("There could be a problem with the completion of transaction.\r\n" + ccProc.MessageForCustomer + "\r\n" + "Credit/Debit Payment was successful. But transaction was not voided.\r\n\r\nYou can also call ValnoLia support at 555.010.0199 Option 2", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                VoidOrRefundPaxTransaction voidOrRefundPaxTrans = new VoidOrRefundPaxTransaction();
                                voidOrRefundPaxTrans.ShowDialog();
                            }

                            Invoke(new EventHandler(EnableTender));
                            return;
                        }

                        try
                        {
                            // Debit is chosen when the pin pad reports a processed debit card.
                            // Otherwise the pin pad's own card type is used.
                            UserSelectedCard = abstractPinPad.IsDebitCardProcessed ? CardPaymentType.DebitCardPayment : abstractPinPad.CardType;
                        }
                        catch
                        {
                            // XChargeCommLib sdk version older than 1053 don't have IsDebitCardProcessed property.
                        }                        

                        // Maps the card type to a payment type. The default is Visa, and credit or
                        // debit card types switch to their own values. The _DS variant is used
                        // when paymentMode is false, so a debit card in a refund gives Debit_DS.
                        PaymentType payType = PaymentType.Visa;
                        PaymentType pay_typeDebit = PaymentType.Visa_DS;

                        if (UserSelectedCard == CardPaymentType.CreditCardPayment)
                        {
                            payType = PaymentType.Credit;
                            pay_typeDebit = PaymentType.Credit_DS;

                        }
                        else if (UserSelectedCard == CardPaymentType.DebitCardPayment)
                        {
                            payType = PaymentType.Debit;
                            pay_typeDebit = PaymentType.Debit_DS;
                        }

                        int pay_id = (int)(!paymentMode ? pay_typeDebit : payType);

                        // A single new authorization gets one card line with the signed amount, so
                        // 40.00 becomes -40.00 when paymentMode is false. For PaxPinPad, the EMV
                        // data set and entry method come from the slip; for other pin pads they
                        // come from the pin pad.
                        if (oSlip.CardsAuthorized.Count == 0)
                        {
                            oSlip.AddPayment(pay_id,
                                 dValCreditCard * (paymentMode ? 1 : -1),
                                 string.Empty,
                                 GetPaymentNameForPaymentType(pay_id),
                                 CreditCardInfo.GetCreditCardNumberMasked(oSlip.CreditCardNumber),
                                 oSlip.CreditCardNumber,
                                 oSlip.CreditCardName,
                                 oSlip.CreditCardType,
                                 GatewayCurrencyLabel,
                                 oSlip.EMVData,
                                 _documentCashRegister.PinPad is PaxPinPad ? oSlip.EMVDataSet : _documentCashRegister.PinPad.EMVDataSet,
                                 _documentCashRegister.PinPad is PaxPinPad ? oSlip.CardEntryMethod : _documentCashRegister.PinPad.EntryMethod,
                                 !String.IsNullOrEmpty(oSlip.CreditCardSwipedString), oSlip.ContactlessPayment, 1,
                                 _documentCashRegister.PinPad.Cvm, _documentCashRegister.PinPad.IsPinBypassed
                                 );
                        }
                        else
                        {
                            // Each previously authorized card gets its own line with its stored
                            // amount. The lines are numbered 1, 2, 3 and so on in CardsAuthorized
                            // order.
                            var transactionNumber = 1;
                            foreach (var crdInfo in oSlip.CardsAuthorized)
                            {
                                oSlip.AddPayment(pay_id,
                                    crdInfo.CreditAmount,
                                    string.Empty,
                                    GetPaymentNameForPaymentType(pay_id),
                                    CreditCardInfo.GetCreditCardNumberMasked(crdInfo.CreditCardNumber),
                                    crdInfo.CreditCardNumber,
                                    crdInfo.CreditCardName,
                                    crdInfo.CreditCardType,
                                    GatewayCurrencyLabel, crdInfo.EMVData,
                                     _documentCashRegister.PinPad is PaxPinPad ? crdInfo.EMVDataSet : _documentCashRegister.PinPad.EMVDataSet,
                                    _documentCashRegister.PinPad is PaxPinPad ? crdInfo.EntryMethod : _documentCashRegister.PinPad.EntryMethod,
                                    !String.IsNullOrEmpty(crdInfo.CreditCardSwipedString), crdInfo.ContactlessPayment, transactionNumber,
                                    _documentCashRegister.PinPad.Cvm, _documentCashRegister.PinPad.IsPinBypassed
                                    );
                                transactionNumber++;
                            }
                        }
                        var strGatewayTypeName = string.Empty;
                        // The gateway type name is the first cell of GatewayProps' first table,
                        // read only when GatewayProps has tables.
                        if (GatewayProps != null && GatewayProps.Tables.Count > 0)
                        {
                            strGatewayTypeName = GatewayProps.Tables[0].Rows[0][0].ToString();
                        }
                        // The gateway results are copied from the pin pad onto the slip so they go
                        // with the request.
                        oSlip.TransactionGuidID = _documentCashRegister.PinPad.OrderID;
                        oSlip.Gateway_response = ccProc.MessageForCustomer;
                        oSlip.GatewayTypeName = strGatewayTypeName;
                        oSlip.ResponseTransactionID = _documentCashRegister.PinPad.RespTransactionNo;
                        oSlip.AuthorizationCode = _documentCashRegister.PinPad.RespAuthCode;
                        oSlip.ResponceSpecificData = _documentCashRegister.PinPad.RespSpecificData;
                        oSlip.PinPadId = _documentCashRegister.PinPad.ID;
                        // The PIN-related fields are copied only when the pin pad holds a PIN.
                        if (!String.IsNullOrEmpty(_documentCashRegister.PinPad.PIN))
                        {
                            oSlip.PIN = _documentCashRegister.PinPad.PIN;
                            oSlip.KSI = _documentCashRegister.PinPad.KSI;
                            oSlip.DeviceID = _documentCashRegister.PinPad.DeviceID;
                            oSlip.EncryptCounter = _documentCashRegister.PinPad.EncryptCounter;
                        }
                        oSlip.Signature = _documentCashRegister.PinPad.Signature;
                        _CCProc = ccProc;
                    }
                    else
                    {
                        // No charge happens now but the same card-type mapping is used. A full
                        // card line is added when a credit amount is present; otherwise the line
                        // has only id, amount and name.
                        PaymentType payType = PaymentType.Visa;
                        PaymentType pay_typeDebit = PaymentType.Visa_DS;

                        if (UserSelectedCard == CardPaymentType.CreditCardPayment)
                        {
                            payType = PaymentType.Credit;
                            pay_typeDebit = PaymentType.Credit_DS;

                        }
                        else if (UserSelectedCard == CardPaymentType.DebitCardPayment)
                        {
                            payType = PaymentType.Debit;
                            pay_typeDebit = PaymentType.Debit_DS;
                        }

                        int pay_id = (int)(!paymentMode ? pay_typeDebit : payType);

                        if (IsCreditAmountPresent())
                        {
                            oSlip.AddPayment(pay_id,
                                     dValCreditCard * (paymentMode ? 1 : -1),
                                     string.Empty,
                                     GetPaymentNameForPaymentType(pay_id),
                                     CreditCardInfo.GetCreditCardNumberMasked(oSlip.CreditCardNumber),
                                     oSlip.CreditCardNumber,
                                     oSlip.CreditCardName,
                                     oSlip.CreditCardType,
                                     GatewayCurrencyLabel,
                                     oSlip.EMVData,
                                     _documentCashRegister.PinPad is PaxPinPad ? oSlip.EMVDataSet : _documentCashRegister.PinPad.EMVDataSet,
                                     _documentCashRegister.PinPad is PaxPinPad ? oSlip.CardEntryMethod : _documentCashRegister.PinPad.EntryMethod,
                                      !String.IsNullOrEmpty(oSlip.CreditCardSwipedString), oSlip.ContactlessPayment, 1,
                                     _documentCashRegister.PinPad.Cvm, _documentCashRegister.PinPad.IsPinBypassed
                                     );
                        }
                        else
                        {
                            oSlip.AddPayment(pay_id,
                                     dValCreditCard * (paymentMode ? 1 : -1),
                                     string.Empty,
                                     GetPaymentNameForPaymentType(pay_id));
                        }
                    }
                }
                else
                {
                    // Cards were authorized earlier and this is a payment. The transaction is
                    // logged first; if logging fails, the tender is re-enabled and stops.
                    // Otherwise each authorized card becomes a numbered payment line.
                    var ccProc = new CreditCardTransactionProcessor(oSlip, _documentCashRegister.PinPad);
                    string strErrorMessage = null;

                    if (!ccProc.InsertRecordIntoLog(ccProc.GetReceiptType(), ref strErrorMessage))
                    {
                        Invoke(new EventHandler(EnableTender));
                        return;
                    }

                    PaymentType payType = PaymentType.Visa;
                    PaymentType pay_typeDebit = PaymentType.Visa_DS;

                    if (UserSelectedCard == CardPaymentType.CreditCardPayment)
                    {
                        payType = PaymentType.Credit;
                        pay_typeDebit = PaymentType.Credit_DS;

                    }
                    else if (UserSelectedCard == CardPaymentType.DebitCardPayment)
                    {
                        payType = PaymentType.Debit;
                        pay_typeDebit = PaymentType.Debit_DS;
                    }

                    int pay_id = (int)(!paymentMode ? pay_typeDebit : payType);
                    int transactionNumber = 1;

                    foreach (var crdInfo in oSlip.CardsAuthorized)
                    {
                        oSlip.AddPayment(pay_id,
                                                    crdInfo.CreditAmount,
                                                    string.Empty,
                                                    GetPaymentNameForPaymentType(pay_id),
                                                    CreditCardInfo.GetCreditCardNumberMasked(crdInfo.CreditCardNumber),
                                                    crdInfo.CreditCardNumber,
                                                    crdInfo.CreditCardName,
                                                    crdInfo.CreditCardType,
                                                    GatewayCurrencyLabel, crdInfo.EMVData,
                                                     _documentCashRegister.PinPad is PaxPinPad ? crdInfo.EMVDataSet : _documentCashRegister.PinPad.EMVDataSet,
                                                     _documentCashRegister.PinPad is PaxPinPad ? crdInfo.EntryMethod : _documentCashRegister.PinPad.EntryMethod,
                                                     !String.IsNullOrEmpty(crdInfo.CreditCardSwipedString), crdInfo.ContactlessPayment, transactionNumber,
                                                     _documentCashRegister.PinPad.Cvm, _documentCashRegister.PinPad.IsPinBypassed
                                                     );
                        transactionNumber++;
                    }
                }

                // The shipping address is copied from the form.
                oSlip.ShippingAddressOne = txtAddressOne.Text;
                oSlip.ShippingAddressTwo = txtAddressTwo.Text;
                oSlip.ShippingAddressCity = txtAddressCity.Text;
                oSlip.ShippingAddressZip = txtAddressZipCode.Text;
                oSlip.ShippingAddressState = cbAddressState.Text;

                // The session id is created only once, so a repeated tender keeps the existing
                // one.
                if (oSlip.SessionID == Guid.Empty)
                {
                    oSlip.GenerateSessionID();
                }
                if (isVELTADEXCustomizationEnable)
                {
                    // BTA checks run on the final rows. A customer must be selected. A customer
                    // who is not type B and has no reference number takes it from the BTA row's
                    // Information and must pass ValidateCustomer. A type B customer on the master
                    // invoice needs valid BTA products. Any failure unlocks the window and
                    // re-enables tender.
                    if (payments.Info.Cast<PaymentInfo.InfoRow>().Any(b => b.Name == "BTA"))
                    {
                        if (!ValidateIfCustomerSelected())
                        {
                            UnlockWindow();
                            EnableAndCloseWaitDialog();
                            btnTender.Enabled = true;
                            return;
                        }
                        if (_documentCashRegister.Customer.AccountType != "B" && string.IsNullOrEmpty(_documentCashRegister.Customer.ReferenceNumber))
                        {
                            var infobta = payments.Info.Cast<PaymentInfo.InfoRow>().FirstOrDefault(b => b.Name == "BTA");
                            if (infobta != null)
                            {
                                _documentCashRegister.Customer.ReferenceNumber = infobta.Information;
                                oSlip.CustomerAccountNumber = _documentCashRegister.Customer.ReferenceNumber;
                            }

                            if (!ValidateCustomer())
                            {
                                UnlockWindow();
                                EnableAndCloseWaitDialog();
                                btnTender.Enabled = true;
                                return;
                            }
                        }

                        if (_documentCashRegister.Customer.AccountType == "B" && new int[] { (int)BillingType.AddToTheMasterInvoice }.Contains(_documentCashRegister.Customer.CustomerBillingTypesID) && ValidateBTAProducts() == false)
                        {
                            UnlockWindow();
                            EnableAndCloseWaitDialog();
                            btnTender.Enabled = true;
                            return;
                        }
                    }
                }

                try
                {
                    // Logging errors are ignored so they cannot stop the request.
                    CashRegisterLogger.Log("send request", oSlip.CashierName, oSlip.TerminalID, _sessionhash.ToString());
                }
                catch { }
                // The wait dialog and timeout handling are set up before sending.
                ShowWaitDialog(GetLocalizedString("TenderProcessingWords"));
                AssignCallTimeoutError();

                // Sent in the request message as 1 or 0.
                var isDebitProcessOnTerminal = _documentCashRegister.PinPad.ProcessOnTerminal ? 1 : 0;
                // onResponseTender_New handles the reply. When SendRequest returns true, any
                // coupon serials listed for return have their usage rolled back through the coupon
                // service, one call per id.
                if (SendRequest(new onResponseFunctionPointer(onResponseTender_New), oSlip.GetRegisterSale_NewRequestMessage("SalesSpec.RegisterSale_New", isDebitProcessOnTerminal).ToString()))
                {
                    if (oSlip.ReturnSerialCouponIds.Any())
                    {
                        var couponSvc = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();
                        oSlip.ReturnSerialCouponIds.ForEach(id =>
                        {
                            couponSvc.ServiceOperation(o => o.RollBackSerialUsage(id));
                        });
                    }
                }


            }
            catch (Exception exception)
            {
                // Cards authorized during this attempt are dropped when none existed on entry. The
                // window is unlocked only if the form was disabled, the tender button is
                // re-enabled, and the exception is logged.
                if (isCreditCardRefunded)
                {
                    oSlip.CardsAuthorized.Clear();
                }
                if (!Enabled)
                {
                    UnlockWindow();
                    EnableAndCloseWaitDialog();
                }
                btnTender.Enabled = true;
                ApplicationClient.WriteExceptionToLog(exception);
            }
        }

        /// <summary>
        /// After a sale completes, a UIA pin pad is reconnected. The status argument is not read.
        /// </summary>
        void CashRegisterTender_OnCompleteSaleEvent(bool bStatus)
        {
            ReconnectIfUia();
        }

        /// <summary>
        /// Reconnects only UIA pin pads. It is called after a completed sale and when the card step
        /// stops the tender in the branch that checks for BTA.
        /// </summary>
        private void ReconnectIfUia()
        {
            if (_documentCashRegister.PinPad.IsUIA)
            {
                Reconnect();
            }
        }

        /// <summary>
        /// Adds one slip payment for each non-card currency box with a non-zero value. When
        /// isPayment is true the sign is kept; when false it is flipped, so 20.00 cash in a refund
        /// becomes -20.00. Boxes with zero add nothing.
        /// </summary>
        private void AddPayments(PaymentInfo payments, bool isPayment)
        {
            layoutPanel.Controls.Cast<Control>().ForEach(c =>
            {
                // Card panels are skipped because Tender adds their lines itself.
                if (c == panelCard || c == panelCredit1 || c == panelCredit2 || c == panelCredit3 || c == panelCredit4)
                {
                    return;
                }
                var boxObject = c.Controls.Cast<Control>().OfType<CurrencyBox>().FirstOrDefault();
                if (boxObject != null)
                {
                    // Tags above 99 are divided by 100, as in Tender, so the id matches the
                    // collected info row.
                    var paymentid = Convert.ToInt32(boxObject.Tag);
                    if (paymentid > 99)
                    {
                        paymentid /= 100;
                    }
                    var paymentname = Convert.ToString(boxObject.Name);

                    var price = isPayment ? boxObject.Value : -boxObject.Value;
                    var info = string.Empty;
                    if (price != 0)
                    {
                        // The Information of the first row with the same payment id is attached.
                        // Without such a row the text stays empty.
                        var infoRow = payments.Info.Cast<PaymentInfo.InfoRow>().Where(r => r.PaymentID == paymentid).FirstOrDefault();
                        if (infoRow != null)
                        {
                            info = infoRow.Information;
                        }
                        oSlip.AddPayment(paymentid, price, info, paymentname);
                    }
                }
            });
        }
    }
}
