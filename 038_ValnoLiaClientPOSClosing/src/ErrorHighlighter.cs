/*
 * Brings a validation error to the user's attention inside an editor form, and clears error
 * markers again. Highlight can switch to the tab page holding the faulty control and focus it,
 * then shows the companion control named in that control's Tag. For grid errors it also selects
 * and edits the offending cell. ClearAllError walks the whole editor tree and hides each
 * ErrorLineControl. Failures while highlighting go to the workspace exception handler.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.POSClosing
{
    internal class ErrorHighlighter
    {
        /// <summary>
        /// Root control whose descendants ClearAllError searches for error markers.
        /// </summary>
        private Control _editor;

        public ErrorHighlighter(Control editor)
        {
            _editor = editor;
        }

        public void Highlight(ErrorInfo error, bool isswitchtab)
        {
            try
            {
                if (isswitchtab)
                {
                    // Only the nearest tab page ancestor is selected; tab controls further up the
                    // tree keep their current tab.
                    UltraTabPageControl tabPage = GetOwningTab(error.Control);
                    if (tabPage != null)
                    {
                        tabPage.TabControl.SelectedTab = tabPage.Tab;
                    }

                    error.Control.Focus();
                    error.Control.Select();
                }

                // The Tag holds the name of a companion control to reveal. It is looked up first
                // among the control's siblings and otherwise among the children of the
                // grandparent.
                string secondaryControl = Convert.ToString(error.Control.Tag);
                if (!string.IsNullOrEmpty(secondaryControl))
                {
                    if (error.Control.Parent.Controls.ContainsKey(secondaryControl))
                        error.Control.Parent.Controls[secondaryControl].Visible = true;
                    else
                        error.Control.Parent.Parent.Controls[secondaryControl].Visible = true;
                }

                if (error is TableErrorInfo)
                {
                    TableErrorInfo terror = error as TableErrorInfo;
                    UltraGrid grid = terror.Control as UltraGrid;
                    try
                    {
                        grid.BeginUpdate();
                        // Rows are matched by reference against the bound list object. Only the
                        // first match is selected, activated and put into edit mode.
                        foreach (UltraGridRow row in grid.Rows)
                        {
                            if (row.ListObject == terror.ListObject)
                            {
                                row.Selected = true;
                                row.Cells[terror.CellIndex].Selected = true;
                                row.Cells[terror.CellIndex].Activate();
                                grid.PerformAction(UltraGridAction.EnterEditMode);
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // EndUpdate in finally keeps the grid from staying suspended if selection
                        // or edit mode throws.
                        grid.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        public void ClearAllError()
        {
            ProcessErrors(_editor);
        }

        private UltraTabPageControl GetOwningTab(Control control)
        {
            // The search starts from the parent, so a tab page passed in is never returned for
            // itself.
            Control ownerControl = control.Parent;
            while (ownerControl != null)
            {
                if (ownerControl is UltraTabPageControl)
                {
                    return ownerControl as UltraTabPageControl;
                }
                ownerControl = ownerControl.Parent;
            }
            return null;
        }

        private void ProcessErrors(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is ErrorLineControl)
                {
                    control.Visible = false;
                }
                ProcessErrors(control);
            }
        }
    }
}
