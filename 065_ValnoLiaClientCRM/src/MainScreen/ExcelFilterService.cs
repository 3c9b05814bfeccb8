/*
 * Exports the customer list selected in the page grid by passing its ID and the page's parent form
 * to CustomerListExcelExportForm.DoExport. The service is enabled only while the grid has a
 * selected row.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Client.CRM.FilterScreen;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI;


namespace ValnoLia.Client.CRM.MainScreen
{
    internal class ExcelFilterService : CustomerListServiceBase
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
            // The cast assumes the row's "ID" cell holds an Int32.
            var filterId = (System.Int32)_gridHelper.GetRowOnSelection().Cells["ID"].Value;

            CustomerListExcelExportForm.DoExport(filterId, Page.FindForm());
        }


        void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Enabled with a selected row, disabled with none.
            Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }
    }
}
