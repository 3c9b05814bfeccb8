/*
 * Hides real system counts and variances from users who lack one item permission, showing the
 * fixed mask "******.**" in their place. OnInitialized runs once: it picks which grid columns,
 * total labels and currency controls are visible, and it subscribes to Totals changes so that
 * Invoke runs again whenever a total changes. Invoke writes the mask into every row's blind cells.
 * It also shows the cash-variance picture when the cash row's absolute variance is above a
 * configured limit and a config flag allows it. Both config values are read on first use and then
 * cached in nullable fields for the life of the service.
 */
using System;
using System.ComponentModel;
using wscommon;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class BlindAmountsEditService : EditRegisterServiceBase
    {
        const string MaskEmpty = "******.**";
        /// <summary>
        /// Null until GetVarianceBlindLimit first reads configuration; later calls reuse the cached
        /// value.
        /// </summary>
        decimal? _varianceBlindLimit;
        bool? _isShowBlindVarianceLabel;
        /// <summary>
        /// Reconciliation row ID treated as cash; only this row can make the cash-variance picture
        /// visible.
        /// </summary>
        const int CashRowId = 1;

        protected override void OnInitialized()
        {
            // Run invocation if helpers are changed.
            Screen.Document.Reconciles.Totals.PropertyChanged += Totals_PropertyChanged;

            // Show real or blind values.
            ColumnsCollection columns = Screen.gridReconcilation.DisplayLayout.Bands[0].Columns;
            // The real and blind column pairs are set from the same permission check, so exactly
            // one pair is visible at a time.
            columns["SystemCount"].Hidden = columns["Variance"].Hidden = !IsPermissionGranted();
            columns["SystemCountBlind"].Hidden = columns["VarianceBlind"].Hidden = IsPermissionGranted();

            // Blind cash variance total.
            Screen.labelVarianceTotalBlind.Visible = !IsPermissionGranted();
            Screen.labelVarianceTotalBlind.Text = MaskEmpty;
            Screen.currencyVarianceTotal.Visible = IsPermissionGranted();

            // Blind cash system total.
            Screen.labelSystemCountBlind.Visible = !IsPermissionGranted();
            Screen.labelSystemCountBlind.Text = MaskEmpty;
            Screen.currencySystemTotal.Visible = IsPermissionGranted();

            // Blind X-report button.
            if (Screen.buttonXReport.Enabled)
            {
                // Can only disable the button: a button that starts disabled stays disabled even
                // when permission is granted.
                Screen.buttonXReport.Enabled = IsPermissionGranted();
            }
        }

        public override void Invoke()
        {
            // If permission is granted, real amounts are shown.
            if (IsPermissionGranted())
            {
                // Permitted users see the real columns, so no masking is needed and the picture is
                // left as it is.
                return;
            }

            // Let's blind amounts.
            Screen.pictureBoxCashVariance.Visible = false;

            // The picture was hidden just above, so it ends up visible only if some row in this
            // pass meets the condition.
            foreach (UltraGridRow row in Screen.gridReconcilation.Rows)
            {
                // Get values.
                decimal variance = Math.Abs( (decimal) row.Cells["Variance"].Value );
                int    iD        = (int) row.Cells["ID"].Value;

                // Cash: variance check.
                if (variance > GetVarianceBlindLimit() && IsShowBlindVarianceLabel() && iD == CashRowId)
                {
                    // Because of short-circuiting, the config flag is only read once some row's
                    // variance is above the limit.
                    Screen.pictureBoxCashVariance.Visible = true;
                }

                // Variance.
                row.Cells["VarianceBlind"].Value = MaskEmpty;

                // System count.
                row.Cells["SystemCountBlind"].Value = MaskEmpty;
            }
        }

        bool IsPermissionGranted()
        {
            return WirelessClient.ApplicationClient.ItemPermission("M07701") == Accessible.Permited;
        }

        bool IsShowBlindVarianceLabel()
        {
            if (!_isShowBlindVarianceLabel.HasValue)
            {
                // The cast requires the configuration value to be a boxed bool; any other type
                // throws InvalidCastException.
                _isShowBlindVarianceLabel = (bool)Config.GetConfigurationParameter("Sales.ShowBlindVariance");
            }

            return _isShowBlindVarianceLabel.Value;
        }

        decimal GetVarianceBlindLimit()
        {
            if (!_varianceBlindLimit.HasValue)
            {
                _varianceBlindLimit = (decimal)Config.GetConfigurationParameter("Sales.BlindVarianceLimit");
            }

            return _varianceBlindLimit.Value;
        }

        void Totals_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs on any Totals property change, whichever property changed.
            Invoke();
        }
    }
}
