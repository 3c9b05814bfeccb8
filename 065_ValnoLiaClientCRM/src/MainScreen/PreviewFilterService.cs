/*
 * Opens a modeless CustomerListPreviewForm for the customer list selected in the page grid, using
 * the row's "ID" cell. The service starts disabled and is disabled again after any selection
 * change that leaves no row selected.
 */
using System;
using ValnoLia.Client.CRM.FilterScreen;
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinGrid;


namespace ValnoLia.Client.CRM.MainScreen
{
    internal class PreviewFilterService : CustomerListServiceBase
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
            var filterId = (System.Int32)_gridHelper.GetRowOnSelection().Cells["ID"].Value;

            // A new form on every call, so several previews can be open at once.
            var previewForm = new CustomerListPreviewForm(filterId);
            previewForm.Show();
        }

        void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Enabled with a selected row, disabled with none.
            Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }
    }
}
