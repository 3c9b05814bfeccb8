/*
 * Deletes the selected plan option code from the grid, after refusing locked codes and asking the
 * user to confirm, and adds the code to the document's deleted list. OnInitialized must run before
 * Invoke or Status, since both read _helper. Whenever the grid's selection or active cell changes,
 * the toolbar is asked to re-read Status, so the Delete button follows the current row.
 */
using System.Windows.Forms;
using ValnoLia.Contract.PlanOptionCodes;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinGrid;
using Convert = System.Convert;
using UltraGridRow = Infragistics.Win.UltraWinGrid.UltraGridRow;
using Color = System.Drawing.Color;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;

namespace ValnoLia.Client.PlanOptionCodes
{
    class DeleteService : PlanOptionServiceBase
    {
        GridHelper _helper;

        protected override void OnInitialized()
        {
            _helper = new GridHelper(Screen.gridPlanOptionCodes);
            Screen.gridPlanOptionCodes.AfterSelectChange += new AfterSelectChangeEventHandler(Grid_AfterSelectChange);
            Screen.gridPlanOptionCodes.AfterCellActivate += new System.EventHandler(Grid_AfterCellActivate);
            Screen.gridPlanOptionCodes.Error += new ErrorEventHandler(Grid_Error);
        }

        public override void Invoke()
        {
            UltraGridRow selectedRow = _helper.GetRowOnSelection();
            if (null == selectedRow) return;

            PlanOptionCode list = selectedRow.ListObject as PlanOptionCode;
            // A locked code only gets an information message; nothing is recorded or removed.
            if (list.IsLocked)
            {
                MessageBox.Show(Properties.Resources.NoDeletion, WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (DialogResult.No ==
                MessageBox.Show(Properties.Resources.DeletionPrompt, WorkspaceCore.MessageBoxCaption,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // The object goes into DeletedCodes before its row leaves the grid, so the document
            // still holds it once the grid no longer shows it. Delete(false) suppresses the grid's
            // own confirmation prompt, because the user has already answered one.
            Document.DeletedCodes.Add(list);
            selectedRow.Delete(false);
        }

        public override ServiceStatuses Status
        {
            get
            {
                UltraGridRow row = _helper.GetRowOnSelection();
                // The unmodified template add row is the empty new-row line, so there is nothing
                // to delete and Delete stays disabled.
                if (row == null || row.IsUnmodifiedTemplateAddRow)
                {
                    return ServiceStatuses.Disable;
                }
                return ServiceStatuses.Enable;
            }
            // Assignments are ignored; Status is always worked out from the current selection.
            set
            {
                // Do nothing, status does not depend on other services
            }
        }
        void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            ServiceHelper.ToolbarHandlerServiceStatusChanged(Screen.toolbarsManager, Services["Delete"]);
        }
        private void Grid_AfterCellActivate(object sender, System.EventArgs e)
        {
            ServiceHelper.ToolbarHandlerServiceStatusChanged(Screen.toolbarsManager, Services["Delete"]);
        }
        private void Grid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Cancel stays false, so the grid still handles the error in its default way.
            e.Cancel = false;
        }
    }
}
