/*
 * Shows the variance total's disabled text in crimson whenever its value is nonzero and in the
 * system window-text color at exactly zero, checked again on each value change.
 */
using System;
using System.Drawing;

namespace ValnoLia.Client.POSClosing.Close
{
    class RedTotalEditService : EditRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.currencyVarianceTotal.ValueChanged += VarianceTotal_ValueChanged;
        }

        void VarianceTotal_ValueChanged(object sender, EventArgs e)
        {
            Screen.currencyVarianceTotal.Appearance.ForeColorDisabled = Screen.currencyVarianceTotal.Value == 0M ? SystemColors.WindowText : Color.Crimson;
        }
    }
}
