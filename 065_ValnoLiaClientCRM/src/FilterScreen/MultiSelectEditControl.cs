/*
 * Edits a list of typed filter values in a grid bound to one table of the filter document, showing
 * only its Name column. The All box mirrors whether the list is empty: SetupAllCheck checks it
 * when there are no rows, and it runs after initialization, after each cell edit and when focus
 * leaves the control. Checking All while rows exist asks before deleting them all, and unchecking
 * it moves focus into the grid for typing. OnValidate trims and prunes the values, then passes
 * each one to the optional OnValueValidate check and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;


namespace ValnoLia.Client.CRM.FilterScreen
{
    public partial class MultiSelectEditControl : FilterControlBase
    {
        /// <summary>
        /// Set while the All box is changed from code, so its CheckedChanged handler returns at
        /// once instead of prompting or moving focus.
        /// </summary>
        bool _holdProcessing = false;
        string _maskInput = string.Empty;
        /// <summary>
        /// Optional per-value check that receives the trimmed text and returns false for an invalid
        /// value. When it is null, OnValidate accepts any non-blank values.
        /// </summary>
        internal Client.CRM.FilterScreen.DoValidate OnValueValidate = null;

        public MultiSelectEditControl()
        {
            InitializeComponent();
        }

        #region methods
        public override void OnInitialize(FilterDocument document, string table)
        {
            base.OnInitialize(document, table);

            try
            {
                gridFilter.DataSource = document.Tables[table];
                
                // Every column except Name is hidden. The mask goes on Name only if MaskInput was
                // set before this call, because the mask is applied nowhere else.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn oUltraGridColumn in gridFilter.DisplayLayout.Bands[0].Columns)
                {
                    if (oUltraGridColumn.Key == "Name")
                    {
                        if (!String.IsNullOrEmpty(this.MaskInput))
                        {
                            oUltraGridColumn.MaskInput = this.MaskInput;
                            oUltraGridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                            oUltraGridColumn.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                        }
                    }
                    else oUltraGridColumn.Hidden = true;
                }
                SetupAllCheck();
            }
            catch (Exception exx)
            {
                WorkspaceCore.HandleException(exx);
            }
        }

        public override bool OnValidate()
        {
            // Commits any pending cell edit so the loop below sees the typed text.
            gridFilter.UpdateData();
            List<Infragistics.Win.UltraWinGrid.UltraGridRow> lstEmpty = new List<Infragistics.Win.UltraWinGrid.UltraGridRow>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow rr in gridFilter.Rows)
            {
                if (Convert.ToString(rr.Cells["Name"].Value).Trim().Length == 0)
                    lstEmpty.Add(rr);

                // Values are stored trimmed with every '|' removed, so ' a|b ' becomes 'ab'.
                rr.Cells["Name"].Value = Convert.ToString(rr.Cells["Name"].Value).Trim().Replace("|", "");
            }

            // Blank rows are collected first and deleted afterwards, so the Rows collection is not
            // changed while it is being enumerated.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow rr in lstEmpty)
                rr.Delete(false);

            if (OnValueValidate != null)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow rr in gridFilter.Rows)
                {
                    // The first value that fails is focused and put into edit mode. The tooltip,
                    // disabled until now, is then shown at the grid's top-left corner.
                    if (!OnValueValidate(Convert.ToString(rr.Cells["Name"].Value).Trim()))
                    {
                        gridFilter.Focus();
                        rr.Selected = true;
                        rr.Activated = true;
                        gridFilter.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                        gridFilter.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        toolTipManager.Enabled = true;
                        toolTipManager.ShowToolTip(gridFilter, gridFilter.PointToScreen(Point.Empty));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Must be assigned before OnInitialize; a later change does not reach the grid's column.
        /// </summary>
        public string MaskInput
        {
            get { return _maskInput; }
            set { _maskInput = value; }
        }

        public override void OnClear()
        {
            try
            {
            	// The handler is also called directly so the clear runs even when setting Checked
            	// raises no change event, as when the box is already checked. If rows exist, the
            	// user is still asked before they are deleted.
            	checkEditorSelectAll.Checked = true;
                checkEditorSelectAll_CheckedChanged(this.checkEditorSelectAll, EventArgs.Empty);
            }
            catch (Exception exx)
            {
                WorkspaceCore.HandleException(exx);
            }
        }

        

        #endregion

        void gridFilter_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Emptying a value removes its row. The tooltip from a failed validation is hidden and
            // disabled, and the All box is resynced to the new row count.
            if (Convert.ToString(e.Cell.Value).Length == 0)
                e.Cell.Row.Delete(false);
            toolTipManager.HideToolTip();
            toolTipManager.Enabled = false;
            SetupAllCheck();
        }

        void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_holdProcessing) return;
            try
            {
                if (checkEditorSelectAll.Checked && gridFilter.Rows.Count > 0)
                {
                    if (MessageBox.Show(Properties.Resources.MultiSelectEditControlDeleteAllPrompt,
                                WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Deletes from the last index down, so the indexes still to be visited
                        // stay valid as rows are removed.
                        for (int i = gridFilter.Rows.Count - 1; i >= 0; --i)
                            gridFilter.Rows[i].Delete(false);
                    }
                    else
                    {
                        Application.DoEvents();
                        // Declining reverts the box under the guard so the handler does not
                        // re-enter. The box is now unchecked, so the block below still runs. For
                        // example, with 3 rows and the answer No, All ends unchecked, no row is
                        // deleted and focus goes to the first row.
                        _holdProcessing = true;
                        checkEditorSelectAll.Checked = !checkEditorSelectAll.Checked;
                    }
                }
                if (!checkEditorSelectAll.Checked)
                {
                    Application.DoEvents();
                    // An unchecked All means values are to be typed, so focus goes to the first
                    // row's cell.
                    gridFilter.Focus();
                    gridFilter.Select();
                    gridFilter.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstRowInGrid);
                    gridFilter.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                
                }
            }
            catch (Exception exx)
            {
                WorkspaceCore.HandleException(exx);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

        private void MultiSelectEditControl_Leave(object sender, EventArgs e)
        {
            SetupAllCheck();
        }

        private void SetupAllCheck()
        {
            try
            {
                _holdProcessing = true;
                // All is checked exactly when the grid has no rows: 0 rows leaves it checked and 2
                // rows leave it unchecked. The guard stops this change from prompting.
                this.checkEditorSelectAll.Checked = this.gridFilter.Rows.Count == 0;
            }
            catch (Exception exx)
            {
                WorkspaceCore.HandleException(exx);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

    }
}
