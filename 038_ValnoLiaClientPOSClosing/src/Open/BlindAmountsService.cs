/*
 * For users without the item permission, hides the system count and variance behind a mask and
 * shows a warning picture when the absolute variance exceeds a configured limit. OnInitialized
 * sets which controls are visible once, then hooks the manual-count editor so that validating,
 * leaving or losing focus re-runs Invoke. Both configuration values are read on first use and
 * cached for the service's lifetime.
 */
using System;
using System.ComponentModel;
using wscommon;
using MelreVex.Wireless.Client;
using MelreVex.Wireless;

namespace ValnoLia.Client.POSClosing.Open
{
    class BlindAmountsService : OpenRegisterServiceBase
    {
        /// <summary>
        /// Shown in place of the hidden amounts in both the variance label and the blind
        /// system-count editor.
        /// </summary>
        private const string MaskEmpty = "******.**";
        /// <summary>
        /// Null means not yet read; each getter fills its field on the first call and reuses it
        /// afterwards.
        /// </summary>
        private decimal? _varianceBlindLimit = null;
        private bool? _isShowBlindVarianceLabel = null;
        private const int CashRowId = 0;

        protected override void OnInitialized()
        {
            Screen.currencyManualCount.Validating += CurrencyManualCount_Validating;
            Screen.currencyManualCount.Leave += CurrencyManualCount_Leave;
            Screen.currencyManualCount.LostFocus += CurrencyManualCount_Leave;
            Screen.textCurrencyLabel.Visible = IsPermissionGranted();
            Screen.labelVarianceBlindMask.Visible = !IsPermissionGranted();
            Screen.labelVarianceBlindMask.Text = MaskEmpty;
            Screen.currencySystemCountBlind.Visible = !IsPermissionGranted();
            Screen.currencySystemCountBlind.MaskInput = MaskEmpty;
            Invoke();
        }

        public override void Invoke()
        {
            // Users with the permission see the real variance, so the warning picture is left
            // untouched for them.
            if (IsPermissionGranted()) return;
            Screen.pictureBoxCashVariance.Visible = false;

            // The comparison is strict on the absolute value. With a limit of 10, a variance of
            // -10 hides the picture and -10.01 shows it, but only when the show setting is true.
            if (Math.Abs(Document.Variance) > GetVarianceBlindLimit() && IsShowBlindVarianceLabel())
            {
                Screen.pictureBoxCashVariance.Visible = true;
            }
        }

        private bool IsPermissionGranted()
        {
            return WirelessClient.ApplicationClient.ItemPermission("M07701") == Accessible.allow;
        }

        private bool IsShowBlindVarianceLabel()
        {
            if (!_isShowBlindVarianceLabel.HasValue)
            {
                _isShowBlindVarianceLabel = (bool)Config.GetConfigurationParameter("Sales.ShowBlindVariance");
            }
            return _isShowBlindVarianceLabel.Value;
        }

        private decimal GetVarianceBlindLimit()
        {
            if (!_varianceBlindLimit.HasValue)
            {
                _varianceBlindLimit = (decimal)Config.GetConfigurationParameter("Sales.BlindVarianceLimit");
            }
            return _varianceBlindLimit.Value;
        }

        private void CurrencyManualCount_Validating(object sender, CancelEventArgs e)
        {
            Invoke();
        }

        private void CurrencyManualCount_Leave(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
