/*
 * Sets a column's input mask each time one of its cells is about to activate, allowing a minus
 * sign only on certain rows.
 */
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Contract.POSClosing;

namespace ValnoLia.Client.POSClosing.Close
{
    class GridMaskService : CloseRegisterServiceBase
    {
        private const int RecordTypeCreditCard = 2;
        private const int RecordTypeDebitCard = 12;

        protected override void OnInitialized()
        {
            Screen.gridReconcilation.BeforeCellActivate += Grid_BeforeCellActivate;
        }

        private void Grid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            var reconcile = e.Cell.Row.ListObject as ReconcileInfo;
            // Credit card (2) rows, debit card (12) rows and rows with IsSystem false get the
            // signed mask. Other rows, and rows not bound to ReconcileInfo, get the unsigned mask.
            if (reconcile != null && 
                        (reconcile.ID == RecordTypeCreditCard || reconcile.ID == RecordTypeDebitCard || reconcile.IsSystem == false))
            {
                e.Cell.Column.MaskInput = "$-nnnnnnnnn.nn";
            }
            else
                e.Cell.Column.MaskInput = "$nnnnnnnnn.nn";
        }
    }
}
