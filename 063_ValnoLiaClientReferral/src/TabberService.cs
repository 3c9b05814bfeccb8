using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace ValnoLia.Client.Referral
{
  internal class TabberService : ReferralServiceBase
  {
    protected override void OnInitialized()
    {
      Screen.gridReferrals.Enter += Grid_Enter;
      Screen.gridReferrals.KeyDown += Grid_KeyDown;
    }

    private void Grid_KeyDown(object sender, KeyEventArgs e)
    {
      UltraGridCell currentCell = Screen.gridReferrals.ActiveCell;
      if (currentCell == null)
        return;

      // Enter on the last row leaves the grid for the save button instead of wrapping.
      if (e.KeyValue == (int)Keys.Enter)
        if (currentCell.Row.Index == Screen.gridReferrals.Rows.Count - 1)
        {
          // Unhooking Enter keeps the grid from reopening the first cell when focus moves on;
          // it is hooked again once focus has left the grid.
          Screen.gridReferrals.Enter -= Grid_Enter;
          Screen.buttonSave.Focus();
          Screen.gridReferrals.Enter += Grid_Enter;
        }
    }

    /// <summary>
    /// Each time the grid gets focus, the first cell is activated and opened for editing.
    /// </summary>
    public override void Invoke()
    {
      // Foco a la primera cell editable.
      Screen.gridReferrals.PerformAction(UltraGridAction.FirstCellInGrid);
      Screen.gridReferrals.PerformAction(UltraGridAction.ActivateNonAutoEditCell);
      Screen.gridReferrals.PerformAction(UltraGridAction.EnterEditMode);
      Application.DoEvents();
    }

    private void Grid_Enter(object sender, EventArgs e)
    {
      Invoke();
    }

  }
}
