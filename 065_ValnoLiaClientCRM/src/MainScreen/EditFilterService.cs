/*
 * Opens the filter wizard on the customer list selected in the page grid and, when the wizard
 * returns true, reloads the grid through the page's "Refresh" service. As with deleting, the
 * service stays disabled until a row is selected.
 */
using System;
using ValnoLia.Client.CRM.FilterScreen;
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinGrid;


namespace ValnoLia.Client.CRM.MainScreen
{
    internal class EditFilterService : CustomerListServiceBase
    {
        GridHelper _gridHelper;

        protected override void OnInitialized()
        {
            _gridHelper = new GridHelper(Page.Grid);

            Page.Grid.AfterSelectChange += Grid_AfterSelectChange;

            Status = ServiceStatuses.Disable;
        }   

        public override void Invoke()
        {
            CRMComponent crm = new CRMComponent();

            // The "ID" cell of the selected row must hold an Int32 for this cast.
            var filterId = (System.Int32)_gridHelper.GetRowOnSelection().Cells["ID"].Value;
            
            // A false result from the wizard skips the refresh entirely.
            if(crm.OpenFilterWizard(filterId))
            {
                try
                {
                    // Failures while refreshing go to WorkspaceCore.HandleException rather than
                    // out of Invoke.
                    Page.Services["Refresh"].Invoke();
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
        }
    
        void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }
    }
}
