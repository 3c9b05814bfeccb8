using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Common.Enums;
using WirelessClient.Manage.Sales.NewTender;
using wscommon;
using CreditCardInfo = Service.Facade.Interfaces.Business.Entities.Sales.CreditCardInfo;

namespace WirelessClient.Manage.Sales.New
{
    public partial class CashRegisterTender
    {
        /// <summary>
        /// The register hands over the amount the tender has to collect (the sale total, or the
        /// pre-authorized amount when that is lower); the amounts are recalculated from it.
        /// </summary>
        public void SetSaleAmount(decimal amount)
        {
            lblTotalDue.Tag = amount;
            lblTotalDue.Text = amount.ToString("C");
            RecalculateAmounts();
        }

        /// <summary>
        /// Drops and opens again the connection to the pin pad (a UIA pin pad ends its session
        /// with every sale).
        /// </summary>
        private void Reconnect()
        {
            if (_documentCashRegister.PinPad == null)
                return;

            _documentCashRegister.PinPad.Disconnect();
            _documentCashRegister.PinPad.Connect();
        }

        /// <summary>
        /// OK of the card dialog opened by Authorization: the card data is taken over from the
        /// dialog and the pin pad, then the amount is authorized.
        /// </summary>
        private void cashRegisterTender_SendPreAutorizationRequest(object sender, EventArgs e)
        {
            ContinuePreauthorization();
            SendAuthRequest();
        }

        /// <summary>
        /// The path of Authorization without the card dialog (a pin pad that reads the card
        /// itself): the card data comes from the pin pad alone.
        /// </summary>
        private void ContinuePreauthorizationP2()
        {
            if (CreditAmount == Decimal.Zero || !oSlip.XchargeService)
                return;

            oSlip.CreditCardSwipedString = _documentCashRegister.PinPad.CardSwipeString;
            oSlip.CreditCardNumber = _documentCashRegister.PinPad.CardNumber;
            oSlip.CreditCardExpDate = _documentCashRegister.PinPad.CardExpDate;
            oSlip.CreditCardName = _documentCashRegister.PinPad.CardHolderName;
            oSlip.CreditCardCVV2CVC = _documentCashRegister.PinPad.CVVCode;
            oSlip.CreditCardType = _documentCashRegister.PinPad.CardTypeID.ToString();
            oSlip.CreditCardBillingZip = _documentCashRegister.PinPad.CardZipCode;
            oSlip.CreditCardBillingAddress = _documentCashRegister.PinPad.CardAddress;
            oSlip.CreditAmount = CreditAmount;
        }

        /// <summary>
        /// Authorizes CreditAmount on the pin pad (the processor writes the authorization log
        /// first). An approved card is added to the slip's CardsAuthorized, marked as a
        /// pre-authorization when Authorization was asked for one, and AuthorizationApproved is
        /// raised; a declined one leaves the slip as it was and turns the tender back on.
        /// </summary>
        private void SendAuthRequest()
        {
            if (CreditAmount == Decimal.Zero || !oSlip.XchargeService)
            {
                Invoke(new EventHandler(EnableTender));
                return;
            }

            oSlip.IsCardPaymentSlip = IsPayment();
            var ccProc = new CreditCardTransactionProcessor(oSlip, _documentCashRegister.PinPad);

            int logId;
            if (!ccProc.ProcessTransactionAuthorize(out logId))
            {
                _documentCashRegister.PinPad.ProcessGatewayResponse(false, null);
                oSlip.ResetCreditCardInfo();
                Invoke(new EventHandler(EnableTender));
                return;
            }

            var card = new CreditCardInfo()
            {
                CCLogID = logId,
                CreditAmount = _documentCashRegister.PinPad.Amount,
                CreditCardSwipedString = oSlip.CreditCardSwipedString,
                CreditCardNumber = oSlip.CreditCardNumber,
                CreditCardExpDate = oSlip.CreditCardExpDate,
                CreditCardName = oSlip.CreditCardName,
                CreditCardCVV2CVC = oSlip.CreditCardCVV2CVC,
                CreditCardType = oSlip.CreditCardType,
                CreditCardBillingZip = oSlip.CreditCardBillingZip,
                CreditCardBillingAddress = oSlip.CreditCardBillingAddress,
                TransactionWasSigned = oSlip.TransactionWasSigned,
                Signature = _documentCashRegister.PinPad.Signature,
                ContactlessPayment = _documentCashRegister.PinPad.ContactlessPayment,
                EMVPayment = _documentCashRegister.PinPad.EMVPayment,
                EMVData = _documentCashRegister.PinPad.EMVData,
                EMVDataSet = _documentCashRegister.PinPad.EMVDataSet,
                EntryMethod = _documentCashRegister.PinPad.EntryMethod,
                PIN = _documentCashRegister.PinPad.PIN,
                ManualKeyEnterCardNum = oSlip.ManualKeyEnterCardNum,
                TAKeyId = _documentCashRegister.PinPad.TAKeyId,
                TAEncryptedBlock = _documentCashRegister.PinPad.TAEncryptedBlock,
                ResponceSpecificData = _documentCashRegister.PinPad.RespSpecificData,
                IsPreAuth = _isPreAuth
            };
            oSlip.CardsAuthorized.Add(card);

            // A cancel of the tender from now on has to reverse the authorization.
            needToVoidAuth = true;
            _documentCashRegister.PinPad.ProcessGatewayResponse(true, null);
            OnAuthorizationCompleted();
        }

        /// <summary>
        /// Answer of SalesSpec's credit card authorization void. closeForm is true when the
        /// cashier cancelled the tender (the authorizations were voided, the tender closes); with
        /// a callback (a reversal the register asked for) the pre-authorizations were voided, the
        /// payments are rebuilt without them and the callback runs; the tender then closes unless
        /// PreventCloseOnReverse is set. A refused void leaves the cards and the tender as they are.
        /// </summary>
        private void onResponseAuthVoid(string response, AuthorizationReversalCallBack callback, bool closeForm)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => onResponseAuthVoid(response, callback, closeForm)));
                return;
            }

            UnssignCallTimeoutError();
            CloseWaitDialog();

            if (!TryResponse(response) || !IsVoidAccepted(response))
            {
                Invoke(new EventHandler(EnableTender));
                return;
            }

            if (closeForm)
            {
                oSlip.CardsAuthorized.RemoveAll(c => !c.IsPreAuth);
            }
            else
            {
                FilterCards(true);
                oSlip.CardsAuthorized.RemoveAll(c => c.IsPreAuth);
            }

            needToVoidAuth = oSlip.CardsAuthorized.Any();
            OnAuthorizationVoidApproved();

            if (callback != null)
                callback();

            if (closeForm || !PreventCloseOnReverse)
            {
                needToVoidAuth = false;
                Close();
            }
            else
            {
                Invoke(new EventHandler(EnableTender));
            }
        }

        /// <summary>
        /// True unless the answer carries a ww_ErrorMessage row with a negative ErrorCode, whose
        /// message is then shown.
        /// </summary>
        private bool IsVoidAccepted(string response)
        {
            ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
            if (string.IsNullOrWhiteSpace(responseMessage.Data))
                return true;

            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(responseMessage.Data));
            if (!ds.Tables.Contains("ww_ErrorMessage") || ds.Tables["ww_ErrorMessage"].Rows.Count == 0)
                return true;

            DataRow row = ds.Tables["ww_ErrorMessage"].Rows[0];
            if (Convert.ToInt32(row["ErrorCode"]) >= 0)
                return true;

            MessageBox.Show(Convert.ToString(row["ErrorMessage"]), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Answer of SalesSpec.RegisterSale_New (the sale registered with its payments in one
        /// step). A positive ErrorCode is the new receipt id: the confirmation pages the answer
        /// lists (AppUrls) are run one after the other and waited for, the account overview pages
        /// are shown, and the sale is completed as onResponseTender does (drawer, external
        /// services, receipt). Runs on a worker thread when there are pages to wait for, so every
        /// screen step goes through the tender's thread.
        /// </summary>
        private void onResponseTender_New(string response, CashRegisterTender tender)
        {
            ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
            DataSet ds = new DataSet();
            if (!string.IsNullOrWhiteSpace(responseMessage.Data))
                ds.ReadXml(new StringReader(responseMessage.Data));

            if (ds.Tables.Contains("ww_ErrorMessage") && ds.Tables["ww_ErrorMessage"].Rows.Count > 0)
            {
                DataRow result = ds.Tables["ww_ErrorMessage"].Rows[0];
                int receiptId = Convert.ToInt32(result["ErrorCode"]);
                if (receiptId > 0)
                {
                    oSlip.ReceiptID = receiptId;
                    if (result.Table.Columns.Contains("ID") && result["ID"] != DBNull.Value)
                        oSlip.TransRowsId = Convert.ToInt32(result["ID"]);

                    if (CashRegisterTenderUtils.AppUrlsTableHasConfirmUrls(ds))
                    {
                        foreach (string url in CashRegisterTenderUtils.RestoreConfirmUrls(ds))
                        {
                            using (var ended = new ManualResetEvent(false))
                            {
                                tender.Invoke(new Action(() =>
                                    CashRegisterTenderUtils.StartConfirmationProcess(tender, url, (s, e) => ended.Set())));
                                ended.WaitOne();
                            }
                        }
                    }

                    if (CashRegisterTenderUtils.AppUrlsTableHasAccountOverviewUrls(ds))
                    {
                        foreach (string url in CashRegisterTenderUtils.RestoreAccountOverviewUrls(ds))
                        {
                            tender.Invoke(new Action(() => CashRegisterTenderUtils.ShowAccountOverview(tender, url)));
                        }
                    }
                }
            }

            if (tender.InvokeRequired)
                tender.Invoke(new Action(() => tender.onResponseTender(response)));
            else
                tender.onResponseTender(response);
        }

        /// <summary>
        /// The image as PNG bytes (the final signature posted with the receipt).
        /// </summary>
        private static byte[] ImageToByteArray(System.Drawing.Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
