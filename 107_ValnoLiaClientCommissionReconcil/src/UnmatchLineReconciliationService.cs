/*
 * Moves the selected line of the matched grid back to the unmatched lists after the user confirms.
 * The service stays disabled until a selection change in the matched grid leaves a row selected.
 * Invoke asks the server to unmatch the line, then removes the row locally. It merges the returned
 * reconciliation into the editor's reconciliation and tints the last row of each unmatched grid.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Contract.CommissionReconciliationManager;
using ValnoLia.Client.CommissionReconciliationManager.Properties;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using MelreVex.Wireless;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Resources = ValnoLia.Client.CommissionReconciliationManager.Properties.Resources;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	class UnmatchLineReconciliationService : ReconciliationEditorServiceBase
	{
		private GridHelper _helper;

		protected override void OnInitialized()
		{
			_helper = new GridHelper(Editor.gridMatched);
			Editor.gridMatched.AfterSelectChange += new AfterSelectChangeEventHandler(Grid_AfterSelectChange);
			Status = ServiceStatuses.Disable;
		}

		public override void Invoke()
		{
			if (System.Windows.Forms.MessageBox.Show(Editor, Resources.UnmatchLineQuestion, WorkspaceCore.MessageBoxCaption,
			    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
			{
				return;
			}

			try
			{
				// An empty selection, or a row not bound to a MatchedLine, returns quietly from
				// inside the try block, so no success message is shown.
				UltraGridRow row = _helper.GetSelectedRow();
				if (row == null)
				{
					return;
				}
				MatchedLine line = row.ListObject as MatchedLine;
				if (line == null)
				{
					return;
				}
				Reconciliation reconciliation = ReconcileManager.UnmatchLine(Editor.Reconciliation.ProcessId, line);
				// Delete(false) removes the row without the grid's delete prompt. The server call
				// comes first, so a failed unmatch leaves the row in place.
				row.Delete(false);
				Editor.Reconciliation.Merge(reconciliation);

			  // Each grid is checked for rows first, so the last-row index is never -1.
			  if (Editor.gridUnmatchedDealer.Rows.Count > 0)
			  {
			    Editor.gridUnmatchedDealer.Rows[Editor.gridUnmatchedDealer.Rows.Count - 1].Appearance.BackColor = System.Drawing.Color.LightYellow;
			  }
        if (Editor.gridUnmatchedCarrier.Rows.Count > 0)
			  {
			    Editor.gridUnmatchedCarrier.Rows[Editor.gridUnmatchedCarrier.Rows.Count - 1].Appearance.BackColor = System.Drawing.Color.LightYellow;
			  }
			}
			catch (WirelessException e)
			{
				System.Windows.Forms.MessageBox.Show(Editor, e.Message, WorkspaceCore.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(Editor, Resources.ErrorUnmatchLine,
					WorkspaceCore.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				WorkspaceCore.HandleException(e);
				return;
			}

			// Inform
			System.Windows.Forms.MessageBox.Show(Editor, Resources.UnmatchLineDoneSuccessfully, WorkspaceCore.MessageBoxCaption,
				System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}


		private void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// Recomputed on every selection change, so the command's status follows whether a row
			// is selected.
			Status = _helper.GetSelectedRow() == null ? ServiceStatuses.Disable : ServiceStatuses.Normal | ServiceStatuses.Enable;
		}

	}
}
