/*
 * Clears prices, inventory levels or return policies for the products ticked in the dgProducts
 * grid, then brings the grid back to the row that was at its top. DeleteSelectedPrices and
 * ClearSelectedReturnPolicies both commit the active row's pending edit, ask the user to confirm,
 * and collect the rows whose IsSelected cell is true. Both hand the work to
 * ProductBulkUpdateManager, which is loaded by reflection from a separate assembly. Return
 * policies are first written into the grid cells so that the bound FLCollection records them as
 * changes. CallServiceToUpdateReturnPolicy then sends those changes and accepts them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WirelessClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct;
using ValnoLia.Documents.UI;
using MelreVex.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using BusinessBase;

namespace MelreVex.Manage.Product
{
    public partial class ProductManager : MelreVex.Wireless.Client.Common.Forms.ModalForm, ISearchPage
    {
        void RestoreScroll()
        {
            // With no first row in the scroll region there is no position to restore.
            if (dgProducts.DisplayLayout.RowScrollRegions[0].FirstRow == null)
                return;
            // The top row is remembered by its ID cell value so it can be matched again among the
            // rows present after onStartSearch.
            var firstVisibleRowId = (int)dgProducts.DisplayLayout.RowScrollRegions[0].FirstRow.Cells["ID"].Value;
            this.onStartSearch();
            var firstRow = default(UltraGridRow);
            // Filter rows are skipped before their ID cell is read.
            foreach (UltraGridRow row in dgProducts.Rows)
                if (!row.IsFilterRow)
                    if ((int)row.Cells["ID"].Value == firstVisibleRowId)
                    {
                        firstRow = dgProducts.ActiveRow = row;
                        break;
                    }

            // If the remembered ID is no longer among the rows, the scroll position is left as it
            // is.
            if (firstRow == null)
                return;
            dgProducts.BeginUpdate();
            // This scrolls one step at a time until the found row is the top row. The cap of the
            // row's index plus 100 stops the loop if that never happens. For example, a row at
            // index 40 allows at most 140 attempts.
            for (var i = 0; dgProducts.DisplayLayout.RowScrollRegions[0].FirstRow != firstRow && i < firstRow.Index + 100; i++)
                dgProducts.PerformAction(UltraGridAction.ScrollRowIntoView);
            // The row was made active only so ScrollRowIntoView had a target, so selection and
            // activation are cleared afterwards.
            this.dgProducts.Selected.Rows.Clear();
            this.dgProducts.ActiveRow = null;
            dgProducts.EndUpdate();
        }

        /// <summary>
        /// This is set only when Compose finds the extensions assembly and satisfies this import;
        /// otherwise it keeps its default.
        /// </summary>
        [Import]
        IProductExtension Extension { get; set; }

        public delegate void AsyncLoadProductItemFunctionHandler(ServiceMessage resultMessage); 

        private void DeleteSelectedPrices()
        {
            if (this.dgProducts.DataSource == null || this.dgProducts.Rows.Count == 0)
                return;
            // Committing the active row's edit makes a just-toggled IsSelected checkbox count in
            // the scan below.
            if (this.dgProducts.ActiveRow != null) this.dgProducts.ActiveRow.Update();
            if (MessageBox.Show(GetLocalizedString("ClearPricesUserQuestion"), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            // The store ID of the first item in the data source is sent for every selected
            // product.
            var storeId = ((Ps_ProductsItem)((FLCollection)dgProducts.DataSource)[0]).StoreId;
            var productManagerClearMode = ProductManagerClearMode.Undefined;
            // Prices are cleared in price editing mode; in any other mode, inventory levels are
            // cleared instead.
            if (currentMode == ExtendedProductManagerMode.PriceEditingMode)
                productManagerClearMode = ProductManagerClearMode.PricesClean;
            else
                productManagerClearMode = ProductManagerClearMode.InventoryLevelClean;
            var selectedProductIds = new List<int>();
            foreach (UltraGridRow row in this.dgProducts.Rows)
                if ((bool)row.Cells["IsSelected"].Value)
                    selectedProductIds.Add((int)row.Cells["Id"].Value);
            // Nothing is sent when no row is ticked, even though the user has already confirmed.
            if (selectedProductIds.Count == 0)
                return;
            // The bulk update manager is resolved by assembly and type name at run time, so a
            // missing assembly, type or method fails here rather than at build time.
            Type productBulkUpdateManagerType = Assembly.Load("ValnoLia.Client.ProductBulkUpdateTool").GetType("ValnoLia.Client.ProductBulkUpdateTool.ProductBulkUpdateManager");
            productBulkUpdateManagerType.GetMethod("ProductPricesClear").Invoke(productBulkUpdateManagerType, new object[] { storeId, selectedProductIds, (int)productManagerClearMode });
            RestoreScroll();
        }

        private void Compose()
        {
            // The MEF container is built only when the extensions DLL is in the application
            // directory.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var batch = new CompositionBatch();
                // Adding this form as a part lets Compose fill its [Import] properties from the
                // catalog.
                AttributedModelServices.AddPart(batch, this);
                this._container = new CompositionContainer(catalog);
                this._container.Compose(batch);
            }
        }

        private void ClearSelectedReturnPolicies()
        {
            if (this.dgProducts.DataSource == null || this.dgProducts.Rows.Count == 0) return;
            this.dgProducts.ActiveRow?.Update();
            var rows = ((IEnumerable<UltraGridRow>)this.dgProducts.Rows).Where(row => (bool)row.Cells["IsSelected"].Value).ToList();
            if (rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.NoItemSelected), ResManager.DefaultMessageCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(GetLocalizedString("ClearSelectedReturnPoliciesQuestion"), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            this.Cursor = Cursors.AppStarting;
            // Policies are set to inactive with period 0, but the selection is kept.
            // CallServiceToUpdateReturnPolicy finds the affected rows by their IsSelected value.
            this.SetReturnPolicyGridValues(rows, false, 0, false);
            this.CallServiceToUpdateReturnPolicy();
            this.Cursor = Cursors.Default;
            RestoreScroll();
        }

        private void CallServiceToUpdateReturnPolicy()
        {
            try
            {
                // Only items edited since the last AcceptChanges are sent; without any, the user
                // is told there is nothing to save.
                var changesCollection = ((FLCollection)this.dgProducts.DataSource).GetChanges();
                if (changesCollection == null || changesCollection.Count == 0)
                {
                    MessageBox.Show(GetLocalizedString("ReturnPolicyNoChangesToSave"), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Type productBulkUpdateManagerType = Assembly.Load("ValnoLia.Client.ProductBulkUpdateTool").GetType("ValnoLia.Client.ProductBulkUpdateTool.ProductBulkUpdateManager");
                productBulkUpdateManagerType.GetMethod("UpdateReturnPolicy").Invoke(productBulkUpdateManagerType, new object[] { changesCollection });
                ((IEnumerable<UltraGridRow>)this.dgProducts.Rows).Where(row => (bool)row.Cells["IsSelected"].Value).ForEach(selectedRow =>
                {
                    // After a successful save, each ticked row is unticked and its policy cells
                    // lose the bold font, back color and tooltip.
                    selectedRow.Cells["IsSelected"].Value = false;
                    selectedRow.Update();
                    selectedRow.Cells["ReturnPolicyPeriod"].Appearance.BackColor =
                        selectedRow.Cells["IsReturnPolicyActive"].Appearance.BackColor = selectedRow.Appearance.BackColor;
                    selectedRow.Cells["ReturnPolicyPeriod"].Appearance.FontData.Bold =
                        selectedRow.Cells["IsReturnPolicyActive"].Appearance.FontData.Bold = DefaultableBoolean.False;
                    selectedRow.Cells["ReturnPolicyPeriod"].ToolTipText = selectedRow.Cells["IsReturnPolicyActive"].ToolTipText = string.Empty;
                });
                ((FLCollection)this.dgProducts.DataSource).AcceptChanges();
                MessageBox.Show(ResManager.GetString(ResourceMessage.ChangesSaved), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // This records that at least one save succeeded during this session of the form.
                _ChangesSaved = true;
            }
            catch (Exception e)
            {
                // Any failure from the reflected call or the grid reset is reported and passed on.
                // AcceptChanges is then skipped, so the edits stay pending.
                MessageBox.Show("There is an error while saving Return policy.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WorkspaceCore.HandleException(e);
            }
        }

        private void SetReturnPolicyGridValues(IEnumerable<UltraGridRow> rows, bool isPolicyActive, int policyPeriod, bool clearSelection)
        {
            rows.ForEach(row =>
            {
                // Writing through the cells marks the bound items as changed for GetChanges.
                row.Cells["IsReturnPolicyActive"].Value = isPolicyActive;
                row.Cells["ReturnPolicyPeriod"].Value = policyPeriod;
                if (clearSelection)
                    row.Cells["IsSelected"].Value = false;
                // Update commits each row's cell values to its bound item straight away.
                row.Update();
            });
        }
    }
}
