/*
 * Colors the variance text crimson whenever the document's variance is nonzero, and the normal
 * window text color when it is zero, rechecking on every text change.
 */
using System;
using System.Drawing;

namespace ValnoLia.Client.POSClosing.Open
{
    class VarianceColorer : OpenRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.textCurrencyLabel.TextChanged += Value_Changed;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            Screen.textCurrencyLabel.Appearance.ForeColor = Document.Variance != 0 ? Color.Crimson : SystemColors.WindowText;
        }
    }
}
