/*
 * Completes card payments on a sale receipt through two calls to SalesSpec.ExternalCapture.
 * Capture sends stage 0 to fetch the receipt's card rows. If that reply has no error and carries a
 * transaction ID, Capture waits for the acquired pin pad to become active. CardCapture then runs a
 * capture on the pad for each row, and PostCapture reports each result as stage 1 with the same
 * guid. Failures come back as ResponseMessages built by MakeResponse rather than as exceptions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using wscommon;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Documents.Sales;
using WW.Common.Data;
using MelreVex.Wireless.Client.Sales;


namespace WirelessClient.Manage.Sales
{
    public class CompletionComponent : BaseComponent
    {
        /// <summary>
        /// Returns an error response for non-card calls, when no pin pad or transaction ID is
        /// available, or when the stage-0 call fails; otherwise it returns the reply to the last
        /// stage-1 post.
        /// </summary>
        public ResponseMessage Capture(int receiptID, bool IsCardTransaction, string sessionHash, string notes)
        {
            // Read once up front so that every stage-1 post carries the same version id.
            int userLastVersionId = GetUserLastVersionId(ApplicationClient.Instance.UserName);
            Cursor curs = Cursor.Current;
            IPinPadTerminal pinpad = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int iPinpadId = 0;
                string cardlink_guid = String.Empty;
                if (IsCardTransaction)
                {
                    pinpad = PinPadDirector.AcquirePinPad();
                    if (pinpad != null)
                        iPinpadId = pinpad.ID;
                    // A dashless GUID cut to its first 20 of 32 hex characters; it links the
                    // stage-0 and stage-1 requests. For non-card calls it stays empty and the pin
                    // pad id stays 0.
                    cardlink_guid = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20);
                }
                ResponseMessage respAuth = GetCardGatewayTransaction(receiptID, cardlink_guid, iPinpadId);
                if (respAuth == null)
                    return MakeResponse("There was a problem completing a transaction. Please check if device is turned on and connected to network. ");

                // CheckForError is false both for a nonzero ErrorCode and for unparsable data; in
                // either case the server reply is passed back unchanged.
                if (!CheckForError(respAuth))
                    return respAuth;

                string msg = null;
                if (IsCardTransaction)
                {
                    int status = 0;
                    if (pinpad != null && respAuth != null && CheckForTransactionID(respAuth))
                    {
                        WaitForPinpad(pinpad);
                        string[] sResponceSpecificData;
                        ResponseMessage respRp = CardCapture(receiptID, cardlink_guid, respAuth, pinpad, sessionHash, notes, out status, out msg, out sResponceSpecificData, userLastVersionId);
                        if (respRp == null)
                            return MakeResponse(string.Format("There was a problem completing a transaction. Please check if device is turned on and connected to network. Response message: {0}", msg));
                        else
                            return respRp;
                    }
                }
                return MakeResponse("There is no card payment in a transaction.");
            }
            finally
            {
                // The pad is released only if it was acquired. Restoring the cursor here covers
                // every early return.
                if (pinpad != null)
                    PinPadDirector.ReleasePinPad();
                Cursor.Current = curs;
            }
        }

        /// <summary>
        /// Blocks the UI thread until the pad reports active, pumping messages every 100 ms so the
        /// status event and the form keep working; there is no timeout.
        /// </summary>
        private void WaitForPinpad(IPinPadTerminal pinpad)
        {
            Application.DoEvents();

            if (pinpad.StatusIsActive)
                return;

            using (AutoResetEvent statusEvt = new AutoResetEvent(false))
            {
                // Signals only when the pad is active, so status changes to any other state keep
                // the loop waiting.
                StatusChangeEvent OnStatusChangedP = (StatusID, StatusMessage) =>
                {
                    if (pinpad.StatusIsActive)
                        statusEvt.Set();
                };

                pinpad.OnStatusChange += OnStatusChangedP;
                do
                {
                    Application.DoEvents();
                } while (statusEvt.WaitOne(100, true) == false);
                pinpad.OnStatusChange -= OnStatusChangedP;
            }
        }

        /// <summary>
        /// Treats the response as success unless its first table has both ErrorCode and
        /// ErrorMessage columns and row 0 holds a nonzero ErrorCode; for example, ErrorCode -1
        /// returns false. Parse exceptions are logged and also count as errors.
        /// </summary>
        private bool CheckForError(ResponseMessage response)
        {
            try
            {
                DataSet data = new DataSet();
                data.ReadXml(new StringReader(response.Data));
                if (data != null && data.Tables.Count > 0)
                {
                    DataTable dT = data.Tables[0];
                    if (dT.Columns.Contains(@"ErrorCode") && dT.Columns.Contains(@"ErrorMessage"))
                    {
                        if (dT.Rows.Count > 0 && Convert.ToInt32(dT.Rows[0]["ErrorCode"]) != 0)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stage-0 request. The offset sent keeps only whole hours, so a +5:30 zone is sent as 5.
        /// Returns null when TryResponse rejects the raw reply, even though it has already been
        /// parsed.
        /// </summary>
        private ResponseMessage GetCardGatewayTransaction(int receiptID, string guid, int pinPadId)
        {
            const string ProcedureName = "SalesSpec.ExternalCapture";
            RequestMessage reqMes = new RequestMessage(ProcedureName);
            reqMes.addParameter("CashRegister", Config.CRRN);
            reqMes.addParameter("StoreID", (long)ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
            reqMes.addParameter("SaleTransactionID", (long)receiptID);
            reqMes.addParameter("User", ApplicationClient.Instance.UserName);
            int TZ = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Hours;
            reqMes.addParameter("LocalTimeZone", (long)TZ);
            reqMes.addParameter("PinPadID", (long)pinPadId);
            reqMes.addParameter("Stage", (long)0);
            reqMes.addParameter("Guid", guid);
            reqMes.addReturnTable("Result");

            using (ProcessorForm frm = new ProcessorForm())
            {
                string res = frm.ProcessRequest(reqMes.ToString());
                ResponseMessage rpRespMes = ResponseMessage.RestoreObject(res);
                if (frm.TryResponse(res))
                {
                    return rpRespMes;
                }
                return null;
            }
        }

        /// <summary>
        /// Handles each row of the stage-0 table in order. For each row it resets the pad, enters
        /// the card by hand when IsManualEntered is 1, and sets the amount, order and response
        /// transaction id. It then runs the pad's Capture on a thread-pool thread while the UI
        /// thread pumps messages every 50 ms until the callback signals. Each successful capture is
        /// posted at once, and the last post's reply is returned; status and msg hold the last
        /// capture's outcome.
        /// </summary>
        private ResponseMessage CardCapture(int receiptID, string guid, ResponseMessage data, IPinPadTerminal pinpad,
            string sessionHash, string notes, out int status, out string msg, out string[] respSpecificData, int userLastVersionId)
        {
            ResponseMessage respRp = null;
            DataSet dM = new DataSet();
            dM.ReadXml(new StringReader(data.Data));

            msg = string.Empty;
            status = -1;

            respSpecificData = new string[0];

            if (dM == null || dM.Tables.Count == 0)
                return null;
            if (dM.Tables[0].Rows.Count == 0)
                return null;
            // Sized to the row count so the row index ccnum can address it directly.
            respSpecificData = new String[dM.Tables[0].Rows.Count];

            int ccnum = -1;
            foreach (DataRow dr in dM.Tables[0].Rows)
            {
                ccnum++;
                pinpad.CancelOperation(false);
                if (Convert.ToInt16(dr["IsManualEntered"]) == 1)
                    pinpad.ManualEnterCardData(Convert.ToString(dr["CreditCardNumber"]),
                        Convert.ToString(dr["CreditCardExpDate"]), null, null, null, null);

                pinpad.Amount = Convert.ToDecimal(dr["Amount"]);
                pinpad.OrderID = Convert.ToString(dr["OrderID"]);
                pinpad.RespTransactionNo = Convert.ToString(dr["ResponseTransactionID"]);
                using (AutoResetEvent captureEvt = new AutoResetEvent(false))
                {
                    bool captureResult = false;
                    int captureStatus = 0;
                    string captureMessage = null;
                    // A row whose type is C3, in any letter case, is not captured: the method
                    // returns null at once and drops the replies from rows already posted.
                    if (dr[@"TransactionType"].ToString().ToUpper() != @"C3")
                    {
                        ThreadPool.QueueUserWorkItem(_ =>
                            {
                                pinpad.Capture(new CardTransactionProcResponce((rc, sysstatus, message) =>
                                {
                                    // These locals are set on the pool thread and read on the UI
                                    // thread only after captureEvt is signalled.
                                    captureResult = rc;
                                    captureStatus = sysstatus;
                                    captureMessage = message;
                                    captureEvt.Set();
                                }));
                            });
                    }
                    else
                    {
                        return null;
                    }
                    do
                    {
                        Application.DoEvents();
                    } while (captureEvt.WaitOne(50, true) == false);

                    status = captureStatus;
                    msg = captureMessage;

                    // A failed capture stops the loop, so later rows are never sent to the pad.
                    if (!captureResult)
                        return null;

                    respSpecificData[ccnum] = pinpad.RespSpecificData;
                    respRp = PostCapture(data, receiptID, msg, guid, respSpecificData, sessionHash, notes, ccnum, userLastVersionId);

                }
            }
            return respRp;
        }

        /// <summary>
        /// Builds the stage-1 request for one captured row. TransactionGuidID always comes from row
        /// 0 of the stage-0 data, whatever ccnum is. The pad data goes under a name carrying the
        /// row index, e.g. ResponceSpecificData2 for the third row. SessionHash is added whenever
        /// it is not null, Notes only when it is non-empty.
        /// </summary>
        private ResponseMessage PostCapture(ResponseMessage data, int receiptID, string gateway_response, string guid, string[] sResponseSpecificData,
            string sessionHash, string notes, int ccnum, int userLastVersionId)
        {
            string TransactionGuidID = string.Empty;
            {
                DataSet dM = new DataSet();
                dM.ReadXml(new StringReader(data.Data));
                if (dM.Tables.Count > 0 && dM != null && dM.Tables.Count > 0 && dM.Tables[0].Rows.Count > 0)
                {
                    TransactionGuidID = Convert.ToString(dM.Tables[0].Rows[0]["ResponseTransactionID"]);
                }
            }

            const string ProcedureName = "SalesSpec.ExternalCapture";
            RequestMessage reqMes = new RequestMessage(ProcedureName);
            reqMes.addParameter("CashRegister", Config.CRRN);
            reqMes.addParameter("StoreID", (long)ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
            reqMes.addParameter("SaleTransactionID", (long)receiptID);
            reqMes.addParameter("User", ApplicationClient.Instance.UserName);
            if (sessionHash != null)
            {
                reqMes.addParameter("SessionHash", sessionHash);
            }
            if (!string.IsNullOrEmpty(notes))
            {
                reqMes.addParameter("Notes", notes);
            }
            reqMes.addParameter("UserLastVersionID", (long)userLastVersionId);

            var TZ = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Hours;
            reqMes.addParameter("LocalTimeZone", (long)TZ);
            reqMes.addParameter("TransactionGuidID", TransactionGuidID); // get from aut response message and pass to rp req msg
            reqMes.addParameter("Gateway_response", gateway_response);
            reqMes.addParameter("Stage", (long)1);
            reqMes.addParameter("Guid", guid);
            reqMes.addParameter("ResponceSpecificData" + ccnum.ToString(), sResponseSpecificData[ccnum]);
            reqMes.addReturnTable("ww_ErrorMessage");

            using (ProcessorForm frm = new ProcessorForm())
            {
                // Unlike stage 0, this reply is returned without a TryResponse check.
                return ResponseMessage.RestoreObject(frm.ProcessRequest(reqMes.ToString()));
            }
        }

        /// <summary>
        /// True only when row 0 of the first table has a non-empty ResponseTransactionID; later
        /// rows are not checked.
        /// </summary>
        private bool CheckForTransactionID(ResponseMessage data)
        {
            DataSet dM = new DataSet();
            dM.ReadXml(new StringReader(data.Data));
            if (dM == null || dM.Tables.Count == 0)
                return false;
            if (dM.Tables[0].Rows.Count == 0)
                return false;
            if (Convert.ToString(dM.Tables[0].Rows[0]["ResponseTransactionID"]).Length == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Runs the log-update procedure through sp_execute and reports only whether TryResponse
        /// accepted the reply.
        /// </summary>
        private bool CallCreditCardTransactionLogUpdateStatus(string guid, int statusID, int processStepID, string respMessage)
        {
            RequestMessage reqMes = new RequestMessage("sp_execute", "spCreditCardTransactionLogUpdateStatus");
            reqMes.addParameter("TransactionGuidID", guid);
            reqMes.addParameter("StatusID", (long)statusID);
            reqMes.addParameter("ProcessStepID", (long)processStepID);
            reqMes.addParameter("Gateway_response", respMessage);

            using (ProcessorForm frm = new ProcessorForm())
            {
                string res = frm.ProcessRequest(reqMes.ToString());
                if (frm.TryResponse(res))
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Builds a ww_ErrorMessage table holding only this row, with ErrorCode -1, and wraps its
        /// XML in a ResponseMessage whose code is also -1.
        /// </summary>
        private ResponseMessage MakeResponse(string msg)
        {
            WirelessDataSet ds = new WirelessDataSet();
            DataRow dr = ds.ww_ErrorMessage.Newww_ErrorMessageRow();
            dr["ErrorCode"] = -1;
            dr["ErrorMessage"] = msg;
            ds.ww_ErrorMessage.Rows.Clear();
            ds.ww_ErrorMessage.Rows.Add(dr);
            return new ResponseMessage(-1, ds.GetXml());
        }

    }
}
