/*
 * Handles the server's answer to a tender submission, sends tender errors to a remote error
 * tracker, checks BTA products against an external bill payment service, and gathers card data
 * from a dialog and the pin pad into oSlip. A tender response is parsed for URL tables. If it has
 * confirm or account overview URLs, it is processed on a new foreground thread; otherwise it is
 * processed inline. A failure rolls the screen back and reports the sale as not completed. The
 * members share oSlip, _documentCashRegister and its PinPad, and the lazily filled
 * _SigCaptureService cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Documents.UI;
using wscommon;
using WirelessClient.Manage.Sales.NewTender;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.Manage.Sales.New {
    public partial class CashRegisterTender : WirelessBaseForm, MelreVex.Wireless.Documents.Sales.ICashRegisterTender {
        /// <summary>
        /// Entry point for a serialized tender response. The local "tender" captures this form for
        /// the thread lambda, and the two-argument overload does the actual processing.
        /// </summary>
        public void onResponseTender_New(string response) {
            var tender = this;
            var responseMsg = ResponseMessage.RestoreObject(response);
            var urlsDataSet = new DataSet();
            try {
                // Data is XML holding the returned URL tables. When Data is empty or whitespace,
                // the URL check is skipped and the response is handled inline.
                if (!string.IsNullOrWhiteSpace(responseMsg.Data)) {
                    urlsDataSet.ReadXml(new StringReader(responseMsg.Data));
                    // When either kind of URL is present, processing moves to a new thread so that
                    // this call returns at once.
                    if (CashRegisterTenderUtils.AppUrlsTableHasConfirmUrls(urlsDataSet)
                        || CashRegisterTenderUtils.AppUrlsTableHasAccountOverviewUrls(urlsDataSet)) {
                        new System.Threading.Thread(() => {
                            // A foreground thread keeps the process alive until it finishes, so
                            // closing the application does not cut the processing short.
                            System.Threading.Thread.CurrentThread.IsBackground = false;
                            onResponseTender_New(response, tender);
                        }).Start();

                        // Returning here stops the inline call below from handling the same
                        // response a second time.
                        return;
                    }
                }

                // No data, or no confirm or overview URLs: the response is handled synchronously
                // on the calling thread.
                onResponseTender_New(response, tender);
            }
            catch (Exception ex) {
                // This handler only sees exceptions from this thread, such as ReadXml failures or
                // the inline call; exceptions thrown inside the started thread do not reach it.
                LogResponseTender(ex, nameof(onResponseTender_New));
                EnableAndCloseWaitDialog();
                ApplicationClient.WriteExceptionToLog(ex);
                // EnableTender is marshalled through Invoke so the controls are re-enabled on the
                // UI thread.
                Invoke(new EventHandler(EnableTender));
                // false reports the sale to listeners as not completed.
                RaiseOnCompleteSaleEvent(false);
            }
        }

        /// <summary>
        /// Builds a key/value map of exception details plus the message and receipt ID. It
        /// serializes the map to indented JSON and sends it to TrackClientError under
        /// "ResponseTenderError". A null ex sends only the message and the transaction ID.
        /// </summary>
        private void LogResponseTender(Exception ex, string message)
        {
            var log = new Dictionary<string, string>();
            if (ex != null)
            {
                var trace = new StackTrace(ex, true);
                log.Add("Type", ex.GetType().ToString());
                log.Add("ExMessage", ex.Message);
                log.Add("StackTrace", trace.ToString());
                log.Add("Source", ex.Source);

                // Entries from ex.Data are added with their own keys; a key equal to one already
                // added, such as "Type", makes Dictionary.Add throw, and a null value makes
                // ToString throw.
                foreach (DictionaryEntry kv in ex.Data)
                {
                    log.Add(kv.Key.ToString(), kv.Value.ToString());
                }

                // Frame 0 is the frame where the exception was thrown; its line number and file
                // name come from debug symbols and are 0 and null when symbols are absent.
                var frame = trace.GetFrame(0);
                log.Add("FileLineNumber", frame.GetFileLineNumber().ToString());
                log.Add("GetFileName", frame.GetFileName());
            }

            log.Add("Message", message);
            // Here TransactionId is the receipt ID of the current slip.
            log.Add("TransactionId", oSlip.ReceiptID.ToString());

            var logJson = Newtonsoft.Json.JsonConvert.SerializeObject(log, Newtonsoft.Json.Formatting.Indented);
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Service.Contract.IServiceFacade>().
                ServiceOperation(c => c.TrackClientError("ResponseTenderError", logJson));
        }

        /// <summary>
        /// Step-tagged variant for the card authorization path. It logs nothing unless an
        /// authorization void is pending or at least one card is already authorized, so plain cash
        /// failures are not reported through it.
        /// </summary>
        private void LogResponseTender(int step, Exception ex, int errorCodeNum, string message = null) {
            if (!needToVoidAuth && !oSlip.CardsAuthorized.Any()) {
                return;
            }

            var log = new Dictionary<string, string>();
            if (ex != null)
            {
                var trace = new StackTrace(ex, true);
                log.Add("Type", ex.GetType().ToString());
                log.Add("ExMessage", ex.Message);
                log.Add("StackTrace", trace.ToString());
                log.Add("Source", ex.Source);

                foreach (DictionaryEntry kv in ex.Data)
                {
                    log.Add(kv.Key.ToString(), kv.Value.ToString());
                }

                var frame = trace.GetFrame(0);
                log.Add("FileLineNumber", frame.GetFileLineNumber().ToString());
                log.Add("FileName", frame.GetFileName());
                // Unlike the other overload, this one also records the method of the throwing
                // frame.
                log.Add("Method", frame.GetMethod().ToString());
            }

            // message is optional; null or blank messages are left out of the log.
            if (!string.IsNullOrWhiteSpace(message)) {
                log.Add("Message", message);
            }

            log.Add("Step", step.ToString());
            // In this overload the "TransactionId" key carries errorCodeNum, not the receipt ID.
            log.Add("TransactionId", errorCodeNum.ToString());

            var logJson = Newtonsoft.Json.JsonConvert.SerializeObject(log, Newtonsoft.Json.Formatting.Indented);

            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Service.Contract.IServiceFacade>().
                ServiceOperation(c => c.TrackClientError("ResponseTenderError", logJson));
        }

        /// <summary>
        /// Validates BTA and related products
        /// </summary>
        /// <returns></returns>
        private bool ValidateBTAProducts() {
            // A product grid that is not an UltraGrid means there is nothing to check, so
            // validation passes without showing any dialog.
            if (!(_documentCashRegister.GetProductGrid() is UltraGrid productsGrid))  {
                return true;
            }

            // The grid's DataSource must be a CashRegisterProcessComponent; any other source type
            // makes this cast throw.
            var cashRegister = ((CashRegisterProcessComponent) productsGrid.DataSource).CurrentReceipt;
            var formBtaPaymentInformation = new BtaPaymentInformationScreen(cashRegister,
                    _documentCashRegister.Customer.ReferenceNumber);
            // Cancelling the BTA dialog fails validation before any customer or slip data is
            // changed.
            if (formBtaPaymentInformation.ShowDialog(ApplicationClient.ApplicationMainForm) != DialogResult.OK) {
                return false;
            }

            // The account number from the dialog becomes the customer reference and the slip's
            // account number, and the dialog rewrites the slip's phone number list XML.
            _documentCashRegister.Customer.ReferenceNumber = formBtaPaymentInformation.AccountNumber;
            oSlip.PhoneNumberListXml = formBtaPaymentInformation.UpdateServicePhoneNumber(oSlip.PhoneNumberListXml);
            oSlip.CustomerAccountNumber = _documentCashRegister.Customer.ReferenceNumber;

            // The verify call sends four fields joined by "||": account number, phone list XML,
            // item string and payment string.
            var response = ValnoLia.Client.Modules.BillPayment.FrmWizard.CallExternalService("BILLPAYMENT_C30IPH",
                    "BTAComponentAddVerify",
                    $"{_documentCashRegister.Customer.ReferenceNumber}||" +
                    $"{oSlip.PhoneNumberListXml}||" +
                    $"{oSlip.GetItemsString()}||" +
                    $"{oSlip.GetPaymentsString()}");
            // A rejected response fails validation; the dialog is closed only on the success path.
            if (!VerifyKenanResponse(response)) {
                return false;
            }
            formBtaPaymentInformation.Close();
            return true;
        }
        
        /// <summary>
        /// Verifies KENAN response.
        /// </summary>
        /// <param name="response">Response from Kenan account service.</param>
        /// <returns>True if process passed. False otherwise.</returns>
        private bool VerifyKenanResponse(string response) {
            try {
                // Reads the first Status element of the reply; a Code other than "0" shows that
                // element's Message text and returns false.
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(response);
                var status = xmlDoc.GetElementsByTagName("Status");
                // When there is no Status, Code or Message node, the null node throws, and the
                // throw lands in the catch below.
                if (status[0].SelectSingleNode("Code").InnerText != "0") {
                    MessageBox.Show(status[0].SelectSingleNode("Message").InnerText,
                        WorkspaceCore.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, WorkspaceCore.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                // The error is shown and then rethrown, so callers get an exception rather than
                // false for unreadable replies.
                throw;
            }
            return true;
        }

        /// <summary>
        /// Collect Credit Card Info of the Customer
        /// </summary>
        /// <param name="box">CurrencyBox - to get "Text" value</param>
        /// <returns>true - if request denyed, false - if request accepted</returns>
        private bool GetCardInformation(WW.Controls.CurrencyBox box, 
                                        bool isNeedResetCreditCardInfo, 
                                        PaymentInfo payments,
                                        bool hideCardInfo = false,
                                        bool emvEnabled = true,
                                        bool allowEmvCards = true,
                                        bool firstSwipe = true)
        {
            // EMV needs gateway support and a config value of Emv.Enabled that parses true,
            // defaulting to false. The emvEnabled argument can only narrow this, and the
            // allowEmvCards argument is always overwritten.
            var gatewaySupportsEmv = GatewaySupportsEmv && StringHelpers.ParseBool(Convert.ToString(Config.GetConfigurationParameter("Emv.Enabled")), false);
            emvEnabled = emvEnabled && gatewaySupportsEmv;
            allowEmvCards = gatewaySupportsEmv;

            // Keyed card entry needs the AllowKeyedCard setting and an ItemPermission result of 0
            // for the payment or refund manual-entry permission, chosen by IsPayment.
            var allowCardNumberAndExpDate = ((bool)Config.GetConfigurationParameter("CashRegister.AllowKeyedCard")) &&
                                            ApplicationClient.ItemPermission(IsPayment() ? signaturePaymentEnterCCManually : signatureRefundEnterCCManually) == 0;
            var credForm = new CreditCardInformationScreen(CRUCM,
                                                                    UserSelectedCard,
                                                                    RealGateWayIsAvailable,
                                                                    _documentCashRegister.PinPad,
                                                                    payments,
                                                                    emvEnabled,
                                                                    allowEmvCards,
                                                                    firstSwipe,
                                                                    allowCardNumberAndExpDate,
                                                                    this,
                                                                    TAActivated,
                                                                    false);

            // Clearing happens before the dialog opens, so stale card data from an earlier attempt
            // cannot carry into it.
            if (isNeedResetCreditCardInfo)
                oSlip.ResetCreditCardInfo();

            // The dialog asks for a payment card only for a non-zero amount on a pin pad that
            // needs a swipe step, and not when hideCardInfo is set.
            credForm.IsPaymentCard = box.Value != 0 && _documentCashRegister.PinPad.NeedsSwipeCardStep &&
                                        !hideCardInfo;

            // With return card checking on and any return recorded, this box must be a key of
            // returnsDictionary, or the lookup throws KeyNotFoundException.
            if ((bool)Config.GetConfigurationParameter("CashRegister.IsCheckReturnCreditCard") &&
                returnsDictionary.Count > 0)
            {
                credForm.ReturnCCNum = returnsDictionary[box].CreditCardNumber;
            }

            // For external service cards, the pin pad is prefilled from the slip. A swiped string
            // is preferred; otherwise keyed data is used when both the name and the expiry date
            // are present.
            if (UserSelectedCard == ValnoLia.Common.Enums.CardPaymentType.EXTERNAL_SERVICE && _documentCashRegister.PinPad.NeedsSwipeCardStep) {
                if (oSlip.CreditCardSwipedString != null && oSlip.CreditCardSwipedString != string.Empty) {
                    _documentCashRegister.PinPad.ManualEnterSwipe(UserSelectedCard, oSlip.CreditCardSwipedString);                                    
                } else if (oSlip.CreditCardName != null  && oSlip.CreditCardName != string.Empty &&
                           oSlip.CreditCardExpDate != null && oSlip.CreditCardExpDate != string.Empty) {
                    _documentCashRegister.PinPad.ManualEnterCardData(oSlip.CreditCardNumber,
                        oSlip.CreditCardExpDate, oSlip.CreditCardName, oSlip.CreditCardCVV2CVC, 
                        oSlip.CreditCardBillingZip, oSlip.CreditCardBillingAddress);
                }
            }

            // The sign of CreditAmount picks charge or credit. For example, a box of 25 with
            // deTotalDue -25 gives -25, and a refunds radio that is visible and checked also gives
            // -25. Otherwise Return mode gives -25 and any other mode gives 25.
            if (deTotalDue < 0 ||
                (deTotalDue == 0 && oSlip.ReceiptType == MelreVex.Wireless.Documents.Sales.CashRegister.RETURN)) 
            {
                oSlip.CreditAmount = decimal.Negate(Convert.ToDecimal(box.Value));
            } else if (rbtRefunds.Visible && rbtRefunds.Checked){
                oSlip.CreditAmount = decimal.Negate(Convert.ToDecimal(box.Value));
            }
            else  {
                oSlip.CreditAmount = ((_documentCashRegister.Mode == CashRegisterModeType.Return) ? -1 : 1) * Convert.ToDecimal(box.Value);
            }

            // The pin pad receives the same signed amount that was stored on the slip.
            _documentCashRegister.PinPad.Amount = oSlip.CreditAmount;
            _documentCashRegister.PinPad.CashRegisterAmount = oSlip.CreditAmount;
            _documentCashRegister.PinPad.IsSplitTransaction = oSlip.IsSplitTransaction;

            if (txtCheck.Value != 0)
                credForm.IsCheck = true;

            if (txtGiftCard.Value != 0)
                credForm.IsGiftCard = true;

            credForm.IsNeedToBeDialogResult = true;//need for the Reader    
            // Cancelling the card dialog ends the pin pad session with its final message and
            // returns true, meaning denied.
            if (credForm.ShowDialog(ApplicationClient.ApplicationMainForm) != DialogResult.OK)
            {
                _documentCashRegister.PinPad.FinalMessage();
                return true;
            }

            // For positive amounts, TransArmor settings must agree. Either the store flag is on
            // and the pin pad key equals TAKeyId, or both are off. Any mismatch shows a message
            // and denies the tender.
            if (_documentCashRegister.PinPad.CashRegisterAmount > 0)
            {
                if (TAActivated)
                {
                    if (string.IsNullOrEmpty(_documentCashRegister.PinPad.TAKeyId))
                    {
                        MessageBox.Show("Current Store is configured for TransArmor transactions but your PinPad is not.",
                        WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return true;
                    }

                    if (TAKeyId != _documentCashRegister.PinPad.TAKeyId)
                    {
                        MessageBox.Show($"TransArmor settings on PinPad doesn't correspond to settings on Store. You need reconfigure PinPad. TransArmor keys are different: PinPad has key: {_documentCashRegister.PinPad.TAKeyId}, Store has key: {TAKeyId}.",
                        WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return true;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(_documentCashRegister.PinPad.TAKeyId))
                    {
                        MessageBox.Show("Current PinPad is configured for TransArmor transactions but your Store is not.",
                        WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        return true;
                    }
                }
            }

            // The slip is flagged for gateway service when this card amount goes through the real
            // gateway or when earlier cards are already authorized.
            oSlip.XchargeService = (box.Value != 0 && credForm.SelectedRealGateway) || oSlip.CardsAuthorized.Count > 0;

            // Card data is captured only for a non-zero amount that needs a swipe. Payments
            // capture it only while no card is authorized yet, while refunds capture it every
            // time.
            if (box.Value != 0 && _documentCashRegister.PinPad.NeedsSwipeCardStep) {

                if (oSlip.CardsAuthorized.Count == 0 || !IsPayment()) {

                    // A pin pad StatusID of 3 clears the card data, shows the not-validated
                    // message, re-enables tendering on the UI thread and denies the tender.
                    if (_documentCashRegister.PinPad.StatusID == 3) {
                        oSlip.ResetCreditCardInfo();
                        MessageBox.Show(ResManager.GetString(ResourceMessage.CashRegisterTenderPinPadNotValidated),
                                WorkspaceCore.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                        Invoke(new EventHandler(EnableTender));
                        return true;//denyed
                    }

                    // The real gateway path copies every card, EMV, TransArmor and device value
                    // from the pin pad onto the slip.
                    if (credForm.SelectedRealGateway) {
                        oSlip.CreditCardSwipedString = _documentCashRegister.PinPad.CardSwipeString;
                        oSlip.CreditCardNumber = _documentCashRegister.PinPad.CardNumber;
                        oSlip.CreditCardExpDate = _documentCashRegister.PinPad.CardExpDate;
                        oSlip.CreditCardName = _documentCashRegister.PinPad.CardHolderName;
                        oSlip.CreditCardCVV2CVC = _documentCashRegister.PinPad.CVVCode;
                        oSlip.CreditCardType = _documentCashRegister.PinPad.CardTypeID.ToString();
                        oSlip.CreditCardBillingZip = _documentCashRegister.PinPad.CardZipCode;
                        oSlip.CreditCardBillingAddress = _documentCashRegister.PinPad.CardAddress;
                        oSlip.TransactionWasSigned = credForm.TransactionWasSigned;
                        oSlip.ManualKeyEnterCardNum = credForm.ManualKeyEnterCardNum;
                        oSlip.ContactlessPayment = _documentCashRegister.PinPad.ContactlessPayment;
                        oSlip.EMVPayment = _documentCashRegister.PinPad.EMVPayment;
                        oSlip.EMVData = _documentCashRegister.PinPad.EMVData;
                        oSlip.EMVDataSet = _documentCashRegister.PinPad.EMVDataSet;
                        oSlip.CardEntryMethod = _documentCashRegister.PinPad.EntryMethod;
                        oSlip.ResponceSpecificData = _documentCashRegister.PinPad.RespSpecificData;
                        oSlip.TAKeyId = _documentCashRegister.PinPad.TAKeyId;
                        oSlip.TAEncryptedBlock = _documentCashRegister.PinPad.TAEncryptedBlock;
                        oSlip.PinPadId = _documentCashRegister.PinPad.ID;
                        oSlip.PIN = _documentCashRegister.PinPad.PIN;
                        oSlip.ManualKeyEnterCardNum = credForm.ManualKeyEnterCardNum;
                        oSlip.KSI = _documentCashRegister.PinPad.KSI;
                        oSlip.DeviceID = _documentCashRegister.PinPad.DeviceID;
                        oSlip.EncryptCounter = _documentCashRegister.PinPad.EncryptCounter;
                        oSlip.Signature = _documentCashRegister.PinPad.Signature;
                    } else {
                        // External service (the "Real" gateway flag will be false as well since we also use a real gateway for ES)
                        oSlip.CreditCardNumber = credForm.ExtServCreditCardNumber;
                        // Only the number and type come from the dialog here; the other card
                        // fields on the slip are left as they were.
                        oSlip.CreditCardType = credForm.ExtServCreditCardType;
                    }

                    // For refunds, unless card processing is suspended, a snapshot of the slip's
                    // card fields is appended to CardsAuthorized. EMVDataSet and EntryMethod are
                    // read from the pin pad rather than the slip.
                    if (!IsPayment() && !SuspendCCProcessing) {
                        var creditCardInfo = new Service.Facade.Interfaces.Business.Entities.Sales.CreditCardInfo() {
                            CreditCardSwipedString = oSlip.CreditCardSwipedString,
                            CreditCardNumber = oSlip.CreditCardNumber,
                            CreditCardExpDate = oSlip.CreditCardExpDate,
                            CreditCardName = oSlip.CreditCardName,
                            CreditCardCVV2CVC = oSlip.CreditCardCVV2CVC,
                            CreditCardType = oSlip.CreditCardType,
                            CreditCardBillingZip = oSlip.CreditCardBillingZip,
                            CreditCardBillingAddress = oSlip.CreditCardBillingAddress,
                            TransactionWasSigned = oSlip.TransactionWasSigned,
                            CreditAmount = oSlip.CreditAmount,
                            Signature = oSlip.Signature,
                            ContactlessPayment = oSlip.ContactlessPayment,
                            EMVPayment = oSlip.EMVPayment,
                            EMVData = oSlip.EMVData,
                            PIN = oSlip.PIN,
                            ManualKeyEnterCardNum = oSlip.ManualKeyEnterCardNum,
                            TAKeyId = oSlip.TAKeyId,
                            TAEncryptedBlock = oSlip.TAEncryptedBlock,
                            ResponceSpecificData = oSlip.ResponceSpecificData,
                            EMVDataSet = _documentCashRegister.PinPad.EMVDataSet,
                            EntryMethod = _documentCashRegister.PinPad.EntryMethod
                        };

                        oSlip.CardsAuthorized.Add(creditCardInfo);
                    }
                }
            }
            
            // Check and gift card numbers are taken from the dialog only when those boxes hold an
            // amount.
            if (txtCheck.Value != 0)
                oSlip.CheckNumber = credForm.CheckNumber;
            if (txtGiftCard.Value != 0)
                oSlip.GiftCardNumber = credForm.GiftCardNumber;

            // The return value is inverted: false means the card information was accepted.
            return false;//accepted
        }

        /// <summary>
        /// Return Payment Name for the given paymentTypeId.
        /// </summary>
        /// <param name="paymentTypeId"></param>
        /// <returns>Payment Name for the given paymentTypeId</returns>
        private string GetPaymentNameForPaymentType(int paymentTypeId)
        {
            // Matches active rows on PaymentTypeID_Payment when IsPayment is true and on
            // PaymentTypeID_Refund otherwise. It returns PaymentMedia1 of the first match, or an
            // empty string when there is none.
            DataRow dr = (paymentTypeSelectorDataSet.Tables[0].Select("IsActive=1").Where(r => (IsPayment() ? Convert.ToInt32(r["PaymentTypeID_Payment"]) : Convert.ToInt32(r["PaymentTypeID_Refund"])) == paymentTypeId)).FirstOrDefault();
            return dr == null ? string.Empty : Convert.ToString(dr["PaymentMedia1"]);
        }

        // Shows if there is service for capturing signatures
        private bool SigCaptureServiceIsActive {
            // _SigCaptureService caches "Y" or "N", with an empty string meaning not yet looked
            // up. Codes are compared in upper case, so any casing of SIGNATURECAPTURE matches.
            get {
                if (_SigCaptureService == string.Empty) {
                    foreach (WW.Common.Data.WirelessDataSet.ww_ExternalServicesRow extService in ApplicationClient.dataset.ww_ExternalServices.Rows) {
                        if (extService.Code.ToUpper() == "SIGNATURECAPTURE") {
                            _SigCaptureService = (extService.Active == "Y" ? "Y" : "N");
                            break;
                        }
                    }
                }
                // When no matching service row exists, the cache stays empty, the rows are scanned
                // again on every read, and the result is false.
                return (_SigCaptureService == "Y");
            }
        }
    }
}
