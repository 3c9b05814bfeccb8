/*
 * Supplies two IPinPadManager implementations that decide what happens to a pending pin-pad
 * payment before the cash register form goes on, plus a factory that picks one by a flag. The
 * Injenico manager acts at once: it pre-authorizes cards or clears the pending flag without asking
 * anything. The Pax manager first queries sl_XChargeTransactions for a row matching the pin pad's
 * last response. It passes that query with a callback to the client communication manager, and the
 * callbacks make the decision. All of them read and write the shared static PinPadDirector.PinPad,
 * so its response fields must be filled before a check starts.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValnoLia.Client.Opos;
using MelreVex.Wireless.Client;

namespace MelreVex.Wireless.Client.Sales.PinPadManager
{
    /// <summary>
    /// Class for create real PinPad smanagers
    /// </summary>
    public class InjenicoManager : IPinPadManager
    {
        /// <summary>
        /// The form whose PreAuthorizeCards is called; it is set once by the constructor.
        /// </summary>
        private readonly CashRegisterForm _cashRegisterForm;

        public InjenicoManager(CashRegisterForm cashRegisterForm)
        {
            _cashRegisterForm = cashRegisterForm;
        }

        public void CheckPendingPaymentPreAuthorized()
        {
            _cashRegisterForm.PreAuthorizeCards(0);
        }

        public void CheckPendingPaymentNonPreAuthorized()
        {
            // Clears the flag with no lookup, so a pending payment is simply dropped for this pin
            // pad type.
            PinPadDirector.PinPad.HasPendingPayment = false;
        }
    }

    /// <summary>
    /// Class for create real PinPad smanagers
    /// </summary>
    public class PaxManager : IPinPadManager
    {
        private readonly CashRegisterForm _cashRegisterForm;

        public PaxManager(CashRegisterForm cashRegisterForm)
        {
            _cashRegisterForm = cashRegisterForm;
        }

        /// <summary>
        /// Any exception from the send is logged and reported as false. The callers here ignore
        /// the result, so a failed send simply never calls back.
        /// </summary>
        private bool SendRequest(Delegate callback, string message)
        {
            try
            {
                // The callback passed here receives the response string, so each check's outcome
                // is decided in the callback, not in the caller.
                WirelessClient.ApplicationClient.Instance.cltCommunicationManager.Request(callback, message);
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                return false;
            }
            return true;
        }

        private static bool IsDigitsOnly(string value)
        {
            // Returns true for an empty string, but the only caller tests IsNullOrEmpty first.
            return value.All(ch => ch >= '0' && ch <= '9');
        }

        private static wscommon.SelectMessage GetSqlRequestMessage()
        {
            var authCode = PinPadDirector.PinPad.RespAuthCode;
            var transactionNo = PinPadDirector.PinPad.RespTransactionNo;
            var amount = PinPadDirector.PinPad.CashRegisterAmount;
            // The transaction number goes in unquoted only when it is all digits, otherwise the
            // text NULL is used. Single quotes in the auth code are doubled, and a null auth code
            // gives ''. The amount always has two decimals and a dot, so 12.5 becomes 12.50 in any
            // culture.
            return new wscommon.SelectMessage("sl_XChargeTransactions")
            {
                Where = string.Format("ResponseTransactionID = {0} AND AuthorizationCode = '{1}' AND Amount = {2}", string.IsNullOrEmpty(transactionNo) || !IsDigitsOnly(transactionNo) ? "NULL" : transactionNo, authCode?.Replace("'", "''"), amount.ToString("0.00", CultureInfo.InvariantCulture))
            };
        }

        public void CheckPendingPaymentPreAuthorized()
        {
            // Both Pax checks send the same query and differ only in the callback that handles the
            // rows.
            var request = GetSqlRequestMessage();
            SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onResponseCheckPendingPaymentPreAuthorization), request.ToString());
        }

        private void onResponseCheckPendingPaymentPreAuthorization(string response)
        {
            try
            {
                var responseMessage = wscommon.ResponseMessage.RestoreObject(response);
                using (var dataSet = new DataSet())
                {
                    // The response Data is read as DataSet XML, and each table it holds becomes a
                    // DataTable.
                    dataSet.ReadXml(new StringReader(responseMessage.Data));
                    // Pre-authorization proceeds when a row matches a known transaction number, or
                    // when there is no transaction number and the result has no tables.
                    if ((dataSet.Tables.Count == 1
                         && dataSet.Tables[0].Rows.Count >= 1
                         && !string.IsNullOrEmpty(PinPadDirector.PinPad.RespTransactionNo))
                        || (string.IsNullOrEmpty(PinPadDirector.PinPad.RespTransactionNo) && dataSet.Tables.Count == 0))
                    {
                        _cashRegisterForm.PreAuthorizeCards(0);
                    }
                    else
                    {
                        // Reached, for example, when a transaction number exists but no row
                        // matched, or when there is no number but a table came back; cards are not
                        // pre-authorized.
                        MessageBox.Show("You can not perform several authorizations.", ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse or read failure is only logged: no pre-authorization and no warning is
                // shown.
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        public void CheckPendingPaymentNonPreAuthorized()
        {
            var request = GetSqlRequestMessage();
            SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onResponseCheckPendingPayment), request.ToString());
        }

        private void onResponseCheckPendingPayment(string response)
        {
            try
            {
                var responseMessage = wscommon.ResponseMessage.RestoreObject(response);
                using (var dataSet = new DataSet())
                {
                    dataSet.ReadXml(new StringReader(responseMessage.Data));
                    // A matching row means the payment is already recorded, so the pending flag is
                    // cleared; otherwise the flag stays set and the void-or-refund dialog is shown
                    // modally.
                    if (dataSet.Tables.Count == 1 && dataSet.Tables[0].Rows.Count >= 1)
                    {
                        PinPadDirector.PinPad.HasPendingPayment = false;
                    }
                    else
                    {
                        using (var voidPaxTransactionForm = new VoidOrRefundPaxTransaction())
                        {
                            voidPaxTransactionForm.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }
    }

    /// <summary>
    /// Class for create real PinPad smanagers factory
    /// </summary>
    public class PinPadManagerFactory
    {
        private readonly CashRegisterForm _cashRegisterForm;

        /// <summary>
        /// Init instance
        /// </summary>
        /// <param name="cashRegisterForm">CashRegisterForm</param>
        public PinPadManagerFactory(CashRegisterForm cashRegisterForm)
        {
            _cashRegisterForm = cashRegisterForm;
        }

        /// <summary>
        /// Create PinPadManager
        /// </summary>
        /// <param name="isPax">Pax indicator</param>
        /// <returns>PinPenManager</returns>
        public IPinPadManager GetPinPadManager(bool isPax)
        {
            // The cast gives the conditional operator a common type for its two branches.
            return isPax ? (IPinPadManager)new PaxManager(_cashRegisterForm) : new InjenicoManager(_cashRegisterForm);
        }
    }
}
