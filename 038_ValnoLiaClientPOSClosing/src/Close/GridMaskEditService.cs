/*
 * Sets the input mask each time a reconciliation cell is activated. Credit card rows (ID 2), debit
 * card rows (ID 12) and non-system rows accept a leading minus sign; all other rows take only
 * non-negative amounts.
 */
using ValnoLia.Contract.POSClosing;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class GridMaskEditService : EditRegisterServiceBase
    {
        const int RecordTypeCreditCard = 2;
        const int RecordTypeDebitCard = 12;

        protected override void OnInitialized()
        {
            Screen.gridReconcilation.BeforeCellActivate += Grid_BeforeCellActivate;
        }

        void Grid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            ReconcileEditInfo reconcile = e.Cell.Row.ListObject as ReconcileEditInfo;
            if (reconcile != null && (reconcile.ID == RecordTypeCreditCard || reconcile.ID == RecordTypeDebitCard || reconcile.IsSystem == false))
            {
                // The mask belongs to the column, which all rows share, so it has to be set again
                // on every activation.
                e.Cell.Column.MaskInput = "$-nnnnnnnnn.nn";
            }
            else
            {
                e.Cell.Column.MaskInput = "$nnnnnnnnn.nn";
            }
        }
    }
}
