/*
 * Puts the first cell into edit mode whenever the reconciliation grid gains focus, and moves focus
 * out of the grid when Enter is pressed on its last row.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class TabberEditService : EditRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.gridReconcilation.Enter += Grid_Enter;
            Screen.gridReconcilation.KeyDown += Grid_KeyDown;
        }

        void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            UltraGridCell current = Screen.gridReconcilation.ActiveCell;
            if (current == null)
            {
                return;
            }

            // On other rows, Enter is handled by the NextActiveCell mapping; on the last row there
            // is no next row, so focus moves to the next control in tab order, wrapping around.
            if (e.KeyCode == Keys.Return && current.Row.Index == Screen.gridReconcilation.Rows.Count - 1)
            {
                Screen.SelectNextControl(Screen.gridReconcilation, true, true, true, true);
            }
        }

        public override void Invoke()
        {
            // The order matters: move to the first column, then to that row's first cell, and only
            // then enter edit mode.
            Screen.gridReconcilation.PerformAction(UltraGridAction.FirstColumn);
            Screen.gridReconcilation.PerformAction(UltraGridAction.FirstCellInRow);
            Screen.gridReconcilation.PerformAction(UltraGridAction.EnterEditMode);
        }

        void Grid_Enter(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
