/*
 * Handles the user events of the request manager form. The filter panel builds a ProductFilter and
 * passes it to the _startSearch delegate. The product grid keeps supplier drop-downs, extended
 * cost, totals and the two NES warning columns in step as cells change. The grid toolbar's Refresh
 * sends edited records through _productUpdate and rewrites the bound ProductResult table, while
 * the form toolbar posts or saves the selected rows through _postEvent or _saveEvent and then
 * hides them. Totals and toolbar state are also recomputed on Application.Idle, which is
 * subscribed in the Load handler and removed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Contract.SOS;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.Locations;

namespace ValnoLia.Client.SOS
{
    public partial class RequestManagerForm : WirelessClient.WirelessBaseForm, MelreVex.Wireless.Client.IWirelessForm, IProductFilter, IProductRequest, IProductDataUpdater
    {
        /// <summary>
        /// Checks that at least one location is chosen, then copies every filter control into a new
        /// ProductFilter and hands it to _startSearch.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // GetChecked gives the chosen locations as a string, and the same value becomes
            // f.Locations; an empty result means no location is checked, so the search is refused
            // with a warning.
            if (String.Empty == GetChecked())
            {
                MessageBox.Show(this,
                    ResManager.GetString(ResourceMessage.MsgMandatoryLocationField),
                    WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // With no _startSearch subscriber the button does nothing beyond the location check.
            if (null != _startSearch)
            {
                ProductFilter f = new ProductFilter();

                f.ProductCategory = sbxCategory.Value;

                // The as-cast leaves InventoryType at the filter's default when nothing, or an
                // item of another type, is selected.
                MelreVex.Manage.Product.ProductEditor.ComboboxItem item = cbxIntentoryType.SelectedItem as MelreVex.Manage.Product.ProductEditor.ComboboxItem;
                if (null != item)
                    f.InventoryType = item.ID;

                f.Locations = GetChecked();

                // SelectedValue must hold a boxed Int32 here, or the direct cast throws.
                f.SystemCategory = (Int32)cbxSystemCategory.SelectedValue;
                f.ShowWithZeroQty = chkShowZeroQty.Checked;
                // Index 0 of cbxOrderType leaves OrderType and SupplierID unset; from index 1 up
                // both are read, and SupplierID is -1 when the leading 'any' entry of cbxSupplayer
                // is chosen.
                if (0 < cbxOrderType.SelectedIndex)
                {
                    f.OrderType = ((MelreVex.Manage.Product.ProductEditor.ComboboxItem)cbxOrderType.SelectedItem).ID;
                    f.SupplierID = ((KeyValuePair<Int32, String>)cbxSupplayer.SelectedItem).Key;
                }

                // An empty picker gives null, so DateFrom or DateTo stays unset and the range is
                // open on that side.
                if (null != dateFrom.Value)
                    f.DateFrom = (DateTime)dateFrom.Value;

                if (null != dateTo.Value)
                    f.DateTo = (DateTime)dateTo.Value;

                _startSearch(f);
            }
        }

        /// <summary>
        /// Puts every filter control back to its first choice so the next search starts from
        /// defaults.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            sbxCategory.Reset();

            cbxIntentoryType.SelectedIndex = 0;

            // All locations are checked again, so a search right after clearing passes the
            // location check.
            cgcLocations.SelectAll();

            cbxSystemCategory.SelectedIndex = 0;

            chkShowZeroQty.Checked = false;

            cbxSupplayer.SelectedIndex = 0;
            cbxOrderType.SelectedIndex = 0;
            // Clearing dateFrom and giving it dateTo's MaxDate removes the upper bound that
            // OrderDateChanged copied from the To date; dateTo's lower bound is widened the same
            // way just after.
            dateFrom.Value = null;
            dateFrom.MaxDate = dateTo.MaxDate;

            dateTo.Value = null;
            dateTo.MinDate = dateFrom.MinDate;
        }

        /// <summary>
        /// Forces the default column chooser style each time the chooser dialog opens.
        /// </summary>
        private void dgProducts_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.ColumnChooserControl.Style = ColumnChooserStyle.Default;
        }

        /// <summary>
        /// The filter cell of the Select column works as a toggle-all box: its new value is the
        /// negation of the old one, with null or DBNull counted as false, so the first click gives
        /// true; that value is then copied into every row. Totals are recalculated after any filter
        /// cell change.
        /// </summary>
        private void dgProducts_FilterCellValueChanged(object sender, FilterCellValueChangedEventArgs e)
        {
            if ("Select" == e.FilterCell.Column.Key
                && 0 < dgProducts.DisplayLayout.Rows.Count)
            {
                e.FilterCell.Value = (DBNull.Value == e.FilterCell.Value
                    || null == e.FilterCell.Value
                    || !(Boolean)e.FilterCell.Value);

                foreach (UltraGridRow row in dgProducts.DisplayLayout.Rows)
                {
                    row.Cells[e.FilterCell.Column.Index].Value = e.FilterCell.Value;
                }
            }

            RecalcTotals();
        }

        /// <summary>
        /// Runs per grid row: chooses the supplier drop-down by supplier type, rewrites the
        /// suggested order date in short form, and colours the two NES cells.
        /// </summary>
        private void dgProducts_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;

            // Supplier type 0 gets the shared vendor list, but only while the cell's Tag is still
            // null.
            if (0 == (int)row.Cells[SupplierTypeValueListKey].Value)
            {
                if (null == row.Cells["SupplierId"].Tag)
                    row.Cells["SupplierId"].ValueList = dgProducts.DisplayLayout.ValueLists[VendorValueListKey];
            }
            else if (1 == (int)row.Cells[SupplierTypeValueListKey].Value)
            {
                // Type 1 rows get their own ValueList copied from the warehouse list minus the
                // row's own OrderForId; e.g. OrderForId 5 with warehouses 3, 5 and 7 offers only 3
                // and 7.
                int warehouseId = (int)row.Cells["OrderForId"].Value;

                ValueList valueList = new ValueList();
                foreach (ValueListItem item in dgProducts.DisplayLayout.ValueLists[WarehouseValueListKey].ValueListItems)
                {
                    if (warehouseId != (int)item.DataValue)
                        valueList.ValueListItems.Add((int)item.DataValue, item.DisplayText);
                }
                valueList.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPictureTextOnly;
                row.Cells["SupplierId"].ValueList = valueList;
            }

            DataRowView view = row.ListObject as DataRowView;
            if (null != view)
            {
                ProductResultSchema.ProductResultRow r = view.Row as ProductResultSchema.ProductResultRow;
                if (null != r)
                {
                    // Sugg_DateOrder is held as a string, so it is parsed and written back in
                    // short date form, which changes the bound DataRow; DateTime.Parse throws if
                    // the text is not a date.
                    if (!r.IsSugg_DateOrderNull())
                        r.Sugg_DateOrder = DateTime.Parse(r.Sugg_DateOrder).ToShortDateString();

                    // Any non-empty NES text, which Refresh sets to "!", is shown in red;
                    // otherwise the colour goes back to ControlText so an earlier red does not
                    // stay after the value clears.
                    if (!r.IsNESStoreNull() && String.Empty != r.NESStore)
                    {
                        row.Cells["NESStore"].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        row.Cells["NESStore"].Appearance.ForeColor = Color.FromName(KnownColor.ControlText.ToString());
                    }

                    if (!r.IsNESAllStoreNull() && String.Empty != r.NESAllStore)
                    {
                        row.Cells["NESAllStore"].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        row.Cells["NESAllStore"].Appearance.ForeColor = Color.FromName(KnownColor.ControlText.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Toolbar state is refreshed on every click; a right click on a non-empty grid also
        /// selects the row under the pointer.
        /// </summary>
        private void dgProducts_MouseDown(object sender, MouseEventArgs e)
        {
            UpdateToolbars();
            if (MouseButtons.Right != e.Button)
                return;

            if (0 == dgProducts.Rows.Count)
                return;

            gridHelper.SelectRowUnderCursor(e.Location);
        }

        /// <summary>
        /// Only double-clicks whose RowArea is Scrolling or Outside open the editor for the row's
        /// ProductID, and the filter row is ignored.
        /// </summary>
        private void dgProducts_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (dgProducts.Rows.FilterRow == dgProducts.ActiveRow)
                return;

            if (RowArea.Scrolling == e.RowArea
                || RowArea.Outside == e.RowArea)
            {
                // ProductID must be a boxed Int32 for this cast.
                Int32 productId = (Int32)e.Row.Cells["ProductID"].Value;

                ShowProductEditor(productId);
            }
        }

        /// <summary>
        /// Before a SupplierId cell of a type 0 row is entered, FillVendorsList is called with it;
        /// this is only tried while the cell's Tag is null.
        /// </summary>
        private void dgProducts_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (dgProducts.Rows.FilterRow == dgProducts.ActiveRow)
                return;

            if ("SupplierId" == e.Cell.Column.Key && null == e.Cell.Tag)
            {
                UltraGridRow row = e.Cell.Row;
                // The filter row is checked again through the cell's own row, since the active row
                // need not be the row being activated.
                if (dgProducts.Rows.FilterRow == row)
                    return;

                if (0 == (Int32)row.Cells[SupplierTypeValueListKey].Value)
                {
                    FillVendorsList(e.Cell);
                }
            }
        }

        /// <summary>
        /// Reacts to each edit by column: quantity edits update extended cost, request type edits
        /// reset the supplier, supplier edits pull SKU and cost from the chosen vendor, and NES
        /// edits recolour the cell. Toolbars are refreshed after every change.
        /// </summary>
        private void dgProducts_CellChange(object sender, CellEventArgs e)
        {
            if (dgProducts.Rows.FilterRow == dgProducts.ActiveRow)
                return;

            if ("OrderQty" == e.Cell.Column.Key)
            {
                UpdateExtendedCost(e.Cell);
            }
            else if (RequestTypeValueListKey == e.Cell.Column.Key)
            {
                // A new request type invalidates the old supplier, so the SKU is cleared before
                // the supplier list is switched and the supplier reset.
                e.Cell.Row.Cells["VendorSKU"].Value = String.Empty;

                SwitchSuppliers(e.Cell);
                ResetSupplier(e.Cell);

                // Bold text on this back colour marks the cell as edited; the Refresh tool sets
                // both back to Color.Empty and not bold.
                e.Cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
                e.Cell.Appearance.FontData.BoldAsString = "True";
            }
            else if ("SupplierId" == e.Cell.Column.Key)
            {
                e.Cell.Row.Cells["VendorSKU"].Value = String.Empty;

                // Only a ValueList in Tag can carry vendor rows on its items; otherwise the SKU
                // stays empty and Cost is left alone.
                if (e.Cell.Tag is ValueList)
                {
                    ValueListItem item = (e.Cell.Tag as ValueList).SelectedItem as ValueListItem;
                    if (null != item && null != item.Tag)
                    {
                        ProductVendorResultSchema.ProductVendorResultRow vendor = item.Tag as ProductVendorResultSchema.ProductVendorResultRow;
                        if (null != vendor)
                        {
                            e.Cell.Row.Cells["VendorSKU"].Value = vendor.IsSKUNull() ? String.Empty : vendor.SKU;

                            // A new cost changes the row's extended cost, so it is recomputed from
                            // the OrderQty cell and totals updated at once rather than on the next
                            // idle.
                            e.Cell.Row.Cells["Cost"].Value = vendor.Cost;
                            UpdateExtendedCost(e.Cell.Row.Cells["OrderQty"]);
                            RecalcTotals();
                        }
                    }
                }

                e.Cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
                e.Cell.Appearance.FontData.BoldAsString = "True";
            }
            else if ("NESStore" == e.Cell.Column.Key)
            {
                if (String.Empty != (String)e.Cell.Value)
                {
                    e.Cell.Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Cell.Appearance.ForeColor = Color.FromName(KnownColor.ControlText.ToString());
                }
            }
            else if ("NESAllStore" == e.Cell.Column.Key)
            {
                if (String.Empty != (String)e.Cell.Value)
                {
                    e.Cell.Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Cell.Appearance.ForeColor = Color.FromName(KnownColor.ControlText.ToString());
                }
            }

            UpdateToolbars();
        }

        /// <summary>
        /// Recomputes extended cost once editing of an OrderQty cell ends; nothing happens without
        /// an active cell or on the filter row.
        /// </summary>
        private void dgProducts_AfterExitEditMode(object sender, EventArgs e)
        {
            if (dgProducts.Rows.FilterRow == dgProducts.ActiveRow)
                return;

            if (null == dgProducts.ActiveCell)
                return;
            
            if ("OrderQty" == dgProducts.ActiveCell.Column.Key)
            {
                UpdateExtendedCost(dgProducts.ActiveCell);
            }
        }

        /// <summary>
        /// Runs grid toolbar commands by tool key. Leaving and re-entering edit mode first commits
        /// any pending cell edit to the bound data before the command reads it.
        /// </summary>
        private void GridToolClickHandler(object sender, ToolClickEventArgs target)
        {
            dgProducts.PerformAction(UltraGridAction.ExitEditMode);
            dgProducts.PerformAction(UltraGridAction.EnterEditMode);
            String name = target.Tool.Key;

            if ("View Product Details" == name)
            {
                if (dgProducts.Rows.FilterRow == dgProducts.ActiveRow)
                    return;

                // ActiveRow is used directly, so a row must be active when the tool is clicked.
                Int32 productId = (Int32)dgProducts.ActiveRow.Cells["ProductID"].Value;

                ShowProductEditor(productId);
            }
            else if ("Refresh" == name)
            {
                // Refresh merges server figures into the bound table, blanks stock columns of rows
                // without a supplier, recomputes NES warnings for request type 1 rows, then clears
                // edit highlighting and accepts all changes.
                ProductResultSchema data = dgProducts.DataSource as ProductResultSchema;
                if (null == data)
                    return;

                DataView view = new DataView(data.ProductResult);

                // update updated records
                IList<ProductDataUpdate> updatePair = GetUpdatedRecords();

                Queue<Int32> productIdList = GetUpdatedProductRecords();

                // AcceptChanges resets every row state to Unchanged, so both edited-record lists
                // are gathered just before it.
                data.ProductResult.AcceptChanges();

                if (null != _productUpdate)
                {
                    // If _productUpdate returns null, or no delegate is attached, only the local
                    // steps below run.
                    ProductDataRefreshSchema refreshed = _productUpdate(updatePair);
                    if (null != refreshed)
                    {
                        var skusFilter = new DataView(data.ProductResult);
                        
                        foreach (ProductDataRefreshSchema.ProductDataRefreshRow refreshedRecord in refreshed.ProductDataRefresh.Rows)
                        {
                            // Each refreshed record updates the first row matching both its
                            // ProductID and OrderForId.
                            String filter = String.Format("ProductID = {0} AND OrderForId = {1}", refreshedRecord.ProductID, refreshedRecord.OrderForId);
                            view.RowFilter = filter;
                            if (0 < view.Count)
                            {
                                DataRowView row = view[0];
                                row["SupplierId"] = refreshedRecord.SupplierId;
                                row["VendorSKU"] = refreshedRecord.IsVendorSKUNull() ? String.Empty : refreshedRecord.VendorSKU;
                                row["SuggQty"] = refreshedRecord.SuggQty;
                                row["ReorderPoint"] = refreshedRecord.ReorderPoint;
                                row["RestockLevel"] = refreshedRecord.RestockLevel;

                                // Stock and request figures are copied to every row with the same
                                // ProductID and SupplierId, not just the matched row.
                                skusFilter.RowFilter = String.Format("ProductID = {0} AND SupplierId = {1}", refreshedRecord.ProductID, refreshedRecord.SupplierId);
                                for (Int32 i = 0; i < skusFilter.Count; i++)
                                {
                                    skusFilter[i]["WHStock"] = refreshedRecord.IsWHStockNull() ? String.Empty : refreshedRecord.WHStock;
                                    skusFilter[i]["Requested"] = refreshedRecord.IsRequestedNull() ? String.Empty : refreshedRecord.Requested;
                                    skusFilter[i]["TotalRequested"] = refreshedRecord.IsTotalRequestedNull() ? String.Empty : refreshedRecord.TotalRequested;
                                }
                                
                                row["NESStore"] = refreshedRecord.NESStore;
                                row["NESAllStore"] = refreshedRecord.NESAllStore;
                            }
                        }
                    }
                }
                
                // Rows of updated products whose SupplierId is -1 have no supplier, so their stock
                // and NES columns are blanked; an exception in the edit is caught and ignored so
                // the loop goes on.
                foreach(Int32 productId in productIdList)
                {
                    String filter = String.Format("ProductID = {0}", productId);
                    view.RowFilter = filter;
                    for (Int32 i = 0; i < view.Count; i++)
                    {
                        Int32 t = (Int32) view[i]["SupplierId"];
                        if (-1 == t)
                        {
                            view[i].BeginEdit();
                            try
                            {
                                view[i]["WHStock"] = String.Empty;
                                view[i]["TotalRequested"] = String.Empty;
                                view[i]["NESStore"] = String.Empty;
                                view[i]["NESAllStore"] = String.Empty;
                                view[i].EndEdit();
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The view filter is cleared and changes accepted after each product.
                    view.RowFilter = String.Empty;

                    data.ProductResult.AcceptChanges();
                }

                // For type 1 rows with a supplier and WHStock of at least 0, NESStore flags
                // Requested plus this row's OrderQty above WHStock, and NESAllStore flags
                // Requested plus all type 1 OrderQty for that supplier and product above it. E.g.
                // WHStock 10, Requested 4, this row 5, another row 3: 9 is within 10 so NESStore
                // is empty, but 4 + 8 = 12 sets TotalRequested to 12 and NESAllStore to "!".
                foreach (Int32 productId in productIdList)
                {
                    String filter = String.Format("RequestType = 1 AND ProductID = {0} AND SupplierId <> -1 AND WHStock >= 0", productId);
                    view.RowFilter = filter;
                    for (Int32 i = 0; i < view.Count; i++)
                    {
                        Int32 WHStock = Convert.ToInt32(view[i]["WHStock"]);
                        Int32 Requested = Convert.ToInt32(view[i]["Requested"]);
                        Int32 supplierId = (Int32) view[i]["SupplierId"];
                        Int32 orderQty = (Int32) view[i]["OrderQty"];

                        if (Requested + orderQty > WHStock)
                        {
                            view[i]["NESStore"] = "!";
                        }
                        else
                        {
                            view[i]["NESStore"] = String.Empty;
                        }

                        // Table.Compute scans the whole table rather than the view's RowFilter, so
                        // type 1 rows of this product and supplier for any OrderForId are summed.
                        Int64 totalRequested = (Int64)view.Table.Compute("Sum(OrderQty)", String.Format("RequestType = 1 AND SupplierId = {0} AND ProductID={1}", supplierId, productId));
                        view[i]["TotalRequested"] = Requested + totalRequested;
                        if (Requested + totalRequested > WHStock)
                        {
                            view[i]["NESAllStore"] = "!";
                        }
                        else
                        {
                            view[i]["NESAllStore"] = String.Empty;
                        }
                    }
                }

                // Every grid row loses the edit highlight on request type and supplier, and its
                // NES colours are set again from the recomputed values.
                foreach (UltraGridRow row in dgProducts.DisplayLayout.Rows)
                {
                    UltraGridCell c = row.Cells["SupplierId"];

                    row.Cells[RequestTypeValueListKey].Appearance.BackColor = Color.Empty;
                    row.Cells[RequestTypeValueListKey].Appearance.FontData.BoldAsString = "False";

                    c.Appearance.BackColor = Color.Empty;
                    c.Appearance.FontData.BoldAsString = "False";

                    if (String.Empty != row.Cells["NESStore"].Value.ToString())
                    {
                        row.Cells["NESStore"].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        row.Cells["NESStore"].Appearance.ForeColor = Color.FromName(KnownColor.ControlText.ToString());
                    }

                    if (String.Empty != row.Cells["NESAllStore"].Value.ToString())
                    {
                        row.Cells["NESAllStore"].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        row.Cells["NESAllStore"].Appearance.ForeColor = Color.FromName(KnownColor.ControlText.ToString());
                    }
                }

                // The last AcceptChanges makes the refreshed values the new unchanged state of
                // each row.
                data.ProductResult.AcceptChanges();

            }
            else if ("Select All" == name)
            {
                // Sets Select on every row; unlike the filter cell toggle it never clears it.
                foreach (UltraGridRow row in dgProducts.DisplayLayout.Rows)
                {
                    row.Cells[dgProducts.DisplayLayout.Bands[0].Columns["Select"]].Value = true;
                }
                RecalcTotals();
            }
            else if ("Excel" == name)
            {
                // Export uses a new GridHelper over the same grid and the localized sheet name.
                GridHelper hlp = new GridHelper(gridHelper.Grid);
                hlp.Export(GetLocalizedString("ExcelSheet"));
            }
        }

        /// <summary>
        /// Post and Save Draft share one flow: commit the pending edit, collect the selected rows
        /// (GetSelectedProductList gets true for Post and false for a draft), stop with a message
        /// if none, call the delegate, show the created documents in ExportQuestionForm, then call
        /// HideProcessedRow with the same flag. If the delegate throws,
        /// WorkspaceCore.HandleException gets the error and no rows are hidden.
        /// </summary>
        private void FormToolClick(object sender, ToolClickEventArgs target)
        {
            dgProducts.PerformAction(UltraGridAction.ExitEditMode);
            String name = target.Tool.Key;

            if ("Post" == name)
            {
                if (null != _postEvent)
                {
                    IList<ProductRequest> products = GetSelectedProductList(true);
                    if (0 == products.Count)
                    {
                        MessageBox.Show(this,
                            ResManager.GetString(ResourceMessage.MsgNoSelectionMade),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        return;
                    }

                    CreatedDocumentsSchema dispatches = null;
                    try
                    {
                        dispatches = _postEvent(products);
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                        return;
                    }

                    using (ExportQuestionForm form = new ExportQuestionForm(dispatches))
                    {
                        form.ShowDialog(this);
                    }
                    HideProcessedRow(true);
                }
            }
            else if ("Save Draft" == name)
            {
                if (null != _saveEvent)
                {
                    IList<ProductRequest> products = GetSelectedProductList(false);
                    if (0 == products.Count)
                    {
                        MessageBox.Show(this,
                            ResManager.GetString(ResourceMessage.MsgNoSelectionMade),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        return;
                    }

                    CreatedDocumentsSchema prs = null;
                    try
                    {
                        prs = _saveEvent(products);
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                        return;
                    }

                    using (ExportQuestionForm form = new ExportQuestionForm(prs))
                    {
                        form.ShowDialog(this);
                    }

                    HideProcessedRow(false);
                }
            }
        }

        /// <summary>
        /// While the location list has focus the form returns false, so command keys are left to
        /// that control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (cgcLocations.Focused)
                return false;

            return base.ProcessCmdKey (ref msg, keyData);
        }

        /// <summary>
        /// Totals and toolbar state are recomputed each time the UI thread goes idle, keeping them
        /// current after edits.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            RecalcTotals();
            UpdateToolbars();
        }

        /// <summary>
        /// Closing is cancelled when TryCloseForm returns false.
        /// </summary>
        private void RequestManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !(((MelreVex.Wireless.Client.IWirelessForm)this).TryCloseForm());
        }

        /// <summary>
        /// Application.Idle is a static event, so the handler is removed here; otherwise the closed
        /// form would still get idle calls and stay referenced.
        /// </summary>
        private void RequestManagerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Builds the grid helper and styles, subscribes to Application.Idle, and disables the
        /// request type and SupplierId columns for users without the matching item permission.
        /// </summary>
        private void RequestManagerForm_Load(object sender, EventArgs e)
        {
            UpdateGrid();
            
            gridHelper = new GridHelper(dgProducts);

            SetGridStyle(dgProducts);

            FormBase.SetToolbarStyle(toolsManager);
            FormBase.SetToolbarStyle(toolsGrid);
            ImageHelper.ReconcileToolbarImage(toolsManager);
            ImageHelper.ReconcileToolbarImage(toolsGrid);

            Application.Idle += new EventHandler(Application_Idle);

            UltraGridColumn idColumn = GetColumnByKey(RequestTypeValueListKey);
            if (null != idColumn)
            {
                // Any result other than Enabled turns off auto-complete and activation, so the
                // column cannot be edited.
                if (wscommon.Accessible.Enabled != WirelessClient.ApplicationClient.ItemPermission("M033A005S001F003"))
                {
                    idColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
                    idColumn.CellActivation = Activation.Disabled;
                }
            }

            idColumn = GetColumnByKey("SupplierId");
            if (null != idColumn)
            {
                if (wscommon.Accessible.Enabled != WirelessClient.ApplicationClient.ItemPermission("M033A005S001F004"))
                {
                    idColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
                    idColumn.CellActivation = Activation.Disabled;
                }
            }

            lblLegendTotalText.Text = ResManager.GetString(ResourceMessage.LblLegendTotalText);
            lblLegendNESText.Text = ResManager.GetString(ResourceMessage.LblLegendNESText);
            lblLegendNESAllText.Text = ResManager.GetString(ResourceMessage.LblLegendNESAllText);
            lblLegendTrailingText.Text = ResManager.GetString(ResourceMessage.LblLegendTrailingText);

            // The search button takes the initial focus.
            this.btnSearch.Focus();
            this.btnSearch.Select();
        }

        /// <summary>
        /// After base loading, the ProductID header takes a configured label, the plain one for
        /// en-US and the foreign one for any other language, if the setting is present and not
        /// empty.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Object obj = MelreVex.Wireless.Client.Config.GetConfigurationParameter(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code == "en-US" ? "Product.ProductLabel" : "Product.ProductForeignLabel");
            if (DBNull.Value != obj && null != obj && !String.IsNullOrEmpty(obj.ToString()))
                dgProducts.DisplayLayout.Bands[0].Columns["ProductID"].Header.Caption = obj.ToString();
        }

        /// <summary>
        /// The counter label is cleared when the form is first shown.
        /// </summary>
        private void RequestManagerForm_Shown(object sender, EventArgs e)
        {
            lblCounter.Text = String.Empty;
        }

        /// <summary>
        /// Rebuilds cbxSupplayer for the chosen order type, each list starting with a -1 'any'
        /// entry: index 0 disables the box, index 1 adds vendors keyed by BAN, index 2 adds the
        /// user's available locations that have the Store class flag. Any other index leaves the
        /// list empty.
        /// </summary>
        private void cbxOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxSupplayer.Items.Clear();
            if(cbxOrderType.SelectedIndex == 0)
            {
                cbxSupplayer.Enabled = false;
                cbxSupplayer.Items.Add(
                            new KeyValuePair<Int32, String>(-1,
                            GetLocalizedString("SupplierAny")));
            }
            else if (1 == cbxOrderType.SelectedIndex)
            {
                cbxSupplayer.Enabled = true;
                cbxSupplayer.Items.Add(
                            new KeyValuePair<Int32, String>(-1,
                            GetLocalizedString("SupplierAny")));
                foreach (Vendor v in ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetVendorsList())
                {
                    cbxSupplayer.Items.Add(
                        new KeyValuePair<Int32, String>(v.BAN, v.ShortName));
                }
            }
            else if (2 == cbxOrderType.SelectedIndex)
            {
                cbxSupplayer.Enabled = true;
                cbxSupplayer.Items.Add(
                            new KeyValuePair<Int32, String>(-1,
                            GetLocalizedString("SupplierAny")));
                foreach (wscommon.UserAccessControl.Location loc in this.applicationClient.MyPermissionManager.AllUserAvailableStores())
                {
                    MelreVex.Wireless.Business.LocationItem storeLocItem = ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupLocationObject(loc.ID, false);
                    // LocationClassID is tested as a bit set, so locations with the Store flag are
                    // kept even when they carry other class flags; lookups that return null are
                    // skipped.
                    if (null != storeLocItem && (((int)storeLocItem.LocationClassID & (int)MelreVex.Wireless.Business.LocationClassType.Store) != 0))
                    {
                        cbxSupplayer.Items.Add(
                            new KeyValuePair<Int32, String>(storeLocItem.ID, storeLocItem.DisplayName));
                    }
                }
            }

            // A non-empty list always has the -1 'any' entry first, and it becomes the default
            // selection.
            if (0 != cbxSupplayer.Items.Count)
            {
                cbxSupplayer.ValueMember = "Key";
                cbxSupplayer.DisplayMember = "Value";
                cbxSupplayer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A set From date becomes the To picker's MinDate and a set To date the From picker's
        /// MaxDate; clearing one gives the other the cleared picker's own limit back.
        /// </summary>
        private void OrderDateChanged(object sender, EventArgs e)
        {
            if (dateFrom == sender)
            {
                dateTo.MinDate = null == dateFrom.Value ? dateFrom.MinDate : dateFrom.DateTime;
            }
            else if (dateTo == sender)
            {
                dateFrom.MaxDate = null == dateTo.Value ? dateTo.MaxDate : dateTo.DateTime;
            }

        }

        /// <summary>
        /// When a picker opens empty and today lies outside the range, it starts at its limit: an
        /// empty From with a To date before today takes its MaxDate, and an empty To with a From
        /// date after today takes its MinDate.
        /// </summary>
        private void OrderDateBeforeDropDown(object sender, CancelEventArgs e)
        {
            if (dateFrom == sender)
            {
                if (null == dateFrom.Value)
                {
                    if (null != dateTo.Value && System.DateTime.Today > (DateTime)dateTo.Value)
                    {
                        dateFrom.Value = dateFrom.MaxDate;
                    }
                }
            }
            else if (dateTo == sender)
            {
                if (null == dateTo.Value)
                {
                    if (null != dateFrom.Value && System.DateTime.Today < (DateTime)dateFrom.Value)
                        dateTo.Value = dateTo.MinDate;
                }
            }
        }
    }
}
