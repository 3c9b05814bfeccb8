/*
 * Removes all payment rules from the template after confirmation, and keeps the service enabled
 * only while at least one rule exists. The status is recomputed on initialization and after each
 * grid selection change, cell update, cell activation and clear. The state therefore follows the
 * rule collection, not the selected row.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using ValnoLia.Documents.UI.Dictionaries;
namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	internal class ClearRulesService : TemplateEditorServiceBase
	{
		private GridHelper _gridHelper;

		protected override void OnInitialized()
		{
			_gridHelper = new GridHelper(Editor.gridPaymentRules);

			Editor.gridPaymentRules.AfterSelectChange += new AfterSelectChangeEventHandler(Grid_AfterSelectChange);
			Editor.gridPaymentRules.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_AfterCellUpdate);
			Editor.gridPaymentRules.AfterCellActivate += new EventHandler(Grid_AfterCellActivate);

			// Starts disabled, then SetupStatus enables it at once if the template already has
			// rules.
			Status = ServiceStatuses.Disable;
			SetupStatus();
		}

		public override void Invoke()
		{
			try
			{
				if (MessageBox.Show(Properties.Resources.ClearRuleConfirmation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				Editor.Template.PaymentRules.Clear();
				// DoEvents lets the grid process the emptied collection before focus moves and a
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
			// For example, three rules give Enable and zero rules give Disable.
			Status = (Editor.Template.PaymentRules.Count > 0)
				? ServiceStatuses.Enable
				: ServiceStatuses.Disable;
		}
	}
}
