/*
 * Decides whether the cash reconciliation row's ManualCount cell can be typed into directly.
 * Typing is allowed only when denomination counting is off in configuration and the counted
 * denomination total is zero. Otherwise the cell is activate-only, and its value has to come from
 * the denomination dialog. A tooltip appears when counting is off but a positive counted total
 * already exists.
 */
using ValnoLia.Client.POSClosing.Properties;
using ValnoLia.Contract.POSClosing;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class CheckDenominationEditService : EditRegisterServiceBase
    {
        public override void Invoke()
        {
            // Values.
            bool enable = false;

            decimal countedAmount = Document.Denominations.Totals.Total;
            bool denominate = (bool) Config.GetConfigurationParameter("CashRegister.DenominationCount");

            if (!denominate && countedAmount == 0M)
            {
                enable = true;
            }

            // Grid source.
            ReconcileEditInfo reconcile = Document.Reconciles.GetById(1);

            // Get row in grid.
            UltraGridRow rowTotal = null;

            foreach (UltraGridRow row in Screen.gridReconcilation.Rows)
            {
                // Grid rows are bound to the reconciliation objects, so the row is found by
                // reference identity.
                if ( ReferenceEquals(row.ListObject, reconcile) )
                {
                    rowTotal = row;
                    break;
                }
            }

            // Nothing found?
            if (rowTotal == null)
            {
                // If no grid row is bound to reconciliation ID 1, the cell settings are left
                // unchanged.
                return;
            }

            // And now - edit row.
            rowTotal.Cells["ManualCount"].Activation = (enable ? Activation.AllowEdit : Activation.ActivateOnly);
            rowTotal.Cells["ManualCount"].ToolTipText = !denominate && countedAmount > 0M ? Properties.Resources.DenominationCountTooltip : string.Empty;
        }
    }
}
