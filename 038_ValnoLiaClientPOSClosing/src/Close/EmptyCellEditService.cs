/*
 * When a reconciliation cell's data is invalid, an empty entry is replaced by 0 and the grid's
 * error event is suppressed, so clearing a cell commits zero.
 */
using System;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class EmptyCellEditService : EditRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.gridReconcilation.CellDataError += Grid_CellDataError;
        }

        void Grid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            if (Convert.ToString(Screen.gridReconcilation.ActiveCell.Value).Length == 0)
            {
                Screen.gridReconcilation.ActiveCell.Value = 0M;
            }

            // Every other invalid entry is silenced as well, and edit mode is left without
            // replacing the value.
            e.RaiseErrorEvent = false;
            e.StayInEditMode = false;
        }
    }
}
