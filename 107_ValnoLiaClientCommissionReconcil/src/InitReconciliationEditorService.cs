/*
 * Loads the reconciliation for the editor off the UI thread and then binds its parts to the
 * editor's grids. Invoke queues LoadData on the thread pool. LoadData fetches the data and
 * marshals any error report to the UI thread. Whether the fetch worked or failed, it then calls
 * SetupSource back on the UI thread if the form still has a handle. SetupSource fills the three
 * grids, hides the progress panel and builds the statistics. The base class gives each editor
 * service typed access to its owning form.
 */
using System;
using System.Threading;
using ValnoLia.Client.CommissionReconciliationManager.Properties;
using ValnoLia.Contract.CommissionReconciliationManager;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	class ReconciliationEditorServiceBase : ServiceBase
	{
		internal ReconciliationEditorForm Editor
		{
			// Returns null when the owner control is not a ReconciliationEditorForm.
			get { return OwnerControl as ReconciliationEditorForm; }
		}
	}


	class InitReconciliationEditorService : ReconciliationEditorServiceBase
	{
		public override void Invoke()
		{
			ThreadPool.QueueUserWorkItem(LoadData);
		}


		private void LoadData(Object state)
		{
			try
			{
				Editor.Reconciliation = ReconcileManager.GetReconcile();
			}
			catch (Exception e)
			{
				if (Editor.IsHandleCreated)
				{
					// Invoke blocks this worker thread until the UI thread has shown the warning,
					// passed on the exception and closed the form.
					Editor.Invoke((System.Windows.Forms.MethodInvoker)delegate
					{
						System.Windows.Forms.MessageBox.Show(Editor, Resources.ErrorShowReconcile, WorkspaceCore.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						WorkspaceCore.HandleException(e);
						Editor.Close();
					});
				}
				else
				{
					WorkspaceCore.HandleException(e);
				}
			}
			finally
			{
				if (Editor.IsHandleCreated)
				{
					// Runs after both success and failure. The two null array entries become
					// sender and e. SetupSource's own checks skip binding when no data was loaded.
					Editor.Invoke(new EventHandler(SetupSource), new object[2]);
				}
			}
		}


		private void SetupSource(Object sender, EventArgs e)
		{
			if (Editor != null && Editor.Reconciliation != null && Editor.IsHandleCreated)
			{
				Editor.gridMatched.DataSource = Editor.Reconciliation.Matched;
				Editor.gridUnmatchedDealer.DataSource = Editor.Reconciliation.UnmatchedDealer;
				Editor.gridUnmatchedCarrier.DataSource = Editor.Reconciliation.UnmatchedCarrier;
				Editor.tableLayoutProgress.Visible = false;

				Services["BuildStatistics"].Invoke();

				// Statistics
				if (Editor.Reconciliation.Statistics.Count == 0)
				{
					Editor.tabControl.Tabs[2].Visible = false;
				}
			}
		}


		private void ArrangeGridColumns(Infragistics.Win.UltraWinGrid.UltraGrid grid)
		{
			if (grid == null)
			{
				throw new ArgumentNullException();
			}
			grid.BeginUpdate();
			try
			{
				foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
				{
					column.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
					column.PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
				}
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Rows)
				{
					foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in row.Cells)
					{
						if (cell.Value is string && Convert.ToString(cell.Value).Length == 0 || cell.Value == null)
						{
							cell.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
						}
					}
				}
			}
			finally
			{
				grid.EndUpdate();
			}
		}
	}
}
