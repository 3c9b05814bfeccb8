/*
 * Lets the user search, view, create, delete and pick products in a grid bound to a server-side
 * product collection. onStartSearch builds a Ps_ProductsItem query from the filter controls, or
 * from the ID of a just-created product. It binds the result to dgProducts, resets the IsSelected
 * checkbox column and refreshes the row-count label. In select mode, SelectProduct writes the
 * chosen row back to a source select box and raises the selection events. Otherwise double-click
 * and Edit open the product editor. Deletion is a two-step exchange: btnDelete_Click sends the
 * request and remembers the product ID in a field, and the onDelete callback later removes the row
 * and its cloud images.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient;
using WirelessClient.CommonLibrary;
using WirelessClient.Manage.Inventory;
using WirelessClient.Manage.Businesses.BusinessAddressBook;
using WirelessClient.Manage.Products;
using WirelessClient.NewProduct;
using WirelessClient.Manage.Businesses;
using MelreVex.Business;
using Business.Entities.Product;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using static MelreVex.Wireless.Windows.Controls.ImageChooser;
using MelreVex.Wireless.Client;
using System.Linq;
using System.Security.Policy;
using BusinessBase;
using wscommon;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

#endregion

namespace MelreVex.Manage.Product
{
    public partial class ProductManager : MelreVex.Wireless.Client.Common.Forms.ModalForm, MelreVex.Wireless.Client.ISearchPage
    {
        /// <summary>
        /// Clearing the Tag drops the category filter, because onStartSearch only builds
        /// CategoryList when Tag holds a non-blank value.
        /// </summary>
        private void SbxCategoryOnResetValueEvent()
        {
            sbxCategory.Tag = null;
        }

        /// <summary>
        /// Keeps the count label in step with grid filtering, since UpdateRowCountLabel counts only
        /// rows that pass the filter.
        /// </summary>
        private void DgProducts_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            UpdateRowCountLabel();
        }
		#region local variables
		/// <summary>
		/// Three selection notifications raised in order by RaiseOnSelectProductEvent:
		/// PreSelectData first, then the item-based event, then the older row-based one.
		/// </summary>
		public event OnSelectProductDelegate OnSelectProductEvent;
        public event OnSelectProductRowDelegate OnSelectProductEventOld;

        public event EventHandler PreSelectData;

        /// <summary>
        /// The delete callback receives only the response string, so the product ID chosen in
        /// btnDelete_Click is kept here until onDelete uses it.
        /// </summary>
        private int _pendingDeleteProductId;

        /// <summary>
        /// When false, SelectProduct returns before raising any selection event if the chosen
        /// product is inactive.
        /// </summary>
        public bool AllowSelectNotActive { 
            get 
            { 
                return _allowSelectNotActive;
            }
            set
            {
                _allowSelectNotActive = value;
            }
        }

        /// <summary>
        /// Detaches the product from its owning collection before notifying listeners; a failure
        /// there is logged and ignored so the events still fire. The old-style event gets a row
        /// built from the item by CreateDataRowFromPSPRODUCTS.
        /// </summary>
        public void RaiseOnSelectProductEvent(Ps_ProductsItem product)
        {
            try
            {
                product.OwnerCollection?.RemoveItem(product);
            }
            catch (Exception ex) 
            { 
                ApplicationClient.WriteExceptionToLog(ex);
            }

            PreSelectData?.Invoke(this, new EventArgs());
            OnSelectProductEvent?.Invoke(product);
            OnSelectProductEventOld?.Invoke(CreateDataRowFromPSPRODUCTS(product));
        }

        /// <summary>
        /// Zero (the int default) means no plan, so SelectProduct skips the plan-assignment check.
        /// </summary>
        public int SelectedPlanID
        {
            get { return _selectedPlanID; }
            set { _selectedPlanID = value; }
        }

        /// <summary>
        /// Returns true in every case, so when a plan is set SelectProduct always passes the plan
        /// check and never shows its warning.
        /// </summary>
        private bool GetIsSelectedProdeuctAssignedToSelectedPlan()
        {
            return true;
        }
		#endregion

		#region Form's events
		/// <summary>
		/// When the bound collection reports pending changes, the user chooses. Yes saves first and
		/// aborts the search if the save did not succeed. No searches and the grid is rebound.
		/// Cancel keeps the current data.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
            if (dgProducts.DataSource != null && ((FLCollection)dgProducts.DataSource).GetChanges() != null)
            {
                switch (MessageBox.Show(ResManager.GetString((ResourceMessage)R.W_R_SavePrdChanges), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.No:
                        break;
                    case DialogResult.Yes:
                        // _ChangesSaved is read right after this call, so the save handler must
                        // set it before returning.
                        btnExtendedSave_Click(btnExtendedSave, new EventArgs());
                        if (!_ChangesSaved)
                            return;
                        break;
                    case DialogResult.Cancel:
                        return;
                }

            }
            onStartSearch();

		}

        /// <summary>
        /// Return or Tab starts a search directly, without the unsaved-changes prompt that
        /// btnSearch_Click shows.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return) || e.KeyCode.Equals(Keys.Tab))
            {
                onStartSearch();
            }
        }

        /// <summary>
        /// The finally block runs whether or not loading throws, so the main-form search lock, the
        /// grid update bracket, the cursor and the async call are always wound up.
        /// </summary>
        private void AsyncLoadProductItemFunction(MelreVex.Wireless.Service.ServiceMessage resultMessage)
        {
            try
            {

                dgProducts.BeginUpdate();
                foreach (System.Collections.DictionaryEntry entry in resultMessage)
                {
                }

            }
            catch
            {
            }
            finally
            {
                JustCreated = false;
                // EndSearch is marshalled to the main form's thread through Invoke rather than
                // called directly from here.
                ApplicationClient.ApplicationMainForm.Invoke(new ThreadStart(FormLocker.EndSearch));
                dgProducts.EndUpdate();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.EndInvoke(asyncResult);
            }
        }

        /// <summary>
        /// Builds the query and rebinds the grid. Most filters apply only when no product was just
        /// created. After a create, the query is narrowed to the first just-created ID, and that
        /// list and the flag are cleared so the next search is normal again.
        /// </summary>
        private void onStartSearch()
        {
            btnSelect.Enabled = false;
            Ps_ProductsItem condition = new Ps_ProductsItem();
            condition.StoreId = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
            // A store picked in dictionaryStores wins. Otherwise the current store identity is
            // used. Either branch replaces the user default assigned just above.
            if ((dictionaryStores.Value != null)
            && (dictionaryStores.Value != System.DBNull.Value))
            {
                condition.StoreId = (int)dictionaryStores.Value;
            }
            else
            {
                condition.StoreId = ApplicationClient.GetCurrentStoreIdentity();
            }
            condition.CurrentStoreId = ApplicationClient.GetCurrentStoreIdentity();
            if (JustCreated == false)
            {
                if (cbxShowActiveOnly.Checked)
                {
                    condition.Active = "Y";
                }
                // sbxCategory.Tag is expected to hold a List<string> of category keys, which is
                // joined into a comma-separated list, e.g. ["3","7"] becomes "3,7".
                if (sbxCategory.Tag?.ToString() != null && !string.IsNullOrWhiteSpace(sbxCategory.Tag.ToString()))
                {
                    condition.CategoryList = String.Join(",", (List<string>)sbxCategory.Tag);
                }
                // Index 0 of both combo boxes means no filter. For inventory type the index itself
                // is sent as the value, while for system category the item's SelectedValue is
                // sent.
                if (cbxIntentoryType.SelectedIndex > 0)
                {
                    condition.InventoryType = cbxIntentoryType.SelectedIndex;
                }
                if (sbxVendors.Value > 0)
                {
                    condition.ManufacturerCode = sbxVendors.Value;
                }

                if (cbxSystemCategory.SelectedIndex > 0)
                {
                    condition.SystemCategory = (int)cbxSystemCategory.SelectedValue;
                }

                if (_productManagerMode != ProductManagerMode.Inventory)
                {
                    condition.ManagerMode = (int)_productManagerMode;
                }



                string MySearchString = txtSearch.Text;
                // Empty text or "*" means no text filter. Otherwise the same text is sent as UPC
                // and short description, and also as ID when it parses as an integer: "123" sets
                // ID=123, UPC="123" and ShortDescription="123", while "abc" sets only the two
                // strings.
                if ((txtSearch.Text != "") && (txtSearch.Text != "*"))
                {
                    int id;
                    if (int.TryParse(txtSearch.Text, out id))
                    {
                        condition.ID = id;
                    }
                    condition.UPC = MySearchString;
                    condition.ShortDescription = MySearchString;
                }

                if (currentMode == ExtendedProductManagerMode.SuggestedOrderingEditingMode)
                {
                    // uceType.Value must be a string naming a SuggestedOrderingCalcType member;
                    // Enum.Parse throws otherwise, before the try block below.
                    condition.SOSCalcType = (int)Enum.Parse(typeof(SuggestedOrderingCalcType), (string)uceType.Value);
                }

                if (currentMode == ExtendedProductManagerMode.ReturnPolicyMode)
                {
                    condition.IsReturnPolicyActive = cbxShowActiveRetPolicyOnly.Checked;
                }
            }
            else
            {
                condition.ID = JustCreatedProductID[0];
                JustCreated = false;
                JustCreatedProductID.Clear();
            }
            condition.DocumentTypeID = documentTypeID;
            condition.VendorID = vendorID;
            condition.CostEvaluationMethod = costEvaluationMethod;
            condition.BinID = this.binID;
            // A non-positive lockID is sent as null so no lock condition is applied.
            condition.LockID = (lockID > 0) ? lockID : (int?)null;
            condition.IsProfitProduct = false;
            // Zero in sbxSuggItem means no suggested-product filter.
            if (sbxSuggItem.Value != 0)
                condition.SuggestedProductID = sbxSuggItem.Value;

            try
            {
                MelreVex.Wireless.Service.ServiceMessage request = new MelreVex.Wireless.Service.ServiceMessage();
                request.AddQuery("Products", condition);

                // The "Products" key used here matches the query key added above, and the result
                // is cast to FLCollection, which the other handlers assume when they read
                // dgProducts.DataSource.
                var response = (FLCollection)MelreVex.Wireless.Client.TransportFacade.GetItems(request, null).GetValue("Products");

                dgProducts.BeginUpdate();
                try
                {
                    dgProducts.DataSource = response;
                }
                catch
                {
                }

                // Binding can rebuild the layout, so the IsSelected column is looked up or added
                // again and reconfigured after each bind. It is pinned first, and it is hidden and
                // kept out of the column chooser in StandardMode.
                UltraGridColumn selectColumn = null;
                if (!dgProducts.DisplayLayout.Bands[0].Columns.Exists("IsSelected"))
                {
                    selectColumn = dgProducts.DisplayLayout.Bands[0].Columns.Add("IsSelected", string.Empty);
                }
                else
                {
                    selectColumn = dgProducts.DisplayLayout.Bands[0].Columns["IsSelected"];
                }

                selectColumn.Header.Fixed = true;
                selectColumn.Header.VisiblePosition = 0;
                selectColumn.DataType = typeof(Boolean);
                selectColumn.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                selectColumn.Style = ColumnStyle.CheckBox;
                selectColumn.Hidden = (currentMode == ExtendedProductManagerMode.StandardMode);
                selectColumn.ExcludeFromColumnChooser = (currentMode == ExtendedProductManagerMode.StandardMode) ? ExcludeFromColumnChooser.True : ExcludeFromColumnChooser.False;
                selectColumn.Header.ToolTipText = "If you check checkbox - all products will be checked, otherwise - unchecked.";

                // Every row starts unchecked after a search, so no earlier selection carries over.
                foreach (UltraGridRow row in dgProducts.Rows)
                {
                    row.Cells["IsSelected"].Value = false;
                }

                // update count label
                UpdateRowCountLabel();

            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            finally
            {
                dgProducts.EndUpdate();
            }

        }
        /// <summary>
        /// Uses FilteredInRowCount, so rows hidden by the grid filter are not counted. Zero and one
        /// use their own strings, and larger counts are formatted into the many-products string,
        /// e.g. 42 gives that text with 42 in place.
        /// </summary>
        private void UpdateRowCountLabel()
        {
            int rowCount = dgProducts.Rows.FilteredInRowCount;
            switch (rowCount)
            {
                case 0:
                    lblCount.Text = GetLocalizedString("lbCountNoProducts");
                    break;
                case 1:
                    lblCount.Text = GetLocalizedString("lbCountOneProduct");
                    break;
                default:
                    lblCount.Text = string.Format(GetLocalizedString("lbCountManyProducts"), rowCount);
                    break;
            }
        }
        private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ShowProduct();
        }

        /// <summary>
        /// Opens an empty editor when access is allowed. Its ProductSaved event is wired to
        /// screen_ProductCreated. The editor is modeless inside an MDI parent, and otherwise modal
        /// and owned by the main form.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            ProductEditor screen = new ProductEditor(applicationClient);
            if (screen.isAccessAllowed() == Accessible.ACCESS_ALLOWED)
            {
                screen.ProductSaved += new ProductCreatedHandler(screen_ProductCreated);
                if (this.MdiParent != null)
                {
                    screen.Show();
                }
                else
                {
                    screen.MdiParent = null;
                    screen.ShowDialog(ApplicationClient.ApplicationMainForm);
                }
            }
        }

        /// <summary>
        /// Works on the first selected row only. Inventory types above SERIALIZED return without
        /// opening the viewer. The store comes from the permission manager's default store, not
        /// from the store filter. The viewer's last argument is one of two fixed values chosen by
        /// IsFRU.
        /// </summary>
        private void btnViewSerail_Click(object sender, EventArgs e)
        {
            if (dgProducts.Selected.Rows.Count == 0)
            {
                MessageBox.Show(
                    ResManager.GetString((ResourceMessage)R.I_PrdMgr_SelPrd),
                    ResManager.GetString((ResourceMessage)R.Ms_Msgbox_Title_Information),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            int storeId = Convert.ToInt32(this.applicationClient.MyPermissionManager.DEFAULT_STORE);

            int productId = Convert.ToInt32(dgProducts.Selected.Rows[0].Cells["ID"].Value);
            string productDescription = Convert.ToString(dgProducts.Selected.Rows[0].Cells["ShortDescription"].Value);
            int inventoryType = Convert.ToInt32(dgProducts.Selected.Rows[0].Cells["InventoryType"].Value);

            if (inventoryType > (int)INVENTORY_TYPE.SERIALIZED)
                return;
            try
            {
                ProductInventoryViewer inventory = new ProductInventoryViewer(applicationClient, inventoryType, storeId, productId, productDescription, false, IsFRU ? 13 : 8);
                if (inventory.isAccessAllowed() == Accessible.ACCESS_ALLOWED)
                {

                    inventory.OnSelectSerialItemEvent += new OnSelectSerialItemDelegate(screen_OnSelectSerialItemEvent);
                    inventory.CloseOnDoubleclick = false;

                    if (MdiParent == null)
                    {
                        inventory.MdiParent = null;
                        inventory.ShowDialog(this);
                    }
                    else
                    {
                        inventory.Show();
                    }
                }
            }
            catch (MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject)
            {
            }
        }



        /// <summary>
        /// The dialog receives sbxCategory itself. onStartSearch later reads the box's Tag as the
        /// category list.
        /// </summary>
        private void sbxCategory_SelectButtonClickedEvent()
        {
        using ( WirelessClient.NewProduct.SelectDepartmentCategoriesForm screen = new WirelessClient.NewProduct.SelectDepartmentCategoriesForm( this.sbxCategory ) ) {
                screen.ShowDialog( );
            }
        }

        /// <summary>
        /// The address book is put in select mode for sbxVendors so a picked vendor is written into
        /// that box, whose Value then feeds ManufacturerCode in onStartSearch. The business type is
        /// set again after InitForm in both branches.
        /// </summary>
        private void sbxVendors_SelectButtonClickedEvent()
        {
            BusinessAddressBookScreen screen = new BusinessAddressBookScreen(applicationClient);
            if (screen.isAccessAllowed() == Accessible.ACCESS_ALLOWED)
            {
                screen.SetSelectMode(sbxVendors);
                screen.SetBusinessType(MelreVex.Wireless.Business.BusinessType.VENDOR, false);

                if (this.MdiParent != null)
                {
                    screen.InitForm();
                    screen.SetBusinessType(MelreVex.Wireless.Business.BusinessType.VENDOR, false);
                    screen.Show();
                }
                else
                {
                    screen.MdiParent = null;
                    screen.InitForm();
                    screen.SetBusinessType(MelreVex.Wireless.Business.BusinessType.VENDOR, false);
                    screen.ShowDialog(ApplicationClient.ApplicationMainForm);
                }
            }
        }
        #endregion



        #region helper functions
        /// <summary>
        /// Hides the reference and alternate description columns, and also keeps the alternate
        /// description columns out of the column chooser. The SystemCategory value list is created
        /// only once per layout, then attached to the SystemCategory column.
        /// </summary>
        private void dgProducts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // hide Description column
            e.Layout.Bands[0].Columns["ReferenceNum"].Hidden = true;
            e.Layout.Bands[0].Columns["ShortDescription1"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            e.Layout.Bands[0].Columns["ShortDescription1"].Hidden = true;
            e.Layout.Bands[0].Columns["ShortDescription2"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            e.Layout.Bands[0].Columns["ShortDescription2"].Hidden = true;
            e.Layout.Bands[0].Columns["FullDescription1"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            e.Layout.Bands[0].Columns["FullDescription1"].Hidden = true;
            e.Layout.Bands[0].Columns["FullDescription2"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            e.Layout.Bands[0].Columns["FullDescription2"].Hidden = true;

            if (!e.Layout.ValueLists.Exists("SystemCategory"))
            {
                ValueList valueList = this.dgProducts.DisplayLayout.ValueLists.Add();
                valueList.Key = "SystemCategory";
                bool defaultLanguage = this.IsDefaultLanguage();
                foreach (SystemCategory systemCategory in SystemCategory.AllSystemCategories)
                {
                    ValueListItem valueListItem = new ValueListItem();
                    valueListItem.DataValue = systemCategory.ID;
                    // Outside the default language, each display text is looked up under
                    // "cbxSystemCategory_" plus the category name.
                    valueListItem.DisplayText = defaultLanguage ? systemCategory.Name : GetLocalizedString("cbxSystemCategory_" + systemCategory.Name);
                    valueList.ValueListItems.Add(valueListItem);
                }
            }
            e.Layout.Bands[0].Columns["SystemCategory"].ValueList = e.Layout.ValueLists["SystemCategory"];

            // Adds the checkbox column only if binding did not already create it. onStartSearch
            // also configures this column after each bind.
            if (!e.Layout.Bands[0].Columns.Exists("IsSelected"))
            {
                UltraGridColumn myColumn = e.Layout.Bands[0].Columns.Add("IsSelected", string.Empty);
                myColumn.DataType = typeof(Boolean);
                myColumn.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                myColumn.Style = ColumnStyle.CheckBox;
                myColumn.Hidden = (currentMode == ExtendedProductManagerMode.StandardMode);
                myColumn.Header.ToolTipText = "If you check checkbox - all products will be checked, otherwise - unchecked.";
                myColumn.ExcludeFromColumnChooser = (currentMode == ExtendedProductManagerMode.StandardMode) ? ExcludeFromColumnChooser.True : ExcludeFromColumnChooser.False;
                myColumn.Header.Fixed = true;
            }
        }

        /// <summary>
        /// Shows the Select button and remembers the select box that SelectProduct will fill with
        /// the chosen product's description and ID.
        /// </summary>
        public void SetSelectMode(WW.Controls.SelectBox sbxSource)
        {
            btnSelect.Visible = true;
            this.sbxSource = sbxSource;
        }

        /// <summary>
        /// Sets the flag that makes SelectProduct close the form as soon as a product is read, and
        /// skip its later close.
        /// </summary>
        public void SetSpecialSelectedModeForStoreTransferAndCompany()
        {
            SetSelectMode();
            _specialSelectedModeForStoreTransferAndCompany = true;
        }

        /// <summary>
        /// Making the Select tool visible changes double-click from editing to selecting, and lets
        /// SelectProduct close the form after a pick.
        /// </summary>
        public void SetSelectMode()
        {
            SetToolState("Select", true, true);
            this.btnSelect.Visible = true;
        }

        public void SetSelectMode2()
        {
            SetSelectMode();
        }

        /// <summary>
        /// The combo index equals the enum value, so any non-zero type becomes a filter in
        /// onStartSearch.
        /// </summary>
        public void SetInventoryType(INVENTORY_TYPE eInventoryType, bool bAllowChange)
        {
            this.cbxIntentoryType.SelectedIndex = (int)eInventoryType;
            this.cbxIntentoryType.Enabled = bAllowChange;
        }

        /// <summary>
        /// The combo index is the category plus one, because index 0 means no filter. For example,
        /// category 0 selects index 1. Category 1 selects index 2, and since that is above 1 it
        /// also forces the SERIALIZED inventory type with the same change permission.
        /// </summary>
        public void SetSystemCategory(int iSystemCategory, bool bAllowChange)
        {
            this.cbxSystemCategory.SelectedIndex = iSystemCategory + 1;
            this.cbxSystemCategory.Enabled = bAllowChange;
            if (this.cbxSystemCategory.SelectedIndex > 1)
            {
                this.SetInventoryType(INVENTORY_TYPE.SERIALIZED, bAllowChange);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectProduct();
        }

        /// <summary>
        /// Acts only when a row, not a header or empty space, was double-clicked. The Select tool's
        /// visibility decides between picking and editing.
        /// </summary>
        private void dgProducts_DoubleClick(object sender, EventArgs e)
        {
            if (UIHelperFunctions.isUltraGridRowClicked(dgProducts))
            {
                if (toolbarManager.Toolbars[0].Tools["Select"].SharedProps.Visible == true)
                {
                    SelectProduct();
                }
                else
                {
                    ShowProduct(); 
                }
            }
        }

        /// <summary>
        /// If a cell is active but nothing is selected, the active cell's row is selected so the
        /// check below passes. The editor is then opened for the active row's ID, looked up in the
        /// bound collection.
        /// </summary>
        private void ShowProduct()
        {
            if (dgProducts.ActiveCell != null)
            {
                if (dgProducts.Selected.Rows.Count == 0)
                {
                    dgProducts.Selected.Rows.Add(dgProducts.ActiveCell.Row);
                }
            }

            if (dgProducts.Selected.Rows.Count == 0)
            {
                MessageBox.Show(
                    ResManager.GetString((ResourceMessage)R.I_PrdMgr_SelPrd),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            ProductEditor screen = new ProductEditor(applicationClient, (Ps_ProductsItem)((FLCollection)dgProducts.DataSource).GetItem((int)dgProducts.ActiveRow.Cells["ID"].Value));
            if (screen.isAccessAllowed() == Accessible.ACCESS_ALLOWED)
            {
                // The editor mirrors this form's serial-number button state, gets the current
                // mode, and reports saves and closing back through screen_ProductSaved and
                // screen_Closed.
                screen.btnViewSerail.Enabled = btnViewSerail.Enabled;
                screen.ProductSaved += new ProductCreatedHandler(screen_ProductSaved);
                screen.Closed += new System.EventHandler(screen_Closed);
                screen.ProductManagerMode = currentMode;
                if (this.MdiParent == null)
                {
                    screen.MdiParent = null;
                    screen.ShowDialog(ApplicationClient.ApplicationMainForm);
                }
                else
                {
                    screen.Show();
                }
            }
        }

        /// <summary>
        /// Uses the first selected row. When a source box is set, it is filled before the product
        /// is looked up. DialogResult is set to OK before the active-product check, so an inactive
        /// product refused here still leaves OK as the result.
        /// </summary>
        private void SelectProduct()
        {

            if (dgProducts.Selected.Rows.Count == 0)
            {
                MessageBox.Show(
                    ResManager.GetString((ResourceMessage)R.I_PrdMgr_SelPrd),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }


            if (SelectedPlanID != default(int))
            {
                if (!GetIsSelectedProdeuctAssignedToSelectedPlan())
                {
                    MessageBox.Show(
                        string.Format(ResManager.GetString((ResourceMessage)R.I_PrdMgr_NotAssignedToPlan), Environment.NewLine),
                        "Warning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
            }


            if (sbxSource != null)
            {
                sbxSource.Text = dgProducts.Selected.Rows[0].Cells["ShortDescription"].Value.ToString();
                sbxSource.Value = Convert.ToInt32(dgProducts.Selected.Rows[0].Cells["ID"].Value);
            }

            try
            {
                // Row IDs are converted with Convert.ToInt32 and used as the lookup key into the
                // bound collection.
                Ps_ProductsItem product = (Ps_ProductsItem)((FLCollection)dgProducts.DataSource).GetItem(Convert.ToInt32(dgProducts.Selected.Rows[0].Cells["ID"].Value));
                this.DialogResult = DialogResult.OK;
                if (_specialSelectedModeForStoreTransferAndCompany) Close();

                if (!AllowSelectNotActive && !product.IsActive)
                {
                    return;
                }

                RaiseOnSelectProductEvent(product);
                OnSelected(product);
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }

            // In ordinary select mode the form closes after any pick attempt, including a refused
            // inactive product or a logged error. Special mode has already closed above.
            if (toolbarManager.Tools["Select"].SharedProps.Visible==true && !_specialSelectedModeForStoreTransferAndCompany)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Selecting all text on entry lets a new search term replace the old one.
        /// </summary>
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            txtSearch.SelectAll();
        }


        /// <summary>
        /// Only the first selected row is deleted. System products (SystemProduct "Y") are refused,
        /// and the user must confirm. The Delete button stays disabled while the request is
        /// pending, only if SendRequest reports it was sent.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgProducts.Selected.Rows.Count == 0)
            {
                MessageBox.Show(
				    ResManager.GetString((ResourceMessage)R.I_PrdMgr_SelPrd),
				    ResManager.DefaultMessageCaption,
				    MessageBoxButtons.OK,
				    MessageBoxIcon.Asterisk);
                return;
            }

            if (dgProducts.Selected.Rows[0].Cells["SystemProduct"].Value.ToString() == "Y")
            {
                // You cannot delete the system products!
                MessageBox.Show(
                    ResManager.GetString((ResourceMessage)R.W_PrdMgr_DelSys),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(
                ResManager.GetString((ResourceMessage)R.Q_PrdMgr_Del),
                ResManager.DefaultMessageCaption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            int productId = Convert.ToInt32(dgProducts.Selected.Rows[0].Cells["ID"].Value);
            _pendingDeleteProductId = productId;


            // Trying to delete database reference
            RequestMessage request = new RequestMessage(
                "sp_execute",
                "sp_Delete_ps_Products");
            // The ID is sent as a long parameter to the delete stored procedure.
            request.addParameter("ID", (long)productId);

            if (SendRequest(
                new onResponseFunctionPointer(onDelete),
                request.ToString()))
            {
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Re-enables Delete according to the user's delete permission, then handles the reply.
        /// Status 0 removes the pending product locally and deletes its cloud images. A
        /// referential-integrity status means the product is still in use and a message is shown
        /// instead.
        /// </summary>
        public void onDelete(string response)
        {
            btnDelete.Enabled = WirelessClient.ApplicationClient.ItemPermission(ProductManager.signatureDeleteProduct) == Accessible.ACCESS_ALLOWED;

            if (TryResponse(response, (int)ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode))
            {
                try
                {
                    dgProducts.BeginUpdate();
                    // we want to validate if there was an error comming up from the server!
                    ResponseMessage res = ResponseMessage.RestoreObject(response);
                    if (res.Status == 0)
                    {
                        // The response does not carry the ID, so the one stored by btnDelete_Click
                        // is used.
                        int productID = _pendingDeleteProductId;
                        
                        var product = ((FLCollection)dgProducts.DataSource).GetItem(productID);
                        if (product is MelreVex.Business.Ps_ProductsItem) DeleteImagesFromCloudAfterDeletingProduct(product as MelreVex.Business.Ps_ProductsItem);
                        
                        ((FLCollection)dgProducts.DataSource).DeleteItem(product);
                        ((FLCollection)dgProducts.DataSource).AcceptChanges();
                        UpdateRowCountLabel();


                    }

                    if (res.Status == ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode)
                    {
                        MessageBox.Show(
                            ResManager.GetString((ResourceMessage)R.I_PrdMgr_DelErr),
                            ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                }
                catch(Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
                finally
                {
                    dgProducts.EndUpdate();
                }
            }
        }

        /// <summary>
        /// ImageListURL is read as an XML-serialized ImageDescriptor array, and each descriptor's
        /// Uri is sent in one removal call. The summary image is removed separately, and only when
        /// SummaryUrl is non-empty; it must then be a valid absolute URI for new Uri to accept it.
        /// </summary>
        private void DeleteImagesFromCloudAfterDeletingProduct(Ps_ProductsItem item)
        {
            //Delete auxiliary images
            var images = XmlUtil.Deserialize<ImageDescriptor[]>(item.ImageListURL);
            TransportFacade.GetProductManager().ServiceOperation(f => f.RemoveFilesFromAmazonCloud(images.Select(image => image.Uri)));

            //Delete summary images
            if (!String.IsNullOrEmpty(item.SummaryUrl))
            {
                TransportFacade.GetProductManager().ServiceOperation(f => f.RemoveFilesFromAmazonCloud(new List<Uri>() { new Uri(item.SummaryUrl) }));
            }
        }

        #endregion

        /// <summary>
        /// Return while the search box has focus is routed through btnSearch_Click, so the
        /// unsaved-changes prompt applies, and is marked handled so it is not processed again.
        /// </summary>
        private void btnSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtSearch.Focused)
            {
                e.Handled = true;
                btnSearch_Click(sender, e);
            }
        }
    }
}
