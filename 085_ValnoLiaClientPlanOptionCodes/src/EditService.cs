/*
 * Before a cell on a locked plan option code is changed, asks the user whether to edit it anyway;
 * answering No cancels the update. The locked check uses the grid's selected row, not the row of
 * the cell being updated.
 */
using System.Windows.Forms;
using ValnoLia.Contract.PlanOptionCodes;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinGrid;
using Convert = System.Convert;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;

namespace ValnoLia.Client.PlanOptionCodes
{
    class EditService : PlanOptionServiceBase
    {
        GridHelper _helper;

        protected override void OnInitialized()
        {
            _helper = new GridHelper(Screen.gridPlanOptionCodes);
            Screen.gridPlanOptionCodes.BeforeCellUpdate += new BeforeCellUpdateEventHandler(Grid_BeforeCellUpdate);
        }

        private void Grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            UltraGridRow selectedRow = _helper.GetRowOnSelection();
            // With no selected row, the update goes ahead without any check.
            if (null == selectedRow) return;

            PlanOptionCode list = selectedRow.ListObject as PlanOptionCode;
            if (list.IsLocked)
            {
                if (DialogResult.No ==
                    MessageBox.Show(Properties.Resources.EditionPrompt, WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    e.Cancel = true;
                    return;
                }

                // Yes explicitly lets the edit through.
                e.Cancel = false;
            }
        }
    }
}
