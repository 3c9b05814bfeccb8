/*
 * User-group receipt settings holding four ReceiptDesclaminer slots behind named read-only
 * properties, plus an IsNew flag. The class is internal. The array is created on first access, and
 * every property then returns the same object, so a change made through one read is seen by later
 * reads.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----ReceiptPrinter------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.UserGroup)]
    class ReceiptPrinter
    {
        /// <summary>
        /// Null until ReceiptDesclaminers is first read.
        /// </summary>
        private ReceiptDesclaminer[] _receiptDesclaminers;
        /// <summary>
        /// Creates all four slots together on first read, so every index from 0 to 3 exists before
        /// any named property uses it.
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
        /// Each named property returns a fixed index and has no setter; callers change the returned
        /// object but cannot replace it.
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
        /// Despite the name, slot 2 is a ReceiptDesclaminer, not a bool.
        /// </summary>
        public ReceiptDesclaminer IncludeSignature
        {
            get
            {
                return this.ReceiptDesclaminers[2];
            }
        }
        /// <summary>
        /// Slot 3, the last one; the array has exactly four elements.
        /// </summary>
        public ReceiptDesclaminer FinancingReceiptDesclaminer
        {
            get
            {
                return this.ReceiptDesclaminers[3];
            }
        }
        public bool IsNew = false;
    }

}
