/*
 * Sets up the product editor's data bindings and lookup lists, and lazily fills the carrier grid
 * when a row is expanded. AddBinding ties each field control to the product record held in
 * productController.Collection, and fills the system category, inventory type, body style, tax
 * code, department, category and offer book combo boxes. It then turns off controls for fields
 * that the product catalog restrictions do not leave to the dealer. AddBinding relies on an order
 * of steps: the fChangeInventory flag is off while system category is bound, and the department
 * and category change handlers are detached during setup and reattached in a finally block. The
 * carrier grid's expand handler loads plan groups and plan pricing on first use and records what
 * it has loaded in two dictionaries, so later expansions do not reload.
 */
#region . refrences .

using Business.Entities;
using Business.Entities.Product;
using DaldeNo.Api;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Modules.Contract.OfferBookCategory;
using MelreVex.Business;
using MelreVex.Wireless.Client;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;
using MessageBox = System.Windows.Forms.MessageBox;

#endregion

namespace MelreVex.Manage.Product
{
    public partial class ProductEditor : WirelessClient.CWirelessBaseEditDetailsForm, IWirelessForm
    {
        #region Methods : Record Create/ Update / Delete:
        /// <summary>
        /// Walks the control tree depth first, clearing each child's bindings before its parent's,
        /// so controls nested in panels and tabs are cleared too. WinForms throws when a second
        /// binding is added to a property that is already bound, so bindings must be cleared before
        /// AddBinding can run again on the same controls.
        /// </summary>
        private void ClearChildBindings(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control.Controls.Count > 0)
                    ClearChildBindings(control.Controls);

                control.DataBindings.Clear();
            }
        }

        private void ClearBindings()
        {
            ClearChildBindings(Controls);
        }

        /// <summary>
        /// Caches the answer for the last product ID asked about, so repeated calls for the same
        /// product make one service call. For example, two calls with 42 hit the product manager
        /// once; a call with 43 then replaces the cached entry.
        /// </summary>
        private bool IsProductInAnyTransactions(int currentProductID)
        {
            if (prevProductID == currentProductID) return currentIsProductInAnyTransactions;
            currentIsProductInAnyTransactions =
                TransportFacade.GetProductManager().ServiceOperation(o => o.IsProductInAnyTransactions(currentProductID));

            // The ID is stored only after the service call returns, so a failed call leaves the
            // previous cache entry in place.
            prevProductID = currentProductID;

            return currentIsProductInAnyTransactions;

        }

        /// <summary>
        /// This function adds data binding.
        /// </summary>
        private void AddBinding()
        {
            // txtCost. The default value is "0.00," but if users lack necessary permissions,
            // issue happens using the same value so format ('$' sign) doesn't get into the txtCost,
            // thus format is applied manually.
            if (ShowCost() == false && mode == VIEW_EDIT)
            {
                txtCost.Enabled = false;
                txtCost.FormatString = "$******\\.**";
            }
            else
            {
                // Cost is bound in every case except view/edit without cost permission.
                txtCost.DataBindings.Add(new Binding("Value", productController.Collection, "Cost"));        
            }
            txtUPC.DataBindings.Add(new Binding("Text", productController.Collection, "UPC"));
            txtShortName.DataBindings.Add(new Binding("Text", productController.Collection, "ShortDescription1"));
            txtFullName.DataBindings.Add(new Binding("Text", productController.Collection, "FullDescription1"));
            //LSP
            txtLangSupport_ShortName.DataBindings.Add(new Binding("Text", productController.Collection, "ShortDescription2"));
            txtLangSupport_FullName.DataBindings.Add(new Binding("Text", productController.Collection, "FullDescription2"));
            // Bindings whose source is the collection follow the collection's current position,
            // while those given Collection[0] always target the first item.
            lblQty.DataBindings.Add("Text", productController.Collection, "quantity");
            cbxActive.DataBindings.Add("Checked", productController.Collection, "IsActive");
            cbxEndOfLife.DataBindings.Add("Checked", productController.Collection, "IsEOL");
            cbxIsProfitProduct.DataBindings.Add("Checked", productController.Collection[0], "IsProfitProduct");

            //Init dll Intentory Type
            cbxIntentoryType.Items.Clear();
            // ToArray with a type copies m_InventoryTypes into a typed array and throws
            // InvalidCastException if any element is not a ComboboxItem.
            cbxIntentoryType.Items.AddRange((ComboboxItem[])m_InventoryTypes.ToArray(typeof(ComboboxItem)));

            // start init COGS Field
            chkCOGS.DataBindings.Add("Checked", productController.Collection[0], "IsCOGSPercent");
            chkCOGS.Checked = CurrentProduct.IsCOGSPercent;
            txtCOGS.DataBindings.Add("Value", productController.Collection[0], "COGSPercent");
            // End init COGS Field

            // Get value from CurrentProduct
            cbxSystemCategory.ValueMember = "ID";
            cbxSystemCategory.DisplayMember = "Name";
            // The stored category, inventory type and body style are read before any combo box is
            // filled, so later steps use the saved values even if selection events fired during
            // setup change the product.
            int currSystemCategoryID = CurrentProduct.SystemCategory;
            int currInventoryTypeID = CurrentProduct.InventoryType;
            int currBodyStyle = CurrentProduct.BodyStyle;

            // A new product is offered the editable categories, taken from Extension when one is
            // present and from the static SystemCategory list otherwise.
            if (mode == ADD_NEW)
            {
                ArrayList extendSystemCategoryList = Extension == null
                                                    ? SystemCategory.EditebleSystemCategories
                                                    : Extension.EditableSystemCategories;
                cbxSystemCategory.DataSource = Localize_cbxSystemCategory(extendSystemCategoryList);
                cbxSystemCategory.SelectedValue = 9;
            }
            else
            {
                // An existing product used in transactions, or whose category is outside the All
                // list, gets a list chosen by membership. A category inside the All list gets the
                // editable list, and one outside it gets the full list so its own value can still
                // be selected.
                if (IsProductInAnyTransactions(CurrentProduct.ID) ||
                    !SystemCategory.IsInCategoryList(SystemCategoryType.All,(SystemCategoryID) CurrentProduct.SystemCategory))
                {
                    ArrayList localizeSystemCategories = null;
                    if (SystemCategory.IsInCategoryList(SystemCategoryType.All, (SystemCategoryID)CurrentProduct.SystemCategory))
                    {
                        localizeSystemCategories =
                                Localize_cbxSystemCategory(Extension == null
                                ? SystemCategory.EditebleSystemCategories : Extension.EditableSystemCategories);
                    }
                    else
                    {
                        localizeSystemCategories =
                               Localize_cbxSystemCategory(Extension == null
                               ? SystemCategory.AllSystemCategories : Extension.AllSystemCategories);
                    }
                    cbxSystemCategory.DataSource =
                           Localize_cbxSystemCategory(localizeSystemCategories);
                }
                else
                {
                    ArrayList extendSystemCategoryList = Extension == null
                                                        ? SystemCategory.EditebleSystemCategories
                                                        : Extension.EditableSystemCategories;
                    cbxSystemCategory.DataSource = Localize_cbxSystemCategory(extendSystemCategoryList);
                }
                // Reselects the stored category in whichever list was bound above.
                cbxSystemCategory.SelectedValue = currSystemCategoryID;
            }

            // for init inventory type, cbxSystemCategory_SelectedIndexChanged is fired in here so just
            // to make sure that we won't change inventory type overriding our selection.
            fChangeInventory = false;
            // The binding is added while fChangeInventory is false, so the selection event raised
            // here does not overwrite the inventory type chosen just after.
            cbxSystemCategory.DataBindings.Add("SelectedValue", productController.Collection, "SystemCategory");

            // Inventory types are picked by position, with ID n mapping to element n-1. ID 1
            // selects the first item, while an ID of 0 or one past the list's count throws
            // ArgumentOutOfRangeException.
            cbxIntentoryType.SelectedItem = (ComboboxItem)m_InventoryTypes[currInventoryTypeID - 1];
            // Turned back on so later user changes to system category may update inventory type
            // again.
            fChangeInventory = true;

            cmbBodyStyle.ValueMember = "BodyStyleID";
            cmbBodyStyle.DisplayMember = "BodyStyleName";

            // Every body style is added to the list while the one matching the stored ID is
            // remembered. If none matches, the selection stays null and nothing is selected; if
            // several match, the last one wins.
            BodyStyle selectedBodyStyle = null;
            // Binding to an collection element instead only primary field is a bad practice
            foreach (BodyStyle a_bodyStyle in m_BodyStyles)
            {
                if (currBodyStyle == a_bodyStyle.BodyStyleID)
                {
                    selectedBodyStyle = a_bodyStyle;
                }

                cmbBodyStyle.Items.Add(a_bodyStyle);
            }
            cmbBodyStyle.SelectedItem = selectedBodyStyle;
            // Body style can be edited only while the system category is RateInventory.
            cmbBodyStyle.Enabled = currSystemCategoryID == (int)SystemCategoryID.RateInventory;

            #region Taxable/Non-taxable product management
            cbxTaxCode.SetColum(new[] { "Tax Code" });
            // TaxIDs is a comma-separated list, and blank entries are dropped after trimming. For
            // example, "3, 5,," yields the list "3" and "5".
            string[] taxIds = ((Ps_ProductsItem)productController.Collection[0]).TaxIDs.Split(',');
            List<string> taxIdList = new List<string>();
            foreach (string taxId in taxIds)
            {
                if (!string.IsNullOrEmpty(taxId.Trim()))
                {
                    taxIdList.Add(taxId.Trim());
                }
            }
            foreach (Ps_TaxCodesItem taxCode in m_TaxCodes)
            {
                // Each tax code becomes a list row holding its ID in Tag, checked when the ID's
                // text appears in the product's tax list.
                ListViewItem section = new ListViewItem(new string[] { taxCode.TaxShortName })
                    {
                        Tag = taxCode.ID,
                        Checked = taxIdList.Contains(taxCode.ID.ToString())
                    };
                cbxTaxCode.Control.Items.Add(section);
            }
            // Recomputes the caption after all rows are added, so it reflects the checked rows.
            cbxTaxCode.CalculateCaption();
            cbxTaxCode.DataBindings.Add("SelectedRecords", (Ps_ProductsItem)productController.Collection[0], "TaxIDs");
            // When IsTaxable has a value, the two radio buttons are set to opposite states from
            // it.
            if (((Ps_ProductsItem)productController.Collection[0]).IsTaxable != null)
            {
                rbtnNotTaxable.Checked = !((Ps_ProductsItem)productController.Collection[0]).IsTaxable;
                rbtnTaxable.Checked = ((Ps_ProductsItem)productController.Collection[0]).IsTaxable;
            }
            #endregion Taxable/Non-taxable product management

            // Binding other controls
            txtReferenceNum.DataBindings.Add(new Binding("Text", productController.Collection, "ReferenceNum"));
            int currCategoryCode = CurrentProduct.CategoryCode;

            // The department and category handlers are detached so the DataSource, SelectedIndex
            // and SelectedValue changes below do not run them. The finally block reattaches them
            // even when setup throws.
            try
            {
                cbxDepartments.SelectedIndexChanged -= new EventHandler(cbxDepartments_SelectedIndexChanged);
                cbxCategories.SelectedIndexChanged -= new EventHandler(cbxCategories_SelectedIndexChanged);

                // Bind departments
                cbxDepartments.ValueMember = "ID";
                cbxDepartments.DisplayMember = "DepartmentName";
                cbxDepartments.DataSource = m_Depatments;
                // Clears the selection that assigning a DataSource makes by default.
                cbxDepartments.SelectedIndex = -1;

                // Bind categories
                object currentCategoryCode = ((Ps_ProductsItem)productController.Collection[0]).CategoryCode;

                if (mode == ADD_NEW)
                {
                    if (cbxDepartments.SelectedValue != null)
                    {
                        // The global departments box is shown and checked only when the user has
                        // master agent permission and the configuration flag is on.
                        // Convert.ToBoolean returns false for a null value and throws
                        // FormatException for text other than true or false.
                        if (hasMasterAgentPermission && Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                        {
                            chbxGlobalDeps.Visible = true;
                            chbxGlobalDeps.Checked = true;
                        }
                        Ps_DepartmentsItem selectedDepartmentItem = (Ps_DepartmentsItem)m_Depatments.GetItem((int)cbxDepartments.SelectedValue);
                        //bind category
                        cbxCategories.ValueMember = "ID";
                        cbxCategories.DisplayMember = "CategoryName";
                        cbxCategories.DataSource = selectedDepartmentItem.Categories;
                        catalog = GetCatalogService();
                        List<string> catcodes = catalog.ServiceOperation(o => o.GetList());
                        OfferBook_ProductCategorySchema off = catalog.ServiceOperation(o => o.GetData());
                        List<string> catnames = new List<string>();
                        // Builds display strings as "code - name". For example, code "A1" with
                        // name "Phones" gives "A1 - Phones".
                        catnames = off.Tables["ProductCategory"].AsEnumerable().Select(dr => dr.Field<string>("CategoryCode") + " - " + dr.Field<string>
                            ("CategoryName")).ToList(); ;
                        List<KeyValuePair<string, string>> kvPairs = new List<KeyValuePair<string, string>>();
                        // Codes and names are paired by position, so both service lists must be in
                        // the same order, and the names list must be at least as long as the codes
                        // list. Dictionary.Add throws if a display name is already in catspecdict.
                        for (int i = 0; i < catcodes.Count; i++)
                        {
                            kvPairs.Insert(i, new KeyValuePair<string, string>(catcodes[i], catnames[i]));
                            catspecdict.Add(catnames[i], catcodes[i]);
                        }

                        // A new product defaults to the first category of the selected department.
                        if (selectedDepartmentItem.Categories.Count > 0)
                        {
                            ((Ps_ProductsItem)productController.Collection[0]).CategoryCode = ((Ps_CategoriesItem)selectedDepartmentItem.Categories[0]).ID;
                        }
                    }
                }
                else
                {

                    // Searches each department for the product's category, and the break at the
                    // end of the match stops at the first department that holds it. If no
                    // department holds it, nothing is selected and the offer book list is not
                    // filled.
                    foreach (Ps_DepartmentsItem depItem in m_Depatments)
                    {
                        // Unboxing with (int) throws InvalidCastException unless CategoryCode
                        // holds a boxed int.
                        Ps_CategoriesItem catItem = (Ps_CategoriesItem)depItem.Categories.GetItem((int)currentCategoryCode);
                        if (catItem != null)
                        {
                            // With the master agent configuration flag on, a user with permission
                            // sees the global box, checked for a global department. A user without
                            // permission cannot change the department or category of a product in
                            // a global department.
                            if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                            {
                                if (hasMasterAgentPermission)
                                {
                                    chbxGlobalDeps.Visible = true;
                                    if (depItem.IsGlobal)
                                    {
                                        chbxGlobalDeps.Checked = true;
                                    }
                                }
                                if (!hasMasterAgentPermission && depItem.IsGlobal)
                                {
                                    cbxDepartments.Enabled = false;
                                    cbxCategories.Enabled = false;
                                }
                            }
                            // Selects the owning department, then lists that department's
                            // categories so the stored category can be selected.
                            cbxDepartments.SelectedValue = catItem.DepartmentCode.ForeignKeyID;
                            // bind category
                            cbxCategories.ValueMember = "ID";
                            cbxCategories.DisplayMember = "CategoryName";
                            cbxCategories.DataSource = ((Ps_DepartmentsItem)catItem.DepartmentCode.Parent).Categories;
                            cbxCategories.SelectedValue = currCategoryCode;


                            //Set OfferBookCategory
                            cbxOfferBookCat.ValueMember = "CategoryCode";
                            cbxOfferBookCat.DisplayMember = "CategoryName";
                            catalog = GetCatalogService();
                            List<string> catcodes = catalog.ServiceOperation(o => o.GetList());
                            string catName = "";
                            string catcode = "";
                            OfferBook_ProductCategorySchema off = catalog.ServiceOperation(o => o.GetData());
                            List<string> catnames = new List<string>();
                            catnames = off.Tables["ProductCategory"].AsEnumerable().Select(dr => dr.Field<string>("CategoryCode") + " - " + dr.Field<string>
                                ("CategoryName")).ToList();
                            List<KeyValuePair<string, string>> kvPairs = new List<KeyValuePair<string, string>>();
                            for (int i = 0; i < catcodes.Count; i++)
                            {
                                kvPairs.Insert(i, new KeyValuePair<string, string>(catcodes[i], catnames[i]));
                                catspecdict.Add(catnames[i], catcodes[i]);
                            }
                            // "<None>" is inserted only after the pairs are built, so kvPairs
                            // stays aligned with the service lists while the combo's items are
                            // shifted down by one.
                            catnames.Insert(0, "<None>");

                            cbxOfferBookCat.DataSource = catnames;


                            // The name and code are fetched only when the ID's text is non-empty.
                            if (((Ps_ProductsItem)productController.Collection[0]).OfferBookCategoryID.ToString() != "")
                            {
                                catName = catalog.ServiceOperation(o => o.GetCategoryName(Convert.ToInt32(((Ps_ProductsItem)productController.Collection[0]).OfferBookCategoryID)));
                                catcode = catalog.ServiceOperation(o => o.GetCategoryCode(Convert.ToInt32(((Ps_ProductsItem)productController.Collection[0]).OfferBookCategoryID)));
                                // Matches by substring and takes the first pair in list order, so
                                // code "1" also matches a key of "12". With no match, kvp is the
                                // default pair, whose Value is null, and the combo ends with no
                                // selection.
                                KeyValuePair<string, string> kvp = kvPairs.Find(kv => kv.Key.Contains(catcode) && kv.Value.Contains(catName));
                                cbxOfferBookCat.SelectedItem = kvp.Value;
                            }
                            break;
                        }
                    }
                }

                SetProtectCellTier(CurrentProduct.ID);
                SetPlanPricingMode();

                // Bind Stores_Product
                Ps_Stores_ProductsItem storesProduct =
                    (Ps_Stores_ProductsItem)((Ps_ProductsItem)productController.Collection[0]).StoresProduct[0];
                currencyBox_Price.DataBindings.Add("Value", storesProduct, "RetailSalePrice");
                currencyBox_MinPrice.DataBindings.Add("Value", storesProduct, "MinSalePrice");

                // Bind Stores_Product_Carriers
                SetLinkedSIMControlInfo();

                chkPolicyActive.DataBindings.Add("Checked", productController.Collection[0], "IsReturnPolicyActive");
                txtPolicyDays.DataBindings.Add("Value", productController.Collection[0], "ReturnPolicyPeriod");
            }
            finally
            {
                // Reattached in both the success and failure cases, so user changes again drive
                // the dependent lists.
                cbxCategories.SelectedIndexChanged += new EventHandler(cbxCategories_SelectedIndexChanged);
                cbxDepartments.SelectedIndexChanged += new EventHandler(cbxDepartments_SelectedIndexChanged);
            }

            // If the digital river catalog is installed and the user is not super user.
            if (_productCatalogRestrictions.IsInstalledAndActive
                && wscommon.ApplicationConstants.SUPER_USER.Trim().ToUpper() !=
                WirelessClient.ApplicationClient.Instance.UserName.Trim().ToUpper())
            {
                // We've chosen to require that a product catalog vendor exist in web account in order for all this to apply.
                // This will cause consistent logic throughout our code (in the DR case), and prevent confusing behavior.
                if (_productCatalogRestrictions.HasProductCatalogVendor==true)
                {

                    // Under catalog restrictions, a field is editable only if its "table.column"
                    // name appears in DealerManagedFields, matched without regard to case. For
                    // example, "PS_PRODUCTS.UPC" in the list leaves txtUPC enabled, while its
                    // absence disables it.
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.ShortDescription1", StringComparer.InvariantCultureIgnoreCase)) txtShortName.Enabled = false;
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.FullDescription1", StringComparer.InvariantCultureIgnoreCase)) txtFullName.Enabled = false;

                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.UPC", StringComparer.InvariantCultureIgnoreCase)) txtUPC.Enabled = false;
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.SystemCategory", StringComparer.InvariantCultureIgnoreCase)) cbxSystemCategory.Enabled = false;
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.InventoryType", StringComparer.InvariantCultureIgnoreCase)) cbxIntentoryType.Enabled = false;

                    // Bind departments
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.CategoryCode", StringComparer.InvariantCultureIgnoreCase))
                        btnDepartments.Enabled = cbxDepartments.Enabled = btnCategories.Enabled = cbxCategories.Enabled = false;

                    // Bind manufacturers
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.ManufacturerCode", StringComparer.InvariantCultureIgnoreCase))
                        sbxVendors.Enabled = cbxManufacturer.Enabled = false;

                    // Bind cost
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.Cost", StringComparer.InvariantCultureIgnoreCase)) txtCost.Enabled = false;

                    // Bind face cost
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.FaceCost", StringComparer.InvariantCultureIgnoreCase))
                        txtCOGS.Enabled = chkCOGS.Enabled = lblPercent.Enabled = false;
                    else
                    {
                        // Chains enabling: txtCOGS follows the COGS check box, and the percent
                        // label follows txtCOGS, so clearing the box disables both. This chain is
                        // added on every path except when face cost is not dealer managed.
                        txtCOGS.DataBindings.Add("Enabled", chkCOGS, "Checked");
                        lblPercent.DataBindings.Add("Enabled", txtCOGS, "Enabled");
                    }

                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.IsEOL", StringComparer.InvariantCultureIgnoreCase)) cbxEndOfLife.Enabled = false;
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.Active", StringComparer.InvariantCultureIgnoreCase)) cbxActive.Enabled = false;

                    // Bind picture
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.ProductImage", StringComparer.InvariantCultureIgnoreCase))
                        btnBrowseForLogo.Enabled = txtLogoFilePath.Enabled = btnDelete.Enabled = false;

                    // Bind photo
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products.ImageListURL", StringComparer.InvariantCultureIgnoreCase))
                        tabPagePhotos.Enabled = false;

                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Stores_Products.MinSalePrice", StringComparer.InvariantCultureIgnoreCase))
                        currencyBox_MinPrice.Enabled = false;

                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Stores_Products.RetailSalePrice", StringComparer.InvariantCultureIgnoreCase))
                        panelStores.Enabled = currencyBox_Price.Enabled = false;

                    // Bind Vendor Grid
                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products_Vendors.Cost", StringComparer.InvariantCultureIgnoreCase))
                    {
                        // Vendor deletion is disabled when either vendor cost or the primary flag
                        // is not dealer managed.
                        btnDeleteVendor.Enabled = false;
                        dgVendors.DisplayLayout.Bands[0].Columns["Cost"].CellActivation = Activation.Disabled;
                    }

                    if (!_productCatalogRestrictions.DealerManagedFields.Contains("ps_Products_Vendors.IsPrimary", StringComparer.InvariantCultureIgnoreCase))
                    {
                        btnDeleteVendor.Enabled = false;
                        dgVendors.DisplayLayout.Bands[0].Columns["IsPrimary"].CellActivation = Activation.Disabled;
                    }

                    // Vendor name and SKU cells are read-only whenever a catalog vendor applies,
                    // whatever the field list holds.
                    dgVendors.DisplayLayout.Bands[0].Columns["VendorName"].CellActivation =
                        dgVendors.DisplayLayout.Bands[0].Columns["SKU"].CellActivation = Activation.Disabled;

                }

                else {
                    txtCOGS.DataBindings.Add("Enabled", chkCOGS, "Checked");
                    lblPercent.DataBindings.Add("Enabled", txtCOGS, "Enabled");
                }
            }
            else
            {
                // Bind face cost
                txtCOGS.DataBindings.Add("Enabled", chkCOGS, "Checked");
                lblPercent.DataBindings.Add("Enabled", txtCOGS, "Enabled");
            }


        }

        /// <summary>
        /// Asks the current session manager for an offer book category client each time it is
        /// called; AddBinding calls it once on either branch.
        /// </summary>
        private WirelessSvcClient<IOfferBookCategory> GetCatalogService()
        {
            var catalog = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOfferBookCategory>();
            return catalog; 
        }
     

        private void SetPlanPricingMode()
        {
            var product = (Ps_ProductsItem)productController.Collection[0];
        }

        private void SetColumnsAccessible(UltraGridBand gridBand, bool isManual)
        {
        }

        #endregion

        #region . p r o t e c t e d   m e t h o d s .

        /// <summary>
        /// UpdateCarrierGridRowLevel runs first because the switch reads the row level from the
        /// row's Tag.
        /// </summary>
        void ultraGrid_Carriers_BeforeRowExpanded(object sender, CancelableRowEventArgs e)
        {
            UpdateCarrierGridRowLevel(e.Row);
            switch ((CarrierRowLevel)e.Row.Tag)
            {
                case CarrierRowLevel.Carrier:

                    // Carrier rows whose IsAllow is false cannot be expanded.
                    if (!Convert.ToBoolean(e.Row.Cells["IsAllow"].Value))
                    {
                        e.Cancel = true;
                        return;
                    }

                    // load Plan Groups, take into account allowed only
                    var carrier = (Ps_Stores_Product_CarrierItem)((BusinessBase.FLCollection)ultraGrid_Carriers.DataSource)
                        .GetItem((int)e.Row.Cells["ID"].Value);

                    // Plan groups load on the first expansion of a carrier. The list is cleared
                    // before loading so a reload does not duplicate groups. The flag is set only
                    // after loading, so a load that throws is tried again on the next expansion.
                    if (_loadedPlanGroupByCarrier.ContainsKey(carrier.ID) == false ||
                        (bool)_loadedPlanGroupByCarrier[carrier.ID] == false)
                    {
                        carrier.ServicePlanGroups.Clear();
                        GetPlanGroupsForCarrier(carrier);
                        _loadedPlanGroupByCarrier[carrier.ID] = true;
                    }

                    break;

                case CarrierRowLevel.Group:
                    // load Plans for this group
                    var carr = (Ps_Stores_Product_CarrierItem)((BusinessBase.FLCollection)ultraGrid_Carriers.DataSource)
                               .GetItem((int)e.Row.ParentRow.Cells["ID"].Value);

                    var planGroup = (StoresProductCarrier_ServicePlanGroup)carr.ServicePlanGroups.GetItem((int)e.Row.Cells["ID"].Value);

                    // The key joins the carrier ID and the group ID, so carrier 7 with group 3
                    // gives "7_3". This keeps the same group under different carriers loaded
                    // separately.
                    var planKey = carr.ID + "_" + planGroup.ServicePlanGroupID;
                    if (_loadedPlansByGroup.ContainsKey(planKey) == false ||
                        (bool)_loadedPlansByGroup[planKey] == false)
                    {
                        GetPlanPricingForCarrierGroup(carr, planGroup);
                        _loadedPlansByGroup[planKey] = true;
                    }

                    // The plan band is captured and set up once, on the first group expansion. The
                    // (bool) cast throws InvalidCastException unless the configuration value is a
                    // boxed bool.
                    if (_planGridBand == null)
                    {
                        _planGridBand = e.Row.ChildBands[0].Band;
                        SetColumnsAccessible(_planGridBand, (bool)Config.GetConfigurationParameter("ActivatedPhone.IsManualPricingActive"));
                        InitializePlanGridBandCollumns(_planGridBand);
                    }

                    break;
            }
        }
    }
        #endregion
}
