/*
 * Holds the column auto-sizing shared by the grid appearance services, plus the service that
 * maintains the matched-lines grid. The matched service hooks its grid's DataSource, filter,
 * insert and mouse events. Every one of these except the right click leads to Invoke, which
 * resizes the columns and rewrites the matched-line counter label. The data source's ListChanged
 * is hooked as well, so edits to the bound collection also refresh the view.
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
	class GridAppearanceServiceBase : ReconciliationEditorServiceBase
	{
		/// <summary>
		/// Sizes every column of the top band to fit the rows now visible, hidden columns included.
		/// BeginUpdate suspends painting, and the finally block makes EndUpdate run even if a
		/// resize throws, so the grid is not left frozen. A null grid raises ArgumentNullException.
		/// </summary>
		protected void ArrangeGridColumns(UltraGrid grid)
		{
			if (grid == null)
			{
				throw new System.ArgumentNullException();
			}
			grid.BeginUpdate();
			try
			{
				foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
				{
					column.AutoSizeMode = ColumnAutoSizeMode.VisibleRows;
					column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
				}
			}
			finally
			{
				grid.EndUpdate();
			}
		}
	}


	class GridMatchedAppearanceService : GridAppearanceServiceBase
	{
		private GridHelper _helper;

		protected override void OnInitialized()
		{
			_helper = new GridHelper(Editor.gridMatched);
			Editor.gridMatched.PropertyChanged += new PropertyChangedEventHandler(Grid_PropertyChanged);
			Editor.gridMatched.MouseDown += new MouseEventHandler(Grid_MouseDown);
			Editor.gridMatched.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(Grid_AfterRowFilterChanged);
			Editor.gridMatched.AfterRowInsert += new RowEventHandler(Grid_AfterRowInsert);
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in Editor.gridMatched.DisplayLayout.Bands[0].Columns)
				if (!column.Hidden)
					column.MinWidth = 85; // for user to type something
		}

		public override void Invoke()
		{
			ArrangeGridColumns(_helper.Grid);
			Editor.labelCounterMatched.Text = RecordsCounterHelper.GetFormattedString(_helper.Grid, "matched line", "matched lines");
		}


		private void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Detaching first keeps a single ListChanged handler when the same collection is set
			// again.
			if (e.ChangeInfo.PropId.Equals(Infragistics.Win.UltraWinGrid.PropertyIds.DataSource))
			{
				(_helper.Grid.DataSource as MatchedCollection).ListChanged -= Matched_ListChanged;
				(_helper.Grid.DataSource as MatchedCollection).ListChanged += Matched_ListChanged;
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
