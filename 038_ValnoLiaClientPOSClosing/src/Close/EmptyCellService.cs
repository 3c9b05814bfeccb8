/*
 * Handles invalid cell input in the reconciliation grid: an empty entry is replaced with 0.00, and
 * the grid neither raises its Error event nor keeps the cell in edit mode.
 */
using System;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class EmptyCellService : CloseRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.gridReconcilation.CellDataError += Grid_CellDataError;
        }

        private void Grid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            string cellVal = Convert.ToString(Screen.gridReconcilation.ActiveCell.Value);

            // Non-empty invalid text is not corrected here; only the error reporting and edit mode
            // are suppressed.
            if (cellVal.Length == 0)
                Screen.gridReconcilation.ActiveCell.Value = 0.00M;

            e.RaiseErrorEvent = false;
            e.StayInEditMode = false;
        }
    }
}
