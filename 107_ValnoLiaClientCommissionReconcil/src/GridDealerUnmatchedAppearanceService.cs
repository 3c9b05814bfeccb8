/*
 * Keeps the dealer unmatched grid's column widths and its record counter label up to date. Invoke
 * refreshes them when the grid gets a new data source, after a filter change, after a row insert,
 * and on ListChanged from the bound collection. Unlike the other grid services, ListChanged
 * refreshes here are posted to the grid's message queue instead of running at once. A right click
 * selects the row under the cursor.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Contract.CommissionReconciliationManager;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	class GridDealerUnmatchedAppearanceService : GridAppearanceServiceBase
	{
		private GridHelper _helper;

		protected override void OnInitialized()
		{
			_helper = new GridHelper(Editor.gridUnmatchedDealer);
			Editor.gridUnmatchedDealer.PropertyChanged += new PropertyChangedEventHandler(Grid_PropertyChanged);
			Editor.gridUnmatchedDealer.MouseDown += new MouseEventHandler(Grid_MouseDown);
			Editor.gridUnmatchedDealer.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(Grid_AfterRowFilterChanged);
			Editor.gridUnmatchedDealer.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(Grid_AfterRowInsert);
			// MinWidth is set only once, here, and only for the columns that are visible at this
			// point.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in Editor.gridUnmatchedDealer.DisplayLayout.Bands[0].Columns)
				if (!column.Hidden)
					column.MinWidth = 85; // for user to type something
		}

		public override void Invoke()
		{
			// List changes are deferred to the message queue so the grid reflects the latest list
			// change when resizing.
			ArrangeGridColumns(_helper.Grid);
			Editor.labelDealerUnmatchedCounter.Text = RecordsCounterHelper.GetFormattedString(_helper.Grid, "dealer unmatched line", "dealer unmatched lines");
		}


		private void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.ChangeInfo.PropId.Equals(Infragistics.Win.UltraWinGrid.PropertyIds.DataSource))
			{
				DealerUnmatchedCollection unmatched = _helper.Grid.DataSource as DealerUnmatchedCollection;
				if (unmatched != null)
				{
					// Detaching and then attaching means that assigning the same collection again
					// still leaves one handler.
					unmatched.ListChanged -= Matched_ListChanged;
					unmatched.ListChanged += Matched_ListChanged;
				}
				Invoke();
			}
		}


		private void Matched_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// BeginInvoke needs a window handle, so before the grid has one the refresh runs
			// synchronously. Each ListChanged posts its own refresh, so a burst of list changes
			// queues several.
			if (_helper.Grid.IsHandleCreated)
				_helper.Grid.BeginInvoke(new MethodInvoker(Invoke));
			else
				Invoke();
		}


		private void Grid_MouseDown(Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				_helper.SelectRowUnderCursor(e.Location);
			}
		}


		private void Grid_AfterRowInsert(object sender, RowEventArgs e)
		{
			Invoke();
		}

		private void Grid_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
		{
			Invoke();
		}
	}
}
