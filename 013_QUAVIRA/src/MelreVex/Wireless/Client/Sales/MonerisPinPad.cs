/*
 * Drives one card-payment pinpad through the Nst Terminal object and turns its asynchronous
 * callbacks into the status codes and result callbacks of AbstractPinPad. The constructor builds
 * and configures the terminal. Initialize starts one background thread that fetches encrypted
 * connection settings from the server, decrypts them and starts the terminal. The terminal's ready
 * event sets _DeviceIsReady, and each purchase, return or void first passes CommonFinantialHeader,
 * which stores the caller's callback and clears that flag, so a new transaction needs another
 * ready event. Display text events become pinpad statuses, and financialReceipt_Ready classifies
 * each result, builds the XML data and calls the stored callback.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Security;
using System.Windows.Forms;
using Nst;
using System.Data;
using MelreVex.Wireless.Client.Sales.Forms;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Service.Facade.Interfaces;
using System.Globalization;
using System.Security.Cryptography;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Модель пин-пада Moneris 7800 (eSelect Plus)
    /// </summary>
    internal class MonerisPinPad : AbstractPinPad
    {
        #region Fields

        /// <summary>
        /// Set to null by Disconnect, after which no method here recreates it.
        /// </summary>
        private Terminal terminal;		// exemplar of Terminal class from "Nst.dll"
        
        /// <summary>
        /// Callback of the transaction in progress. CommonFinantialHeader stores it and
        /// financialReceipt_Ready invokes it once the receipt arrives.
        /// </summary>
        private CardTransactionProcResponce ClientResult;
        /// <summary>
        /// Created at most once by Initialize and kept after the thread ends, so later Initialize
        /// calls start no new thread until Disconnect clears it.
        /// </summary>
        private Thread InitThread;
        /// <summary>
        /// Set by terminal_ReadyEvent and cleared by CommonFinantialHeader when a transaction
        /// starts, so only one command goes out per ready event.
        /// </summary>
        private Boolean _DeviceIsReady;
        /// <summary>
        /// Status text used when the display asks only for the card to be inserted, filled in
        /// SetStatusesDictionary.
        /// </summary>
        private String pinpad_status_6_mon_insert_msg;
        /// <summary>
        /// The constructor overwrites this default with the caller's timeout, clamped to 45 from 50
        /// upward.
        /// </summary>
        private int _CommandTimeout = 20; // seconds - default timeout 20 seconds for Moneris 7800
        /// <summary>
        /// Put in front of the error text of a failed checked return, see financialReceipt_Ready.
        /// </summary>
        private String _monerisCheckedReturnMsg;
        /// <summary>
        /// Set by ManualEnterCardData and read by VoidPurchase to decide whether to resend the
        /// typed card number and expiry date.
        /// </summary>
        private Boolean _isManual;
        /// <summary>
        /// True only between the start of a checked refund and the next financial receipt.
        /// </summary>
        private Boolean _isCheckedReturn;

        #endregion
        #region Properties

        /// <summary>
        /// Follows the calling thread's culture: "fr" gives CANADIAN_F, and any other language,
        /// such as "de", falls back to CANADIAN_E.
        /// </summary>
        private Language _PinpadLanguage 
        { 
            get
            {
                // The constructor reads this property, so the culture of the thread that creates
                // the pinpad decides the terminal language.
                if (System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToUpper() == "FR")
                    return Language.CANADIAN_F;
                return Language.CANADIAN_E;
            }
        }

        #endregion
        #region Real Timeouts Managment

        /*PromptTimeout: Seconds [15-55] to time out of the corresponding PIN Pad dialogs. 
           After PromptTimeout expires, the pinpad resets to the welcome screen and records an error condition. 
           **Note that the pinpad will not send back an error code for timeout conditions. You must track this yourself if need be. 
           If you want the pinpad to wait indefinitely for user responses, set this argument to 0.

           NOTE that by given the correct timeout value the pinpad will timeout and reset to the welcome screen. 
           However, the Nst library function may time out before the pinpad as a whole. 
           Therefore the pinpad may appear to be waiting to do another command but will not ever receive the call back. 
           Accounting for this, it is recommended that the user sets up their own timeout control as well.
        CommandTimeout: Default timeout in seconds [15-55] for the tcp connection between the library and the pin pad. 
           This prevents the call back function for those commands from returning. 
           If set to zero, the library will not timeout while waiting for a response from the PIN Pad. 
           Due to the dialog flow, command completion times can vary greatly depending on the inputs required from the user.
        */

        #endregion

        public MonerisPinPad(string port, string gatewayid, Int32 maxswipes, Int32 timeout)
            : base(port, gatewayid, 2)
        {
            // Same ID of 2 that the base constructor receives, used later as the PinpadID
            // attribute in the response XML.
            _ID = 2;
            _Name = "Moneris 7800";
            _SupportsDebitCards = true; // Поддерживает дебитные карты

            ClientResult = null;
            // This pinpad reads the card itself during the purchase, so the sale flow has no
            // separate swipe step.
            _NeedsSwipeCardStep = false;

            try
            {
                // The ready handler is passed at construction. terminal_ReadyEvent is how
                // _DeviceIsReady becomes true, and no financial command can start without it.
                terminal = new Terminal(_PinpadLanguage, new TerminalReadyHandler(terminal_ReadyEvent));
                terminal.MaxSwipes = maxswipes;
                // Example: a timeout of 60 becomes 45, and 30 stays 30. Values under 50 pass
                // through unchanged, including 0 and negatives.
                _CommandTimeout = (timeout >= 50) ? 45 : timeout;
                SetStatus(eTCardPaymentPinpadError.Initializing);

                // Port comes from the base class through the constructor's port argument.
                // InitalizeInSeparateThread sets it again before the terminal starts.
                terminal.SpedCommPort = Port;
                // если выполнить запрос с ошибкой, то после первой не авторизованной операции последующие выполняются автоматически без ответа клиента (в течение 20 минут)
                terminal.CommandTimeout = _CommandTimeout;
                // With no prompt timeout, the only limit on waiting for the customer is the
                // command timeout set just above.
                terminal.PromptTimeout = 0;

                // Display texts are parsed into statuses in terminal_SpedDisplayEvent, and the
                // power-up handler does nothing.
                terminal.SpedDisplayEvent += new SpedDisplayEventHandler(terminal_SpedDisplayEvent);
                terminal.SpedPowerUpEvent += new SpedPowerUpEventHandler(terminal_SpedPowerUpEvent);
                // Lets the message loop process pending window messages before logging.
                Application.DoEvents();

                var info = "(mon#1) Called constructor eSelectPlusPinPad " +
                    "\nterminal.SpedCommPort: " + terminal.SpedCommPort +
                    "\nterminal.CommandTimeout: " + terminal.CommandTimeout.ToString() +
                    "\nterminal.MaxSwipes: " + terminal.MaxSwipes.ToString();
                // Logs port, timeouts and swipes so later event-log entries can be matched to this
                // configuration.
                Logger.WriteToEventLog(info);
            }
            catch (Exception ex)
            {
                // DeviceNotInit makes Initialize return at once, so a pinpad whose terminal could
                // not be built is never started.
                SetStatus(eTCardPaymentPinpadError.DeviceNotInit, ResManager.GetString(ResourceMessage.CardReaderNotDetected));
                var info =
                    "(mon#29) Called constructor eSelectPlusPinPad " +
                    "\nposition: catch (Exception ex)" +
                    "\nexception: " + ex.Message +
                    "\nport: " + Port +
                    "\n_CommandTimeout: " + _CommandTimeout.ToString();
                // The exception is logged and swallowed. The caller sees only the status and
                // message set above.
                Logger.WriteToEventLog(info);
            }

        }

        /// <summary>
        /// Replaces the base status texts for several IDs with this pinpad's resources. The pairs
        /// do not match by name: ReadingCard shows the initializing text, CardInserted shows the
        /// ready text and EnterPIN shows the remove-card text.
        /// </summary>
        protected override void SetStatusesDictionary()
        {
            // The base texts are filled first, so only the five IDs below differ from the base.
            base.SetStatusesDictionary();

            _Statuses[(int)eTCardPaymentPinpadError.SwipeCard] = ResManager.GetString(ResourceMessage.MonerisStatusSwipeCard);
            _Statuses[(int)eTCardPaymentPinpadError.ReadingCard] = ResManager.GetString(ResourceMessage.MonerisStatusInitializing);
            _Statuses[(int)eTCardPaymentPinpadError.CardInserted] = ResManager.GetString(ResourceMessage.MonerisStatusReady);
            _Statuses[(int)eTCardPaymentPinpadError.EnterPIN] = ResManager.GetString(ResourceMessage.MonerisStatusRemoveCard);
            _Statuses[(int)eTCardPaymentPinpadError.WaitingResponse] = ResManager.GetString(ResourceMessage.MonerisStatusPleaseWait);

            // Kept apart from _Statuses because the insert-card display is reported with the
            // Ignore status and this text as its message.
            pinpad_status_6_mon_insert_msg = ResManager.GetString(ResourceMessage.MonerisStatusInsertCard);
            _monerisCheckedReturnMsg = "MelreVex.Wireless.Client.Sales.Properties.Resources.MonerisCheckedReturnMsg";

        }

        /// <summary>
        /// Loads host, store ID and API token for the terminal. A fresh 2048-bit RSA key pair is
        /// made on each call, and only its public half goes to the server with the gateway ID. The
        /// server returns rows of prop_name and prop_encr whose values are encrypted with that
        /// public key, so only this key object can decrypt them.
        /// </summary>
        private void SetConfigParams()
        {
            try
            {
                var rsa = new System.Security.Cryptography.RSACryptoServiceProvider(2048);
                // false exports only the public parameters, so the private key never leaves this
                // method.
                string publickey = rsa.ToXmlString(false); //get public key

                object[] inParam = { GatewayID, publickey };
                DataSet set = (DataSet)(DataSetResponse)TransportFacade.CallDac("Accounts.eSelectPlusProperties", inParam);
                // With no rows the terminal keeps whatever Host, StoreId and ApiToken it already
                // had, and initialization continues.
                if (set == null || set.Tables.Count == 0 || set.Tables[0].Rows.Count == 0) return; // ничего не вернулось или параметры не заполнены пользователем

                var dataview = new System.Data.DataView(set.Tables[0]);
                // Each property is looked up by name through the same view. A missing row leaves
                // that terminal property unchanged.
                dataview.RowFilter = "prop_name = 'esel_host'";
                if (dataview.Count > 0)
                {
                    // The false argument selects PKCS#1 v1.5 padding, which must match how the
                    // server encrypted the value. A padding or key mismatch throws, which the
                    // catch below logs, and the properties after it are then not set.
                    byte[] mybyte = rsa.Decrypt((byte[])dataview[0]["prop_encr"], false);
                    terminal.Host = Encoding.UTF8.GetString(mybyte);
                }
                dataview.RowFilter = "prop_name = 'esel_store_id'";
                if (dataview.Count > 0)
                {
                    byte[] mybyte = rsa.Decrypt((byte[])dataview[0]["prop_encr"], false);
                    terminal.StoreId = Encoding.UTF8.GetString(mybyte);
                }
                dataview.RowFilter = "prop_name = 'esel_api_token'";
                if (dataview.Count > 0)
                {
                    byte[] mybyte = rsa.Decrypt((byte[])dataview[0]["prop_encr"], false);
                    terminal.ApiToken = Encoding.UTF8.GetString(mybyte);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so InitalizeInSeparateThread still calls
                // terminal.Initialize with the settings it has.
                var info = "(mon#30) SetConfigParams() " +
                           "\nposition: catch (Exception ex)" +
                           "\nexception: " + ex.Message;
                Logger.WriteToEventLog(info);
            }
        }


        /// <summary>
        /// Returns early after a failed constructor or a Disconnect. After a communication error it
        /// closes the terminal first so the background thread can open it again.
        /// </summary>
        public override void Initialize()
        {
            if (StatusID == (int)eTCardPaymentPinpadError.DeviceNotInit)
                return;
            if (StatusID == (int)eTCardPaymentPinpadError.CommunicationError)
                terminal.Close();

            // Only the first call, or the first after Disconnect, starts the init thread. Later
            // calls only reset Tip.
            if (InitThread == null)
            {
                InitThread = new Thread(InitalizeInSeparateThread);
                // Copies the caller's cultures so status texts set from the thread are looked up
                // in the same UI language.
                InitThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                InitThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                InitThread.Start();
            }

            // Tip prompting is turned off on every Initialize call, even when no new thread is
            // started.
            terminal.Tip = false;
        }

        /// <summary>
        /// Runs on InitThread. It sets Initializing, loads the server settings and starts the
        /// terminal. Ready is not set here but later by terminal_ReadyEvent.
        /// </summary>
        private void InitalizeInSeparateThread()
        {
            SetStatus(eTCardPaymentPinpadError.Initializing);
            try
            {
                // Set again in case Port changed after construction.
                terminal.SpedCommPort = Port;
                SetConfigParams();
                // StoreId and ApiToken are masked down to their last three characters. For
                // "ABCDEFG" the log shows "***EFG", and values shorter than four characters are
                // logged as empty.
                var info = "(mon#3) Called InitalizeInSeparateThread()" +
                           "\nposition: before terminal.Initialize()" +
                           "\nterminal.SpedCommPort: " + terminal.SpedCommPort +
                           "\nterminal.Host: " + terminal.Host +
                           "\nterminal.StoreId: " + (string.IsNullOrEmpty(terminal.StoreId) || terminal.StoreId.Length < 4 ? "" : "***" + terminal.StoreId.Substring(terminal.StoreId.Length - 3, 3)) +
                           "\nterminal.ApiToken: " + (string.IsNullOrEmpty(terminal.ApiToken) || terminal.ApiToken.Length < 4 ? "" : "***" + terminal.ApiToken.Substring(terminal.ApiToken.Length - 3, 3));
                Logger.WriteToEventLog(info);

                terminal.Initialize();
                // Waits about five seconds, pumping messages each second, before logging that
                // initialization finished.
                for (var i = 1; i <= 5; i++)
                {
                    Thread.Sleep(1000);
                    Application.DoEvents();
                }
                Logger.WriteToEventLog("(mon#4) Called InitalizeInSeparateThread()" +
                                       "\nposition: after terminal.Initialize() and before terminal.KeyExchange");
            }
            catch (Exception ex)
            {
                // CommunicationError makes the next Initialize call close the terminal before
                // retrying.
                SetStatus(eTCardPaymentPinpadError.CommunicationError, ex.Message);
                var info = "(mon#6) Exception in the InitalizeInSeparateThread()" +
                           "\nException Message: " + ex.Message;
                Logger.WriteToEventLog(info);
            }
        }


        /// <summary>
        /// Sets DeviceNotInit first, so a later Initialize returns at once while that status holds.
        /// </summary>
        public override void Disconnect()
        {
            SetStatus(eTCardPaymentPinpadError.DeviceNotInit);
            Logger.WriteToEventLog("(mon#8) Called Disconnect()" +
                                   "\nposition: before terminal.SpedDisplayWelcomePrompt");
            if (InitThread != null)
            {
                // Stops the init thread if it still exists, and clears the reference so a new
                // thread may be created.
                InitThread.Abort();
                InitThread = null;
            }
            if (terminal != null)
            {
                Logger.WriteToEventLog("(mon#9) Called Disconnect() " +
                                   "\nposition: before terminal.Close()");
                // Closes the terminal connection. Because the field is then null, any financial
                // method called afterwards has no terminal to use.
                terminal.Close();
                terminal = null;
            }
            base.Disconnect();
        }

        /// <summary>
        /// Depends only on the base status being active, not on _DeviceIsReady, which gates
        /// transactions separately.
        /// </summary>
        public override bool DeviceIsReady()
        {
            return (StatusIsActive);
        }

        /// <summary>
        /// Runs only while the status is active. An information box comes first, then the exchange
        /// result arrives in initializationReceipt_Ready.
        /// </summary>
        public override void KeyExchange()
        {
            if (DeviceIsReady())
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.CardReaderTestCommunicating), "Wireless Standard", MessageBoxButtons.OK, MessageBoxIcon.Information);
                terminal.KeyExchange(new ReceiptReadyHandler(initializationReceipt_Ready));
            }
        }

        #region Terminal event processing

        /// <summary>
        /// Callback from the terminal when it can take a command. It reapplies the command timeout,
        /// moves the status to Ready unless a card is already inserted, and sets _DeviceIsReady so
        /// that CommonFinantialHeader lets the next transaction through.
        /// </summary>
        private void terminal_ReadyEvent()
        {
            var info = "(mon#13) Called: terminal_ReadyEvent() " +
                                   "\nposition: on the start" +
                                   "\n_DeviceIsReady: " + _DeviceIsReady.ToString();
            Logger.WriteToEventLog(info);

            // Reapplied on every ready event so each command uses the configured limit.
            terminal.CommandTimeout = _CommandTimeout;

            // A CardInserted status is kept so the operator still sees that a card is in the
            // reader.
            if (StatusID != (int)eTCardPaymentPinpadError.CardInserted)
                SetStatus(eTCardPaymentPinpadError.Ready);
            _DeviceIsReady = true;

            info = "(mon#31) Called: terminal_ReadyEvent() " +
                                     "\nposition: before '_DeviceIsReady = true;'" +
                                     "\n_DeviceIsReady: " + _DeviceIsReady.ToString();
            Logger.WriteToEventLog(info);

        }

        /// <summary>
        /// Maps the terminal's display text, upper-cased and in English or French, to a pinpad
        /// status. Rules are checked in order and the first match wins. Text matching no rule
        /// leaves the status unchanged.
        /// </summary>
        private void terminal_SpedDisplayEvent(object sender, SpedDisplayEventArgs e)
        {
            var req = e.Display.ToString().ToUpper();
            // An amount prompt is recognised by a dollar sign together with "OK?", for example
            // "$12.50 OK?".
            if (req.IndexOf("$") != -1 && req.IndexOf("OK?") != -1)
                { SetStatus(eTCardPaymentPinpadError.ApprovalAmount); return; };
            if (req.IndexOf("SELECT ACCOUNT") != -1 || req.IndexOf("QUEL COMPTE") != -1)
                { SetStatus(eTCardPaymentPinpadError.SelectAccount); return; };
            if (req.IndexOf("ENTER PIN") != -1 || req.IndexOf("COMPOSEZ NIP") != -1)
                { SetStatus(eTCardPaymentPinpadError.EnterPIN); return; };
            if (req.IndexOf("PLEASE WAIT") != -1 || req.IndexOf("ATTENDRE MESSAGE") != -1)
                { SetStatus(eTCardPaymentPinpadError.PleaseWait); return; };
            if (req.IndexOf("WELCOME") != -1 || req.IndexOf("BONJOUR") != -1)
                { SetStatus(eTCardPaymentPinpadError.Ready); return; };
            // "SWIPE OR INSERT CARD" is caught here before the insert-only rule below, because
            // that rule also requires the absence of "SWIPE".
            if ((req.IndexOf("SWIPE OR INSERT") != -1) || 
                (req.IndexOf("GLISSER OU") != -1 && req.IndexOf("INSERER LA CARTE") != -1))   // request = "GLISSER OU INSERER LA CARTE"
                { SetStatus(eTCardPaymentPinpadError.SwipeCard); return; };
            // Reported as Ignore with its own message instead of a status text, so the insert
            // request shows without changing the status ID.
            if ((req.IndexOf("INSERT CARD") != -1 && req.IndexOf("SWIPE") == -1) ||        // request = "INSERT CARD"
                (req.IndexOf("INSERER LA CARTE") != -1 && req.IndexOf("GLISSER") == -1))        // request = "INSERER LA CARTE"
                { SetStatus(eTCardPaymentPinpadError.Ignore, pinpad_status_6_mon_insert_msg); return; };
            // "DO NOT REMOVE CARD" is excluded, so it falls through to the later rules and usually
            // changes nothing.
            if (req.IndexOf("REMOVE CARD") != -1 && req.IndexOf("DO NOT") == -1)
                { SetStatus(eTCardPaymentPinpadError.RemoveCard); return; };
            if (req.IndexOf("CANCELLED") != -1 || req.IndexOf("ANNULEE") != -1)
                { SetStatus(eTCardPaymentPinpadError.Cancelled); return; };
            if (req.IndexOf("LANGUAGE") != -1)
                { SetStatus(eTCardPaymentPinpadError.EnterPinpadLanguage); return; };
            if (req.IndexOf("INITIALIZING") != -1 || req.IndexOf("INITIALISATION") != -1)
                { SetStatus(eTCardPaymentPinpadError.Initializing); return; };
        }

        /// <summary>
        /// Subscribed in the constructor but takes no action.
        /// </summary>
        private void terminal_SpedPowerUpEvent(object sender, EventArgs e)
        {
        }

        #endregion

        #region Terminal receipt processing

        /// <summary>
        /// Result of KeyExchange. On error the status ID stays the same and only its message
        /// changes. On success the status becomes Ready. Both paths end with a message box.
        /// </summary>
        private void initializationReceipt_Ready(TerminalReceipt receipt)
        {
            var info = "(mon#15) Called: initializationReceipt_Ready" +
                           "\nreceipt.ErrorCode: " + receipt.ErrorCode.ToString() +
                           "\nreceipt.ErrorMessage: " + receipt.ErrorMessage;
            Logger.WriteToEventLog(info);
            string msg = string.Empty;
            if (receipt.ErrorCode != TerminalException.ErrorCodes.eNone)
            {
                SetStatus(StatusID, receipt.ErrorMessage);
                // The error text is placed into the communication-test resource string through
                // string.Format.
                msg = string.Format(ResManager.GetString(ResourceMessage.CardReaderTestCommunicating),receipt.ErrorMessage);
            }
            else
            {
                SetStatus(eTCardPaymentPinpadError.Ready);
                msg = ResManager.GetString(ResourceMessage.MessageInfoCardReaderCommunicationTrue);
            }
            MessageBox.Show(msg, "Wireless Standard", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Receives every financial receipt from Purchase, Return and VoidPurchase. It classifies
        /// the result by response code, records the transaction data, clears the checked-return
        /// flag and reports to the stored client callback.
        /// </summary>
        private void financialReceipt_Ready(TerminalReceipt receipt)
        {
            int RespCode = -1;                      // Код ответа пин-пада (внутренний код)
            // A non-numeric code or one outside the Int16 range leaves RespCode at -1, which sends
            // the receipt to the error branch. A null string converts to 0, so the Completed flag
            // then decides the outcome.
            try { RespCode = Convert.ToInt16(receipt.ResponseCode); }   // если !=null, то код пришел от пин-пада
            catch { }                               //...иначе транзакция не прошла по коду ошибки receipt.ErrorCode.ToString() 
            bool clientresult_success = false;
            int clientresult_type = 0;
            
            var req = GetRespMessage(GetStrValue(receipt.IsoCode), GetStrValue(receipt.ResponseCode), GetStrValue(receipt.Message));
            // Stored before classification, so the XML is also available for denied and failed
            // transactions.
            _RespSpecificData = GetRespSpecificData(receipt);

            var info = "(mon#16) Called: financialReceipt_Ready" +
                       "\nRespMessage: " + req + 
                       "\n_RespSpecificData: " + _RespSpecificData + 
                       "\n- - - - - - - - - - - -" +
                       "\nreceipt.IsoCode: " + receipt.IsoCode +
                       "\nreceipt.ResponseCode: " + receipt.ResponseCode +
                       "\nreceipt.Message: " + receipt.Message +
                       "\nreceipt.TransactionNo: " + receipt.TransactionNo +
                       "\nreceipt.AuthCode: " + receipt.AuthCode +
                       "\n- - - - - - - - - - - -" +
                       "\nreceipt.Completed: " + receipt.Completed +
                       "\nreceipt.ErrorCode: " + receipt.ErrorCode.ToString() +
                       "\nreceipt.ErrorMessage: " + receipt.ErrorMessage;
            Logger.WriteToEventLog(info);

            // Only the last digits from Pan are appended after twelve asterisks, and a card number
            // entered manually is kept as it is.
            if (string.IsNullOrEmpty(_CardNumber))
                 _CardNumber = "************" + receipt.Pan;
            if (_CardTypeID == 0)                                               // Если _CardTypeID не определился при помощи метода IsItPinPadCardType
                _CardTypeID = GetIDofCardType(receipt.CardType);                //...определить сате так
            
            // Approval needs a code of 0 to 49 and Completed equal to "TRUE" in any case. For
            // example, code "027" with Completed "true" is approved with result type 3.
            if (RespCode >= 0 && RespCode <= 49 && receipt.Completed.ToUpper() == "TRUE")
            {
                SetStatus(eTCardPaymentPinpadError.OperationApproved);
                // Kept so VoidPurchase can reverse this transaction with its transaction number.
                _RespTransactionNo = receipt.TransactionNo;
                _RespAuthCode = receipt.AuthCode;
                _RespTypeCode = 1;                                              // Одобрено
                CloseStatusWindow(0);
                clientresult_success = true;
                clientresult_type = 3;
            }
            else if (RespCode >= 50 && RespCode <= 999)
            {
                SetStatus(eTCardPaymentPinpadError.OperationDenied, receipt.Message);
                CloseStatusWindow(0);
                clientresult_success = false;
                clientresult_type = 2;
                _RespTypeCode = 0;                                              // Отказ 
            }
            else
            {
                // The client message becomes the terminal error code and text, replacing the
                // message built from the response fields.
                req = "(" + receipt.ErrorCode.ToString() + ") " + receipt.ErrorMessage.Trim();
                // A read timeout gives _RespTypeCode -2, while every other terminal error gives
                // -1.
                if (receipt.ErrorCode == TerminalException.ErrorCodes.eReadTimeout)
                {
                    SetStatus(eTCardPaymentPinpadError.Error);
                    _RespTypeCode = -2;
                }
                else
                {
                    SetStatus(eTCardPaymentPinpadError.OperationOther, receipt.ErrorMessage);
                    _RespTypeCode = -1;
                }
                CloseStatusWindow(0);
                clientresult_success = false;
                clientresult_type = 2; //дублируется
                // For a failed checked refund the message starts with _monerisCheckedReturnMsg,
                // followed by the error in parentheses.
                if (IsItCheckedReturn)
                    req = _monerisCheckedReturnMsg + "\r\n\r\n( " + req + " )";
            }
            // Cleared after every receipt so the flag cannot apply to a later transaction.
            ResetCheckedReturn();

            // return results 
            if (ClientResult != null) ClientResult(clientresult_success, clientresult_type, req);
        }

        /// <summary>
        /// Builds the operator message from the receipt. Segments split on '*' are joined with '/',
        /// dropping any that contain only '='. The result is split on '=' and the non-empty parts
        /// joined with spaces. The codes go in front. For example, ISO "27", code "027" and message
        /// "A*B==C" give "(27/027) A/B C".
        /// </summary>
        private string GetRespMessage(string IsoCode, string RespCode, string RespMess)
        {
            string result = string.Empty;
            string[] items = RespMess.Trim().Split('*');                        // Часть 1 - '(VERIFIED BYPIN by Issuer), (MSR Option Not Verified )'
            for (int i = 0; i <= items.Length - 1; i++)
                if (items.GetValue(i).ToString().Replace("=", "").Trim() != string.Empty)
                    result += (result == string.Empty ? "" : "/") + items.GetValue(i).ToString().Trim();
            // A part made only of '/' characters or spaces is dropped here.
            items = result.Trim().Split('=');                                   // Часть 2 - '(APPROVED Please retain this copy for your records)'
            result = string.Empty;
            for (int i = 0; i <= items.Length - 1; i++)
                if (items.GetValue(i).ToString().Replace("/", "").Trim() != string.Empty)
                    result += items.GetValue(i).ToString().Trim() + " ";
            // With only one code available, that code alone is placed in the parentheses, and with
            // none no prefix is added.
            string resultResp = string.Empty;                                   // Часть 3 - '(M/0)'
            if (IsoCode != string.Empty && RespCode != string.Empty)
                resultResp = "(" + IsoCode + "/" + RespCode + ")";
            else if (IsoCode != string.Empty)
                resultResp = "(" + IsoCode + ")";
            else if (RespCode != string.Empty)
                resultResp = "(" + RespCode + ")";
            return (resultResp + " " + result).Trim();
        }

        /// <summary>
        /// Serialises the receipt into one ClientCardGatewaySpecificData element with an XML
        /// declaration. Every attribute is always present, and null receipt fields become empty
        /// strings through GetXMLAttr.
        /// </summary>
        private string GetRespSpecificData(TerminalReceipt receipt)
        {
            //Обновленный формат ClientCardGatewaySpecificrData
            var createXML = new System.Xml.XmlDocument();
            System.Xml.XmlNode docNode = createXML.CreateXmlDeclaration("1.0", "UTF-8", null);
            createXML.AppendChild(docNode);
            docNode = createXML.CreateElement("ClientCardGatewaySpecificData");
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("PinpadID"), this.ID.ToString()));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("PinpadName"), this.Name));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("OrderID"), receipt.OrderId));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("ResponseCode"), receipt.ResponseCode));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("TransactionNo"), receipt.TransactionNo));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("Pan"), receipt.Pan));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("TransType"), receipt.TransType));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("AccountType"), receipt.AccountType));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("CardType"), receipt.CardType));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("ReferenceNum"), receipt.RefNum));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("Ecom"), receipt.Ecom));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("ISO"), receipt.IsoCode));
            // The entry type goes through GetPanEntry, so values starting with 'Q' are stored as
            // "C".
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("EnterType"), GetPanEntry(receipt.PanEntry)));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("AppLabel"), receipt.AppLabel));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("Aid"), receipt.Aid));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("TvrARQC"), receipt.TvrARQC));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("CvmIndicator"), receipt.CvmIndicator));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("ARQC"), receipt.ARQC));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("TvrTCACC"), receipt.TvrTCACC));
            docNode.Attributes.Append(GetXMLAttr(createXML.CreateAttribute("TCACC"), receipt.TCACC));
            createXML.AppendChild(docNode);
            // InnerXml includes the declaration, so the stored string is a complete XML document.
            return createXML.InnerXml;
        }

        /// <summary>
        /// Only the first character is tested. Any value starting with 'Q' becomes "C", others pass
        /// unchanged, and null or empty gives an empty string.
        /// </summary>
        private string GetPanEntry(string pan)
        {
            if (string.IsNullOrEmpty(pan)) return string.Empty;
            return (pan[0] == 'Q') ? "C" : pan;
        }

        /// <summary>
        /// Null becomes an empty string and other values are trimmed, so callers can compare the
        /// result with string.Empty.
        /// </summary>
        private string GetStrValue(string str)
        {
            return (!string.IsNullOrEmpty(str)) ? str.Trim() : string.Empty;
        }

        private XmlAttribute GetXMLAttr(XmlAttribute att, string val)
        {
            att.Value = GetStrValue(val);
            return att;
        }


        #endregion

        #region Interface processing

        /// <summary>
        /// Besides storing the card data in the base, it marks the transaction as manual so
        /// VoidPurchase resends the typed card number and expiry date.
        /// </summary>
        public override void ManualEnterCardData(string cardnumber, string cardexpdate, string cardholdername,
            string cvv, string zip, string address)
        {
            base.ManualEnterCardData(cardnumber, cardexpdate, cardholdername,
            cvv, zip, address);
            _isManual = true;
        }

        public override void ClearCardData()
        {
            Logger.WriteToEventLog("(mon#22) Called: ClearCardData()\n");
            base.ClearCardData();
        }

        /// <summary>
        /// Relies on GetIDofCardType mapping the receipt card type "P" to the same ID as
        /// CardTypeEnum.Debit.
        /// </summary>
        public override bool IsDebitCardProcessed
        {
            get
            {
                return _CardTypeID == (int)CardTypeEnum.Debit; //6
            }
        }

        enum PaymentWay
        {
            Manual = 0,
            CardPresent = 1,
            Cancel = 2
        }

        /// <summary>
        /// Only when the MonerisManualTransactionSignature tag is true is the operator asked
        /// whether the card is present. Otherwise the card is read on the pinpad. A manual choice
        /// opens the card-entry dialog, and cancelling it, or any other answer, gives Cancel.
        /// </summary>
        private PaymentWay GetPaymentWay(decimal amount, out String cardnumber, out String cardexpdate)
        {
            var value = MonerisCardPaymentWay.CardPresent;
            // The out values stay empty unless the manual dialog fills them.
            cardnumber = cardexpdate = string.Empty;
            if ((bool)GetTag("MonerisManualTransactionSignature"))
                value = CardPresentConfirmationDialog.Ask(); // получим способ операции 
            switch (value)
            {
                case MonerisCardPaymentWay.CardPresent:
                    return PaymentWay.CardPresent;
                case MonerisCardPaymentWay.Manual:
                    return ManualCreditCardInfoDialog.AskForManualCardInfo(amount, out cardnumber, out cardexpdate) ? PaymentWay.Manual : PaymentWay.Cancel; ;
            }

            return PaymentWay.Cancel;

        }

        /// <summary>
        /// Сама транзакция продажи с карты
        /// </summary>
        /// <param name="clientresult"></param>
        public override void Purchase(Wireless.Documents.Sales.CardTransactionProcResponce clientresult)
        {
            string cardnumber;
            string cardexpdate;
            var cculture = new CultureInfo("en-US");

            var way = GetPaymentWay(Amount, out cardnumber, out cardexpdate);
            switch (way)
            {
                case PaymentWay.Cancel:
                    // Reports the cancel straight to the caller, and no terminal command is sent.
                    CancelGuiProcessing(clientresult);
                    break;
                case PaymentWay.Manual:
                    Logger.WriteToEventLog("(mon#23) Called manula Purchase\nOrderID: " + OrderID);
                    // The card data is stored in the base and the manual flag set before the ready
                    // check, so both remain even if the transaction is refused.
                    ManualEnterCardData(cardnumber, cardexpdate, string.Empty, string.Empty, string.Empty, string.Empty);
                    if (!CommonFinantialHeader(clientresult)) return;
                    terminal.Purchase(OrderID, Amount.ToString("n", cculture), cardnumber, cardexpdate, "", null, "00", "", new ReceiptReadyHandler(financialReceipt_Ready));
                    break;
                case PaymentWay.CardPresent:
                    if (!CommonFinantialHeader(clientresult)) return;
                    Logger.WriteToEventLog("(mon#23) Called Purchase\nOrderID: " + OrderID);
                    // Empty card fields let the terminal read the card itself.
                    terminal.Purchase(OrderID, Amount.ToString("n", cculture), "", "", "", null, "00", "", new ReceiptReadyHandler(financialReceipt_Ready));
                    break;
            }
        }

        /// <summary>
        /// Set just before a checked refund is sent and read by financialReceipt_Ready when it
        /// builds the error message.
        /// </summary>
        private void SetCheckedReturn()
        {
            _isCheckedReturn = true;
        }
        private void ResetCheckedReturn()
        {
            _isCheckedReturn = false;
        }
        private Boolean IsItCheckedReturn
        {
            get
            {
                return _isCheckedReturn;
            }
        }
        /// <summary>
        /// Сама транзакция возврата
        /// </summary>
        /// <param name="clientresult"></param>
        public override void Return(Wireless.Documents.Sales.CardTransactionProcResponce clientresult)
        {
            string cardnumber;
            string cardexpdate;
            var cculture = new CultureInfo("en-US");

            var way = GetPaymentWay(Amount, out cardnumber, out cardexpdate);
            var ischeckreturncard = (bool)Config.GetConfigurationParameter("CashRegister.IsCheckReturnCreditCard");
            var parenttxid = GetTag("ParentTrancationID") as string ?? string.Empty;
            var parentorderid = GetTag("ParentOrderID") as string ?? string.Empty;
            // Without both parent identifiers a checked refund cannot reference the sale, so the
            // code falls back to an independent refund.
            if(string.IsNullOrEmpty(parenttxid) || string.IsNullOrEmpty(parentorderid))
            {
                ischeckreturncard = false;
            }
            switch (way)
            {
                case PaymentWay.Cancel:
                    CancelGuiProcessing(clientresult);
                    break;
                case PaymentWay.Manual:
                    Logger.WriteToEventLog("(mon#23) Called manual Purchase\nOrderID: " + OrderID);
                    ManualEnterCardData(cardnumber, cardexpdate, string.Empty, string.Empty, string.Empty, string.Empty);
                    if (!CommonFinantialHeader(clientresult)) return;
                    if(ischeckreturncard)
                    {
                        // Set before the command is sent, so the receipt handler sees the flag
                        // whenever the receipt arrives.
                        SetCheckedReturn();  
                        terminal.Refund(parentorderid, parenttxid, Amount.ToString("n", cculture), cardnumber, cardexpdate, "", "00", "", new ReceiptReadyHandler(financialReceipt_Ready));
                    }    
                    else
                       terminal.IndRefund(OrderID, Amount.ToString("n", cculture), cardnumber, cardexpdate, "", null, "00", "", new ReceiptReadyHandler(financialReceipt_Ready));
                    break;
                case PaymentWay.CardPresent:
                    if (!CommonFinantialHeader(clientresult)) return;
                    Logger.WriteToEventLog("(mon#24) Called Return\nOrderID: " + OrderID);
                    if (ischeckreturncard)
                    {
                        SetCheckedReturn();  
                        terminal.Refund(parentorderid, parenttxid, Amount.ToString("n", cculture), "", "", "", "00", "", new ReceiptReadyHandler(financialReceipt_Ready));
                    }
                    else
                        terminal.IndRefund(OrderID, Amount.ToString("n", cculture), "", "", "", null, "00", "", new ReceiptReadyHandler(financialReceipt_Ready));
                    break;
            }
        }

        /// <summary>
        /// Reverses the last approved purchase by its stored transaction number. A manual sale
        /// resends the stored card number and expiry date, while a pinpad sale leaves those fields
        /// empty for the terminal to read.
        /// </summary>
        public override void VoidPurchase(Wireless.Documents.Sales.CardTransactionProcResponce clientresult)
        {
            var cculture = new CultureInfo("en-US");

            if (_isManual)
            {
                if (!CommonFinantialHeader(clientresult)) return;
                Logger.WriteToEventLog("(mon#25) Called manual VoidPurchase\nOrderID: " + OrderID);
                terminal.PurchaseCorrection(OrderID, RespTransactionNo, Amount.ToString("n", cculture), _CardNumber, _CardExpDate, null, "00", "", new ReceiptReadyHandler(financialReceipt_Ready));
            }
            else
            {
                if (!CommonFinantialHeader(clientresult)) return;
                Logger.WriteToEventLog("(mon#25) Called VoidPurchase\nOrderID: " + OrderID);
                terminal.PurchaseCorrection(OrderID, RespTransactionNo, Amount.ToString("n", cculture), "", "", "", "00", "", new ReceiptReadyHandler(financialReceipt_Ready));
            }
        }

        /// <summary>
        /// A void of a return is sent as a new sale under a fresh order ID. SetOrderID runs first
        /// so the sale does not reuse the return's order.
        /// </summary>
        public override void VoidReturn(Wireless.Documents.Sales.CardTransactionProcResponce clientresult)
        {
            SetOrderID();
            Logger.WriteToEventLog("(mon#26) Called VoidReturn\nOrderID: " + OrderID);
            this.Purchase(clientresult);
        }

        #endregion

        #region Supporting methods

        /// <summary>
        /// Result type -100000 with "Cancelled" tells the caller the operator cancelled before any
        /// terminal command. A null callback is skipped.
        /// </summary>
        private void CancelGuiProcessing(Wireless.Documents.Sales.CardTransactionProcResponce clientresult)
        {
            if (clientresult != null) clientresult(false, -100000, "Cancelled");
        }

        /// <summary>
        /// Maps receipt card-type codes to internal card type IDs. Any code not listed, including
        /// null, gives 0.
        /// </summary>
        private int GetIDofCardType(string moncardtype)
        {
            if (moncardtype == "V")  return 1;
            if (moncardtype == "M") return 2;
            if (moncardtype == "NO") return 3;
            if (moncardtype == "AX") return 4;
            if (moncardtype == "P") return 6;
            return 0;
        }

        /// <summary>
        /// Called before every terminal financial command. It stores the callback for
        /// financialReceipt_Ready, refuses with result type 2 if no ready event came since the last
        /// transaction, and otherwise sets ProcessingTransaction, shows the status window and
        /// clears _DeviceIsReady.
        /// </summary>
        private Boolean CommonFinantialHeader(Wireless.Documents.Sales.CardTransactionProcResponce clientresult)
        {
            Logger.WriteToEventLog("(mon#27) Called CommonFinantialHeader\n_DeviceIsReady: " + _DeviceIsReady.ToString());

            ClientResult = clientresult;
            if (!_DeviceIsReady)
            {
                Logger.WriteToEventLog("(mon#28) Called CommonFinantialHeader\n returns false!!!!_DeviceIsReady: " + _DeviceIsReady.ToString());
                // The caller returns right away when this method returns false, so this call is
                // the only result the client gets.
                ClientResult(false, 2, ResManager.GetString(ResourceMessage.CardReaderNotReady));
                
                return false;
            }
            SetStatus(eTCardPaymentPinpadError.ProcessingTransaction);
            ShowStatusWindow(true);
            // Cleared here and set again only by terminal_ReadyEvent, so a second transaction
            // cannot start until the terminal reports ready.
            _DeviceIsReady = false;
            return true;
        }

        /// <summary>
        /// Requests EMV diagnostic data from the terminal and shows it as HTML in a dialog. The
        /// callback runs on a thread from the terminal, so the dialog is created through Invoke on
        /// the main form.
        /// </summary>
        public void MasterCardDiag()
        {
            try
            {
                terminal.MCEmvData(receipt =>
                {
                    try
                    {
                        string tag940 = receipt.MCEmvData1;
                        string tag941 = receipt.MCEmvData2;
                        string tag942 = receipt.MCEmvData3;

                        // Tags 941 and 942 must both be present. Tag 940 may be empty and is
                        // passed on as it is.
                        if (String.IsNullOrEmpty(tag941) || String.IsNullOrEmpty(tag942))
                        {
                            MessageBox.Show("MelreVex.Wireless.Client.Sales.Properties.Resources.MCDiagErrMsg");
                            return;
                        }

                        string html = PinPads.MonerisMCDiagUtil.GetHTMLSource(tag940, tag941, tag942);
                        WirelessClient.ApplicationClient._MainForm.Invoke((ThreadStart)delegate()
                        {
                            MelreVex.Wireless.Client.Sales.PinPads.MCDiagScreen f = new PinPads.MCDiagScreen();
                            f.webBrowser.DocumentText = html;
                            f.ShowDialog();
                        });
                    }
                    catch
                    {
                        // Any failure while building or showing the page ends in this message box.
                        // Errors from the MCEmvData call itself are swallowed by the outer catch.
                        MessageBox.Show("MelreVex.Wireless.Client.Sales.Properties.Resources.MCDiagGeneralError");
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
