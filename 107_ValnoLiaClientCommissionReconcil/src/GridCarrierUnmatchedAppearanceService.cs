/*
 * Keeps the carrier unmatched grid's column widths and its record counter label up to date. After
 * setup, Invoke is the one refresh path. It resizes the columns to the visible rows and rewrites
 * the counter text. It runs when the grid gets a new data source, when that source raises
 * ListChanged, after a filter change and after a row insert. A right click selects the row under
 * the cursor.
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
	class GridCarrierUnmatchedAppearanceService : GridAppearanceServiceBase
	{
		private GridHelper _helper;

		protected override void OnInitialized()
		{
			// The helper wraps the same grid that receives the handlers below, so Invoke and the
			// mouse handler both work on it.
			_helper = new GridHelper(Editor.gridUnmatchedCarrier);
			Editor.gridUnmatchedCarrier.PropertyChanged += new PropertyChangedEventHandler(Grid_PropertyChanged);
			Editor.gridUnmatchedCarrier.MouseDown += new MouseEventHandler(Grid_MouseDown);
			Editor.gridUnmatchedCarrier.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(Grid_AfterRowFilterChanged);
			Editor.gridUnmatchedCarrier.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(Grid_AfterRowInsert);
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in Editor.gridUnmatchedCarrier.DisplayLayout.Bands[0].Columns)
				if (!column.Hidden)
					column.MinWidth = 85; // for user to type something
		}

		public override void Invoke()
		{
			ArrangeGridColumns(_helper.Grid);
			Editor.labelCarrierUnmatchedCounter.Text = RecordsCounterHelper.GetFormattedString(_helper.Grid, "carrier unmatched line", "carrier unmatched lines");
		}


		private void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only a DataSource change counts. Removing the handler before adding it keeps a
			// single handler when the same collection is assigned twice. A source of another type
			// gets no handler, but the refresh still runs.
			if (e.ChangeInfo.PropId.Equals(Infragistics.Win.UltraWinGrid.PropertyIds.DataSource))
			{
				CarrierUnmatchedCollection unmatched = _helper.Grid.DataSource as CarrierUnmatchedCollection;
				if (unmatched != null)
				{
					unmatched.ListChanged -= Matched_ListChanged;
					unmatched.ListChanged += Matched_ListChanged;
				}
				Invoke();
			}
		}


		private void Matched_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			Invoke();
		}


		private void Grid_MouseDown(Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				_helper.SelectRowUnderCursor(e.Location);
			}
		}


		private void Grid_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
		{
			Invoke();
		}


		private void Grid_AfterRowInsert(object sender, RowEventArgs e)
		{
			Invoke();
		}
	}
}
