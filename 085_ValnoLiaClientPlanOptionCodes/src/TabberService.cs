/*
 * Whenever the grid gains focus, this moves to the first cell of the last row in edit mode.
 * Pressing Enter in the last row removes that handler, so later focus changes no longer jump
 * there.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.PlanOptionCodes
{
  class TabberService: PlanOptionServiceBase
  {
    protected override void OnInitialized()
    {
      Screen.gridPlanOptionCodes.Enter += Grid_Enter;
      Screen.gridPlanOptionCodes.KeyDown += Grid_KeyDown;
    }

    void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			var cell = Screen.gridPlanOptionCodes.ActiveCell;
			if(cell == null)
				return;

      // Rows.Count - 1 is the index of the last row: with 5 rows, Enter in row 4 detaches the
      // focus handler.
      if (e.KeyValue == (int)Keys.Enter && cell.Row.Index == Screen.gridPlanOptionCodes.Rows.Count - 1)
      {
        Screen.gridPlanOptionCodes.Enter -= Grid_Enter;
      }
		}

    public override void Invoke()
    {
      Screen.gridPlanOptionCodes.PerformAction(UltraGridAction.ExitEditMode);
      Screen.gridPlanOptionCodes.PerformAction(UltraGridAction.LastRowFirstCell);
      Screen.gridPlanOptionCodes.PerformAction(UltraGridAction.EnterEditMode);
      System.Windows.Forms.Application.DoEvents();
    }

    void Grid_Enter(object sender, EventArgs e)
    {
      Invoke();
    }

  }
}
