/*
 * Wraps one UltraGrid and gives its callers a single place for row selection, hit testing under
 * the mouse, value lookup, toggling checkbox cells and export. Almost every method checks for a
 * null grid first and then returns null, false or nothing, so a helper built with no grid is inert
 * rather than failing. Selection can come from three sources: the grid's selected rows, its active
 * cell, or a boolean "Selected" column used as a checkbox. Hit testing takes a point in the grid's
 * own coordinates and resolves it through the grid's UI element tree. Export calls are passed
 * straight on to ExportProcessingForm along with the wrapped grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Base.Core;

namespace ValnoLia.Documents.UI.Core
{
    public class GridHelper
    {
        /// <summary>
        /// Set once in the constructor and never replaced; it may be null.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grid;

        public GridHelper(UltraGrid Grid)
        {
            grid = Grid;
        }

        public UltraGrid Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// Returns only the first selected row, even when several are selected.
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
        /// Reads the boolean "Selected" cell of each top-level row. A null or non-boolean value
        /// counts as unchecked. An empty array means nothing is checked, while null means there is
        /// no grid.
        /// </summary>
        public UltraGridRow[] GetCheckedRow()
        {
            if (grid == null)
            {
                return null;
            }

            List<UltraGridRow> checkedItems = new List<UltraGridRow>();
            foreach (UltraGridRow row in grid.Rows)
            {
                if ((row.Cells["Selected"].Value as bool?) == true)
                {
                    checkedItems.Add(row);
                }

            }
            return checkedItems.ToArray();
        }

        /// <summary>
        /// Prefers an explicitly selected row, then falls back to the row of the active cell. This
        /// covers a user who clicked into a cell without selecting the row.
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
            if (grid.ActiveCell != null)
            {
                return grid.ActiveCell.Row;
            }
            return null;
        }

        public void SelectRow(UltraGridRow Row)
        {
            if (grid == null)
            {
                return;
            }

            Row.Activated = true;
            Row.Selected = true;
        }

        public void DeselectRow(UltraGridRow Row)
        {
            if (grid == null)
            {
                return;
            }

            Row.Activated = false;
            Row.Selected = false;
        }

        public void SelectRowUnderCursor(Point point)
        {
            if (grid == null)
            {
                return;
            }

            if (grid.Rows.Count == 0)
            {
                return;
            }

            UIElement element = null;
            Type rowType = null;
            UltraGridCell ug = null;

            // The runtime type of the first cell is used as the context type, so GetContext
            // returns the cell under the point. This is why a grid with no rows returns early
            // above.
            rowType = grid.Rows[0].Cells[0].GetType();

            element = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null)
            {
                return;
            }

            ug = (UltraGridCell)element.GetContext(rowType);

            if (ug == null)
            {
                return;
            }

            // Only the first selected row is cleared, so single selection is kept only if at most
            // one row was selected before.
            if (grid.Selected.Rows.Count > 0)
            {
                grid.Selected.Rows[0].Selected = false;
            }
            grid.ActiveRow = ug.Row;
            ug.Row.Selected = true;
            ug.Row.Activate();

            // Pumps pending messages so the new selection is painted before the caller continues.
            System.Windows.Forms.Application.DoEvents();
        }

        public ISelectableItem GetItemUnderCursor(Point point)
        {
            ISelectableItem item;

            if (grid == null)
            {
                return null;
            }

            UIElement element = this.grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null)
            {
                return null;
            }

            item = element.SelectableItem;

            return item;
        }

        public bool IsRegularRowUnderCursor(Point Point)
        {
            ISelectableItem item = GetItemUnderCursor(Point);

            if (item == null)
            {
                return false;
            }

            // Uses exact type equality, so a derived row type under the cursor returns false.
            if (item.GetType().Equals(typeof(UltraGridRow)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first top-level row whose cell matches, or null if none does.
        /// </summary>
        public UltraGridRow GetRowForCellValue(string CellName, object Value)
        {
            try
            {
                foreach (UltraGridRow row in grid.Rows)
                {
                    // Values are compared as strings, so 5 and "5" match. Rows with a null value
                    // are skipped; a missing cell or a null Value throws and is caught, which ends
                    // the search with null.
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

        public void InvertSelectedBoolCell(UltraGridRow Row, string CellKey)
        {
            // EndUpdate in the finally block runs on every exit, including the early null return
            // and any exception, so grid painting always resumes.
            grid.BeginUpdate();
            try
            {
                if (Row == null)
                {
                    return;
                }

                object value = Row.Cells[CellKey].Value;

                // A null cell counts as false, so it becomes true. A value that is not a bool
                // makes the cast throw, and the catch leaves the cell unchanged.
                if (value == null)
                {
                    value = false;
                }

                Row.Cells[CellKey].Value = !((bool)value);

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// A null cell, a null value or a value whose text is empty counts as empty. Whitespace
        /// does not, and a failure while reading the value yields false.
        /// </summary>
        public bool IsCellEmpty(UltraGridCell Cell)
        {
            if (Cell == null)
            {
                return true;
            }

            try
            {
                if (Cell.Value == null || Cell.Value.ToString().Length == 0)
                {
                    return true;
                }
            }
            catch
            { }

            return false;
        }

        public void Export(string ReportName)
        {
            ExportProcessingForm.RunExport(this.grid, ReportName);
        }

        public void Export(string ReportName, string HeaderLines, List<string> ExportedColumnNames)
        {
            ExportProcessingForm.RunExport(this.grid, ReportName, HeaderLines, ExportedColumnNames);
        }

          public void Export(string ReportName, List<string> ExportedColumnNames,
                           Dictionary<string, string> preColumns, Dictionary<string, string> postColumns)
        {
            // This overload passes no header lines.
            ExportProcessingForm.RunExport(this.grid, ReportName, null, ExportedColumnNames, preColumns, postColumns);
        }
    }
}
