/*
 * Deletes the customer list selected in the page grid after a Yes/No confirmation, then reloads
 * the grid through the page's "Refresh" service. The service starts disabled, and its selection
 * handler enables it only while the grid has a selected row, so Invoke can assume a selection
 * exists.
 */
using System;
using ValnoLia.Client.CRM.FilterScreen;
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using ValnoLia.Client.CRM.Properties;
using Resources = ValnoLia.Client.CRM.Properties.Resources;


namespace ValnoLia.Client.CRM.MainScreen
{
    internal class DeleteFilterService : CustomerListServiceBase
    {
        GridHelper _gridHelper;

        protected override void OnInitialized()
        {
            _gridHelper = new GridHelper(Page.Grid);

            Page.Grid.AfterSelectChange += Grid_AfterSelectChange;

            // Stays disabled until Grid_AfterSelectChange sees a selected row.
            Status = ServiceStatuses.Disable;
        }


        public override void Invoke()
        {
            // The cast assumes the row's "ID" cell holds an Int32.
            var filterId = (System.Int32)_gridHelper.GetRowOnSelection().Cells["ID"].Value;

            // Answering No returns before anything is deleted or refreshed.
            if (MessageBox.Show(Resources.CustomerListPageDeleteFilterConfirmation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // DeleteFilter sits outside the try, so only a failing refresh is passed to
            // WorkspaceCore.HandleException here.
            CRMManager.DeleteFilter(filterId);

            try
            {
                Page.Services["Refresh"].Invoke();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    
        void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Re-evaluated on every selection change: enabled with a selected row, disabled with
            // none.
            Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }
    }
}
