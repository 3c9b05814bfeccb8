/*
 * Runs the product search window as a plain lookup or as a bulk editor, depending on how it is
 * opened. SetFilters and Initialize prepare lookup use. The Load handler picks the editing modes
 * the user's permissions allow, fills the store list, loads active product features and binds an
 * empty product collection. In price editing mode, edits build up in the bound collection until
 * Save checks every changed row, hands the changes to a bulk update tool loaded by reflection,
 * then clears the cell highlighting. Toolbar clicks are routed to the same handlers the buttons
 * use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using BusinessBase;

using MelreVex.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Service;

using ValnoLia.Documents.UI.Core;

using Business.Entities.Product;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using wscommon;
using wscommon.UserAccessControl;

namespace MelreVex.Manage.Product
{
    public partial class ProductManager : MelreVex.Wireless.Client.Common.Forms.ModalForm, MelreVex.Wireless.Client.ISearchPage
    {
        /// <summary>
        /// Handles the search service reply. The search button is re-enabled whatever the outcome,
        /// but the grid refresh and the information message only run when TryResponse accepts the
        /// reply. Exceptions inside are logged and not rethrown.
        /// </summary>
        private void onUpdateGridResponse(String response)
        {
            this.btnSearch.Enabled = true;

            if (TryResponse(response))
            {
                try
                {
                    // Suspending and then resuming the binding makes controls bound to the grid's
                    // data source read it again, so the grid shows the updated items.
                    this.BindingContext[dgProducts.DataSource].SuspendBinding();
                    this.BindingContext[dgProducts.DataSource].ResumeBinding();

                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.QUAVONIXErrorAddingCreditCardToken),
                        MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (System.Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        public event MelreVex.Wireless.Client.ObjectSelectedEventHandler Selected;

        /// <summary>
        /// Stores the item before raising the event, so SelectedItem holds it even when no handler
        /// is attached.
        /// </summary>
        private void OnSelected(Ps_ProductsItem productItem)
        {
            _selectedItem = productItem;

            if (this.Selected != null)
            {
                this.Selected(this, new MelreVex.Wireless.Client.ObjectSelectedEventArgs(productItem));
            }
        }

        /// <summary>
        /// The parameter is ignored. The form is put into select mode with Delete hidden, and any
        /// earlier selection is dropped so a reused form starts empty.
        /// </summary>
        public void Initialize(IDictionary initializeParam)
        {
            EnableSelect();
            SetSelectMode();
            this.btnDelete.Hide();

            _selectedItem = null;
        }

        /// <summary>The product lookup's form of Initialize; its fast load flag changes nothing here.</summary>
        public void Initialize(bool fastLoad)
        {
            // The cast picks the dictionary overload, which ignores its argument.
            Initialize((IDictionary)null);
        }

        /// <summary>
        /// A null dictionary changes nothing, but any other dictionary sets _isFilterSet, even one
        /// without a LookUp entry. Example: {LookUp="abc", InvokeParent="PriceCheck"} puts "abc" in
        /// the search box, takes the current store and turns on the Select button. InvokeParent is
        /// matched by exact, case-sensitive string comparison.
        /// </summary>
        public void SetFilters(IDictionary filters)
        {
            if (filters == null) return;

            _isFilterSet = true;

            // The is-string test already rules out null, so LookUp values of any other type are
            // ignored and InvokeParent is never read.
            if (filters["LookUp"] != null && filters["LookUp"] is string)
            {
                this.txtSearch.Text = (string)filters["LookUp"];
                this.m_StoreID = WirelessClient.ApplicationClient.GetCurrentStoreIdentity();

                if (filters["InvokeParent"] != null)
                {
                    if (filters["InvokeParent"].ToString() == "CashRegister"
                        || filters["InvokeParent"].ToString() == "PriceCheck"
                        || filters["InvokeParent"].ToString() == "ProductEditor")
                    {
                        _ShowSelectButton = true;
                    }
                }
            }
        }

        /// <summary>
        /// Closing without OK drops the selection, so a caller that reads SelectedItem after a
        /// cancel gets null.
        /// </summary>
        private void ProductManager_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                _selectedItem = null;
            }
        }

        public object SelectedItem
        {
            get
            {
                return _selectedItem;
            }
        }

        #region UI events

        /// <summary>
        /// A new product from the editor triggers a fresh search with its ID recorded. BeginUpdate
        /// and EndUpdate wrap the search, and the finally block makes sure grid painting resumes
        /// even if the search throws.
        /// </summary>
        private void screen_ProductCreated(Ps_ProductsItem product)
        {
            if (IsDisposed) return;
            try
            {
                dgProducts.BeginUpdate();
                JustCreated = true;
                // The list is cleared before the ID is added, so only the newest created product
                // is tracked.
                JustCreatedProductID.Clear();
                JustCreatedProductID.Add(product.ID);
                onStartSearch();
            }
            finally
            {
                dgProducts.EndUpdate();
            }
        }

        private void screen_ProductSaved(Ps_ProductsItem product)
        {
            if (IsDisposed) return;
            onStartSearch();
        }

        /// <summary>
        /// Copies the product's fields into a vw_products row. The row comes from NewRow on a new,
        /// throwaway dataset and is not added to its table, so it is detached and carries only the
        /// schema and these values.
        /// </summary>
        private DataRow CreateDataRowFromPSPRODUCTS(Ps_ProductsItem productItem)
        {
            var dataset = new WW.Common.Data.WirelessDataSet();
            WW.Common.Data.WirelessDataSet.vw_productsRow newRow = dataset.vw_products.Newvw_productsRow();
            newRow.ID = productItem.ID;
            newRow.UPC = productItem.UPC;
            newRow.ShortDescription = productItem.ShortDescription;
            newRow.DepartmentName = productItem.DepartmentName;
            newRow.CategoryName = productItem.CategoryName;
            newRow.InventoryType = productItem.InventoryType;
            newRow.SystemCategory = productItem.SystemCategory;
            newRow.Manufacturer = productItem.Manufacturer;
            newRow.Cost = productItem.Cost;
            newRow.SalePrice = productItem.RetailSalePrice;
            newRow.TaxShortName = productItem.TaxShortName;
            newRow.FullDescription = productItem.FullDescription;
            newRow.Quantity = productItem.Quantity;
            newRow.CompanyQty = productItem.CompanyQty;
            newRow.IsEOL = productItem.IsEOL;
            newRow.Active = productItem.Active;
            newRow.CategoryCode = productItem.CategoryCode;
            // ManufacturerCode is cast to int to fit the row's column type.
            newRow.ManufacturerCode = (int)productItem.ManufacturerCode;
            newRow.TaxCode = productItem.TaxCode;
            newRow.SystemProduct = productItem.SystemProduct;
            newRow.MinSalePrice = productItem.MinSalePrice;
            return newRow;
        }

        #endregion

        /// <summary>
        /// While the grid has focus, Enter triggers Select if that button is visible and Edit
        /// otherwise. Losing focus gives Enter back to Search.
        /// </summary>
        private void dgProducts_GotFocus(object sender, EventArgs e)
        {
            if (!btnSelect.Visible)
            {
                this.AcceptButton = this.btnEdit;
            }
            else
            {
                this.AcceptButton = this.btnSelect;
            }
        }

        private void dgProducts_LostFocus(object sender, EventArgs e)
        {
            this.AcceptButton = this.btnSearch;
        }

        private void ProductManager_Load(object sender, EventArgs e)
        {
            #region Check for design mode
            // Returns early in the designer, where the service calls and permission checks below
            // cannot run.
            if (this.DesignMode) return;
            #endregion

            #region Setup Expand and Collapse buttons
            lblHide.Appearance.Image = global::WirelessClient.Properties.Resources.btnHideCustomer_Image;
            lblShow.Appearance.Image = global::WirelessClient.Properties.Resources.btnShowCustomer_Image;

            this.dgProducts.GotFocus += dgProducts_GotFocus;
            this.dgProducts.LostFocus += dgProducts_LostFocus;
            #endregion

            // Every column starts read-only. SetColumnEditable later opens only the columns a
            // chosen mode allows.
            foreach (var column in dgProducts.DisplayLayout.Bands[0].Columns)
            {
                column.CellActivation = Activation.NoEdit;
            }

            // Standard mode is always offered. Each editing mode is added only if the user may
            // modify products and also holds that mode's own permission.
            uceMode.Items.Clear();
            uceMode.Items.Add(ExtendedProductManagerMode.StandardMode,
                GetLocalizedString("uceMode/:(key=StandardMode,)"));

            if (WirelessClient.ApplicationClient.ItemPermission(signatureModifyProduct) == Accessible.Yes)
            {
                if (WirelessClient.ApplicationClient.ItemPermission(signatureModifyProduct) == Accessible.Yes)
                {
                    uceMode.Items.Add(ExtendedProductManagerMode.PriceEditingMode, GetLocalizedString("ProductPricingUpdate"));
                }

                if (WirelessClient.ApplicationClient.ItemPermission("M008A002S001F008G001") == Accessible.Yes)
                {
                    uceMode.Items.Add(ExtendedProductManagerMode.SuggestedOrderingEditingMode, GetLocalizedString("SuggestedOrderingUpdate"));
                }

                if (WirelessClient.ApplicationClient.ItemPermission("M008A002S001F007G001") == Accessible.Yes)
                {
                    uceMode.Items.Add(ExtendedProductManagerMode.SuggestedItemsEditingMode, GetLocalizedString("SuggestedItemsUpdate"));
                }

                if (WirelessClient.ApplicationClient.ItemPermission(signatureReturnPolicyUpdate) == Accessible.Yes)
                {
                    uceMode.Items.Add(ExtendedProductManagerMode.ReturnPolicyMode, GetLocalizedString("ReturnPolicyUpdate"));
                }

                if (WirelessClient.ApplicationClient.ItemPermission("M008A002F001") == Accessible.Yes)
                {
                    uceMode.Items.Add(ExtendedProductManagerMode.TaxEditMode, GetLocalizedString("ProductTaxUpdate"));
                }
            }

            uceMode.Value = ExtendedProductManagerMode.StandardMode;

            // Store ID 0 is the "<All Stores>" entry. The list then holds every store the user may
            // see, and the current store is preselected.
            dictionaryStores.Items.Add(0, "<All Stores>");
            foreach (Location s in applicationClient.MyPermissionManager.AllUserAvailableStores())
            {
                dictionaryStores.Items.Add(s.ID, s.NickName);
            }

            dictionaryStores.Value = WirelessClient.ApplicationClient.GetCurrentStoreIdentity();

            #region Set Toolbar and Tool Style

            FormBase.SetToolbarStyle(this.toolbarManager);
            FormBase.SetToolbarStyle(this.MainToolbarsManager);

            ImageHelper.ReconcileToolbarImage(this.toolbarManager);
            ImageHelper.ReconcileToolbarImage(this.MainToolbarsManager);
            ImageHelper.SetToolbarItemImage(this.toolbarManager, "Edit", "View");
            ImageHelper.SetToolbarItemImage(this.toolbarManager, "Clear", "Delete");

            #endregion

            #region Set Grid Style

            FormBase.SetGridStyle(this.dgProducts);
            #endregion

            #region Get Features list

            // Asks the service for active product features, with IsActive=true as the filter, and
            // keeps the returned collection in _activeFeatures.
            ServiceMessage smsg = new ServiceMessage();
            ProductFeature feature = new ProductFeature();
            feature.IsActive = true;
            smsg.AddQuery("Features", feature);

            _activeFeatures =
                (FLCollection)MelreVex.Wireless.Client.TransportFacade.GetItems(smsg).GetValue("Features");

            #endregion


            #region Set Form Mode

            // Lookup use is on when a caller subscribed to OnSelectProductEvent or SetFilters saw
            // a known InvokeParent. In that case the mode tools are hidden and the mode combo is
            // disabled, so the lookup stays in standard mode.
            if (OnSelectProductEvent != null || _ShowSelectButton)
            {
                SetToolState("Select", true, true);

                this.MainToolbarsManager.Toolbars[0].Tools["SelectedMode"].SharedProps.Visible = false;
                this.MainToolbarsManager.Toolbars[0].Tools["LabelMode"].SharedProps.Visible = false;

                this.uceMode.Enabled = false;
            }

            #endregion

            // Starts with the extra search panel collapsed. lblHide_Click subtracts the panel
            // height from the group box, so it must only run while the panel is shown, or the box
            // shrinks twice.
            lblHide_Click(lblHide, new EventArgs());

            // Binds an empty collection of products so the grid has its columns before the first
            // search.
            dgProducts.DataSource = new FLCollection(typeof(Ps_ProductsItem));

            uceType.SelectedIndex = 0;

            this.toolTipManager.GetUltraToolTip(this.label1).ToolTipText = GetLocalizedString("SearchByProductNameETCWords");

            #region Set POS Grid Style

            // Applied after SetGridStyle, so the POS style has the last word on any setting both
            // of them touch.
            FormBase.SetGridStylePOS(this.dgProducts);

            #endregion
        }

        /// <summary>
        /// Detaches this form from the closed editor's ProductSaved event. The sender must be a
        /// ProductEditor for the cast to work, and the handler is removed by matching target and
        /// method.
        /// </summary>
        private void screen_Closed(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            ((ProductEditor)sender).ProductSaved -= new ProductCreatedHandler(screen_ProductSaved);
        }

        /// <summary>
        /// The selected rows are ignored. The event only unlocks the dock.
        /// </summary>
        private void screen_OnSelectSerialItemEvent(DataRow[] v_DataRow)
        {
            UnlockDock();
        }

        #region Extended Mode Methods

        /// <summary>
        /// Shows row selectors, with a column chooser button in their header, so users can pick
        /// columns in the editing modes.
        /// </summary>
        public void SetExtendedEditorMode()
        {
            dgProducts.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
            dgProducts.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
        }

        /// <summary>
        /// Does nothing when band 0 has no column with that key, so callers may pass keys that a
        /// given layout lacks.
        /// </summary>
        private void SetColumnEditable(bool isEditable, string ColumnKey)
        {
            if (dgProducts.DisplayLayout.Bands[0].Columns.Exists(ColumnKey))
            {
                dgProducts.DisplayLayout.Bands[0].Columns[ColumnKey].CellActivation = isEditable ? Activation.AllowEdit : Activation.NoEdit;
            }
        }

        /// <summary>
        /// The default visiblePosition of -1 leaves the column where it is. Any other value moves
        /// its header to that position. Hiding a column and leaving it out of the chooser are set
        /// separately.
        /// </summary>
        private void SetColumnVisible(string ColumnKey, bool isVisible, bool isVisibleinSelector, int visiblePosition = -1)
        {
            if (dgProducts.DisplayLayout.Bands[0].Columns.Exists(ColumnKey))
            {
                dgProducts.DisplayLayout.Bands[0].Columns[ColumnKey].Hidden = !isVisible;
                dgProducts.DisplayLayout.Bands[0].Columns[ColumnKey].ExcludeFromColumnChooser = isVisibleinSelector ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;

                if (visiblePosition != -1)
                {
                    dgProducts.DisplayLayout.Bands[0].Columns[ColumnKey].Header.VisiblePosition = visiblePosition;
                }
            }
        }

        #endregion

        /// <summary>
        /// _ChangesSaved becomes true only after a price save finishes. Return policy mode hands
        /// off to its own service call, and every other mode does nothing.
        /// </summary>
        private void btnExtendedSave_Click(object sender, EventArgs e)
        {
            _ChangesSaved = false;

            switch (currentMode)
            {
                case ExtendedProductManagerMode.PriceEditingMode:

                    // Commits any cell still being edited into the data source, so GetChanges
                    // below sees it.
                    dgProducts.UpdateData();

                    bool isSalePriceError = false;
                    bool isCostError = false;

                    UltraGridRow activeRow = null;

                    var changeList = ((FLCollection)dgProducts.DataSource).GetChanges();

                    foreach (Ps_ProductsItem product in changeList)
                    {
                        // Finds the grid row by ID with a linear scan. Changed items that are not
                        // in the grid's rows are skipped without checks.
                        UltraGridRow currentRow =
                            dgProducts.Rows.FirstOrDefault(r => Convert.ToInt32(r.Cells["ID"].Value) == product.ID);

                        if (currentRow != null)
                        {
                            // The retail-versus-minimum check runs only when Sales.NewDiscountMode
                            // is false. Example: retail 9.99 with minimum 10.00 marks both cells
                            // red and counts as a sale price error.
                            if (!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                            {
                                decimal retailSalePrice = (decimal)currentRow.Cells["RetailSalePrice"].Value;
                                decimal minSalePrice = (decimal)currentRow.Cells["MinSalePrice"].Value;

                                if (retailSalePrice < minSalePrice)
                                {
                                    if (activeRow == null)
                                    {
                                        activeRow = currentRow;
                                    }

                                    isSalePriceError = true;

                                    currentRow.Cells["RetailSalePrice"].Appearance.BackColor = Color.Red;
                                    currentRow.Cells["RetailSalePrice"].ToolTipText = "Retail price can not be less then min sales price";

                                    currentRow.Cells["MinSalePrice"].Appearance.BackColor = Color.Red;
                                    currentRow.Cells["MinSalePrice"].ToolTipText = "Min sales price can not be greater then retail price";

                                }
                            }

                            // A negative retail price is allowed only for products in the
                            // ProductWithNoTax system category. For any other category, -5 marks
                            // the cell red and counts with the cost errors.
                            if ((decimal)currentRow.Cells["RetailSalePrice"].Value < 0 && (SystemCategoryID)currentRow.Cells["SystemCategory"].Value != SystemCategoryID.ProductWithNoTax)
                            {
                                if (activeRow == null)
                                {
                                    activeRow = currentRow;
                                }

                                isCostError = true;

                                currentRow.Cells["RetailSalePrice"].Appearance.BackColor = Color.Red;
                                currentRow.Cells["RetailSalePrice"].ToolTipText = "Retail price can not be negative";
                            }

                            if ((decimal)currentRow.Cells["Cost"].Value < 0)
                            {
                                if (activeRow == null)
                                {
                                    activeRow = currentRow;
                                }

                                isCostError = true;
                                currentRow.Cells["Cost"].Appearance.BackColor = Color.Red;
                                currentRow.Cells["Cost"].ToolTipText = "Product cost can not be negative.";
                            }
                        }
                    }

                    // The first row that failed becomes the only selected row and the active row.
                    // The break leaves the switch before anything is saved, so the edits stay
                    // pending for the user to correct.
                    if (activeRow != null)
                    {
                        string errMessage = String.Empty;
                        // Three messages cover the cases: sale price errors alongside cost or
                        // negative price errors, sale price errors alone, and cost or negative
                        // price errors alone.
                        if (isSalePriceError)
                        {
                            errMessage = isCostError
                            ? MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.QUAVONIXErrorSerialMatch)
                            : MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.QUAVONIXSplitNumberIsInvalid);

                        }
                        else
                        {
                            errMessage = MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.QUAVONIXLocationHasBeenUsedByOtherInventories);
                        }

                        MessageBox.Show(errMessage, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        this.dgProducts.Selected.Rows.Clear();
                        this.dgProducts.Selected.Rows.Add(activeRow);
                        this.dgProducts.ActiveRow = activeRow;

                        break;
                    }

                    // Loads the bulk update assembly by name when this runs and invokes its
                    // ProductPricesModify method with the list of changed products as the only
                    // argument.
                    var pricesModifier = Assembly.Load("ValnoLia.Client.ProductBulkUpdateTool")
                        .GetType("ValnoLia.Client.ProductBulkUpdateTool.ProductBulkUpdateManager");

                    pricesModifier.GetMethod("ProductPricesModify").Invoke(pricesModifier, new object[] { changeList });

                    ((FLCollection)dgProducts.DataSource).AcceptChanges();

                    // After saving, clears the selection and then resets each saved row's three
                    // price cells to the row's own back color, non-bold and no tooltip. This
                    // removes both the red error marks and the "Unsaved value" marks.
                    this.dgProducts.Selected.Rows.Clear();

                    foreach (Ps_ProductsItem product in changeList)
                    {
                        UltraGridRow currentRow =
                            dgProducts.Rows.FirstOrDefault(r => Convert.ToInt32(r.Cells["ID"].Value) == product.ID);

                        if (currentRow != null)
                        {
                            currentRow.Update();
                            currentRow.Cells["RetailSalePrice"].Appearance.BackColor = currentRow.Cells["MinSalePrice"].Appearance.BackColor = currentRow.Cells["Cost"].Appearance.BackColor = currentRow.Appearance.BackColor;
                            currentRow.Cells["RetailSalePrice"].Appearance.FontData.Bold = currentRow.Cells["MinSalePrice"].Appearance.FontData.Bold = currentRow.Cells["Cost"].Appearance.FontData.Bold = DefaultableBoolean.False;
                            currentRow.Cells["RetailSalePrice"].ToolTipText = currentRow.Cells["MinSalePrice"].ToolTipText = currentRow.Cells["Cost"].ToolTipText = string.Empty;
                        }
                    }

                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.QUAVONIXAccountStatusWillBeRefreshedName), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                          MessageBoxButtons.OK, MessageBoxIcon.Information);

                    _ChangesSaved = true;

                    break;

                case ExtendedProductManagerMode.ReturnPolicyMode:

                    CallServiceToUpdateReturnPolicy();

                    break;
            }
        }

        /// <summary>
        /// Replaces the grid's own error dialog with a warning naming the field. OK keeps the cell
        /// in edit mode with the typed value, and Cancel leaves edit mode. The original value is
        /// not restored in either case. Columns other than the three price columns get an empty
        /// field name.
        /// </summary>
        private void dgProducts_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            string fieldName = string.Empty;

            switch (dgProducts.ActiveCell.Column.Key)
            {
                case "Cost":
                    fieldName = "cost";
                    break;

                case "RetailSalePrice":
                    fieldName = "retail price";
                    break;

                case "MinSalePrice":
                    fieldName = "min sale price";
                    break;
            }

            if (MessageBox.Show(string.Format(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.A10CashDrawerDenominationAddingIsnNotPossibleNoOneDenominationChanged), fieldName),
                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                e.StayInEditMode = true;
                e.RestoreOriginalValue = false;
                return;
            }

            e.StayInEditMode = false;
            e.RestoreOriginalValue = false;
        }

        /// <summary>
        /// Marks each edited cell in light blue bold with an "Unsaved value" tooltip until a price
        /// save resets it. The IsSelected checkbox column and the filter row are not marked.
        /// </summary>
        private void dgProducts_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.IsFilterRow) return;

            if (e.Cell.Column.Key != "IsSelected")
            {
                e.Cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
                e.Cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                e.Cell.ToolTipText = "Unsaved value";
            }
        }

        private void dgProducts_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.ColumnChooserControl.Style = ColumnChooserStyle.AllColumnsWithCheckBoxes;
        }

        /// <summary>
        /// Hide and Show adjust the group box height by the panel height in opposite directions, so
        /// they must alternate to keep the original height.
        /// </summary>
        private void lblHide_Click(object sender, EventArgs e)
        {
            lblHide.Visible = false;
            lblShow.Visible = true;
            panelFull.Visible = false;
            gbxSearch.Height = gbxSearch.Height - panelFull.Height;
        }

        private void lblShow_Click(object sender, EventArgs e)
        {
            lblHide.Visible = true;
            lblShow.Visible = false;
            panelFull.Visible = true;
            gbxSearch.Height = gbxSearch.Height + panelFull.Height;
        }

        /// <summary>
        /// Routes toolbar keys to the matching button handlers. Keys not listed are ignored.
        /// </summary>
        private void toolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            string key = e.Tool.Key;

            switch (key)
            {
                case "New":
                    this.btnCreate_Click(this.btnCreate, new EventArgs());
                    break;
                case "Edit":
                    this.btnEdit_Click(this.btnEdit, new EventArgs());
                    break;
                case "Delete":
                    this.btnDelete_Click(this.btnDelete, new EventArgs());
                    break;
                case "Stock":
                    this.btnViewSerail_Click(this.btnViewSerail, new EventArgs());
                    break;
                case "Select":
                    this.btnSelect_Click(this.btnSelect, new EventArgs());
                    break;
                case "SetValue":
                    SetValue();
                    break;
                case "Save":
                    btnExtendedSave_Click(btnExtendedSave, new EventArgs());
                    break;
                case "SelectAll":
                    // The checkbox state is set first and the handler is then called directly, so
                    // selection is applied even if setting Checked did not change it.
                    uceSelectAll.Checked = true;
                    uceSelectAll_CheckedChanged(uceSelectAll, new EventArgs());
                    break;
                case "UnSelectAll":
                    uceSelectAll.Checked = false;
                    uceSelectAll_CheckedChanged(uceSelectAll, new EventArgs());
                    break;
                case "Clear":
                    OnClearClick();
                    break;
            }
        }

        /// <summary>
        /// Clear only acts in price editing and return policy modes. In other modes it does
        /// nothing.
        /// </summary>
        private void OnClearClick()
        {
            if (currentMode == ExtendedProductManagerMode.PriceEditingMode)
            {
                DeleteSelectedPrices();
            }
            else if (currentMode == ExtendedProductManagerMode.ReturnPolicyMode)
            {
                ClearSelectedReturnPolicies();
            }
        }

        /// <summary>
        /// Opens a second ProductManager as a modal lookup owned by this form. The picked product
        /// comes back through screen_OnSelectProductEvent, and the lookup is disposed once
        /// ShowDialog returns.
        /// </summary>
        private void sbxSuggItem_SelectButtonClickedEvent()
        {
            var productManager = new ProductManager(this.applicationClient);
            productManager.OnSelectProductEvent += screen_OnSelectProductEvent;
            productManager.MdiParent = null;
            productManager.SetSelectMode();
            productManager.ShowDialog(this);
            productManager.Dispose();
        }

        /// <summary>
        /// Puts the product ID into both the value and the displayed text of the suggested item
        /// box.
        /// </summary>
        private void screen_OnSelectProductEvent(Ps_ProductsItem product)
        {
            sbxSuggItem.Value = product.ID;
            sbxSuggItem.Text = product.ID.ToString();
        }
    }
}
