/*
 * Runs card payments for one register sale slip on a pin pad terminal and records each step in
 * server-side logs. Each operation first turns the slip's receipt type into Sale, Payment or
 * Return. It then starts the matching terminal command with a callback that stores the result,
 * status and message and sets an AutoResetEvent, and pumps the UI message loop until that event
 * fires. On success, card details or response data are copied back to the slip or card; on
 * failure, the log row is closed with process step 2 and an error box is shown. ProcessorForm uses
 * the same send-then-pump wait for the stored-procedure requests. The shared fields are
 * overwritten by every operation, so callers must read them right after the call that set them.
 */
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Documents.Sales;
using Service.Facade.Interfaces.Business.Entities.Sales;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MelreVex.Wireless.Documents;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// Bound to one slip and one terminal for its whole life. Every operation reads the slip's
    /// receipt type and card flags, and drives the same terminal object.
    /// </summary>
    public class CreditCardTransactionProcessor
    {
        private RegisterSaleSlip _Slip;
        private IPinPadTerminal _Pinpad;
        /// <summary>
        /// Set by whichever terminal callback finishes last. It is created unsignalled and reset at
        /// the start of each operation, so a signal left over from an earlier call cannot end a new
        /// wait early.
        /// </summary>
        private AutoResetEvent _event;
		/// <summary>
		/// Outcome of the latest terminal command. It is only meaningful after _event has been set
		/// by that command's callback.
		/// </summary>
		private bool _result;
        /// <summary>
        /// Public so callers can show the terminal's last customer message after a call returns; it
        /// is also sent as the gateway response when a log row is closed.
        /// </summary>
        public string MessageForCustomer;
        /// <summary>
        /// Last status code reported by the terminal callback. It becomes the StatusID when a
        /// failed transaction's log row is closed.
        /// </summary>
        public int StatusForLog;
        /// <summary>
        /// Sent as CreditCardAuthorizationLogID by every Callspsl_CreditCardAuthorizationLog_UPDATE
        /// call. It is set by ProcessTransactionAuthorize or copied from card.CCLogID in the
        /// capture and void paths; on a fresh instance it is 0.
        /// </summary>
        private int _logId; //_sp_pinpad_log_id

        public CreditCardTransactionProcessor(RegisterSaleSlip slip, IPinPadTerminal pinpad)
        {
            this._Slip = slip;
            this._Pinpad = pinpad;
            this._event = new AutoResetEvent(false);
        }

        /// <summary>
        /// One-step purchase or return. The transaction is logged through spPreRegisterSale before
        /// the terminal is touched, and false is returned without any terminal command if that
        /// insert fails. errorMsg receives the server's message from the insert.
        /// </summary>
        public bool ProcessTransactionPurchase(ref string errorMsg)
        {
            try
            {
				// Runs before logging because the log insert sends _Pinpad.OrderID as
				// TransactionGuidID, and CallPreRegisterSale throws if that id is empty.
				this._Pinpad.SetOrderID();
				_event.Reset();
				var type = this.GetReceiptType();
				if (!this.InsertRecordIntoLog(type, ref errorMsg))
				{
					return false;
				}

                // Exchange never reaches this switch, because GetReceiptType has already mapped it
                // to Sale or Return.
                switch (type)
                {
                    case ReceiptTypes.Payment:
                    case ReceiptTypes.Sale:
                        // The callback fires when the terminal finishes. It stores all three
                        // values before calling Set, so the wait loop below reads complete data
                        // once it wakes.
                        _Pinpad.Purchase((result, statusForLog, messageForCustomer) =>
                        {
                            _result = result;
                            this.MessageForCustomer = messageForCustomer;
                            this.StatusForLog = statusForLog;
                            _event.Set();
                        });
                        break;
                    case ReceiptTypes.Return:
                        _Pinpad.Return((result, statusForLog, messageForCustomer) =>
                        {
                            _result = result;
                            this.MessageForCustomer = messageForCustomer;
                            this.StatusForLog = statusForLog;
                            _event.Set();
                        });
                        break;
                }
                // Blocks this method while still pumping Windows messages every 100 ms, so the
                // form stays responsive. There is no timeout; the loop ends only when a callback
                // sets _event.
                do
                {
                    Application.DoEvents();
                }
                while (!_event.WaitOne(100, true)); //wait until response is received

				if (_result)
				{
				    // Only a successful transaction writes card number, card type id (as text) and
				    // expiry date onto the slip. A failure leaves the slip's card fields
				    // unchanged.
				    this._Slip.CreditCardNumber = this._Pinpad.CardNumber;
					this._Slip.CreditCardType = this._Pinpad.CardTypeID.ToString();
					this._Slip.CreditCardExpDate = this._Pinpad.CardExpDate;
				}
				else
				{
				    // Closes the pre-registered log row with the terminal's own status and
				    // message, then shows the resource error text with the customer message
				    // inserted.
				    this.CallCreditCardTransactionLogUpdateStatus(_Pinpad.OrderID, this.StatusForLog, 2/*process step = CLOSE**/, this.MessageForCustomer); //close transaction with UNSUCCESSFUL
				    MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.SalesCreditCardErrorMsg, this.MessageForCustomer)), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				return _result;
            }
            catch (Exception ex)
            {
                // Any exception ends up here, including the ArgumentException thrown when OrderID,
                // TerminalID or the user name is empty, and is reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Maps the slip's first receipt character onto a terminal operation. Worked example: 'E'
        /// with IsCardPaymentSlip true gives Sale, and with false gives Return; 'P' with
        /// IsCardPaymentSlip false gives Return. 'S' and 'R' are never changed. The char is cast
        /// through byte, so only its low 8 bits are compared.
        /// </summary>
        public ReceiptTypes GetReceiptType()
        {
            // ReceiptType must have at least one element; indexing [0] on an empty value throws.
            var type = (ReceiptTypes)((byte)this._Slip.ReceiptType[0]);
            if (type == ReceiptTypes.Exchange)
            {
                if (this._Slip.IsCardPaymentSlip)
                {
                    type = ReceiptTypes.Sale;
                }
                else
                {
                    type = ReceiptTypes.Return;
                }
            }
            if (!this._Slip.IsCardPaymentSlip)
            {
                if (type == ReceiptTypes.Payment)
                {
                    type = ReceiptTypes.Return;
                }
            }
            return type;
        }

        /// <summary>
        /// Same terminal flow as ProcessTransactionPurchase, but the record goes into the
        /// authorization log via Callspsl_CreditCardAuthorizationLog_Insert. The new row id is
        /// returned through logId, which stays -1 if the insert yields no id or an exception occurs
        /// before it.
        /// </summary>
        public bool ProcessTransactionAuthorize(out int logId)
        {
            logId = -1;
            try
            {
				this._Pinpad.SetOrderID();
				_event.Reset();

                // Inline copy of GetReceiptType's mapping; it must be kept in step with that
                // method.
                var type = (ReceiptTypes)((byte)this._Slip.ReceiptType[0]);
                if (type == ReceiptTypes.Exchange)
                {
                    if (this._Slip.IsCardPaymentSlip)
                    {
                        type = ReceiptTypes.Sale;
                    }
                    else
                    {
                        type = ReceiptTypes.Return;
                    }
                }
                if (!this._Slip.IsCardPaymentSlip)
                {
                    if (type == ReceiptTypes.Payment)
                    {
                        type = ReceiptTypes.Return;
                    }
                }

                // The insert reads the terminal's current amount, card and EMV values, so these
                // must already hold data for this order.
                logId = this.InsertRecordIntoAuthLog(type);
                // Kept on the instance so the failure UPDATE below, and any later call on this
                // object, refers to this row.
                this._logId = logId;

                if (logId == -1)
                    return false;

                switch (type)
				{
					case ReceiptTypes.Payment:
					case ReceiptTypes.Sale:
                        _Pinpad.Purchase((result, statusForLog, messageForCustomer) =>
                        {
                            this._result = result;
                            this.MessageForCustomer = messageForCustomer;
                            this.StatusForLog = statusForLog;
                            _event.Set();
                        });
                        break;
					case ReceiptTypes.Return:
					    this._Pinpad.Return((result, statusForLog, messageForCustomer) =>
					    {
					        this._result = result;
					        this.MessageForCustomer = messageForCustomer;
					        this.StatusForLog = statusForLog;
					        this._event.Set();
					    });
                        break;
				}
				do
                {
                    Application.DoEvents();
                }
                while (!_event.WaitOne(100, true)); //wait until response is received

				if (_result)
				{
				    this._Slip.CreditCardNumber = this._Pinpad.CardNumber;
					this._Slip.CreditCardType = this._Pinpad.CardTypeID.ToString();
					this._Slip.CreditCardExpDate = this._Pinpad.CardExpDate.ToString();
				}
				else
				{
				    // A failed authorization closes its own log row, identified by both the order
				    // id and _logId.
				    this.Callspsl_CreditCardAuthorizationLog_UPDATE(_Pinpad.OrderID, this.StatusForLog, 2/*process step = CLOSE**/, this.MessageForCustomer); //close transaction with UNSUCCESSFUL AUTH
				    MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.SalesCreditCardErrorMsg, this.MessageForCustomer)), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return _result;
			}
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Processes capture command for all cards,
        /// If method fails one of cards, method will stop and return false.
        /// </summary>
        public bool ProcessTransactionCapture(List<CreditCardInfo> cards, Action enableAction, Action<CreditCardInfo> okAction)
        {
            // Captures cards in list order and stops at the first false; cards captured before
            // that point stay captured. An empty list returns true.
            foreach (var card in cards)
            {
                if (!this.ProcessTransactionCapture(card, enableAction, okAction))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Captures one authorized card. The method keeps retrying until the terminal reports
        /// success, and after each failure the user confirms an error box before the next attempt.
        /// It returns true when the terminal is not used (ProcessOnTerminal false) or the receipt
        /// is a Return, and returns false only when an exception is thrown.
        /// </summary>
        public bool ProcessTransactionCapture(CreditCardInfo card, Action enableAction, Action<CreditCardInfo> okAction)
        {
            while (true)
            {
                try
                {
                    if (!_Pinpad.ProcessOnTerminal)
                        return true;
                     
                    // Runs on every attempt, retries included, before a fresh order id is set for
                    // that attempt.
                    this._Pinpad.CancelOperation(false);
                    this._Pinpad.SetOrderID();

                    // Points the log updates at this card's authorization row instead of whatever
                    // an earlier call left behind.
                    this._logId = card.CCLogID;

                    _event.Reset();
                    var type = (ReceiptTypes)((byte)this._Slip.ReceiptType[0]);
                    if (type == ReceiptTypes.Exchange)
                    {
                        if (this._Slip.IsCardPaymentSlip)
                        {
                            type = ReceiptTypes.Sale;
                        }
                        else
                        {
                            type = ReceiptTypes.Return;
                        }
                    }
                    if (!this._Slip.IsCardPaymentSlip)
                    {
                        if (type == ReceiptTypes.Payment)
                        {
                            type = ReceiptTypes.Return;
                        }
                    }

                    switch (type)
                    {
                        case ReceiptTypes.Payment:
                        case ReceiptTypes.Sale:
                            // The capture reuses the amount and response data saved from this
                            // card's authorization.
                            _Pinpad.Amount = card.CreditAmount;
                            _Pinpad.RespSpecificData = card.ResponceSpecificData;
                            // The capture call itself runs on a thread-pool thread while this UI
                            // thread pumps messages. The result still comes back only through the
                            // callback and _event.
                            ThreadPool.QueueUserWorkItem(state => {
                                _Pinpad.Capture((result, statusForLog, messageForCustomer) =>
                                {
                                    this._result = result;
                                    this.MessageForCustomer = messageForCustomer;
                                    this.StatusForLog = statusForLog;
                                    _event.Set();
                                });
                            });
                            break;
                        case ReceiptTypes.Return:
                            return true;
                    }

                    // Polls every 50 ms here, against 100 ms in the other waits.
                    do
                    {
                        Application.DoEvents();
                    }
                    while (!_event.WaitOne(50, true)); //wait until response is received

                    // Success stores the terminal's updated response data back on the card and
                    // hands the card to okAction. The break then leaves the retry loop and the
                    // method returns true.
                    if (_result)
                    {
                        card.ResponceSpecificData = _Pinpad.RespSpecificData;
                        okAction(card);
                        break;
                    }
                    else
                    {
                        // Every failed attempt closes the authorization row with step 2. The next
                        // attempt reuses the same _logId but a new order id.
                        Callspsl_CreditCardAuthorizationLog_UPDATE(_Pinpad.OrderID, this.StatusForLog, 2 /*process step = CLOSE*/, MessageForCustomer); //close transaction with UNSUCCESSFUL AUTH
                        // enableAction is optional; it lets the caller re-enable its controls
                        // while the retry prompt is open.
                        if (enableAction != null)
                        {
                            enableAction();
                        }

                        // Closing this box does not cancel anything; the while loop simply starts
                        // another attempt.
                        MessageBox.Show(string.Format("There was a problem completing a transaction. " +
                                                          "Please check if device is turned on and connected to network. " +
                                                          "Response message: {0}. Click on OK button to retry.", MessageForCustomer),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }

            return true;
        }

		/// <summary>
		/// Performs Void transaction. 
		/// </summary>
		public bool VoidTransactionAuth(CreditCardInfo card, string additionalMessage = "")
        {
            // Voids an authorization that has not been captured, for one card. Its preconditions
            // and type mapping match the capture method, but it runs a single attempt with no
            // retry loop.
            try
            {
                if (!_Pinpad.ProcessOnTerminal)
                    return true;

                this._Pinpad.CancelOperation(false);
                this._Pinpad.SetOrderID();

                this._logId = card.CCLogID;

                _event.Reset();
                var type = (ReceiptTypes)((byte)this._Slip.ReceiptType[0]);
                if (type == ReceiptTypes.Exchange)
                {
                    if (this._Slip.IsCardPaymentSlip)
                    {
                        type = ReceiptTypes.Sale;
                    }
                    else
                    {
                        type = ReceiptTypes.Return;
                    }
                }
                if (!this._Slip.IsCardPaymentSlip)
                {
                    if (type == ReceiptTypes.Payment)
                    {
                        type = ReceiptTypes.Return;
                    }
                }

                switch (type)
                {
                    case ReceiptTypes.Payment:
                    case ReceiptTypes.Sale:
                        // The void needs the authorized amount and the response data from the
                        // authorization, both taken from the card.
                        _Pinpad.Amount = card.CreditAmount;
                        _Pinpad.RespSpecificData = card.ResponceSpecificData;
                        _Pinpad.VoidAuth((result, statusForLog, messageForCustomer) =>
                        {
                            this._result = result;
                            this.MessageForCustomer = messageForCustomer;
                            this.StatusForLog = statusForLog;
                            _event.Set();
                        });
                        break;
                    // Returns have no pending authorization to void, as in capture, so they count
                    // as success without touching the terminal.
                    case ReceiptTypes.Return:
                        return true;
                }

                do
                {
                    Application.DoEvents();
                }
                while (!_event.WaitOne(100, true)); //wait until response is received

                if (_result)
                {
                    // On success the card takes the response data from the void, replacing the
                    // data stored at authorization.
                    card.ResponceSpecificData = _Pinpad.RespSpecificData;
                }
                else
                {
                    this.Callspsl_CreditCardAuthorizationLog_UPDATE(_Pinpad.OrderID, this.StatusForLog, 2 /*process step = CLOSE*/, MessageForCustomer); //close transaction with UNSUCCESSFUL AUTH

                    // additionalMessage is placed directly in front of the resource text with no
                    // separator, so callers supply their own spacing or punctuation.
                    MessageBox.Show(additionalMessage + ResManager.GetString(ResourceMessage.SalesCreditCardErrorMsg, this.MessageForCustomer), 
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return _result;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Attention pinpad void command separate in two parts: close and void.
        /// Not finished transaction must not receive void command. 
        /// The reason is transaction is not able to perform void command immediately after it violate original unity of authorization and capture. 
        /// </summary>
        public bool VoidProcessedTransaction()
        {
            // With more than one authorized card, each card is voided through VoidProcessedCard in
            // order, stopping at the first failure. With zero or one card, the single-order path
            // below runs on the terminal's current state.
            if (this._Slip.CardsAuthorized.Count > 1)
            {
                foreach (var card in this._Slip.CardsAuthorized)
                {
                    if (!VoidProcessedCard(card))
                        return false;
                }
                return true;
            }

            _event.Reset();
            // The mapping here tests IsCardPayment, unlike the authorize, capture and purchase
            // paths, which test IsCardPaymentSlip.
            var type = (ReceiptTypes)((byte)this._Slip.ReceiptType[0]);
            if (type == ReceiptTypes.Exchange)
            {
                if (this._Slip.IsCardPayment)
                {
                    type = ReceiptTypes.Sale;
                }
                else
                {
                    type = ReceiptTypes.Return;
                }
            }
            if (!this._Slip.IsCardPayment)
            {
                if (type == ReceiptTypes.Payment)
                {
                    type = ReceiptTypes.Return;
                }
            }

            // No SetOrderID runs here, so the void targets the terminal's current order id. That
            // same value is recorded by the success update below.
            string orderId = _Pinpad.OrderID;
            switch (type)
            {
                case ReceiptTypes.Payment:
                case ReceiptTypes.Sale:
                    _Pinpad.VoidPurchase((result, statusForLog, messageForCustomer) =>
                    {
                        this._result = result;
                        this.MessageForCustomer = messageForCustomer;
                        this.StatusForLog = statusForLog;
                        _event.Set();
                    });
                    break;
                case ReceiptTypes.Return:
                    _Pinpad.VoidReturn((result, statusForLog, messageForCustomer) =>
                    {
                        this._result = result;
                        this.MessageForCustomer = messageForCustomer;
                        this.StatusForLog = statusForLog;
                        _event.Set();
                    });
                    break;
            }
            do
            {
                Application.DoEvents();
            }
            while (!_event.WaitOne(100, true)); //wait until response is received
            // Only success updates the transaction log. A failed void shows no message and writes
            // no log row; the caller just gets false.
            if (_result)
            {
                this.CallCreditCardTransactionLogUpdateStatus(orderId, 4, 5 /**process step = PARAGON*/, MessageForCustomer); //update with SUCCESSFUL VOID
            }
            return _result;
        }

        /// <summary>
        /// Attention pinpad void command separate in two parts: close and void.
        /// Not finished transaction must not receive void command. 
        /// The reason is transaction is not able to perform void command immediately after it violate original unity of authorization and capture. 
        /// </summary>
        public bool VoidProcessedCard(CreditCardInfo card)
        {
            // Voids one captured card. Its amount and response data are loaded into the terminal
            // before the command, so the same terminal can void several cards in turn.
            _event.Reset();
            var type = (ReceiptTypes)((byte)this._Slip.ReceiptType[0]);
            if (type == ReceiptTypes.Exchange)
            {
                if (this._Slip.IsCardPayment)
                {
                    type = ReceiptTypes.Sale;
                }
                else
                {
                    type = ReceiptTypes.Return;
                }
            }
            if (!this._Slip.IsCardPayment)
            {
                if (type == ReceiptTypes.Payment)
                {
                    type = ReceiptTypes.Return;
                }
            }

            // Read before the command, as in VoidProcessedTransaction, because this path also sets
            // no new order id.
            string orderId = _Pinpad.OrderID;
            this._Pinpad.Amount = card.CreditAmount;
            this._Pinpad.RespSpecificData = card.ResponceSpecificData;
            // Cleared so that no transaction number left from an earlier card is sent with this
            // void.
            this._Pinpad.RespTransactionNo = null;
            switch (type)
            {
                case ReceiptTypes.Payment:
                case ReceiptTypes.Sale:
                    _Pinpad.VoidPurchase((result, statusForLog, messageForCustomer) =>
                    {
                        this._result = result;
                        this.MessageForCustomer = messageForCustomer;
                        this.StatusForLog = statusForLog;
                        _event.Set();
                    });
                    break;
                case ReceiptTypes.Return:
                    _Pinpad.VoidReturn((result, statusForLog, messageForCustomer) =>
                    {
                        this._result = result;
                        this.MessageForCustomer = messageForCustomer;
                        this.StatusForLog = statusForLog;
                        _event.Set();
                    });
                    break;
            }
            do
            {
                Application.DoEvents();
            }
            while (!_event.WaitOne(100, true)); //wait until response is received
            if (_result)
            {
                this.CallCreditCardTransactionLogUpdateStatus(orderId, 4, 5 /**process step = PARAGON*/, MessageForCustomer); //update with SUCCESSFUL VOID
            }
            return _result;
        }

        /// <summary>
        /// Pre-registers the sale in the transaction log. When cards were already authorized, the
        /// most recent card (the last in the list) supplies the amount, masked number, holder name
        /// and card type name. Each field falls back on its own to the terminal's value: a card
        /// whose CreditCardName is null still uses the terminal's CardHolderName.
        /// </summary>
        public bool InsertRecordIntoLog(ReceiptTypes type, ref string errMsg)
        {
            decimal? creditAmount = null;
            string creditCardNumberMasked = null;
            string creditCardName = null;
            string cardType = null;
            if (_Slip.CardsAuthorized.Count > 0)
            {
                // With two authorized cards, index 1 is used; earlier cards are not sent.
                var card = _Slip.CardsAuthorized[_Slip.CardsAuthorized.Count - 1];
                creditAmount = card.CreditAmount;
                creditCardNumberMasked = CreditCardInfo.GetCreditCardNumberMasked(card.CreditCardNumber);
                creditCardName = card.CreditCardName;
                // The card stores a type id; the terminal turns it into the name that is logged.
                cardType = this._Pinpad.GetCardNameById(card.CreditCardType);
            }

            var ok = this.CallPreRegisterSale(
                type,
                this._Slip.StoreID,
				this._Slip.TerminalID,
                this._Slip.GetOriginalItemsString(),
                this._Pinpad.OrderID,
                this._Pinpad.ID,
                creditAmount ?? this._Pinpad.Amount, 
                creditCardNumberMasked ?? this._Pinpad.CardNumberMasked,
                creditCardName ?? this._Pinpad.CardHolderName, 
                cardType ?? this._Pinpad.CardTypeName,
                ApplicationClient.Instance.UserName,
                out errMsg);

            // The server's message is shown here and also reaches the caller through the ref
            // parameter, because it is the out value of CallPreRegisterSale.
            if (!ok)
            {
                MessageBox.Show(errMsg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

			return ok;
        }

        /// <summary>
        /// Unlike InsertRecordIntoLog, this always uses the terminal's own values and also sends
        /// its EMV data. It returns the new row id, or -1 after showing the server's message.
        /// </summary>
        private int InsertRecordIntoAuthLog(ReceiptTypes type)
        {
            var errMsg = string.Empty;
            var logId = Callspsl_CreditCardAuthorizationLog_Insert(
                type,
                this._Slip.StoreID,
                this._Slip.TerminalID,
                this._Slip.GetOriginalItemsString(),
                this._Pinpad.OrderID,
                this._Pinpad.ID,
                this._Pinpad.Amount,
                this._Pinpad.CardNumberMasked,
                this._Pinpad.CardHolderName,
                this._Pinpad.CardTypeName,
                ApplicationClient.Instance.UserName,
                this._Pinpad.EMVData,
                out errMsg);
            if (logId == -1)
            {
                MessageBox.Show(errMsg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return logId;
        }

        /// <summary>
        /// Calls the two server methods with fixed literal values. A null slip and terminal are
        /// enough because both methods read only their arguments.
        /// </summary>
        public static void TestCallPreRegisterSale()
        {
            var dummy = new CreditCardTransactionProcessor(null, null);
            string errMsg;
            dummy.CallPreRegisterSale(ReceiptTypes.Sale, 1, "1", "^^^^^^^^", "12345678901234567890", 1, new decimal(0.01), "4040101020203030", "Test Holder", "VISA", "TESTUSER", out errMsg);
            dummy.CallCreditCardTransactionLogUpdateStatus("12345678901234567890", 1, 2, "");
        }

        /// <summary>
        /// Call sp_execute - spPreRegisterSale
        /// </summary>
        public bool CallPreRegisterSale(ReceiptTypes receiptType, int storeId, string terminalID, string soldItems, string transactionGuidID, int pinPadId, decimal amount, string creditCardNumber, string cardHolderName, string creditCardType, string createdUser, out string outputMessage)
        {
            // Sends spPreRegisterSale and reads its first result row. True means that row's
            // ErrorCode is 0. Any missing table or row, or a failed reply, gives false. Only
            // TerminalID, TransactionGuidID and CreatedUser are checked; an empty one throws
            // ArgumentException.
            if (string.IsNullOrEmpty(terminalID))
                throw new ArgumentException("terminalID is null or empty.", "terminalID");

            if (string.IsNullOrEmpty(transactionGuidID))
                throw new ArgumentException("transactionGuidID is null or empty.", "transactionGuidID");

            if (string.IsNullOrEmpty(createdUser))
                throw new ArgumentException("createdUser is null or empty.", "createdUser");

            var request = new wscommon.RequestMessage("sp_execute", "spPreRegisterSale");
            // The enum values are character codes, so Sale is sent as the one-letter string "S".
            request.addParameter("ReceiptType", Convert.ToString((char)(byte)receiptType));
            request.addParameter("StoreID", storeId);
            request.addParameter("TerminalID", terminalID);
            request.addParameter("pSoldItems", soldItems);
            request.addParameter("TransactionGuidID", transactionGuidID); //sp_pinpad_log.TransactionGuidID
            request.addParameter("PinPadID", pinPadId);
            request.addParameter("Amount", amount);
            request.addParameter("CreditCardNumber", creditCardNumber);
            request.addParameter("CardHolderName", cardHolderName);
            request.addParameter("CreditCardType", creditCardType);
            request.addParameter("CreatedUser", createdUser);
            request.addReturnTable("Result");

            // Stays empty on every false path except a nonzero ErrorCode, where the row's
            // ErrorMessage is returned.
            outputMessage = string.Empty;
            // The form exists only to send this request and wait for its reply, and it is disposed
            // right after.
            using (var frm = new ProcessorForm())
            {
                var response = frm.ProcessRequest(request.ToString());
                var responseMsg = wscommon.ResponseMessage.RestoreObject(response);

                if (frm.TryResponse(response))
                {
                    using (var dataSet = new DataSet())
                    {
                        // The reply's Data is parsed as DataSet XML; the first table's first row
                        // carries the result.
                        dataSet.ReadXml(new StringReader(responseMsg.Data));

                        if (dataSet.Tables.Count == 0)
                            return false;

                        if (dataSet.Tables[0].Rows.Count == 0)
                            return false;

                        try
                        {
                            var dataRow = dataSet.Tables[0].Rows[0];
                            // This is an unboxing cast, so the column must hold an int. DBNull or
                            // a long throws, which the catch turns into false.
                            var errorCode = (int)dataRow["ErrorCode"];
                            outputMessage = dataRow["ErrorMessage"] as string;
                            return errorCode == 0;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// spsl_CreditCardAuthorizationLog_Insert
        /// </summary>
        public int Callspsl_CreditCardAuthorizationLog_Insert(ReceiptTypes receiptType, int storeId, string terminalID, 
                                                              string soldItems, string transactionGuidID, int pinPadId, 
                                                              decimal amount, string creditCardNumber, 
                                                              string cardHolderName, string creditCardType, string createdUser, 
                                                              string emvData, out string outputMessage)
        {
            // Inserts an authorization log row and returns its CreditCardAuthorizationLogID, or -1
            // on any failure. Callers treat -1 as the failure marker. It uses the same argument
            // checks as CallPreRegisterSale.
            if (string.IsNullOrEmpty(terminalID))
                throw new ArgumentException("terminalID is null or empty.", "terminalID");

            if (string.IsNullOrEmpty(transactionGuidID))
                throw new ArgumentException("transactionGuidID is null or empty.", "transactionGuidID");

            if (string.IsNullOrEmpty(createdUser))
                throw new ArgumentException("createdUser is null or empty.", "createdUser");

            var request = new wscommon.RequestMessage("sp_execute", "spsl_CreditCardAuthorizationLog_Insert");

            string transType;
            // Sale 'S' and Payment 'P' give "C1"; every other type, Return 'R' or Exchange 'E',
            // gives "C3".
            if (Convert.ToString((char)(byte)receiptType) == "S" || Convert.ToString((char)(byte)receiptType) == "P")
            {
                transType = "C1";
            }
            else
            {
                transType = "C3";
            }
            request.addParameter("TransactionType", transType);
            request.addParameter("StoreID", storeId);
            request.addParameter("RegisterID", terminalID);
            request.addParameter("TransactionGuidID", transactionGuidID); //sp_pinpad_log.TransactionGuidID
            request.addParameter("PinPadID", pinPadId);
            request.addParameter("Amount", amount);
            request.addParameter("CreditCardNumber", creditCardNumber);
            request.addParameter("CardHolderName", cardHolderName);
            request.addParameter("CreditCardType", creditCardType);
            // A new row starts at status 1 and process step 1. Both are sent as long, as in the
            // UPDATE calls.
            request.addParameter("StatusID", 1L); //sp_pinpad_log.StatusID
            request.addParameter("ProcessStepID", 1L); //sp_pinpad_log.ProcessStepID
            request.addParameter("CreatedUser", createdUser);
            // The EmvData parameter is left out entirely when the terminal has none.
            if (emvData != null)
                request.addParameter("EmvData", emvData);

            request.addReturnTable("Result");

            outputMessage = string.Empty;
            using (var frm = new ProcessorForm())
            {
                var response = frm.ProcessRequest(request.ToString());
                var responseMsg = wscommon.ResponseMessage.RestoreObject(response);

                if (frm.TryResponse(response))
                {
                    using (var dataSet = new DataSet())
                    {
                        dataSet.ReadXml(new StringReader(responseMsg.Data));

                        if (dataSet.Tables.Count == 0)
                            return -1;

                        if (dataSet.Tables[0].Rows.Count == 0)
                            return -1;

                        try
                        {
                            var dataRow = dataSet.Tables[0].Rows[0];
                            // Same unboxing rule as ErrorCode: a non-int id throws and the catch
                            // returns -1.
                            return (int)dataRow["CreditCardAuthorizationLogID"];
                        }
                        catch
                        {
                            return -1;
                        }
                    }
                }
                else
                    return -1;
            }
        }

        /// <summary>
        /// Uses the terminal's current order id and status message, the last StatusForLog, and step
        /// 4.
        /// </summary>
        public bool CallCreditCardTransactionLogUpdateStatus()
        {
            return CallCreditCardTransactionLogUpdateStatus(this._Pinpad.OrderID, this.StatusForLog, 4, this._Pinpad.StatusMessage);
        }

        /// <summary>
        /// Unlike the overload above, the status here is fixed at 4 with step 5. It also sends
        /// _logId, so it applies to the row set by the latest authorize, capture or void.
        /// </summary>
        public bool Callspsl_CreditCardAuthorizationLog_UPDATE()
        {
            return Callspsl_CreditCardAuthorizationLog_UPDATE(this._Pinpad.OrderID, 4, 5, this._Pinpad.StatusMessage);
        }

        /// <summary>
        /// Updates status, step and gateway text for the row with this TransactionGuidID. True
        /// means only that ProcessorForm accepted the reply; no result data is read.
        /// </summary>
        public bool CallCreditCardTransactionLogUpdateStatus(string transactionGuidID, int statusID, int processStepID, string respMessage)
        {
            if (string.IsNullOrEmpty(transactionGuidID))
                throw new ArgumentException("transactionGuidID is null or empty.", "transactionGuidID");

            var request = new wscommon.RequestMessage("sp_execute", "spCreditCardTransactionLogUpdateStatus");
            request.addParameter("TransactionGuidID", transactionGuidID); //sp_pinpad_log.TransactionGuidID
            request.addParameter("StatusID", (long)statusID);
            request.addParameter("ProcessStepID", (long)processStepID);
            request.addParameter("Gateway_response", respMessage);

            using (var frm = new ProcessorForm())
            {
                var response = frm.ProcessRequest(request.ToString());

                if (frm.TryResponse(response))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same update against the authorization log. It also depends on _logId, which must already
        /// point at the right row.
        /// </summary>
        public bool Callspsl_CreditCardAuthorizationLog_UPDATE(string transactionGuidID, int statusID, int processStepID, string respMessage)
        {
            if (string.IsNullOrEmpty(transactionGuidID))
                throw new ArgumentException("transactionGuidID is null or empty.", "transactionGuidID");

            var request = new wscommon.RequestMessage("sp_execute", "spsl_CreditCardAuthorizationLog_UPDATE");
            request.addParameter("TransactionGuidID", transactionGuidID); //sp_pinpad_log.TransactionGuidID
            request.addParameter("StatusID", (long)statusID);
            request.addParameter("ProcessStepID", (long)processStepID);
            request.addParameter("Gateway_response", respMessage);
            request.addParameter("CreditCardAuthorizationLogID", this._logId);

            using (var frm = new ProcessorForm())
            {
                var response = frm.ProcessRequest(request.ToString());

                if (frm.TryResponse(response))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Each value is the character code of a letter, so a slip's first character casts straight
        /// to a member and back to the letter sent to the server.
        /// </summary>
        public enum ReceiptTypes : byte
        {
            Sale = (byte)'S',
            Return = (byte)'R',
            Exchange = (byte)'E',
            Payment = (byte)'P',
        }
    }

    /// <summary>
    /// A WirelessBaseForm used only as a request channel. Each server call in this file creates one
    /// in a using block and sends a single request through it.
    /// </summary>
    internal class ProcessorForm : WirelessBaseForm
    {
        private AutoResetEvent _event;
        private string _msg;

        public ProcessorForm()
        {
            this._event = new AutoResetEvent(false);
            // Closes the wait handle together with the form, so a disposed form releases its
            // event.
            this.Disposed += (s, e) => this._event.Close();
        }

        /// <summary>
        /// Sends msg and returns the raw reply. It blocks while pumping messages every 100 ms until
        /// OnResponse fires, with no timeout. The reset first means only a reply to this request
        /// can end the wait.
        /// </summary>
        public string ProcessRequest(string msg)
        {
            _event.Reset();

            base.SendRequest(new onResponseFunctionPointer(this.OnResponse), msg);
            do
            {
                Application.DoEvents(); //UI theads needs to process incoming messages
            }
            while (!_event.WaitOne(100, true)); //wait until response is received

            return _msg;
        }

        /// <summary>
        /// Stores the reply before setting the event, so ProcessRequest never wakes to see an old
        /// value.
        /// </summary>
        public void OnResponse(string response)
        {
            this._msg = response;
            this._event.Set();
        }
    }
}
