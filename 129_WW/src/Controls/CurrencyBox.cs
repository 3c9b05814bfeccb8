using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace WW.Controls
{
    /// <summary>
    /// An amount-of-money editor: the currency editor with a reset to its default amount.
    /// </summary>
    public class CurrencyBox : UltraCurrencyEditor
    {
        /// <summary>
        /// Raised when the editor is entered, before it goes into edit mode. Setting Cancel keeps
        /// the editor out of edit mode: the focus moves on to the next control.
        /// </summary>
        public event CancelEventHandler BeforeEnterEditMode;

        protected override void OnEnter(EventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            if (BeforeEnterEditMode != null)
            {
                BeforeEnterEditMode(this, args);
            }
            base.OnEnter(e);
            if (args.Cancel && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
            }
        }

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
