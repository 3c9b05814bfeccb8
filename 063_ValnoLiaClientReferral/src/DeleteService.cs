/*
 * Deletes the selected referral from the grid after a Yes/No confirmation, refusing locked
 * referrals with an information message, and keeps the toolbar's Delete entry in step with the
 * grid. Invoke adds the referral to the document's deleted list and then removes its grid row.
 * Status is worked out from the current selection each time it is read, and the two grid handlers
 * ask the toolbar to read it again after every selection or cell change.
 */
using System;

using Infragistics.Win.UltraWinGrid;
using ValnoLia.Contract.Referral;
using System.Windows.Forms;

namespace ValnoLia.Client.Referral
{
  internal class DeleteService : ReferralServiceBase
  {
    private ValnoLia.Documents.UI.Core.GridHelper _helper;

    protected override void OnInitialized()
    {
      _helper = new ValnoLia.Documents.UI.Core.GridHelper(Screen.gridReferrals);
      Screen.gridReferrals.AfterSelectChange += Grid_AfterSelectChange;
      Screen.gridReferrals.AfterCellActivate += Grid_AfterCellActivate;
    }

    public override void Invoke()
    {
      UltraGridRow currentRow = _helper.GetRowOnSelection();
      if (currentRow == null)
        return;

      ValnoLia.Contract.Referral.Referral referral = currentRow.ListObject as ValnoLia.Contract.Referral.Referral;
      if (referral.IsLocked)
      {
        MessageBox.Show(Properties.Resources.NoDeletion, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      if (MessageBox.Show(Properties.Resources.DeletionPrompt, ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return;

      // Recorded before the row is removed; the row deletion passes false so the grid shows no
      // prompt of its own after ours.
      Document.DeletedRefs.Add(referral);
      currentRow.Delete(false);
    }

    public override ServiceStatuses Status
    {
      get
      {
        UltraGridRow currentRow = _helper.GetRowOnSelection();
        // An untouched template add-row is the grid's empty new-row line, so there is nothing to
        // delete there.
        if (currentRow == null || currentRow.IsUnmodifiedTemplateAddRow)
          return ServiceStatuses.Disable;
        else
          return ServiceStatuses.Enable;
      }

      // Assignments are ignored; the status always comes from the selection.
      set
      {
      }
    }

    private void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
    {
      ServiceHelper.ToolbarHandlerServiceStatusChanged(Screen.toolbarsManager, Services["Delete"]);
    }

    private void Grid_AfterCellActivate(object sender, EventArgs e)
    {
      ServiceHelper.ToolbarHandlerServiceStatusChanged(Screen.toolbarsManager, Services["Delete"]);
    }
  }
}
