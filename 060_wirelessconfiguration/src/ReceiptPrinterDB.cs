/*
 * Machine-scoped twin of ReceiptPrinter with the same four ReceiptDesclaminer slots, plus a
 * TerminalExported flag. The array is built on first access and then reused, so each named
 * property always returns the same object.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----ReceiptPrinter DB------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Machine)]
    public class ReceiptPrinterDB
    {
        /// <summary>
        /// Null until the first read of ReceiptDesclaminers.
        /// </summary>
        private ReceiptDesclaminer[] _receiptDesclaminers;
        /// <summary>
        /// Fills all four slots at once, so indexes 0 to 3 are valid before any named property
        /// reads them.
        /// </summary>
        private ReceiptDesclaminer[] ReceiptDesclaminers
        {
            get
            {
                if (this._receiptDesclaminers == null)
                {
                    this._receiptDesclaminers = new ReceiptDesclaminer[]
                    {
                        new ReceiptDesclaminer(),
                        new ReceiptDesclaminer(),
                        new ReceiptDesclaminer(),
                        new ReceiptDesclaminer()
                    };
                }
                return this._receiptDesclaminers;
            }
        }

        /// <summary>
        /// Fixed index 0 with no setter; the object can be changed but not swapped.
        /// </summary>
        public ReceiptDesclaminer FirstReceiptDesclaminer
        {
            get
            {
                return this.ReceiptDesclaminers[0];
            }
        }
        public ReceiptDesclaminer SecondReceiptDesclaminer
        {
            get
            {
                return this.ReceiptDesclaminers[1];
            }
        }
        /// <summary>
        /// Slot 2 is a ReceiptDesclaminer despite its name.
        /// </summary>
        public ReceiptDesclaminer IncludeSignature
        {
            get
            {
                return this.ReceiptDesclaminers[2];              
            }
        }
        /// <summary>
        /// Index 3, the last slot.
        /// </summary>
        public ReceiptDesclaminer FinancingReceiptDesclaminer
        {
            get
            {
                return this.ReceiptDesclaminers[3];
            }
        }

        public bool IsNew = false;
        /// <summary>
        /// Starts as false.
        /// </summary>
        public bool TerminalExported = false;
    }

}
