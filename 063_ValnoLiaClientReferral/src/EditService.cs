/*
 * Before a cell of the referrals grid is updated, asks for confirmation when the selected row's
 * referral is locked, and cancels the update if the user answers No; unlocked referrals and an
 * empty selection are edited with no prompt.
 */
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Contract.Referral;
using System.Windows.Forms;

namespace ValnoLia.Client.Referral
{
  internal class EditService : ReferralServiceBase
  {
    private ValnoLia.Documents.UI.Core.GridHelper _helper;
    
    protected override void OnInitialized()
    {
      _helper = new ValnoLia.Documents.UI.Core.GridHelper(Screen.gridReferrals);
      Screen.gridReferrals.BeforeCellUpdate += Grid_BeforeCellUpdate;
    }

    private void Grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
    {
      UltraGridRow currentRow = _helper.GetRowOnSelection();
      if (currentRow == null)
        return;

      ValnoLia.Contract.Referral.Referral referral = currentRow.ListObject as ValnoLia.Contract.Referral.Referral;
      // The question is asked for every cell change on a locked row, not only the first.
      if (referral.IsLocked)
        if (MessageBox.Show(Properties.Resources.EditionPrompt, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          e.Cancel = true;
        else
          e.Cancel = false;
    }
  }
}
