/*
 * Grid event handlers for the bin rule manager form. The main rules grid's layout is set up here:
 * column captions, value lists, visibility by DocTypeID, and fixed widths. Combo editors write
 * their choice into ActiveRules' active cell. Edited text is trimmed, and the active row is
 * repositioned before deletes. In the trade-in, fry-return and fru-sale grids, the "L1" column
 * keeps a single "2" value. The handlers share the form's ColumnCapt, DocTypeID, ActiveRules,
 * ActiveCodes and selector fields.
 */
#region auto generated code

using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient;
using ValnoLia.BinRuleManager;
using ValnoLia.BinAndGradeCodes;
using System.Diagnostics.CodeAnalysis;
using BeforeExitEditModeEventArgs = Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs;


namespace ValnoLia.Client.BinRuleManager
{
    public partial class BinRuleManagerForm : WirelessBaseForm
    {        
        #region User code

        private void grdBinRulesManager_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region Special Load

            // Each ColumnCapt entry whose column exists gets its caption, the third value list and
            // disabled cells. Its width is the wider of the caption and the word "Default", plus
            // 10; for example, captions measuring 50 and 45 pixels give 60.
            if (ColumnCapt.Count != 0)
            {
                foreach (Col row in ColumnCapt)
                {
                    if (e.Layout.Bands[0].Columns.Exists(row.ColName))
                    {
                        e.Layout.Bands[0].Columns[row.ColName].Header.Caption = row.ColCaption;
                        e.Layout.Bands[0].Columns[row.ColName].Width =
                            Math.Max(TextRenderer.MeasureText(row.ColCaption, grdBinRulesManager.Font).Width,
                                     TextRenderer.MeasureText("Default", grdBinRulesManager.Font).Width) + 10;
                        e.Layout.Bands[0].Columns[row.ColName].ValueList = e.Layout.ValueLists[2];
                        // Disabled cells can't be activated or edited in the grid itself.
                        e.Layout.Bands[0].Columns[row.ColName].CellActivation = Activation.Disabled;
                    }
                }
            }

            // BinID and GradeCodeID take the first and second value lists, so their stored IDs
            // display as list items.
            if (e.Layout.ValueLists.Count > 0)
            {
                e.Layout.Bands[0].Columns["BinID"].ValueList = e.Layout.ValueLists[0];
                e.Layout.Bands[0].Columns["GradeCodeID"].ValueList = e.Layout.ValueLists[1];
            }

            // CustomerReturn shows all three columns, POReceiving and IAAdd show only GradeCodeID,
            // and any other document type hides all three.
            switch (DocTypeID)
            {
                case DocumentTypes.CustomerReturn:
                    e.Layout.Bands[0].Columns["IsActive"].Hidden = false;
                    e.Layout.Bands[0].Columns["ReasonCodeName"].Hidden = false;
                    e.Layout.Bands[0].Columns["GradeCodeID"].Hidden = false;
                    break;
                case DocumentTypes.POReceiving:
                    e.Layout.Bands[0].Columns["IsActive"].Hidden = true;
                    e.Layout.Bands[0].Columns["ReasonCodeName"].Hidden = true;
                    e.Layout.Bands[0].Columns["GradeCodeID"].Hidden = false;
                    break;
                case DocumentTypes.IAAdd:
                    e.Layout.Bands[0].Columns["IsActive"].Hidden = true;
                    e.Layout.Bands[0].Columns["ReasonCodeName"].Hidden = true;
                    e.Layout.Bands[0].Columns["GradeCodeID"].Hidden = false;
                    break;
                default:
                    e.Layout.Bands[0].Columns["IsActive"].Hidden = true;
                    e.Layout.Bands[0].Columns["ReasonCodeName"].Hidden = true;
                    e.Layout.Bands[0].Columns["GradeCodeID"].Hidden = true;
                    break;
            }

            #endregion

            #region Force Startup settings

            // This runs after the special load, so IsActive always ends up last in order. These
            // fixed widths override any width set from ColumnCapt above.
            e.Layout.Bands[0].Columns["IsActive"].Header.VisiblePosition = e.Layout.Bands[0].Columns.Count - 1;
            e.Layout.Bands[0].Columns["BinID"].Width = 90;
            e.Layout.Bands[0].Columns["GradeCodeID"].Width = 140;
            e.Layout.Bands[0].Columns["IsActive"].Width = 40;

            #endregion
        }

        /// <summary>
        /// A combo editor hides itself as soon as it loses focus.
        /// </summary>
        private void uce_Leave(object sender, EventArgs e)
        {
            ((UltraComboEditor) sender).Hide();
        }

        private void uce_SelectionChanged(object sender, EventArgs e)
        {
            // For the two selectors only, choosing "2" first resets every row holding "2" in the
            // active cell's column to 1. The column then keeps a single "2". Example: rows A=2 and
            // B=1, pick 2 on B; A becomes 1, then B is set to 2 below.
            if (sender == YNDSelector || sender == YNDSelector2)
            {
                if (((UltraComboEditor)sender).SelectedItem.DataValue.ToString().Equals("2"))
                {
                    foreach (UltraGridRow row in ActiveRules.Rows)
                    {
                       if (row.Cells[ActiveRules.ActiveCell.Column].Value.ToString().Equals("2"))
                        {
                            row.Cells[ActiveRules.ActiveCell.Column].Value = 1;
                            // Each reset row is committed immediately.
                            row.Update();
                        }
                    }
                }
            }
            // For every combo, the value goes into the active cell and the row is committed. The
            // editor is then hidden and the active cell cleared.
            ActiveRules.ActiveCell.Value = ((UltraComboEditor) sender).Value;
            ActiveRules.ActiveRow.Update();
            ((UltraComboEditor) sender).Hide();
            ActiveRules.ActiveCell = null;
        }

        /// <summary>
        /// Leading and trailing blanks are removed from the displayed Name text before edit mode
        /// ends. A grid with no active row is left alone.
        /// </summary>
        private void grdCodes2_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            if (((UltraGrid) sender).ActiveRow != null)
            {
                ((UltraGrid) sender).ActiveRow.Cells["Name"].Value =
                    ((UltraGrid) sender).ActiveRow.Cells["Name"].Text.Trim();
            }
        }

        /// <summary>
        /// Same trimming, applied to ReasonCodeName in the rules grid.
        /// </summary>
        private void grdBinRulesManager_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            if (((UltraGrid) sender).ActiveRow != null)
            {
                ((UltraGrid) sender).ActiveRow.Cells["ReasonCodeName"].Value =
                    ((UltraGrid) sender).ActiveRow.Cells["ReasonCodeName"].Text.Trim();
            }
        }

        #region Bugfix
        /// <summary>
        /// The confirmation prompt is suppressed. If the active row is last, the previous row
        /// becomes active; otherwise the row at the same index is activated again. A single
        /// remaining row gives index -1, so nothing changes.
        /// </summary>
        private void grdBinRulesManager_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (ActiveRules != null && ActiveRules.Rows.Count > 0 && ActiveRules.ActiveRow != null)
            {
                var nextRowIndex = ActiveRules.ActiveRow.Index;
                if (ActiveRules.Rows.Count == nextRowIndex + 1)
                {
                    nextRowIndex--;
                }
                if (nextRowIndex >= 0)
                {
                    ActiveRules.ActiveRow = ActiveRules.Rows[nextRowIndex];
                }
            }
        }

        /// <summary>
        /// Same repositioning for ActiveCodes, with the prompt suppressed. Unlike the rules
        /// handler, ActiveCodes is not checked for null.
        /// </summary>
        private void grdCodes_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (ActiveCodes.Rows.Count > 0 && ActiveCodes.ActiveRow != null)
            {
                var nextRowIndex = ActiveCodes.ActiveRow.Index;
                if (ActiveCodes.Rows.Count == nextRowIndex + 1)
                {
                    nextRowIndex--;
                }
                if (nextRowIndex >= 0)
                {
                    ActiveCodes.ActiveRow = ActiveCodes.Rows[nextRowIndex];
                }
            }
        }
        #endregion

        /// <summary>
        /// Activating any row hides the add controls.
        /// </summary>
        private void grdBinRulesManager_AfterRowActivate(object sender, EventArgs e)
        {
            HideAddControls();
        }

        /// <summary>
        /// Finds the row, other than the skipped one, whose store column is set as default.
        /// </summary>
        /// <param name="gr">Grid to search</param>
        /// <param name="column">Store column</param>
        /// <param name="skipRow">Row to ignore</param>
        /// <returns>The default row, or null when there is none</returns>
        private UltraGridRow GetDefaultStoreRow(UltraGrid gr, UltraGridColumn column, UltraGridRow skipRow)
        {
            // Rows are scanned in grid order and the first match wins. The cast needs each value
            // to be a string or null; any other type throws InvalidCastException.
            foreach (var row in gr.Rows)
            {
                if (!ReferenceEquals(row, skipRow) && ((string) row.Cells[column].Value) == "2")
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// When a cell becomes "2", the first other row holding "2" in that column is set to "1"
        /// and committed. Only that one row is reset, so any further "2" rows stay as they are.
        /// </summary>
        private void OnUpdateStoreColumn(UltraGrid gr, UltraGridCell cell)
        {
            var col = cell.Column;
            if ((string) cell.Value == "2")
            {
                var oldDefault = GetDefaultStoreRow(gr, col, cell.Row);
                if (oldDefault != null)
                {
                    oldDefault.Cells[col].Value = "1";
                    oldDefault.Update();
                }
            }
        }
        
        #region TradeIn
        /// <summary>
        /// Only the "L1" column is handled. The reset row's update raises this event again with
        /// "1", which changes nothing, so the chain stops there.
        /// </summary>
        private void grdTradeIn_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "L1")
            {
                OnUpdateStoreColumn((UltraGrid) sender, e.Cell);
            }
        }
        
        /// <summary>
        /// The row is committed as soon as a dropdown list closes, rather than when the user leaves
        /// the row.
        /// </summary>
        private void grdTradeIn_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            e.Cell.Row.Update();
        }
        #endregion

        #region FryReturn
        /// <summary>
        /// Same "L1" handling as the trade-in grid.
        /// </summary>
        private void grdFryReturn_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "L1")
            {
                OnUpdateStoreColumn((UltraGrid) sender, e.Cell);
            }
        }
        
        /// <summary>
        /// Commits on list close, as in the trade-in grid.
        /// </summary>
        private void grdFryReturn_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            e.Cell.Row.Update();
        }
        #endregion

        #region FruSale
        /// <summary>
        /// Same "L1" handling as the trade-in grid.
        /// </summary>
        private void grdFruSale_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "L1")
            {
                OnUpdateStoreColumn((UltraGrid) sender, e.Cell);
            }
        }
        
        /// <summary>
        /// Commits on list close, as in the trade-in grid.
        /// </summary>
        private void grdFruSale_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            e.Cell.Row.Update();
        }
        #endregion

        #region Validations
        /// <summary>
        /// Prevent to enter empty value while going to next cell in Bin Rule Manager
        /// when Reason Code column is present
        /// </summary>        
        private void grdTradeIn_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // Only an exactly empty string is refused; whitespace or null passes. A non-string
            // NewValue makes the cast throw.
            if (e.Cell.Column.Key == "ReasonCodeName" && (string)e.NewValue == "")
            {
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose, not from a finalizer,
            // and the base form always runs its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

#endregion
