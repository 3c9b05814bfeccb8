/*
 * Switches the close-register screen between showing real system counts and variances and showing
 * them masked. The choice depends on whether the user's item permission check returns anything
 * other than Accessible.No. At initialization it sets which grid columns and labels are visible
 * and hooks the reconcile totals' PropertyChanged event, so each totals change reruns Invoke.
 * Invoke does nothing for a permitted user. For any other user it overwrites the blind cells with
 * the mask, and it shows the cash variance picture when the cash row's absolute variance exceeds a
 * configured limit and a configured flag allows it.
 */
using System;
using ValnoLia.Contract.POSClosing;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class BlindAmountsService : CloseRegisterServiceBase
    {
        private const string MaskEmpty = "******.**";
        /// <summary>
        /// Both configuration values are read on first use and then kept for the life of this
        /// service instance.
        /// </summary>
        private decimal? _varianceBlindLimit;
        private bool? _isShowBlindVarianceLabel;
        private const int CashRowId = 1;


        protected override void OnInitialized()
        {
            Screen.Document.Reconciles.Totals.PropertyChanged += Totals_PropertyChanged;
            ColumnsCollection columns = Screen.gridReconcilation.DisplayLayout.Bands[0].Columns;

            // The real and blind columns are exact opposites: a permitted user sees SystemCount
            // and Variance, and any other user sees only the Blind columns.
            columns["SystemCount"].Hidden = columns["Variance"].Hidden = !IsPermissionGranted();
            columns["SystemCountBlind"].Hidden = columns["VarianceBlind"].Hidden = IsPermissionGranted();
            Screen.labelVarianceTotalBlind.Visible = !IsPermissionGranted();
            Screen.labelVarianceTotalBlind.Text = MaskEmpty;
            Screen.currencyVarianceTotal.Visible = IsPermissionGranted();
            Screen.labelSystemCountBlind.Visible = !IsPermissionGranted();
            Screen.labelSystemCountBlind.Text = MaskEmpty;
            Screen.currencySystemTotal.Visible = IsPermissionGranted();

            // This can only turn the X report button off; a button that is already disabled stays
            // disabled.
            if (Screen.buttonXReport.Enabled)
            {
                Screen.buttonXReport.Enabled = IsPermissionGranted();
            }
        }

        public override void Invoke()
        {          
            if (IsPermissionGranted()) return;

            // The picture is hidden first so that it reappears only if this pass finds a
            // qualifying cash row. For example, with a limit of 5, a cash variance of -7.50 gives
            // an absolute value of 7.50, which is greater than 5, so the picture shows.
            Screen.pictureBoxCashVariance.Visible = false;
            foreach (UltraGridRow row in Screen.gridReconcilation.Rows)
            {
                // The casts need Variance to hold a boxed decimal and ID a boxed int; any other
                // type throws InvalidCastException.
                decimal variance = Math.Abs((decimal) row.Cells["Variance"].Value);
                int recordType = (int) row.Cells["ID"].Value;

                if (variance > GetVarianceBlindLimit() && IsShowBlindVarianceLabel() && recordType == CashRowId)
                {
                    Screen.pictureBoxCashVariance.Visible = true;
                }

                row.Cells["VarianceBlind"].Value = MaskEmpty;
                row.Cells["SystemCountBlind"].Value = MaskEmpty;
            }           
        }

        private bool IsPermissionGranted()
        {
            return WirelessClient.ApplicationClient.ItemPermission("M07701") != wscommon.Accessible.No;
        }

        private bool IsShowBlindVarianceLabel()
        {
            if (!_isShowBlindVarianceLabel.HasValue)
            {
                _isShowBlindVarianceLabel =
                    (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.ShowBlindVariance");
            }
            return _isShowBlindVarianceLabel.Value;
        }

        private decimal GetVarianceBlindLimit()
        {
            if (!_varianceBlindLimit.HasValue)
            {
                _varianceBlindLimit =
                    (decimal)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.BlindVarianceLimit");
            }
            return _varianceBlindLimit.Value;
        }

        private void Totals_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Invoke();
        }
    }
}
