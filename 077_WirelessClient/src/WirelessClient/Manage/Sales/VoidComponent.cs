/*
 * Voids a sale receipt through two server requests, with an optional card reversal on a pin pad
 * between them. Void first sends the void request at Stage 0 to fetch the card transaction rows
 * for the receipt, and returns early if the reply is missing or carries a nonzero error code. For
 * card sales, when a pin pad was acquired and the reply holds a transaction ID, CardVoid replays
 * each row on the terminal and waits for its callback; a failure logs an error status and ends the
 * void. An optional client-side external void follows, then PostVoid sends Stage 1 with the
 * terminal's data. The finally block releases the pin pad and restores the cursor on every exit
 * path.
 */
using System;
using System.Text;
using wscommon;
using System.Windows.Forms;
using System.Data;
using System.IO;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Client;
using WW.Common.Data;

namespace WirelessClient.Manage.Sales
{	
	public class VoidComponent : BaseComponent
	{
        /// <summary>
        /// When true, Void skips the client-side external void step; it defaults to false.
        /// </summary>
        private bool _voidFromTender = false;

        public bool VoidFromTender
        {
            get { return _voidFromTender; }
            set { _voidFromTender = value; }
        }

        /// <summary>
        /// Returns the server's Stage 1 reply, or the Stage 0 reply when that reply carries a
        /// nonzero ErrorCode, or a reply built by MakeResponse with code -1 for a missing Stage 0
        /// reply or a failed card void.
        /// </summary>
        public ResponseMessage Void(int receiptId, bool isCardTransaction, string sessionHash, string notes = null)
        {
            // Saved so the finally block can restore it on every exit path.
            Cursor currentCursor = Cursor.Current;

            IPinPadTerminal pinPad = null;

            try
            {
                // Read before the wait cursor and any request, then passed unchanged to PostVoid
                // as UserLastVersionID.
                int userLastVersionId = GetUserLastVersionId(ApplicationClient.Instance.UserName);
                Cursor.Current = Cursors.WaitCursor;
                // Non-card voids keep posID 0 and an empty guid in both stage requests.
                int posID       = 0;
                string guid     = string.Empty;

                if (isCardTransaction)
                {
                    pinPad = PinPadDirector.AcquirePinPad();
                    if (pinPad != null)
                    {
                        posID = pinPad.ID;
                    }
                    // The Guid without hyphens is 32 hex characters and is cut to its first 20.
                    // This one value ties the Stage 0 request, any log status update and the Stage
                    // 1 request together.
                    guid = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20);
                }
                ResponseMessage response = GetCardGatewayTransaction(receiptId, guid, posID);
                // GetCardGatewayTransaction returns null when ProcessorForm.TryResponse rejects
                // the reply.
                if (response == null)
                    return MakeResponse(ResManager.GetString(ResourceMessage.VoidFailedConnectProcessor));
               
                // The Stage 0 reply is returned unchanged so the caller sees the server's own
                // error row.
                if (!CheckForError(response))
                    return response;

                string msg = null;
                string cardRespPersonalData = "";
                string pin = "";
                string ksi = "";
                string deviceId = "";
                string encryptCounter = "";
                // All three conditions must hold. If no pin pad could be acquired, the void still
                // goes on to Stage 1 with empty terminal fields and a null gateway message.
                if (isCardTransaction && pinPad != null && CheckForTransactionID(response))
                {
                    // When the terminal processes on itself, any pending transaction is checked
                    // first; only the first delegate does anything, and it opens a dialog.
                    if (PinPadDirector.PinPad.ProcessOnTerminal)
                        PinPadDirector.PinPad.CheckPendingTransaction(
                            () =>
                            {
                                (new ValnoLia.Client.Opos.VoidOrRefundPaxTransaction()).ShowDialog();
                            },
                            () => { }, () => { });

                    // A failed row logs an Error status at the Void step with the terminal's
                    // message and returns, so Stage 1 is never sent.
                    if (!CardVoid(response, pinPad, out msg))
                    {
                        CallCreditCardTransactionLogUpdateStatus(guid, (int)CreditCardTransactionLog.CreditCardTransactionLogStatuses.Error, (int)CreditCardTransactionLog.CreditCardTransactionLogProcessSteps.Void, msg);
                        return MakeResponse(string.Format(ResManager.GetString(ResourceMessage.VoidCardFailedReason), msg));
                    }
                    // Read only after every row has voided, so Stage 1 carries the terminal's data
                    // from the last row.
                    cardRespPersonalData = pinPad.RespSpecificData;
                    pin = pinPad.KSI;
                    ksi = pinPad.KSI;
                    deviceId = pinPad.DeviceID;
                    encryptCounter = pinPad.EncryptCounter;
                }

                // Tender voids skip this step even when the receipt needs client-side processing.
                if(!_voidFromTender && ExtServices.ExtServiceManager.TransactionRequiresClientSideProcessing(receiptId))
                {
                    try
                    {
                        ExtServices.ExtServiceManager.VoidExternalTransactionOnClientSide(receiptId);
                    }
                    catch (Exception exc)
                    {
                        // The error is shown to the user and then rethrown, so PostVoid is not
                        // reached; the finally block still releases the pin pad.
                        MessageBox.Show(exc.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw;
                    }
                }

                return PostVoid(response, receiptId, msg, guid, cardRespPersonalData, pin, ksi, deviceId, encryptCounter, sessionHash, notes, userLastVersionId);
            }
            finally
            {
                // Released only when one was acquired, so non-card voids and failed acquisitions
                // release nothing.
                if (pinPad != null)
                    PinPadDirector.ReleasePinPad();

                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// Parses response.Data as a DataSet and checks only the first row of the first table, and
        /// only when both ErrorCode and ErrorMessage columns exist. No tables, no rows or missing
        /// columns count as success. An ErrorCode of 0 gives true and -1 gives false. Parse or
        /// conversion exceptions are logged and give false.
        /// </summary>
        private bool CheckForError(ResponseMessage response)
        {
            try
            {
                DataSet data = new DataSet();
                data.ReadXml(new StringReader(response.Data));
                if (data.Tables.Count > 0)
                {
                    DataTable tbl = data.Tables[0];
                    if (tbl.Columns.Contains("ErrorCode") && tbl.Columns.Contains("ErrorMessage") && tbl.Rows.Count > 0)
                    {
                        if (Convert.ToInt32(tbl.Rows[0]["ErrorCode"]) != 0)
                            return false;
                    }
                }

                return true;
            }
            catch (Exception exc)
            {
                ApplicationClient.WriteExceptionToLog(exc);
                return false;
            }
        }

        /// <summary>
        /// Stage 0 of SalesSpec.ExternalVoidSale asks for the table Result. Its rows supply Amount,
        /// OrderID, ResponseTransactionID, PaymentType, TransactionType and card fields to
        /// CheckForTransactionID, CardVoid and PostVoid.
        /// </summary>
        private ResponseMessage GetCardGatewayTransaction(int receiptId, string guid, int pinPadId)
        {
            RequestMessage request = new RequestMessage("SalesSpec.ExternalVoidSale");
            request.addParameter("CashRegister", Config.CRRN);
            request.addParameter("StoreID", ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
            request.addParameter("SaleTransactionID", receiptId);
            request.addParameter("User", ApplicationClient.Instance.UserName);
            //add time zone offset
            int offset = System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).Hours;
            request.addParameter("LocalTimeZone", offset);
            request.addParameter("PinPadID", pinPadId);
            request.addParameter("Stage", 0);
            request.addParameter("Guid", guid);
            request.addReturnTable("Result");

            // Each request gets its own ProcessorForm, disposed when the request ends.
            using (ProcessorForm form = new ProcessorForm())
            {
                string outStr = form.ProcessRequest(request.ToString());
                ResponseMessage response = ResponseMessage.RestoreObject(outStr);
                if (!form.TryResponse(outStr))
                    return null;

                return response;
            }
        }

        /// <summary>
        /// Loads each row into the terminal and voids it there. Rows with TransactionType C3 get a
        /// new order ID and VoidReturn; all other rows use VoidPurchase. Returns false with an
        /// empty msg when there are no tables or no rows. For two rows where the second fails, the
        /// method returns false and msg holds the second row's message.
        /// </summary>
        private bool CardVoid(ResponseMessage data, IPinPadTerminal pinpad, out string msg)
        {
            DataSet result = new DataSet();
            result.ReadXml(new StringReader(data.Data));

            msg = String.Empty;

            if (result.Tables.Count == 0)
                return false;
            if (result.Tables[0].Rows.Count == 0)
                return false;

            foreach (DataRow row in result.Tables[0].Rows)
            {
                // Resets the terminal before each row so settings from the previous row are not
                // carried over.
                pinpad.CancelOperation(false);

                if (Convert.ToInt16(row["IsManualEntered"]) == (int)BaseComponent.CreditCardTransactionLog.CreditCardTransactionLogIsManualEntered.ManualEnter)
                {
                    pinpad.ManualEnterCardData(Convert.ToString(row["CreditCardNumber"]), Convert.ToString(row["CreditCardExpDate"]),
                        null, null, null, null);
                }
                pinpad.Amount = Convert.ToDecimal(row["Amount"]);
                pinpad.OrderID = Convert.ToString(row["OrderID"]);
                pinpad.RespTransactionNo = Convert.ToString(row["ResponseTransactionID"]);
                int paymentType = Convert.ToInt32(row["PaymentType"]);
	    	    pinpad.IsDebitCardProcessed = (paymentType == (int)TenderPaymentType.PaymentTypes.DebitCard
                                             || paymentType == (int)TenderPaymentType.PaymentTypes.DebitCardDSI);

                // The terminal reports through a callback that stores the result and sets this
                // event.
                using (var evt = new System.Threading.AutoResetEvent(false))
                {
                    bool voided = false;
                    string messageForClient = null;

                    if (row["TransactionType"].ToString().ToUpper() != "C3") // refund void
                        pinpad.VoidPurchase(
                        new CardTransactionProcResponce((rc, sysstatus, message) =>
                        {
                            voided = rc; messageForClient = message;
                            evt.Set();
                        }));
                    else
                    {
                        pinpad.SetOrderID();//refund void with new order ID generation
                        pinpad.VoidReturn((new CardTransactionProcResponce((rc, sysstatus, message) =>
                        {
                            voided = rc; messageForClient = message;
                            evt.Set();
                        })));
                    }

                    // Polls every 100 ms and calls DoEvents so the form keeps handling messages
                    // while it waits. There is no timeout; the loop ends only once a callback has
                    // set the event.
                    do
                    {
                        Application.DoEvents();
                    }
                    while (!evt.WaitOne(100, true));

                    msg = messageForClient;

                    // A failed row stops the loop, so later rows are never sent to the terminal.
                    if (!voided)
                        return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Stage 1 repeats the Stage 0 identifiers and adds the terminal results. TransactionGuidID
        /// comes from the first row's ResponseTransactionID, or is empty when there are no rows.
        /// SessionHash and Notes are added only when present. The reply is returned without a
        /// TryResponse check.
        /// </summary>
        private ResponseMessage PostVoid(ResponseMessage data, int receiptId, string gatewayResponse, string guid, string sResponseSpecificData, string pin, string ksi, string deviceId, string encryptCounter, string sessionHash, string notes, int userLastVersionId)
        {
            string transactionGuid = String.Empty;

            DataSet result = new DataSet();
            result.ReadXml(new StringReader(data.Data));

            if (result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
            {
                transactionGuid = Convert.ToString(result.Tables[0].Rows[0]["ResponseTransactionID"]);
            }

            RequestMessage request = new RequestMessage("SalesSpec.ExternalVoidSale");
            request.addParameter("CashRegister", Config.CRRN);

            request.addParameter("StoreID", ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
            request.addParameter("SaleTransactionID", receiptId);
            request.addParameter("User", ApplicationClient.Instance.UserName);

            if (null != sessionHash)
                request.addParameter("SessionHash", sessionHash);

            if (!string.IsNullOrEmpty(notes))
                request.addParameter("Notes", notes);

            request.addParameter("UserLastVersionID", userLastVersionId);

            //add time zone offset
            int offset = System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).Hours;
            request.addParameter("LocalTimeZone", offset);
            request.addParameter("TransactionGuidID", transactionGuid);
            request.addParameter("Gateway_response", gatewayResponse);
            request.addParameter("Stage", 1);
            request.addParameter("Guid", guid);
            request.addParameter("ResponceSpecificData", sResponseSpecificData);
            request.addParameter("PIN", pin);
            request.addParameter("KSI", ksi);
            request.addParameter("DeviceID", deviceId);
            request.addParameter("EncryptCounter", encryptCounter);
            request.addReturnTable("ww_ErrorMessage");

            using (ProcessorForm form = new ProcessorForm())
            {
                return ResponseMessage.RestoreObject(form.ProcessRequest(request.ToString()));
            }
        }

        /// <summary>
        /// True only when the first row of the first table has a non-empty ResponseTransactionID;
        /// other rows are not checked.
        /// </summary>
        private bool CheckForTransactionID(ResponseMessage data)
        {
            DataSet result = new DataSet();
            result.ReadXml(new StringReader(data.Data));

            if (result.Tables.Count == 0)
                return false;
            if (result.Tables[0].Rows.Count == 0)
                return false;

            return !String.IsNullOrEmpty(Convert.ToString(result.Tables[0].Rows[0]["ResponseTransactionID"]));
        }

        /// <summary>
        /// Updates the log status for guid through a stored procedure. The TryResponse result is
        /// ignored, so a failed update does not change the error that Void returns.
        /// </summary>
        private void CallCreditCardTransactionLogUpdateStatus(string guid, int statusId, int processStepId, string respMessage)
        {
            RequestMessage request = new RequestMessage("sp_execute", "spCreditCardTransactionLogUpdateStatus");
            request.addParameter("TransactionGuidID", guid);
            request.addParameter("StatusID", statusId);
            request.addParameter("ProcessStepID", processStepId);
            request.addParameter("Gateway_response", respMessage);
            using (ProcessorForm form = new ProcessorForm())
            {
                string outStr = form.ProcessRequest(request.ToString());
                form.TryResponse(outStr);
            }
        }


        /// <summary>
        /// Builds a reply in the same ErrorCode and ErrorMessage shape that CheckForError reads,
        /// with code -1, so checking it would give false.
        /// </summary>
        private ResponseMessage MakeResponse(string msg)
        {
            using (WirelessDataSet ds = new WirelessDataSet())
            {
                DataRow row = ds.ww_ErrorMessage.Newww_ErrorMessageRow();
                row["ErrorCode"] = -1;
                row["ErrorMessage"] = msg;
                ds.ww_ErrorMessage.Rows.Clear();
                ds.ww_ErrorMessage.Rows.Add(row);
                return new ResponseMessage(-1, ds.GetXml());
            }

        }
	}
}
