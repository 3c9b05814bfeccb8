/*
 * Colors the variance total crimson when it is non-zero and in normal window text when it is zero;
 * only the disabled-state fore color is changed.
 */
using System;
using System.Drawing;

namespace ValnoLia.Client.POSClosing.Close
{
    class RedTotalService : CloseRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.currencyVarianceTotal.ValueChanged += VarianceTotal_ValueChanged;
        }

        private void VarianceTotal_ValueChanged(object sender, EventArgs e)
        {
            Screen.currencyVarianceTotal.Appearance.ForeColorDisabled =
                Screen.currencyVarianceTotal.Value == 0
                ? SystemColors.WindowText
                : Color.Crimson;
        }
    }
}
