/*
 * Subscribes the editor's named controls to their change, load and click handlers when the control
 * finishes initializing, so each user edit reaches a handler. Each text box, date picker, combo
 * box, check box and button gets its own handler, except that all four date pickers share one
 * Loaded handler and the print-with combo uses a general selection handler.
 */
using System;
using System.Windows.Controls;

namespace ValnoLia.Client.Coupons.UI {
    public partial class CouponEditor : UserControl {
        #region event wiring

        protected override void OnInitialized(EventArgs e) {
            base.OnInitialized(e);
            // Runs once per instance after the named controls exist; calling it again would
            // subscribe every handler a second time, so each would fire twice.
            ConnectEventHandlers();
        }

        private void ConnectEventHandlers() {
            txtName.TextChanged += txtName_TextChanged;

            dtpEffectiveDaysFrom.Loaded += DatePicker_Loaded;
            dtpEffectiveDaysFrom.SelectedDateChanged += dtpEffectiveDaysFrom_SelectedDateChanged;
            dtpEffectiveDaysTo.Loaded += DatePicker_Loaded;
            dtpEffectiveDaysTo.SelectedDateChanged += dtpEffectiveDaysTo_SelectedDateChanged;

            cmbValueFormat1.SelectionChanged += cmbValueFormat1_SelectionChanged;
            cmbValueFormat2.SelectionChanged += cmbValueFormat2_SelectionChanged;
            cmbLimit.SelectionChanged += cmbLimit_SelectionChanged;

            // Click is not raised when IsChecked is set from code, so these handlers respond to
            // user toggles.
            chkAutoApplied.Click += chkAutoApplied_Click;
            chkMultipleApplying.Click += chkMultipleApplying_Click;
            chkMultipleApplyingPerProd.Click += chkMultipleApplyingPerProd_Click;

            cmbProductCriteria.SelectionChanged += cmbProductCriteria_SelectionChanged;
            cmbCarriers.SelectionChanged += cmbCarriers_SelectionChanged;
            cmbProductCriteriaAdditional.SelectionChanged += cmbProductCriteriaAdditional_SelectionChanged;
            cmbCarriersDiscounted.SelectionChanged += cmbCarriersDiscounted_SelectionChanged;

            cmbPrintWith.SelectionChanged += SelectionChanged;
            dtpPrintingDaysFrom.Loaded += DatePicker_Loaded;
            dtpPrintingDaysFrom.SelectedDateChanged += dtpPrintingDaysFrom_SelectedDateChanged;
            dtpPrintingDaysTo.Loaded += DatePicker_Loaded;
            dtpPrintingDaysTo.SelectedDateChanged += dtpPrintingDaysTo_SelectedDateChanged;

            btnHelp.Click += btnHelp_Click;
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;
        }

        #endregion
    }
}
