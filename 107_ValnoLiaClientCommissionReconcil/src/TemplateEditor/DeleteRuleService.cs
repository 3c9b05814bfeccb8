/*
 * Deletes the selected payment-rule row after confirmation and enables itself only while a real
 * row is selected. SetupStatus runs on initialization and after each grid selection change, cell
 * update, cell activation and delete, reading the current selection through GridHelper.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	internal class DeleteRuleService : TemplateEditorServiceBase
	{
		private GridHelper _gridHelper;

		protected override void OnInitialized()
		{
			_gridHelper = new GridHelper(Editor.gridPaymentRules);

			Editor.gridPaymentRules.AfterSelectChange += new AfterSelectChangeEventHandler(Grid_AfterSelectChange);
			Editor.gridPaymentRules.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_AfterCellUpdate);
			Editor.gridPaymentRules.AfterCellActivate += new EventHandler(Grid_AfterCellActivate);

			Status = ServiceStatuses.Disable;
			SetupStatus();
		}

		public override void Invoke()
		{
			try
			{
				UltraGridRow row = _gridHelper.GetRowOnSelection();
				// With no selected row, the method returns before any prompt.
				if (row == null)
					return;

				if (MessageBox.Show(Properties.Resources.DeleteRuleConfirmation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				// False turns off the grid's own delete prompt because the user has already
				// confirmed above.
				row.Delete(false);
				// DoEvents lets the grid finish removing the row before focus returns and the next
				// row is activated.
				Application.DoEvents();
				_gridHelper.Grid.Focus();
				_gridHelper.Grid.Select();
				_gridHelper.Grid.PerformAction(UltraGridAction.ActivateNextRow);
				SetupStatus();
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
		private void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			SetupStatus();
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
		private void Grid_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			SetupStatus();
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062")]
		private void Grid_AfterCellActivate(object sender, EventArgs e)
		{
			SetupStatus();
		}

		private void SetupStatus()
		{
			UltraGridRow row = _gridHelper.GetRowOnSelection();
			// The unmodified template add row is the grid's untouched new-row line. Selecting it
			// leaves the service disabled, the same as having no row at all.
			if (row != null && row.IsUnmodifiedTemplateAddRow)
			{
				Status = ServiceStatuses.Disable;
				return;
			}

			Status = (row != null)
				? ServiceStatuses.Enable
				: ServiceStatuses.Disable;
		}
	}
}
