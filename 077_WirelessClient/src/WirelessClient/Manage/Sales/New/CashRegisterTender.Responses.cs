/*
 * Handles the server replies for the cash register tender form and moves a sale through its steps.
 * A register-sale reply records the receipt and transaction row IDs on oSlip and then sends either
 * a credit card payment request or a bill payment request. A successful card payment reply sends
 * the bill payment request, and a successful bill payment reply (onResponseTender) runs any
 * external transaction and asks for the receipt to print. Every callback clears the call timeout
 * first and sets it again before the next request. On failure, the callbacks void what was already
 * charged or recorded and re-enable tendering. Helpers check the EMV cardholder verification
 * method, confirm EMV authorizations, show external-service issue notices and manage the wait
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using WirelessClient.Manage.Sales.ExtServices;
using ValnoLia.Modules.Contract;
using ValnoLia.Service.Contract;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Client.Sales.PinPads;
using MelreVex.Wireless.Documents.Sales;
using WW.Common.Data;
using QUAVIRA.OPOS;
using Resources = WirelessClient.Properties.Resources;
using CashRegister = MelreVex.Wireless.Documents.Sales.CashRegister;
using ResourceMessage = MelreVex.Wireless.Client.ResourceMessage;
using ResponseMessage = wscommon.ResponseMessage;
using RequestMessage = wscommon.RequestMessage;
using SelectMessage = wscommon.SelectMessage;
using SoldItemInfo = MelreVex.Wireless.Business.Sales.SoldItemInfo;
using System.Linq;
using ValnoLia.Common;
using Infragistics.Win.UltraWinGrid;
using System.Xml.Serialization;
using ValnoLia.Common.Enums;

namespace WirelessClient.Manage.Sales.New
{
    public partial class CashRegisterTender : WirelessBaseForm, ICashRegisterTender
    {
        /// <summary>
        /// Returns true when the card data calls for a signature. Empty EMV data, or that exact
        /// single-tag string, returns true at once. Otherwise the 9F34 tag gives the CVM, or the
        /// pin pad's Cvm is used when the tag is absent. A "signature" CVM returns true. A "nocvm"
        /// CVM returns true only for a US common debit AID whose amount is over that brand's no-CVM
        /// limit. For example, if the limit is 50, then 60 returns true and 40 returns false. Any
        /// other CVM returns false.
        /// </summary>
        private bool SignatureVerificationForCard(string emvData, string creditCardType, decimal creditAmount)
        {
            if (string.IsNullOrEmpty(emvData) || emvData == "9F390180")
            {
                return true;
            }

            // ParseTlv yields tuples whose Item1 is the tag and whose Item3 is the value; the two
            // Find calls below rely on that shape.
            var l = ValnoLia.Client.IngenicoECR.Utils.TlvUtils.ParseTlv(emvData);

            var cvmResults9F34 = l.Find(x => x.Item1 == "9F34");
            var cvm = string.Empty;
            if (cvmResults9F34 != null && !string.IsNullOrEmpty(cvmResults9F34.Item3.ToString()))
            {
                cvm = cvmResults9F34.Item3;
                // FromCvmTag turns the raw tag value into a CVM name such as those compared below.
                // The second argument is true only when creditCardType is "4".
                cvm = EmvDataSet.FromCvmTag(cvm, creditCardType == "4");
            }
            else
            {
                // Without a 9F34 tag, the CVM last reported by the pin pad is used instead.
                cvm = _documentCashRegister.PinPad.Cvm;
            }

            var emvAppIdData4F = l.Find(x => x.Item1 == "4F");
            // emvAppId stays empty when tag 4F is missing. In that case none of the common debit
            // AID checks below can match, so a "nocvm" result falls through to false.
            var emvAppId = string.Empty;
            if (emvAppIdData4F != null && !string.IsNullOrEmpty(emvAppIdData4F.Item3.ToString()))
            {
                emvAppId = emvAppIdData4F.Item3;
            }

            if ("nocvm".Equals(cvm, StringComparison.OrdinalIgnoreCase))
            {
                if (AbstractPinPad.IsVisaUSCommonDebitAid(emvAppId) &&
                    creditAmount > AbstractPinPad.GetEMVVisaCommonDebitNoCVMLimit())
                {
                    return true;
                }

                if (AbstractPinPad.IsMasterCardUSCommonDebitAid(emvAppId) &&
                    creditAmount > AbstractPinPad.GetEMVMasterCardCommonDebitNoCVMLimit())
                {
                    return true;
                }

                if (AbstractPinPad.IsDiscoverUSCommonDebitAid(emvAppId) &&
                    creditAmount > AbstractPinPad.GetEMVDiscoverCommonDebitNoCVMLimit())
                {
                    return true;
                }
            }
            else if ("signature".Equals(cvm, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the ConfirmationTimeSpanTimeout parameter as a TimeSpan; for example, "00:00:30"
        /// gives 30 seconds and returns true. A missing or unparsable value, or an exception from
        /// the lookup, returns false with a zero span in the out parameter.
        /// </summary>
        private static bool TryConfigConfirmationTimeSpanTimeout(out TimeSpan configTimeSpan)
        {
            configTimeSpan = new TimeSpan();

            try
            {
                TimeSpan timeSpan;
                if (TimeSpan.TryParse(ValnoLia.Documents.UI.Service.ServiceHelper.ReturnWebConfigParameter("ConfirmationTimeSpanTimeout"), out timeSpan))
                {
                    configTimeSpan = timeSpan;
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Sends a callback request built from the server response and the item string of a new
        /// sale slip, and waits for the reply. It reads the reply's DataSet and its
        /// external-service issue state. The out values are set before the call so they are defined
        /// on every path. If reading the reply throws, the wait dialog is closed, tendering is
        /// re-enabled, the sale is reported as not completed, the status details are shown and
        /// false is returned.
        /// </summary>
        private bool ProcessCallbackResponseMessage(ResponseMessage responseMessage, out bool withIncommIssue, out DataSet dataSet)
        {
            var newSaleSlip = _documentCashRegister.NewSaleSlip(oSlip);
            var str = newSaleSlip.GetItemsString();
            var request = new wscommon.CallbackRequestMessage(new wscommon.CallbackResponseMessage(responseMessage), str).RequestMessage;
            withIncommIssue = false;
            dataSet = null;
            ResponseMessage rm = null;
            // CallSendToServer is synchronous here, unlike the SendRequest calls used by the
            // callbacks below.
            var jsonData = TransportFacade.CallSendToServer(request.ToString(), null);
            rm = ResponseMessage.RestoreObject(jsonData);
            try
            {
                dataSet = rm.GetDataSet();
                withIncommIssue = ProcessIncommIssue(rm);
            }
            catch(Exception ex)
            {
                EnableAndCloseWaitDialog();
                ApplicationClient.WriteExceptionToLog(ex);
                Invoke(new EventHandler(EnableTender));
                RaiseOnCompleteSaleEvent(false);
                MessageBox.Show(rm.StatusDetails, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Возвращает значение, указывающее, при выполнении транзакции возникла ошибка и выполнен вывод сообщения об этой ошибке пользователю.
        /// </summary>
        /// <param name="rm">Данные об ответе от сервера.</param>
        /// <returns>Истина - при выполнении транзакции возникла ошибка и выполнен вывод её в пользовательский интерфейс, в противном случае - Ложь.</returns>
        private bool ProcessIncommIssue(ResponseMessage rm)
        {
            // Only status details that the exception manager recognizes count as an issue. Every
            // other reply returns false without any UI.
            if (!WithAlreren3PaymentException(rm)) return false;

            ShowIncommIssueNotification(oSlip?.ReceiptType, rm.StatusDetails);

            return true;
        }

        private static bool WithAlreren3PaymentException(ResponseMessage rm)
        {
            return Service.Facade.Interfaces.Exceptions.IncommExceptions.IncommExceptionManager.IsIncommException(rm.StatusDetails);
        }

        /// <summary>
        /// Returns the receipt-issue notice for the receipt type, or an empty string when there is
        /// no issue.
        /// </summary>
        private static string TransactionIncommNotification(bool issue, string receiptType)
        {
            if (!issue) return string.Empty;

            return wscommon.IncommMessages.ReceiptIssueNotification(receiptType);
        }

        /// <summary>
        /// Shows the issue notice for the receipt type and the operator code stored for
        /// BILLPAYMENT_INCOMMW at the user's default store. A null, empty or whitespace receipt
        /// type throws NotSupportedException before any UI is touched; this includes a null oSlip
        /// in ProcessIncommIssue.
        /// </summary>
        private void ShowIncommIssueNotification(string receiptType, string exceptionName)
        {
            if (string.IsNullOrWhiteSpace(receiptType))
            {
                throw new NotSupportedException("Message for $" + exceptionName + " not supported missed receipt type (\"" + receiptType + "\")");
            }

            var operatorCode = ApplicationClient.Instance.workingWithExternalServices.GetByStore("BILLPAYMENT_INCOMMW", "UserName", ApplicationClient.Instance.UserDefaultStore);
            // The wait dialog is closed before the message box and reopened after it, because
            // processing goes on once the user confirms.
            EnableAndCloseWaitDialog();

            MessageBox.Show(
                wscommon.IncommMessages.GetIssueNotification(receiptType, exceptionName, operatorCode), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ShowWaitDialog(GetLocalizedString("TenderProcessingWords"));
        }

        /// <summary>
        /// Builds the external bill payment request for the transaction from oSlip. It sets
        /// isExternalPaymentPresent from the EMV check of that request, so the caller can pass the
        /// flag on to SendEMVAuthorizationConfirmation.
        /// </summary>
        private RequestMessage GetExternalBillPaymentRequestMessage(RequestMessage request, Int32 iTransactionId, EmvMethods emv, ref bool isExternalPaymentPresent)
        {
            request = oSlip.GetRegisterSale_ExtBillPayment(iTransactionId);
            isExternalPaymentPresent = emv.IsExtBillPayment(request);
            return request;
        }

        /// <summary>
        /// Подтверждение или отмена покупки альтернативной оплатой и подтверждение покупки при транзакции EMV.
        /// </summary>
        /// <param name="emvData">Строка, содержащая данные EMV.</param>
        /// <param name="iTransactionId">Значение, указывающее ИД транзакции.</param>
        /// <param name="messageText">Сообщение, выводимое при возникновении ошибки при подтверждении транзакции EMV.</param>
        /// <param name="approved">Значение, указывающее, авторизована ли транзакция EMV.</param>
        /// <param name="emv">Объект, выполняющий проверку EMV.</param>
        /// <param name="isExternalPaymentPresent">Значение, указывающее, содержит ли транзакция альтернативная оплата.</param>
        private void SendEMVAuthorizationConfirmation(string emvData, Int32 iTransactionId, ref string messageText, ref bool approved, EmvMethods emv, bool isExternalPaymentPresent)
        {
            ResponseMessage emvAuthConfirmResponse = null;

            try
            {
                emvAuthConfirmResponse = emv.AuthorizationConfirmation(iTransactionId, approved, emvData, isExternalPaymentPresent, _sessionhash, _documentCashRegister.PinPad.StatusMessage);

                // A reply that passes TryResponse can still carry a failure. messageText is
                // replaced only when ErrorCode is negative and an ErrorMessage column exists;
                // otherwise the caller's text is kept.
                if (TryResponse(emvAuthConfirmResponse.ToString()))
                {
                    var ds2 = new DataSet();
                    ds2.ReadXml(new StringReader(emvAuthConfirmResponse.Data));
                    if (System.Convert.ToInt32(ds2.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) < 0 && ds2.Tables["ww_ErrorMessage"].Columns.Contains("ErrorMessage"))
                    {
                        messageText = System.Convert.ToString(ds2.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]);
                    }
                }
                else
                {
                    // Unreadable replies get the connectivity text, because the card payment has
                    // already gone through at this point.
                    messageText = "There could be a problem with the completion of your transaction due to poor internet connection. Card payment was processed. You should void this transaction in Sales Log Viewer and repeat transaction. You can also call ValnoLia support at 555.555.0100 Option 2.";
                }
            }
            catch (Exception ex)
            {
                // The reply fields are taken with null-conditional access, because the exception
                // may have been thrown before any reply was assigned.
                var jsonData = new
                {
                    Status = emvAuthConfirmResponse?.Status,
                    StatusDetails = emvAuthConfirmResponse?.StatusDetails,
                    Data = emvAuthConfirmResponse?.Data,
                    TransactionId = iTransactionId,
                    Exception = ex
                };

                // Reports the failure to the service facade before the user is told. Then the
                // exception is rethrown so the caller stops the tender flow.
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(
                    serviceFacade => serviceFacade.ReportEmvFail(jsonData.Status, jsonData.StatusDetails, jsonData.Data, jsonData.TransactionId, jsonData.Exception));

                messageText = "There could be a problem with the completion of your transaction due to poor internet connection. Card payment was processed. You should void this transaction in Sales Log Viewer and repeat transaction. You can also call ValnoLia support at 555.555.0100 Option 2.";
                EnableAndCloseWaitDialog();
                MessageBox.Show(messageText, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                throw;
            }
        }

        /// <summary>
        /// Picks the connectivity warning. A Alreren sale with a credit amount gets the "void
        /// manually" text when a debit void is allowed, or when it is credit only with no
        /// authorized cards yet. A Alreren sale paid by credit and debit where a debit void is not
        /// allowed gets the "cash refund" text. Every other case gets the generic external
        /// transaction text.
        /// </summary>
        private string GetExtBillPaymentConnectivityMessage()
        {
            // The && operators bind tighter than ||, so each alternative inside the parentheses is
            // a complete condition on the card choice, the credit amount and the debit-void flag
            // or the authorized card count.
            if (oSlip.IsAlrerenProducts && (UserSelectedCard == CardPaymentType.CreditAndDebit && txtCredit.Value != decimal.Zero && isDebitVoidAllowed
                || UserSelectedCard == CardPaymentType.Credit && txtCredit.Value != decimal.Zero && oSlip.CardsAuthorized.Count == 0))
            {
                return "There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please void WS transaction manually in order to return money to the card and process the transaction again or process the Alreren payment outside of WS. You can also call ValnoLia support at 555.555.0100 Option 2.";
            }
            else if (oSlip.IsAlrerenProducts && (UserSelectedCard == CardPaymentType.CreditAndDebit && txtCredit.Value != decimal.Zero && !isDebitVoidAllowed))
            {
                return "There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please issue a cash refund of the transaction and process the transaction again as cash sale, or process the Alreren payment outside of WS. You can also call ValnoLia support at 555.555.0100 Option 2.";
            }
            else
            {
                return "There could be a problem with the completion of your external transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that external transaction was successful. If not,please void WS transaction manually in order to return money to the card and process the transaction again or process the external transaction outside of WS. You can also call ValnoLia support at 555.555.0100 Option 2.";
            }
        }

        /// <summary>
        /// Callback for the register-sale request. An ErrorCode above zero in ww_ErrorMessage is
        /// the new receipt ID. Any other code shows ErrorMessage and ends the sale as not
        /// completed.
        /// </summary>
        public void onResponseRegisterSale(string response)
        {
            // Clears the pending call timeout first, so it cannot fire while this reply is being
            // handled.
            UnssignCallTimeoutError();
            Enabled = true;
            btnTender.Enabled = false;
            // When TryResponse fails, nothing is voided here: the UI is re-enabled and the sale is
            // reported as not completed.
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);

                    DataSet ds = new DataSet();
                    try
                    {
                        // A Data payload that is not valid XML ends the sale as not completed
                        // without showing a message.
                        ds.ReadXml(new StringReader(responseMessage.Data));
                    }
                    catch (Exception ex)
                    {
                        EnableAndCloseWaitDialog();
                        ApplicationClient.WriteExceptionToLog(ex);

                        Invoke(new EventHandler(EnableTender));

                        RaiseOnCompleteSaleEvent(false);

                        return;
                    }

                    if (Convert.ToInt32(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) > 0)
                    {
                        oSlip.ReceiptID = Convert.ToInt32(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]);

                        // The ID column holds the transaction row ID. If a second table is
                        // present, its rows replace this value below.
                        oSlip.TransRowsId = Convert.ToInt32(ds.Tables["ww_ErrorMessage"].Rows[0]["ID"]);
                        if (ds.Tables.Count > 1)
                        {
                            // With several payment rows, each row's Counter is a 1-based index
                            // into CardsAuthorized. For example, a row with Counter 2 and ID 77
                            // sets CardsAuthorized[1].TransRowsId to 77.
                            if (ds.Tables[1].Rows.Count > 1)
                            {
                                foreach (DataRow row in ds.Tables[1].Rows)
                                {
                                    oSlip.CardsAuthorized[Convert.ToInt32(row["Counter"]) - 1].TransRowsId = Convert.ToInt32(row["ID"]);
                                }
                            }
                            else
                            {
                                // With a single payment row, that row's ID becomes the slip's row
                                // ID and is copied to the first authorized card, if there is one.
                                oSlip.TransRowsId = Convert.ToInt32(ds.Tables[1].Rows[0]["ID"]);
                                if (oSlip.CardsAuthorized.Count > 0)
                                {
                                    oSlip.CardsAuthorized[0].TransRowsId = oSlip.TransRowsId;
                                }
                            }
                        }

                        // Both flags are reset before the item scan, so flags left from an earlier
                        // sale cannot carry over.
                        oSlip.IsAlrerenReturnableProducts = false;
                        oSlip.IsActivationProducts = false;
                        List<SoldItemInfo> itemList = SoldItemInfo.ParseSoldItemList(oSlip.GetItemsString());

                        // The slip stays Alreren-returnable only while every item that has external
                        // service info is a returnable BILLPAYMENT_ALREREN2 product. The first item
                        // that is not clears the flag and stops the loop. An item with no service
                        // info does not change the flag.
                        foreach (SoldItemInfo soldItemInfo in itemList)
                        {
                            if (soldItemInfo.ExtServiceinfo.Length > 0)
                            {
                                String service_type = "";
                                String operatorCode = "";
                                wscommon.ServiceProductFlags productflags = 0;
                                String external_product_info = "";
                 
                                // If parsing throws, service_type stays empty. The item then fails
                                // the check below, which clears the returnable flag and stops the
                                // scan.
                                try
                                {
                                    wscommon.Utils.ParseExtServiceinfo(soldItemInfo.ExtServiceinfo, out service_type, out operatorCode, out productflags, out external_product_info);
                                }
                                catch (Exception)
                                {
                                }


                                if (service_type == "BILLPAYMENT_ALREREN2" && (productflags & wscommon.ServiceProductFlags.RETURNABLE) == wscommon.ServiceProductFlags.RETURNABLE)
                                {
                                    XmlDocument doc = new XmlDocument();
                                    doc.LoadXml(external_product_info);
                                    // An item is an activation product only when the
                                    // isActivationProduct node exists and its text is exactly
                                    // "true". Any other text, such as "True", leaves the flag
                                    // unset.
                                    if (doc.SelectSingleNode("AlreRenInfo/ProductInfo/isActivationProduct") != null && doc.SelectSingleNode("AlreRenInfo/ProductInfo/isActivationProduct").InnerText == "true")
                                    {
                                        oSlip.IsActivationProducts = true;                                        
                                    }
                                    oSlip.IsAlrerenReturnableProducts = true;                                    
                                }
                                else
                                {
                                    oSlip.IsAlrerenReturnableProducts = false;
                                    break;
                                }
                            }
                        }

                        // The call timeout is set again just before the next request is sent.
                        AssignCallTimeoutError();
                        if (oSlip.XchargeService)
                        {
                            // A returnable, non-activation Alreren sale of type "S" with at most one
                            // authorized card runs its external transaction before the card is
                            // charged. onResponseTender skips the external transaction for this
                            // same case, so it runs only once.
                            if (oSlip.IsAlrerenReturnableProducts && oSlip.ReceiptType == "S" && !oSlip.IsActivationProducts && oSlip.CardsAuthorized.Count < 2)
                            {
                                try
                                {
                                    ExtServiceManager extManager = new ExtServiceManager(applicationClient, _documentCashRegister, SaleSlip, oSlip.ReceiptID);
                                    extManager.ProcessExternalTransaction();
                                }
                                catch (ExtServiceException ex)
                                {
                                    MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    new VoidComponent { VoidFromTender = true }.Void(oSlip.ReceiptID, false, this._sessionhash.ToString());
                                    ApplicationClient._MainForm.Activate();
                                    RaiseOnCompleteSaleEvent(false);
                                    throw;
                                }
                            }
                            // Card-service sales go on to the card payment request, and its reply
                            // arrives in onResponseCreditCardPayment.
                            if (SendRequest(new onResponseFunctionPointer(onResponseCreditCardPayment),
                                oSlip.GetCreditCardPaymentRequestMessage().ToString()))
                            { }
                        }
                        else
                        {
                            // Sales without the card service go straight to the bill payment
                            // request, and its reply arrives in onResponseTender.
                            if (SendRequest(new onResponseFunctionPointer(onResponseTender), oSlip.GetBillPaymentRequestMessage().ToString()))
                            { }
                        }
                    }
                    else
                    {
                        EnableAndCloseWaitDialog();
                        Invoke(new EventHandler(EnableTender));

                        MessageBox.Show(Convert.ToString(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        ApplicationClient._MainForm.Activate();
                        RaiseOnCompleteSaleEvent(false);
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception, such as a missing ww_ErrorMessage table or row, is
                    // logged and leaves btnTender enabled for another try.
                    EnableAndCloseWaitDialog();
                    btnTender.Enabled = true;
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            else
            {
                Enabled = true;
                btnTender.Enabled = false;
                CloseWaitDialog();

                Invoke(new EventHandler(EnableTender));

                RaiseOnCompleteSaleEvent(false);

                ApplicationClient._MainForm.Activate();
            }
        }

        /// <summary>
        /// Callback for the card payment request. An ErrorCode above zero means the payment was
        /// recorded, and the sale goes on to the bill payment request. Any other code undoes the
        /// card and external transaction and reports the refusal.
        /// </summary>
        public void onResponseCreditCardPayment(string response)
        {
            UnssignCallTimeoutError();
            Enabled = true;
            btnTender.Enabled = false;
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);

                    DataSet ds = new DataSet();
                    try
                    {
                        ds.ReadXml(new StringReader(responseMessage.Data));
                    }
                    catch (Exception ex)
                    {
                        // Unlike onResponseRegisterSale, this path does not close the wait dialog
                        // before returning.
                        ApplicationClient.WriteExceptionToLog(ex);

                        Invoke(new EventHandler(EnableTender));

                        RaiseOnCompleteSaleEvent(false);

                        return;
                    }

                    if (Convert.ToInt32(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) > 0)
                    {
                        if (_CCProc != null)
                        {
                            // Updates the card transaction log status through the card processor,
                            // when one exists, before the sale continues.
                            _CCProc.CallCreditCardTransactionLogUpdateStatus();
                        }

                        AssignCallTimeoutError();
                        // needToVoidAuth is cleared because the payment is now recorded on the
                        // server.
                        this.needToVoidAuth = false;
                        if (SendRequest(new onResponseFunctionPointer(this.onResponseTender), oSlip.GetBillPaymentRequestMessage().ToString()))
                        { }
                    }
                    else
                    {
                        Enabled = true;
                        btnTender.Enabled = false;
                        CloseWaitDialog();

                        Invoke(new EventHandler(EnableTender));

                        string message = Convert.ToString(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]);

                        // On refusal, the card charge is undone, then any returnable,
                        // non-activation Alreren external transaction, then the pin pad is told the
                        // gateway failed.
                        if (_CCProc != null)
                        {
                            _CCProc.VoidProcessedTransaction();
                        }

                        if (oSlip.IsAlrerenReturnableProducts && !oSlip.IsActivationProducts)
                        {
                            ExtServiceManager.VoidExternalTransactionOnClientSide(oSlip.ReceiptID);
                        }

                        _documentCashRegister.PinPad.ProcessGatewayResponse(false, null);

                        ShowMessageBox(ResManager.GetString(ResourceMessage.AlrerenTransactionFailedMessage, message));
                        // For negative sale totals and forced return registers, the authorized
                        // cards are dropped so the next tender starts without them.
                        if (_documentCashRegister.Totals.SaleAmount < decimal.Zero || oSlip.ForcedlyCashRegister == CashRegister.RETURN)
                        {
                            oSlip.CardsAuthorized.Clear();
                        }

                        ApplicationClient._MainForm.Activate();

                        if (message != null)
                        {
                            // Both sides are lower-cased, so the match ignores case. For an
                            // invalid card number or expiration, Tender(false) runs before the
                            // sale is reported as not completed.
                            message = message.ToLower();
                            if (message.IndexOf("Invalid Credit Card #".ToLower()) != -1 || message.IndexOf("Invalid Expiration".ToLower()) != -1)
                            {
                                Tender(false);
                            }
                        }

                        RaiseOnCompleteSaleEvent(false);
                    }
                }
                catch (Exception ex)
                {
                    EnableAndCloseWaitDialog();
                    btnTender.Enabled = true;
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            else
            {
                // A transport failure undoes every step: the card charge (only for card-service
                // sales), the returnable non-activation external transaction, and then the receipt
                // itself. Errors while voiding are logged, and btnTender is left enabled.
                EnableAndCloseWaitDialog();
                try
                {
                    if (oSlip.XchargeService && _CCProc != null)
                    {
                        _CCProc.VoidProcessedTransaction();
                    }

                    if (oSlip.IsAlrerenReturnableProducts && !oSlip.IsActivationProducts)
                    {
                        ExtServiceManager.VoidExternalTransactionOnClientSide(oSlip.ReceiptID);
                    }

                    new VoidComponent { VoidFromTender = true }.Void(oSlip.ReceiptID, false, this._sessionhash.ToString());

                    Invoke(new EventHandler(EnableTender));

                    RaiseOnCompleteSaleEvent(false);

                    ApplicationClient._MainForm.Activate();
                }
                catch (Exception ex)
                {
                    btnTender.Enabled = true;
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Uses the Error icon when the message has the inappropriate-terminal-model phrase after
        /// its first character (case-insensitive, current culture), and the Asterisk icon
        /// otherwise.
        /// </summary>
        private void ShowMessageBox(string message)
        {
            MessageBox.Show(message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, message.IndexOf("Inappropriate terminal model is used for payment processing.", StringComparison.CurrentCultureIgnoreCase) > 0 ? MessageBoxIcon.Error : MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Safe to call more than once: the field is set to null after Close, so a second call does
        /// nothing.
        /// </summary>
        private void CloseWaitDialog()
        {
            if (waitDialog != null)
            {
                waitDialog.Close();
                waitDialog = null;
            }
        }

        /// <summary>
        /// Leaves btnTender disabled; EnableTender turns it back on only when the tendered amount
        /// covers the amount due.
        /// </summary>
        private void EnableAndCloseWaitDialog()
        {
            this.Enabled = true;
            this.btnTender.Enabled = false;
            this.CloseWaitDialog();
        }

        /// <summary>
        /// Callback for the bill payment request, and the last server step of a sale. A positive
        /// oSlip.ReceiptID means success. In that case it shows the payment message, opens the cash
        /// drawer, runs any remaining external transaction, signals completion and asks for the
        /// receipt to print.
        /// </summary>
        public void onResponseTender(string response)
        {
            UnssignCallTimeoutError();
            try
            {
                // Logging failures are swallowed so that they cannot stop the reply from being
                // handled.
                CashRegisterLogger.Log("receive responce", "?", "?", this._sessionhash.ToString());
            }
            catch
            {
                //ignore
            }

            Enabled = true;
            btnTender.Enabled = false;

            CloseWaitDialog();

            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);

                    DataSet ds = new DataSet();
                    try
                    {
                        ds.ReadXml(new StringReader(responseMessage.Data));
                    }
                    catch (Exception ex)
                    {
                        ApplicationClient.WriteExceptionToLog(ex);

                        Invoke(new EventHandler(EnableTender));

                        RaiseOnCompleteSaleEvent(false);
                        return;
                    }

                    if (oSlip.ReceiptID > 0)
                    {
                        try
                        {
                            // The gateway result is passed to the pin pad only when a credit
                            // amount was tendered.
                            if (txtCredit.Value != decimal.Zero)
                            {
                                if (oSlip.XchargeService == false)
                                {
                                    _documentCashRegister.PinPad.ProcessGatewayResponse(true, null);

                                    MessageBox.Show(ResManager.GetString(ResourceMessage.AlrerenTransactionCompletedMessage), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    string msg;
                                    if (string.IsNullOrEmpty(oSlip.Gateway_response.Trim()))
                                    {
                                        // The amount is formatted as currency in the current
                                        // culture. The gateway response text is added only when it
                                        // is not blank after trimming.
                                        msg = ResManager.GetString(ResourceMessage.AlrerenCreditCardOrderProcessedMessage, oSlip.ReceiptID, GetCreditCardAmount().ToString("C"));
                                    }
                                    else
                                    {
                                        msg = ResManager.GetString(ResourceMessage.AlrerenCreditCardOrderProcessedWithResponseMessage, oSlip.ReceiptID, GetCreditCardAmount().ToString("C"), oSlip.Gateway_response.Trim());
                                    }
                                    _documentCashRegister.PinPad.ProcessGatewayResponse(true, null);

                                    MessageBox.Show(msg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                                ApplicationClient._MainForm.Activate();
                            }

                            // An optional C30IPhoneError table carries a further message that is
                            // shown after the payment message.
                            if (ds.Tables.Contains("C30IPhoneError"))
                            {
                                MessageBox.Show(Convert.ToString(ds.Tables["C30IPhoneError"].Rows[0]["ErrorMessage"]), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                            CashDrawerHelper.OpenDrawer();

                            // Mirrors the early-run condition in onResponseRegisterSale (at most
                            // one card there means fewer than two). This keeps the external
                            // transaction from running twice. Receipt type "P" never runs it here.
                            if (!(oSlip.IsAlrerenReturnableProducts && !oSlip.IsActivationProducts && oSlip.XchargeService && oSlip.ReceiptType == "S" && oSlip.CardsAuthorized.Count <= 1))
                            {
                                if (oSlip.ReceiptType != "P")
                                {
                                    ExtServiceManager extManager = new ExtServiceManager(applicationClient, _documentCashRegister, SaleSlip, oSlip.ReceiptID);
                                    extManager.ProcessExternalTransaction();
                                }
                            }

                            OnTransactionCompleted();

                            PrintCurrent(oSlip.ReceiptID);
                        }
                        catch (ExtServiceException ex)
                        {
                            MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (_documentCashRegister.IsReturn && oSlip.XchargeService && _CCProc != null)
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.CardRefundProcessingFailedMessage), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            new VoidComponent { VoidFromTender = true }.Void(oSlip.ReceiptID, oSlip.XchargeService && _CCProc != null, this._sessionhash.ToString());
                            ApplicationClient._MainForm.Activate();
                            RaiseOnCompleteSaleEvent(false);
                            throw;
                        }
                        catch (Exception ex)
                        {
                            Invoke(new EventHandler(EnableTender));

                            ApplicationClient.WriteExceptionToLog(ex);
                            throw;
                        }
                    }
                    else
                    {
                        Invoke(new EventHandler(EnableTender));

                        MessageBox.Show(Convert.ToString(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        ApplicationClient._MainForm.Activate();

                        RaiseOnCompleteSaleEvent(false);
                    }
                }
                catch (Exception ex)
                {
                    btnTender.Enabled = true;
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            else
            {
                // A failed transport voids the card charge (only for card-service sales) and the
                // receipt, and then the sale is reported as not completed.
                if (oSlip.XchargeService && _CCProc != null)
                {
                    _CCProc.VoidProcessedTransaction();
                }

                new VoidComponent { VoidFromTender = true }.Void(oSlip.ReceiptID, false, this._sessionhash.ToString());

                Invoke(new EventHandler(EnableTender));

                RaiseOnCompleteSaleEvent(false);

                ApplicationClient._MainForm.Activate();
            }
        }

        /// <summary>
        /// Overload for single-argument callers; it passes EventArgs.Empty.
        /// </summary>
        public void EnableTender(object sender)
        {
            EnableTender(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Re-enables the form only when the tendered amount covers the amount due. For example, 20
        /// tendered against 25 due changes nothing, so btnTender stays disabled. DoEvents lets the
        /// UI redraw at once.
        /// </summary>
        public void EnableTender(object sender, EventArgs e)
        {
            if (deTotalTendered >= deTotalDue)
            {
                UnlockWindow();
                btnTender.Enabled = true;
                btnCancel.Enabled = true;
                this.Enabled = true;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Asks for the receipt data of the transaction. Each RETURN_TABLE parameter names one
        /// table to return, and OnEndPrintCurrent handles the reply.
        /// </summary>
        private void PrintCurrent(Int32 iTransactionID)
        {
            RequestMessage request = new wscommon.RequestMessage("sp_execute", "spGetSaleReceipt");
            
            request.addParameter("TransactionID", iTransactionID);            

            request.addParameter("RETURN_TABLE", "vw_SalesReceiptsHeader");
            request.addParameter("RETURN_TABLE", "vw_SalesReceiptsItems");
            request.addParameter("RETURN_TABLE", "sl_SaleReceiptPayments");
            request.addParameter("RETURN_TABLE", "customers");
            request.addParameter("RETURN_TABLE", "vw_EPinsSold");
            request.addParameter("RETURN_TABLE", "LocationLogo");
            request.addParameter("RETURN_TABLE", "ww_CustomerSignature");
            request.addParameter("RETURN_TABLE", "sl_SaleReceiptItemTaxReport");
            request.addParameter("RETURN_TABLE", "sl_ExternalServiceResponces");
            request.addParameter("RETURN_TABLE", "ReceiptCoupons");
            request.addParameter("RETURN_TABLE", "CardEmvData");

            SendRequest(new onResponseFunctionPointer(this.OnEndPrintCurrent), request.ToString());
        }

        /// <summary>
        /// Fetches the card payments of the original receipt synchronously through a ProcessorForm.
        /// Returns null when TryResponse fails or reading the reply throws; the error is logged.
        /// </summary>
        private DataSet GetReturnAmounts(string originalReceiptID)
        {
            RequestMessage request = new RequestMessage("sp_execute", "spGetPayForCard");
            request.addParameter("OriginalReceiptID", originalReceiptID);
            request.addParameter("RETURN_TABLE", "CreditCardPayments");
            request.addParameter("RETURN_TABLE", "OnlyCardPayment");

            using (ProcessorForm proc = new ProcessorForm())
            {
                string response = proc.ProcessRequest(request.ToString());

                if (proc.TryResponse(response))
                {
                    try
                    {
                        ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);

                        // Replaces the form's dataset with an empty WirelessDataSet and turns off
                        // its constraint checks, like those of the returned set.
                        this.dataset = new WirelessDataSet();

                        using (DataSet ds = new DataSet())
                        {
                            ds.EnforceConstraints = false;
                            dataset.EnforceConstraints = false;

                            ds.ReadXml(new StringReader(responseMessage.Data));

                            return ds;
                        }
                    }
                    catch (Exception ex)
                    {
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Starts an asynchronous query for the Active column of the DEBITCARDVOIDREFUND external
        /// service. The flag is set to false first, so a true value from an earlier check does not
        /// carry over while the query is pending.
        /// </summary>
        private void IsDebitVoidReturnAllowed()
        {
            isDebitVoidAllowed = false;
            SelectMessage request = new SelectMessage("ww_ExternalServices");
            request.Select = "Active";
            request.Where = string.Format("Code = '{0}'", "DEBITCARDVOIDREFUND");
            SendRequest(new onResponseFunctionPointer(OnIsDebitVoidReturnAllowedResponse), request.ToString());
        }
    }
}
