// Stand-in for Nst.dll, the Moneris pin pad library (not the original library): Terminal, its
// receipts and events. The pin pad with the payment host behind it is Terminal.Pad (a test or a
// simulator): it answers each command with its receipt. With none plugged in, Initialize only checks
// that the pin pad's port can be opened, and every command ends with a receipt saying the pin pad did
// not answer.
using System;
using System.IO.Ports;
using System.Threading;

namespace Nst
{
    /// <summary>Language of the pin pad's prompts.</summary>
    public enum Language
    {
        CANADIAN_E,
        CANADIAN_F,
    }

    /// <summary>Called when the terminal is ready for commands.</summary>
    public delegate void TerminalReadyHandler();

    /// <summary>Called with the receipt of a finished command.</summary>
    public delegate void ReceiptReadyHandler(TerminalReceipt receipt);

    /// <summary>Raised when the pin pad shows a prompt.</summary>
    public delegate void SpedDisplayEventHandler(object sender, SpedDisplayEventArgs e);

    /// <summary>Raised when the pin pad powers up.</summary>
    public delegate void SpedPowerUpEventHandler(object sender, EventArgs e);

    /// <summary>The prompt the pin pad shows.</summary>
    public class SpedDisplayEventArgs : EventArgs
    {
        internal SpedDisplayEventArgs(string display)
        {
            Display = display;
        }

        public string Display { get; }
    }

    /// <summary>Errors of terminal commands.</summary>
    public class TerminalException : Exception
    {
        public enum ErrorCodes
        {
            eNone,
            eReadTimeout,
        }
    }

    /// <summary>
    /// The outcome of a terminal command: the error (eNone when the pin pad and the host answered)
    /// and what the host answered.
    /// </summary>
    public class TerminalReceipt
    {
        public TerminalException.ErrorCodes ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string Completed { get; set; }
        public string ResponseCode { get; set; }
        public string IsoCode { get; set; }
        public string Message { get; set; }
        public string OrderId { get; set; }
        public string TransactionNo { get; set; }
        public string AuthCode { get; set; }
        public string TransType { get; set; }
        public string Pan { get; set; }
        public string PanEntry { get; set; }
        public string CardType { get; set; }
        public string AccountType { get; set; }
        public string RefNum { get; set; }
        public string Ecom { get; set; }
        public string AppLabel { get; set; }
        public string Aid { get; set; }
        public string TvrARQC { get; set; }
        public string CvmIndicator { get; set; }
        public string ARQC { get; set; }
        public string TvrTCACC { get; set; }
        public string TCACC { get; set; }
        public string MCEmvData1 { get; set; }
        public string MCEmvData2 { get; set; }
        public string MCEmvData3 { get; set; }
    }

    /// <summary>
    /// A Moneris pin pad on the serial port SpedCommPort, sending to the payment host Host for the
    /// store StoreId with ApiToken. Commands return at once and report through their handler, on a
    /// worker thread.
    /// </summary>
    public class Terminal
    {
        private readonly TerminalReadyHandler _readyHandler;
        private readonly Language _language;
        private bool _initialized;

        public Terminal(Language language, TerminalReadyHandler readyHandler)
        {
            _language = language;
            _readyHandler = readyHandler;
        }

        public string SpedCommPort { get; set; }
        /// <summary>Seconds to wait for the pin pad to answer a command; 0 waits without end.</summary>
        public int CommandTimeout { get; set; }
        /// <summary>Seconds the pin pad waits for the customer; 0 waits without end.</summary>
        public int PromptTimeout { get; set; }
        public int MaxSwipes { get; set; }
        public bool Tip { get; set; }
        public string Host { get; set; }
        public string StoreId { get; set; }
        public string ApiToken { get; set; }

        /// <summary>
        /// The pin pad on the port, with the payment host behind it: it answers a command (its name,
        /// the order id and the amount) with the command's receipt, or null for no answer. Null when no
        /// pin pad is plugged in.
        /// </summary>
        public static Func<string, string, string, TerminalReceipt> Pad { get; set; }

        public event SpedDisplayEventHandler SpedDisplayEvent;
        public event SpedPowerUpEventHandler SpedPowerUpEvent;

        /// <summary>
        /// Checks that the pin pad's port can be opened where no Pad is plugged in (throws when it
        /// cannot), then reports the terminal ready.
        /// </summary>
        public void Initialize()
        {
            if (string.IsNullOrEmpty(SpedCommPort))
                throw new InvalidOperationException("No pin pad port is set.");

            if (Pad == null)
            try
            {
                using (var port = new SerialPort(SpedCommPort))
                {
                    port.Open();
                    port.Close();
                }
            }
            catch (Exception ex) when (!(ex is InvalidOperationException))
            {
                throw new System.IO.IOException("The pin pad port " + SpedCommPort + " can not be opened: " + ex.Message, ex);
            }
            _initialized = true;
            _readyHandler?.Invoke();
        }

        /// <summary>Ends the terminal's use of the pin pad.</summary>
        public void Close()
        {
            _initialized = false;
        }

        public void KeyExchange(ReceiptReadyHandler handler)
        {
            Run("KeyExchange", null, null, handler);
        }

        public void Purchase(string orderId, string amount, string pan, string expiryDate, string field5, string field6, string code, string field8, ReceiptReadyHandler handler)
        {
            Run("Purchase", orderId, amount, handler);
        }

        public void PurchaseCorrection(string orderId, string transactionNo, string amount, string pan, string expiryDate, string field6, string code, string field8, ReceiptReadyHandler handler)
        {
            Run("PurchaseCorrection", orderId, amount, handler);
        }

        public void Refund(string orderId, string transactionNo, string amount, string pan, string expiryDate, string field6, string code, string field8, ReceiptReadyHandler handler)
        {
            Run("Refund", orderId, amount, handler);
        }

        public void IndRefund(string orderId, string amount, string pan, string expiryDate, string field5, string field6, string code, string field8, ReceiptReadyHandler handler)
        {
            Run("IndRefund", orderId, amount, handler);
        }

        /// <summary>Reads the MasterCard EMV diagnostic data (MCEmvData1-3 of the receipt).</summary>
        public void MCEmvData(ReceiptReadyHandler handler)
        {
            Run("MCEmvData", null, null, handler);
        }

        /// <summary>
        /// The pin pad's receipt; without a pin pad or its answer the command ends with eReadTimeout,
        /// at once.
        /// </summary>
        private void Run(string command, string orderId, string amount, ReceiptReadyHandler handler)
        {
            var pad = Pad;
            var receipt = (_initialized && pad != null ? pad(command, orderId, amount) : null) ?? new TerminalReceipt
            {
                ErrorCode = TerminalException.ErrorCodes.eReadTimeout,
                ErrorMessage = _initialized
                    ? "The pin pad on " + SpedCommPort + " did not answer."
                    : "The terminal is not initialized.",
                Completed = "false",
                OrderId = orderId,
            };
            if (handler != null)
                ThreadPool.QueueUserWorkItem(state => handler(receipt));
        }
    }
}
