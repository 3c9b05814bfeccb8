/*
 * Manages the product rows of the request grid, where each row pairs a product and an order-for
 * location with a request type, a supplier, a cost and quantities. Changing the request type
 * resets the row's supplier, and editing the order quantity recomputes the extended cost. Saving a
 * product in the product editor refreshes every grid row for that product. Changed rows and
 * selected rows are gathered into update and request lists, and HideProcessedRow then clears or
 * hides the rows that were handled. The file also applies default grid styling, composes the form
 * from an optional extension assembly, and opens the category picker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using BusinessBase;
using MelreVex.Business;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Base;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;

using WirelessClient;
using WirelessClient.Manage.Products;
using wscommon;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Client.SOS
{	
    /// <summary>
    /// Summary description for RequestManagerForm.
    /// </summary>
    public partial class RequestManagerForm : WirelessClient.WirelessBaseForm, MelreVex.Wireless.Client.IWirelessForm, IProductFilter, IProductRequest, IProductDataUpdater
    {
        /// <summary>
        /// Returns the first vendor of the product whose VendorID, cast to int, equals supplier.
        /// Returns null when the product has no vendors or when none of them matches.
        /// </summary>
        private MelreVex.Wireless.Business.Entities.Product.ProductVendor GetProductVendor(Ps_ProductsItem product, int supplier)
        {
            if (product.Vendors.Count == 0)
                return null;
            foreach (MelreVex.Wireless.Business.Entities.Product.ProductVendor productVendor in product.Vendors)
                if ((int)productVendor.VendorID == supplier)
                    return productVendor;
            return null;
        }

        /// <summary>
        /// Resets the SupplierId cell after the row's request type changes. When the request type
        /// list has index 0 selected, the supplier comes from vendor data kept in the SupplierId
        /// cell's Tag. For any other index, the row's location warehouse is chosen if it is in the
        /// supplier list, otherwise -1. Nothing happens when the request type cell has no resolved
        /// value list.
        /// </summary>
        private void ResetSupplier(UltraGridCell cellRequestType)
        {
            if (cellRequestType == null)
                return;
            if (cellRequestType.ValueListResolved != null)
            {
                if (cellRequestType.ValueListResolved.SelectedItemIndex == 0)
                {
                    // The Tag holds a ValueList only after a vendor list has been built. Without
                    // one, FillVendorsList builds the list for the cell and the method returns.
                    if (cellRequestType.Row.Cells["SupplierId"].Tag is ValueList)
                    {
                        // The remembered item is stored in the list's own Tag, not among its
                        // items. If that Tag is not a ValueListItem, every condition fails and the
                        // row is left unchanged.
                        ValueListItem item = ((ValueList)cellRequestType.Row.Cells["SupplierId"].Tag).Tag as ValueListItem;
                        if (item != null)
                        {
                            ValnoLia.Contract.SOS.ProductVendorResultSchema.ProductVendorResultRow vendor = item.Tag as  ValnoLia.Contract.SOS.ProductVendorResultSchema.ProductVendorResultRow;
                            if (vendor != null)
                            {
                                // A null SKU is shown as an empty string. The cost is copied from
                                // the vendor row, so the totals that follow reflect it.
                                cellRequestType.Row.Cells["VendorSKU"].Value = vendor.IsSKUNull() ? string.Empty : vendor.SKU;
                                cellRequestType.Row.Cells["Cost"].Value = vendor.Cost;
                            }
                            else
                                cellRequestType.Row.Cells["VendorSKU"].Value = string.Empty;
                            // Totals are recalculated here because Cost may have just changed.
                            // This happens before the supplier value is assigned.
                            RecalcTotals();
                            cellRequestType.Row.Cells["SupplierId"].Value = item == null ? -1 : item.DataValue;
                            return;
                        }
                    }
                    else
                    {
                        FillVendorsList(cellRequestType.Row.Cells["SupplierId"]);
                        return;
                    }
                }
                else
                {
                    // Looks up the location in the OrderForId cell, which must hold an int for
                    // this cast to succeed.
                    LocationItem location = DictionarySource.LookupLocationObject((int) cellRequestType.Row.Cells["OrderForId"].Value, false);
                    if (location != null)
                    {
                        var valueList = cellRequestType.Row.Cells["SupplierId"].ValueList as ValueList;
                        if (valueList != null)
                            if (valueList.FindByDataValue(location.WarehouseID) != null)
                            {
                                // The warehouse is used only when the supplier value list actually
                                // contains it as a data value.
                                cellRequestType.Row.Cells["SupplierId"].Value = location.WarehouseID;
                                return;
                            }
                    }
                    // -1 marks a row with no supplier. GetUpdatedRecords, GetSelectedProductList
                    // and HideProcessedRow all skip rows that hold this value.
                    cellRequestType.Row.Cells["SupplierId"].Value = -1;
                }
            }
        }

        /// <summary>
        /// Sets ExtendedCost to Cost times OrderQty. While the cell is being edited, the editor's
        /// live value is used, so the total follows the typing. For example, Cost 2.50 with
        /// quantity 4 gives 10.00.
        /// </summary>
        private void UpdateExtendedCost(UltraGridCell cellOrderQty)
        {
            if (cellOrderQty == null)
                return;
            EditorWithText editor = cellOrderQty.EditorResolved as EditorWithText;
            if (editor == null)
                return;
            // Invalid input in edit mode is replaced, and the method returns without recomputing.
            // A number above int.MaxValue is clamped, so 3000000000 becomes 2147483647. Any other
            // invalid value, or text that cannot convert to decimal, becomes 0.
            if (editor.IsInEditMode && !editor.IsValid)
            {
                try
                {
                    if (Convert.ToDecimal(editor.Value) > int.MaxValue)
                        editor.Value = int.MaxValue;
                    else
                        editor.Value = 0;
                }
                catch
                {
                    editor.Value = 0;
                }
                return;
            }
            UltraGridRow row = cellOrderQty.Row;
            if (row == null)
                return;
            // Returns quietly when the band lacks either the Cost column or the ExtendedCost
            // column.
            if (!row.Band.Columns.Exists("Cost"))
                return;
            if (!cellOrderQty.Band.Columns.Exists("ExtendedCost"))
                return;
            UltraGridCell cellCost = row.Cells["Cost"];
            UltraGridCell cellExtendedCost = row.Cells["ExtendedCost"];
            // The cast needs an int in the editor or cell, and the following line needs a decimal
            // in Cost.
            int qty = editor.IsInEditMode ? (int)editor.Value : (int)cellOrderQty.Value;
            decimal extCost = (decimal)cellCost.Value * qty;
            cellExtendedCost.Value = extCost;
        }

        /// <summary>
        /// Fetches one product by ID with a "Product" query through TransportFacade.GetItems. A
        /// failed call is logged and the method returns. If the product is found, it opens the
        /// product editor modally in edit mode, and the ProductSaved handler refreshes the grid
        /// rows.
        /// </summary>
        private void ShowProductEditor(int productID)
        {
            ServiceMessage servMessage = new ServiceMessage();
            Ps_ProductsItem productQuery = new Ps_ProductsItem();
            productQuery.ID = productID;
            servMessage.AddQuery("Product", productQuery);
            try
            {
                servMessage = MelreVex.Wireless.Client.TransportFacade.GetItems(servMessage, null);
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
                return;
            }
            // The result is read back under the same "Product" key. An empty collection means no
            // editor is shown.
            FLCollection productsList = (FLCollection)servMessage.GetValue("Product");
            if (productsList.Count != 0)
            {
                productQuery = (Ps_ProductsItem)productsList[0];
                MelreVex.Manage.Product.ProductEditor prEditor = new MelreVex.Manage.Product.ProductEditor(ApplicationClient.Instance, productQuery);
                
                prEditor.ProductManagerMode = MelreVex.Manage.Product.ExtendedProductManagerMode.ProductEdit;
                // An MDI child cannot be shown with ShowDialog, so the editor is detached before
                // being shown modally, owned by the main form.
                prEditor.MdiParent = null;
                prEditor.Closed += new EventHandler(OnProductEditorClosed);
                prEditor.ProductSaved += new MelreVex.Manage.Product.ProductCreatedHandler(OnProductSaved);
                
                // Blocks until the editor closes. OnProductSaved can run during this call, and the
                // editor is disposed only afterwards.
                prEditor.ShowDialog(ApplicationClient.ApplicationMainForm);
                prEditor.Dispose();
            }
        }

        /// <summary>
        /// Refreshes every grid row whose ProductID matches the saved product, so the same product
        /// at several locations is updated in each row. It copies the description, cost and UPC,
        /// then reapplies the inventory settings of each row's own location. The description is the
        /// full or short one, depending on the "Documents.FullDescription" parameter.
        /// </summary>
        private void OnProductSaved (Ps_ProductsItem product)
        {
            if (product == null || dgProducts.Rows.Count == 0)
                return;
            foreach (UltraGridRow row in dgProducts.Rows)
                if ((int)row.Cells["ProductID"].Value == product.ID)
                {
                    // The saved product object is kept in the ProductID cell's Tag.
                    row.Cells["ProductID"].Tag = product;
                    row.Cells["Description"].Value = WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription") ? product.FullDescription : product.ShortDescription;
                    row.Cells["Cost"].Value = product.Cost;
                    row.Cells["UPC"].Value = product.UPC;
                    
                    // Settings for the row's OrderForId location. When they are null, the request
                    // type, supplier, reorder values and minimum quantity keep their old values.
                    ProductInventoryLocation inventory = GetInventoryInfo(product, (int)row.Cells["OrderForId"].Value);
                    if (inventory != null)
                    {
                        // The request type takes the location's Supplier value. If that differs
                        // from the previous type, SupplierId is cleared to -1.
                        int curType = (int)row.Cells[RequestTypeValueListKey].Value;
                        row.Cells[RequestTypeValueListKey].Value = inventory.Supplier;
                        if (curType != Convert.ToInt32(inventory.Supplier))
                            row.Cells["SupplierId"].Value = -1;
                        row.Cells[SupplierTypeValueListKey].Value = inventory.Supplier;

                        // Asks the product service for inventory levels at this location, using
                        // the periods and calculation type from the location settings.
                        // ReorderPoint and RestockLevel change only when info is returned.
                        global::Service.Facade.Common.InventoryLevelInfo info =
                            TransportFacade.GetProductManager().ServiceOperation(o => o.GetInventoryLevelInfo(product.ID,
                            (int) row.Cells["OrderForId"].Value,
                            Guid.Empty, inventory.SalesTrendPeriod, inventory.ReorderPointPeriod, inventory.RestockLevelPeriod,
                            inventory.SOSCalcType));
                        if (info != null)
                        {
                            row.Cells["ReorderPoint"].Value = info.SalesTrendReorderPoint;
                            row.Cells["RestockLevel"].Value = info.SalesTrendRestockLevel;
                        }

                        row.Cells["MinQty"].Value = inventory.MinQuantity;
                    }

                    row.Cells["CategoryCode"].Value = product.CategoryCode;
                    row.Cells["InventoryType"].Value = product.InventoryType;
                    row.Cells["SystemCategory"].Value = product.SystemCategory;

                    // A supplier type of 0 rebuilds the vendor list, so it reflects the saved
                    // product.
                    if ((int)row.Cells[SupplierTypeValueListKey].Value == 0)
                        FillVendorsList(row.Cells["SupplierId"]);
                }
            // Runs the idle handler directly, with null arguments, after all rows are processed.
            // It runs even when no row matched.
            Application_Idle(null, null);
        }

        /// <summary>
        /// Detaches OnProductSaved when the editor closes. A new delegate with the same target and
        /// method removes the earlier subscription. Nothing is detached if this form is already
        /// disposed.
        /// </summary>
        private void OnProductEditorClosed(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            (sender as MelreVex.Manage.Product.ProductEditor).ProductSaved -= new MelreVex.Manage.Product.ProductCreatedHandler(OnProductSaved);
        }

        /// <summary>
        /// Returns the first inventory configuration entry for locationID, or null when the product
        /// has none for that location.
        /// </summary>
        private ProductInventoryLocation GetInventoryInfo (Ps_ProductsItem product, int locationID)
        {
            ProductInventoryLocation info = null;
            foreach (ProductInventoryLocation pil in product.InventoryLevelsConfig)
            {
                if (pil.LocationID == locationID)
                {
                    info = pil;
                    break;
                }
            }
            return info;
        }

        /// <summary>
        /// Collects one update per grid row that was edited in the grid, or whose bound DataRow
        /// state is anything other than Unchanged. Rows whose supplier is -1 are left out. Each
        /// update carries the product, location, request type and supplier, and a product appears
        /// once for each of its changed rows.
        /// </summary>
        private IList<ProductDataUpdate> GetUpdatedRecords()
        {
            IList<ProductDataUpdate> itemsToUpdate = new List<ProductDataUpdate>();
            foreach (UltraGridRow row in this.dgProducts.DisplayLayout.Rows)
            {
                DataRowView tableRowView = row.ListObject as DataRowView;
                if (row.DataChanged || (tableRowView != null && DataRowState.Unchanged != tableRowView.Row.RowState))
                {
                    UltraGridCell cellProductID = row.Cells["ProductID"];
                    UltraGridCell cellSupplierID = row.Cells["SupplierId"];
                    UltraGridCell cellLocationID = row.Cells["OrderForId"];
                    UltraGridCell cellRequestType = row.Cells["RequestType"];

                    if (-1 != (int)cellSupplierID.Value)
                        itemsToUpdate.Add(new ProductDataUpdate((int)cellProductID.Value, (int)cellLocationID.Value,
                            (int)cellRequestType.Value, (int)cellSupplierID.Value));
                }
            }

            return itemsToUpdate;
        }

        /// <summary>
        /// Uses the same change test as GetUpdatedRecords but returns distinct product IDs in grid
        /// order. For example, changed rows for product 7 at two locations give a single 7.
        /// Contains scans the queue, so the cost grows with the square of the number of changed
        /// rows.
        /// </summary>
        private Queue<int> GetUpdatedProductRecords()
        {
            Queue<int> itemsToUpdate = new Queue<int>();
            foreach (UltraGridRow row in this.dgProducts.DisplayLayout.Rows)
            {
                DataRowView tableRowView = row.ListObject as DataRowView;
                if (row.DataChanged || (tableRowView != null && DataRowState.Unchanged != tableRowView.Row.RowState))
                {
                    UltraGridCell cellProductID = row.Cells["ProductID"];
                    if (!itemsToUpdate.Contains((int)cellProductID.Value))
                        itemsToUpdate.Enqueue((int)cellProductID.Value);
                }
            }

            return itemsToUpdate;
        }

        /// <summary>
        /// Builds a request for every row whose Select text equals Boolean.TrueString and whose
        /// supplier is not -1. Each request is dated today and attributed to the session user's
        /// OldID. When isPost is true, rows with a zero quantity are skipped.
        /// </summary>
        private IList<ProductRequest> GetSelectedProductList(bool isPost)
        {
            IList<ProductRequest> selectedProductList = new List<ProductRequest>();
            foreach (UltraGridRow row in this.dgProducts.DisplayLayout.Rows)
            {
                UltraGridCell cellSelect = row.Cells["Select"];
                UltraGridCell cellSupplierID = row.Cells["SupplierId"];
                if (cellSelect != null && cellSupplierID != null &&
                    Boolean.TrueString == cellSelect.Text && -1 != (int)cellSupplierID.Value)
                {
                    int requestForLocationID = (int)row.Cells["OrderForId"].Value;
                    int requestedBy = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID;
                    int productID = (int)row.Cells["ProductID"].Value;
                    int qty = (int)row.Cells["OrderQty"].Value;

                    // The skip happens before the request type, supplier and cost are read, so
                    // those cells are never touched for zero-quantity rows.
                    if (isPost && qty == 0)
                        continue;

                    // The request type is read from the RequestTypeValueListKey column, while
                    // GetUpdatedRecords reads the "RequestType" column.
                    int requestType = (int)row.Cells[RequestTypeValueListKey].Value;
                    int supplierID = (int)row.Cells["SupplierId"].Value;
                    decimal cost = (decimal)row.Cells["Cost"].Value;

                    selectedProductList.Add(new ProductRequest(requestType, DateTime.Today, requestForLocationID,
                        supplierID, requestedBy, productID, qty, cost));
                }
            }
            return selectedProductList;
        }

        /// <summary>
        /// Clears the Select cell on every selected row with a supplier, using the same test as
        /// GetSelectedProductList but without its zero-quantity skip. If the suggested quantity
        /// exceeds the order quantity, a post subtracts the ordered amount and makes the remainder
        /// the new order quantity. For example, SuggQty 10 with OrderQty 4 becomes 6 and 6.
        /// Otherwise the row is hidden on a post and made visible when isPost is false.
        /// </summary>
        private void HideProcessedRow(bool isPost)
        {
            foreach (UltraGridRow row in this.dgProducts.DisplayLayout.Rows)
            {
                UltraGridCell cellSelect = row.Cells["Select"];
                UltraGridCell cellSupplierID = row.Cells["SupplierId"];
                UltraGridCell cellSuggQty = row.Cells["SuggQty"];
                UltraGridCell cellOrderQty = row.Cells["OrderQty"];
                if (Boolean.TrueString == cellSelect.Text && -1 != (int)cellSupplierID.Value)
                {
                    cellSelect.Value = 0;
                    if ((int)cellSuggQty.Value > (int)cellOrderQty.Value)
                    {
                        if (isPost)
                        {
                            cellSuggQty.Value = (int)cellSuggQty.Value - (int)cellOrderQty.Value;
                            cellOrderQty.Value = cellSuggQty.Value;
                            // Recomputes ExtendedCost, because OrderQty was changed in code rather
                            // than through the editor.
                            UpdateExtendedCost(cellOrderQty);
                        }
                    }
                    else
                        row.Hidden = isPost;
                }
            }
        }

        /// <summary>
        /// Offers header-icon row filtering only while the grid has rows.
        /// </summary>
        private void UpdateGrid()
        {
            dgProducts.DisplayLayout.Override.AllowRowFiltering = dgProducts.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False;
            dgProducts.DisplayLayout.Override.FilterUIType = dgProducts.Rows.Count > 0 ? FilterUIType.HeaderIcons : FilterUIType.Default;
        }

        /// <summary>
        /// Applies house styling to a grid but changes only the properties still at their default,
        /// so values set in the designer are kept. The defaults are detected by Default enum
        /// values, Color.Empty, 0 for the caption font size, and -1 for the row heights and
        /// MaxSelectedRows. ScrollBounds and ScrollStyle are the exceptions and are always
        /// overwritten.
        /// </summary>
        private void SetGridStyle (Infragistics.Win.UltraWinGrid.UltraGrid theGrid)
        {
            theGrid.UseOsThemes = DefaultableBoolean.False;
            if (theGrid.DisplayLayout.Appearance.TextVAlign == VAlign.Default)
                theGrid.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;
            if (theGrid.DisplayLayout.Appearance.BorderColor == Color.Empty)
                theGrid.DisplayLayout.Appearance.BorderColor = SystemColors.ControlDark;
            if (theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold == DefaultableBoolean.Default)
                theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            if (theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha == Alpha.Default)
                theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            // Each band still at Default row-layout cell sizing gets None.
            if (theGrid.DisplayLayout.Bands.Count > 0)
                foreach (UltraGridBand bnd in theGrid.DisplayLayout.Bands)
                    if (bnd.Override.AllowRowLayoutCellSizing == RowLayoutSizing.Default)
                        bnd.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None;
            if (theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints == 0)
                theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints = 10F;

            if (theGrid.DisplayLayout.CaptionAppearance.FontData.Bold == DefaultableBoolean.Default)
                theGrid.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.True;
            if (theGrid.DisplayLayout.BorderStyle == UIElementBorderStyle.Default)
                theGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            if (theGrid.DisplayLayout.BorderStyleCaption == UIElementBorderStyle.Default)
                theGrid.DisplayLayout.BorderStyleCaption = UIElementBorderStyle.None;
            if (theGrid.DisplayLayout.GroupByBox.ShowBandLabels == ShowBandLabels.Default)
                theGrid.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.IntermediateBandsOnly;
            if (theGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.Default)
                theGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            if (theGrid.DisplayLayout.Override.RowSizing == RowSizing.Default)
                theGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            if (theGrid.DisplayLayout.Override.AllowColSwapping == AllowColSwapping.Default)
                theGrid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            if (theGrid.DisplayLayout.Override.AllowDelete == DefaultableBoolean.Default)
                theGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            if (theGrid.DisplayLayout.Override.AllowGroupBy == DefaultableBoolean.Default)
                theGrid.DisplayLayout.Override.AllowGroupBy = DefaultableBoolean.False;
            if (theGrid.DisplayLayout.Override.AllowGroupMoving == AllowGroupMoving.Default)
                theGrid.DisplayLayout.Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;
            if (theGrid.DisplayLayout.Override.AllowGroupSwapping == AllowGroupSwapping.Default)
                theGrid.DisplayLayout.Override.AllowGroupSwapping = AllowGroupSwapping.NotAllowed;
            if (theGrid.DisplayLayout.Override.DefaultRowHeight == -1)
                theGrid.DisplayLayout.Override.DefaultRowHeight = 22;
            if (theGrid.DisplayLayout.Override.BorderStyleCell == UIElementBorderStyle.Default)
                theGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;
            if (theGrid.DisplayLayout.Override.BorderStyleRow == UIElementBorderStyle.Default)
                theGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            if (theGrid.DisplayLayout.Override.GroupByColumnsHidden == DefaultableBoolean.Default)
                theGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;
            if (theGrid.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.Default)
                theGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            if (theGrid.DisplayLayout.Override.MaxSelectedRows == -1)
                theGrid.DisplayLayout.Override.MaxSelectedRows = 1;
            if (theGrid.DisplayLayout.Override.MinRowHeight == -1)
                theGrid.DisplayLayout.Override.MinRowHeight = 20;
            if (theGrid.DisplayLayout.Override.SelectTypeCell == SelectType.Default)
                theGrid.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            if (theGrid.DisplayLayout.Override.TipStyleRowConnector == TipStyle.Default)
                theGrid.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;
            if (theGrid.DisplayLayout.Override.TipStyleScroll == TipStyle.Default)
                theGrid.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
            theGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            theGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            if (theGrid.DisplayLayout.Override.RowAppearance.BackColor == Color.Empty)
                theGrid.DisplayLayout.Override.RowAppearance.BackColor = SystemColors.Window;
            if (theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor == Color.Empty)
                theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// When Client.Extensions.dll sits in the application base directory, loads that assembly
        /// by name and builds a MEF catalog from it. It then composes this form as a part, so its
        /// imports are filled from the extension. When the file is absent, _container is not
        /// assigned. Errors from loading or composing are not caught here.
        /// </summary>
        private void Compose()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll");
            if (File.Exists(path))
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
                System.ComponentModel.Composition.Hosting.AssemblyCatalog catalog = new System.ComponentModel.Composition.Hosting.AssemblyCatalog(asm);
                System.ComponentModel.Composition.Hosting.CompositionBatch batch = new System.ComponentModel.Composition.Hosting.CompositionBatch();
                batch.AddPart(this);
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        /// <summary>
        /// Opens the category manager in select mode, bound to sbxCategory. It opens only when the
        /// access level equals Accessible.Read exactly, and any other level does nothing.
        /// </summary>
        private void sbxCategory_SelectButtonClickedEvent()
        {
            ProductCategoryManager pcm = new ProductCategoryManager(applicationClient, false);
            if (pcm.isAccessAllowed() == Accessible.Read)
            {
                pcm.SetSelectMode(sbxCategory);
                // Inside an MDI parent, the picker is shown modeless and not disposed here.
                // Otherwise it is shown modally, owned by the main form, and disposed after it
                // closes.
                if (MdiParent != null) pcm.Show();
                else
                {
                    pcm.MdiParent = null;
                    pcm.ShowDialog(ApplicationClient.ApplicationMainForm);
                    pcm.Dispose();
                }
            }
        }
    }
}
