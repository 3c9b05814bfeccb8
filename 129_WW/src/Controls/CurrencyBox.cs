using System;
using Infragistics.Win.UltraWinEditors;

namespace WW.Controls
{
    /// <summary>
    /// An amount-of-money editor: the currency editor with a reset to its default amount.
    /// </summary>
    public class CurrencyBox : UltraCurrencyEditor
    {
        /// <summary>
        /// Puts the editor back to its default value: empty when it accepts no value, else zero.
        /// </summary>
        public void ResetValue()
        {
            if (Nullable)
            {
                ValueObject = null;
            }
            else
            {
                Value = 0m;
            }
        }
    }
}
