/*
 * Wraps the single UltraGrid passed to the constructor with selection and hit-test helpers. Most
 * methods return null or do nothing when that grid is null. The row lookups take the first entry
 * of the grid's selected rows, and GetRowOnSelection falls back to the active cell's row. The
 * point-based helpers hand the point to the grid layout's UI element for hit-testing, and
 * IsRegularRowUnderCursor builds on GetItemUnderCursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;

namespace ValnoLia.Client.ProductCatalog
{
	public class GridHelper
	{
		private UltraGrid grid;

        #region Initializing
        public GridHelper(UltraGrid Grid)
        {
            this.grid = Grid;
        }
        #endregion

        public UltraGrid Grid
        {
            get
            {
                return grid;
            }
        }

        /// <summary>
        /// Only the first selected row is returned, even when several rows are selected.
        /// </summary>
        public UltraGridRow GetSelectedRow()
        {
            if (grid == null)
            {
                return null;
            }

            if (grid.Selected.Rows.Count > 0)
            {
                return grid.Selected.Rows[0];
            }
            else
            {
                return null;
            }

        }


        /// <summary>
        /// Unlike GetSelectedRow, this falls back to the active cell's row, so a row comes back
        /// even when the user has only clicked into a cell without selecting its row.
        /// </summary>
        public UltraGridRow GetRowOnSelection()
        {
            if (grid == null)
            {
                return null;
            }

            if (grid.Selected.Rows.Count > 0)
            {
                return grid.Selected.Rows[0];
            }
            else if (grid.ActiveCell != null)
            {
                return grid.ActiveCell.Row;
            }
            else
            {
                return null;
            }

        }

		public void SelectRow(UltraGridRow Row)
		{
			if (grid == null)
			{
				return;
			}

			// The row is activated first and then added to the selection.
			Row.Activated  = true;
			Row.Selected = true;

		}

        public void SelectRowUnderCursor(Point point)
        {
            if (grid == null)
            {
                return;
            }

            // grid has rows
            if (grid.Rows.Count == 0)
            {
                return;
            }

            // The runtime type of a real cell is used as the context type, so GetContext yields
            // the cell under the point. Reading it needs at least one row, which is why the empty
            // grid returns above.
            Type aType = grid.Rows[0].Cells[0].GetType();
            // A point over no element, or over an element outside any cell such as a header, gives
            // null, and then the selection is left unchanged.
            UltraGridCell aCell = (UltraGridCell)grid.DisplayLayout.UIElement.ElementFromPoint(point)?.GetContext(aType);

            if (aCell == null)
            {
                return;
            }

            // Only the first selected row is deselected before the new row is selected.
            if (grid.Selected.Rows.Count > 0)
            {
                grid.Selected.Rows[0].Selected = false;
            }

            grid.ActiveRow = aCell.Row;
            aCell.Row.Selected = true;
            aCell.Row.Activate();
            // Processes pending window messages so the new selection and active row are handled
            // before control returns to the caller.
            Application.DoEvents();
        }

        public ISelectableItem GetItemUnderCursor(Point point)
        {
            if (grid == null)
            {
                return null;
            }

            // The item can be a row, a cell, a header or null, depending on what lies under the
            // point.
            return grid.DisplayLayout.UIElement.ElementFromPoint(point).SelectableItem;
        }


        /// <summary>
        /// This function to be used for tooltips to present
        /// user the right tooltip for row and column headers
        /// </summary>
        /// <param name="Point">Mouse pointer location</param>
        /// <returns>true when a Row is under cursor, false if not</returns>
        public bool IsRegularRowUnderCursor(Point Point)
        {
            ISelectableItem item = GetItemUnderCursor(Point);
            // The exact type comparison, unlike "is", rejects any subclass of UltraGridRow.
            return item != null && item.GetType().Equals(typeof(UltraGridRow));
        }


        /// <summary>
        /// Returns the first row whose cell text equals Value's text, skipping rows with a null
        /// cell value. An unknown column or a null Value makes this return null.
        /// </summary>
        public UltraGridRow GetRowForCellValue(string CellName, object Value)
        {
            try
            {
                // Only the grid's top-level rows are scanned, not child rows.
                foreach (UltraGridRow row in this.grid.Rows)
                {
                    // CompareTo is a culture-sensitive comparison, so equality follows the current
                    // culture's rules rather than an ordinal match.
                    if (row.Cells[CellName].Value != null && row.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0)
                    {
                        return row;
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }
	}
}
