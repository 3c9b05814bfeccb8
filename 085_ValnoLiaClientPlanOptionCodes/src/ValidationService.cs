/*
 * Blocks a cell edit whose new value matches the Name of another row. On a match it warns the
 * user, deletes the edited row, cancels the edit, and then selects a neighbouring row and moves
 * the active cell back one tab stop.
 */
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Convert = System.Convert;
using Infragistics.Win.UltraWinGrid;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;

namespace ValnoLia.Client.PlanOptionCodes
{
    class ValidationService : PlanOptionServiceBase
    {
        GridHelper _helper;

        protected override void OnInitialized()
        {
            _helper = new GridHelper(Screen.gridPlanOptionCodes);
            Screen.gridPlanOptionCodes.BeforeCellUpdate += new BeforeCellUpdateEventHandler(Grid_BeforeCellUpdate);
        }

        /// <summary>
        /// Compares against every other row's Name with a case-sensitive Equals. Convert.ToString
        /// turns a null cell into an empty string. So "abc" clashes with "abc" but not with "ABC".
        /// </summary>
        private bool IsUnique(string value, UltraGridRow thisrow)
        {
            bool isInvalidPlanName = false;
            foreach (UltraGridRow row in _helper.Grid.Rows)
            {
                if (row == thisrow)
                    continue;
                string rowValue = Convert.ToString(row.Cells["Name"].Value);
                if (rowValue.Equals(value))
                {
                    isInvalidPlanName = true;
                    break;
                }
            }
            return !isInvalidPlanName;
        }

        private void Grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (!IsUnique(Convert.ToString(e.NewValue), e.Cell.Row))
            {
                MessageBox.Show(
                    Properties.Resources.PlanIsNotUnique,
                    WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                // The index is saved before the row is deleted, so the row that takes its place
                // can be selected.
                int index = e.Cell.Row.Index;
                e.Cell.Row.Delete(false);
                e.Cancel = true;
                // DoEvents lets the grid finish processing the deletion before focus and selection
                // change.
                System.Windows.Forms.Application.DoEvents();
                _helper.Grid.Focus();
                // When the last row is deleted, the index falls back by one. For example, deleting
                // index 4 of 5 rows leaves 4 rows, so row 3 is selected.
                if (_helper.Grid.Rows.Count <= index)
                    index -= 1;
                _helper.SelectRow(_helper.Grid.Rows[index]);
                _helper.Grid.PerformAction(UltraGridAction.PrevCellByTab);
			}
        }
    }
}
