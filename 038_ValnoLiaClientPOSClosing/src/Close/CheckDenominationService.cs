/*
 * Decides whether the cash row's ManualCount cell may be typed into directly, based on a
 * configuration flag and the total already counted through denominations. It finds the grid row
 * bound to the cash reconcile object by reference and sets that cell's activation and tooltip; if
 * no row matches, nothing changes.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Contract.POSClosing;
using ValnoLia.Client.POSClosing.Properties;

namespace ValnoLia.Client.POSClosing.Close
{
    class CheckDenominationService : CloseRegisterServiceBase
    {
        private const int CashReconcileId = 1;

        public override void Invoke()
        {
            bool isDenominationAllowed = false;
            var totalAmount = Document.Denominations.Totals.Total;

            var displayDenominationCount =
                (bool) MelreVex.Wireless.Client.Config.GetConfigurationParameter(
                    "CashRegister.DenominationCount");
            // Direct editing is allowed only when denomination counting is configured off and
            // nothing has been counted yet. For example, a total of 0 with the flag false allows
            // editing, while a total of 12.50 leaves the cell activate-only.
            if (!displayDenominationCount && totalAmount == 0)
            {
                isDenominationAllowed = true;
            }

            var cash = Document.Reconciles.GetById(CashReconcileId);
            UltraGridRow row = null;

            foreach (UltraGridRow candidate in Screen.gridReconcilation.Rows)
            {
                if (candidate.ListObject == cash)
                {
                    row = candidate;
                    break;
                }
            }

            if (row == null) return;

            row.Cells["ManualCount"].Activation =
                isDenominationAllowed ? Activation.AllowEdit : Activation.ActivateOnly;

            // The tooltip appears only in the locked case caused by an existing count; with the
            // flag true the cell is locked and has no tooltip.
            row.Cells["ManualCount"].ToolTipText = 
                !displayDenominationCount && totalAmount > 0 ? Properties.Resources.DenominationCountTooltip : string.Empty;
        }
    }
}
