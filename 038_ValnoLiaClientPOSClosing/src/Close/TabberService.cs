/*
 * Moves keyboard focus through the reconciliation grid. Entering the grid puts the first row's
 * cell into edit mode, and pressing Enter on the last row passes focus to the next control on the
 * screen.
 */
using System;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class TabberService : CloseRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.gridReconcilation.Enter += Grid_Enter;
            Screen.gridReconcilation.KeyDown += Grid_KeyDown;
        }


        private void Grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            UltraGridCell cell = Screen.gridReconcilation.ActiveCell;
            if (cell == null) return;

            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // For example, with 6 rows, Enter on index 5 leaves the grid; on earlier rows the
                // key is left to the grid's own key mappings.
                if (cell.Row.Index == Screen.gridReconcilation.Rows.Count-1)
                {
                    // The arguments mean forward, tab stops only, nested controls included and
                    // wrap around.
                    Screen.SelectNextControl(
                        Screen.gridReconcilation,
                        true, true, true, true
                        );
                }   
            }
        }

        public override void Invoke()
        {
            Screen.gridReconcilation.PerformAction(UltraGridAction.BelowCell);
            Screen.gridReconcilation.PerformAction(UltraGridAction.FirstRowInGrid);
            Screen.gridReconcilation.PerformAction(UltraGridAction.EnterEditMode);          
        }

        private void Grid_Enter(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
