/*
 * Sets up the product editor form, either for a new product built from defaults or for a clone of
 * a selected one. InitNew and InitExisting set the mode, place that product at
 * productController.Collection[0] and then call Init. Init runs the setup helpers and then one
 * batched ServiceMessage request, which loads carriers, UPC aliases, vendors, suggest items,
 * locations, serials and features in a single TransportFacade.GetItems round trip. It merges each
 * result into the product's child collections and binds the grids. It then wires grid events,
 * applies edit-mode locks that depend on whether the product appears in any transaction, and for
 * new products applies return-policy settings from configuration. Dispose detaches the grids'
 * bindings before disposing them, and ProcessCmdKey commits UPC alias edits when Tab or Enter is
 * pressed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win.UltraWinDataSource;

using BusinessBase;
using Business.Entities.Product;

using MelreVex.Business;
using WirelessClient;
using WirelessClient.CommonLibrary.Permissions;
using ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct;
using ValnoLia.Service.Alreren.Contract;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.Locations;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.UIP;
using wscommon.UserAccessControl;
using MelreVex.Wireless.UIP.ServicePlanManagements;



using MelreVex.Wireless.Business.Entities;
using System.Drawing;
using System.Linq;

namespace MelreVex.Manage.Product
{
    public partial class ProductEditor : CWirelessBaseEditDetailsForm, IWirelessForm
    {
        #region Methods

        #region Init
        /// <summary>
        /// Loads everything the detail grids need in one batch. Each query is added under a name
        /// key and read back by that same key from the response. Collection[0] must hold a product
        /// with at least one store product, because StoresProduct[0] is indexed without a check.
        /// </summary>
        private void InitUPCAliasesGridAndInitVendorsGridAndSuggestItemAndLocationInfo()
        {
            // The carrier results are merged into this first store product further down, so this
            // reference must be taken before the request is sent.
            Ps_Stores_ProductsItem storesProducts = (Ps_Stores_ProductsItem)((Ps_ProductsItem)productController.Collection[0]).StoresProduct[0];

            Ps_Stores_Product_CarrierItem storesProductsCarriers = (Ps_Stores_Product_CarrierItem)(storesProducts.GetSearchItemByAssosiation("STORE_PRODUCT-STORE_PRODUCT_CARRIER"));

            ServiceMessage serviceMessage = new ServiceMessage();
            // The empty message is replaced by the one InitComboboxesData returns, so the queries
            // added below join whatever that call already put in it.
            serviceMessage = InitComboboxesData();

            serviceMessage.AddQuery("Carriers", storesProductsCarriers);

            // Each association search item is used as a filter template; setting its foreign key
            // to the current product ID limits the results to rows for this product.
            ProductAlias ua_Filter = (ProductAlias)CurrentProduct.GetSearchItemByAssosiation("PRODUCT-UPC_ALIAS");
            ua_Filter.Product.ForeignKeyID = CurrentProduct.ID;
            serviceMessage.AddQuery("UPCAliases", ua_Filter);

            ProductVendor productVendor_Fiter = (ProductVendor)CurrentProduct.GetSearchItemByAssosiation("PRODUCT-VENDOR");
            productVendor_Fiter.ProductID.ForeignKeyID = CurrentProduct.ID;
            serviceMessage.AddQuery("Vendors", productVendor_Fiter);

            serviceMessage.AddQuery("SuggestItem", new MelreVex.Wireless.Business.Entities.Product.SuggestItem(CurrentProduct.ID));

            ProductInventoryLocation productInventoryLocation_Fiter = new ProductInventoryLocation();
            productInventoryLocation_Fiter.ProductID = new ForeignKey(CurrentProduct.ID);
            serviceMessage.AddQuery("LocationInfo", productInventoryLocation_Fiter);

            // Serial info is only requested for an existing serial-tracked product. The same test
            // guards reading it back below, so GetValue("SerialInfo") is only called when the
            // query was actually sent.
            if (mode != ADD_NEW && CurrentProduct.InventoryType == (int)ProductInventoryType.Serial)
            {
                serviceMessage.AddQuery("SerialInfo", new ProductSerialInfo(CurrentProduct.ID));
            }

            ProductFeatures productFeatures_filter = (ProductFeatures)CurrentProduct.GetSearchItemByAssosiation("PRODUCT-Feature");
            productFeatures_filter.ProductID.ForeignKeyID = CurrentProduct.ID;
            serviceMessage.AddQuery("ProductFeatures", productFeatures_filter);

            // This filter is not tied to the product: it asks for every active feature, and that
            // list is later used to add rows for features the product does not have yet.
            MelreVex.Wireless.Business.Entities.Product.ProductFeature productFeature_filter = new MelreVex.Wireless.Business.Entities.Product.ProductFeature();
            productFeature_filter.IsActive = true;
            serviceMessage.AddQuery("Features", productFeature_filter);

            // The response replaces the request message, and its values are keyed by the same
            // names that were used in AddQuery.
            serviceMessage = TransportFacade.GetItems(serviceMessage);

            // Only two kinds of key are handled in this loop. Carriers are rebuilt with AllowNew
            // false so the grid cannot add carriers. For any key containing "dep", the text after
            // its first three characters is parsed as a department ID, e.g. "dep12" gives
            // Substring(3) = "12", and that result is merged into department 12's Categories.
            // These keys are not added by this method itself.
            foreach (DictionaryEntry fl_h in serviceMessage)
            {
                if ((string)fl_h.Key == "Carriers")
                {
                    storesProducts.StoresProductCarrier.Clear();
                    storesProducts.StoresProductCarrier.AllowNew = false;
                    storesProducts.StoresProductCarrier.Merge((BusinessBase.FLCollection)fl_h.Value);
                }
                else if (((string)fl_h.Key).IndexOf("dep") != -1)
                {
                    ((Ps_DepartmentsItem)m_Depatments.GetItem(System.Convert.ToInt32(((string)fl_h.Key).Substring(3)))).Categories.Merge((BusinessBase.FLCollection)fl_h.Value);
                }
            }


            // Each child collection is cleared before Merge so that reloading does not duplicate
            // rows. AllowNew true then lets the bound grid accept new rows.
            CurrentProduct.UPCAliases.Clear();
            CurrentProduct.UPCAliases.Merge((BusinessBase.FLCollection)serviceMessage.GetValue("UPCAliases"));
            CurrentProduct.UPCAliases.AllowNew = true;
            dgUPCAliases.DataSource = CurrentProduct.UPCAliases;

            // The first UPC cell is activated only when a row exists, since Rows[0] on an empty
            // grid would fail.
            if (0 < dgUPCAliases.Rows.Count)
            {
                dgUPCAliases.Rows[0].Cells["UPC"].Activated = true;
                dgUPCAliases.Rows[0].Cells["UPC"].Selected = true;
            }

            FLCollection vendorCollection = (FLCollection)serviceMessage.GetValue("Vendors");
            // When ShowVendorCost returns false only the Cost column is hidden; the vendor cost
            // data is still loaded and merged.
            if (!ShowVendorCost())
            {
                dgVendors.DisplayLayout.Bands[0].Columns["Cost"].Hidden = true;
            }

            CurrentProduct.Vendors.Clear();
            CurrentProduct.Vendors.Merge(vendorCollection);
            CurrentProduct.Vendors.AllowNew = true;
            dgVendors.DataSource = CurrentProduct.Vendors;

            CurrentProduct.SuggestItems.Clear();
            CurrentProduct.SuggestItems.Merge((BusinessBase.FLCollection)serviceMessage.GetValue("SuggestItem"));
            CurrentProduct.SuggestItems.AllowNew = true;
            dgSuggestItems.DataSource = CurrentProduct.SuggestItems;

            // Location levels are merged into the product here, but no grid is bound to them in
            // this method.
            CurrentProduct.InventoryLevelsConfig.Clear();
            CurrentProduct.InventoryLevelsConfig.Merge((BusinessBase.FLCollection)serviceMessage.GetValue("LocationInfo"));

            if (mode != ADD_NEW && CurrentProduct.InventoryType == (int)ProductInventoryType.Serial)
            {
                CurrentProduct.Serials.Clear();
                FLCollection serials = ((FLCollection)serviceMessage.GetValue("SerialInfo"));
                CurrentProduct.Serials.Merge(serials);
                // The serial grid is prepared before it is bound. The binding is wrapped so an
                // exception from it does not stop the rest of initialization.
                PrepareEmptySerialInfoGridView();
                try
                {
                    dgSerialInfo.DataSource = CurrentProduct.Serials;
                }
                catch (System.Exception ex)
                {
                }
            }

            // Features
            CurrentProduct.Serials.AcceptChanges();
            // These are the features already linked to the product; the active-feature list is
            // compared against them below.
            CurrentProduct.Features.Clear();
            CurrentProduct.Features.Merge((BusinessBase.FLCollection)serviceMessage.GetValue("ProductFeatures"));
            CurrentProduct.Features.AllowNew = true;

            // The two lists run in parallel: the same index holds the ID and the name of one
            // active feature that the product is not linked to yet.
            List<int> listFeatureId = new List<int>();
            List<string> listFeatureName = new List<string>();

            ActiveFeatures.Merge((BusinessBase.FLCollection)serviceMessage.GetValue("Features"));

            bool isExist;
            // Nested scan: an active feature counts as present as soon as any product feature has
            // a FeatureID equal to its ID; otherwise it is queued for a placeholder row.
            foreach (MelreVex.Wireless.Business.Entities.Product.ProductFeature feature in ActiveFeatures)
            {
                isExist = false;
                foreach (object item in CurrentProduct.Features)
                {
                    if (((MelreVex.Wireless.Business.Entities.Product.ProductFeatures)item).FeatureID == feature.ID)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    listFeatureId.Add(feature.ID);
                    listFeatureName.Add(feature.Name);
                }
            }

            // Running value that ends greater than every existing ID, so new rows cannot collide.
            // IDs 3, 7 give max(3,1)+1=4, then max(7,4)+1=8. IDs 7, 3 give 8, then max(3,8)+1=9.
            // With no features it stays 1.
            int idFeature = 1; ;
            foreach (MelreVex.Wireless.Business.Entities.Product.ProductFeatures fe in CurrentProduct.Features)
            {
                idFeature = Math.Max(fe.ID, idFeature) + 1;
            }

            // One unchecked placeholder row with Rate 0 is added per missing feature, so the
            // features grid lists every active feature and the user only has to tick it.
            for (int i = 0; i < listFeatureId.Count; i++)
            {
                MelreVex.Wireless.Business.Entities.Product.ProductFeatures productFeatures = new MelreVex.Wireless.Business.Entities.Product.ProductFeatures();
                productFeatures.ID = idFeature;
                productFeatures.FeatureID = listFeatureId[i];
                productFeatures.FeatureName = listFeatureName[i];
                productFeatures.Rate = 0;
                productFeatures.IsChecked = false;
                CurrentProduct.Features.Add(productFeatures);
                idFeature++;
            }

            CurrentProduct.Features.AcceptChanges();
            dgFeatures.DataSource = CurrentProduct.Features;
        }

        /// <summary>
        /// Order matters here. The store-product helpers run before the batch load, which reads
        /// StoresProduct[0]. Vendor IDs are collected only after the vendors have been loaded, and
        /// mode must already be set by the caller, because several steps branch on it.
        /// </summary>
        private void Init()
        {

            inventoryLocationLevel.ShowToolBar = true;
            // The Contents tab is removed for every mode.
            tabControl1.TabPages.Remove(tabPage_Contents);
            FillFirstLevelData();
            AddAllStoreIfNotExist();
            ArrangeStoreProduct();
            InitVendorsGrid();

            InitUPCAliasesGridAndInitVendorsGridAndSuggestItemAndLocationInfo();

            // The catalog restrictions are built from the vendor IDs loaded just above; VendorID
            // is converted to int for each vendor row.
            List<int> vendorIDs = new List<int>();
            foreach (object pv in CurrentProduct.Vendors)
                vendorIDs.Add(Convert.ToInt32(((ProductVendor)pv).VendorID));

            _productCatalogRestrictions = new ValnoLia.Client.ProductCatalog.ProductCatalogRestrictions(vendorIDs, null);

            AddBinding();

            CheckSysCategory();

            Ps_ProductsItem prod = (Ps_ProductsItem)productController.Collection[0];
            Ps_Stores_ProductsItem storeProduct = (Ps_Stores_ProductsItem)prod.StoresProduct[0];

            // Service plan group collections are locked against new items for every carrier of the
            // first store product and for every store product in its NotAllStore list.
            foreach (Ps_Stores_Product_CarrierItem spc in storeProduct.StoresProductCarrier)
            {
                spc.ServicePlanGroups.AllowNew = false;
            }

            foreach (Ps_Stores_ProductsItem sp in storeProduct.NotAllStore)
            {
                foreach (Ps_Stores_Product_CarrierItem spc in sp.StoresProductCarrier)
                {

                    spc.ServicePlanGroups.AllowNew = false;
                }
            }

            dgStores.DataSource = prod.StoresProduct;

            ultraGrid_Carriers.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            // The handler is removed before the data source is assigned and added back afterwards,
            // so binding the new source does not run it, and it stays subscribed only once.
            ultraGrid_Carriers.AfterRowExpanded -= new RowEventHandler(ultraGrid_Carriers_AfterRowExpanded);
            ultraGrid_Carriers.DataSource = ((Ps_Stores_ProductsItem)((Ps_ProductsItem)productController.Collection[0]).StoresProduct[0]).StoresProductCarrier;
            ultraGrid_Carriers.AfterRowExpanded += new RowEventHandler(ultraGrid_Carriers_AfterRowExpanded);            
            Ps_Stores_Product_CarrierItem spcItem = ((Ps_Stores_Product_CarrierItem)this.BindingContext[ultraGrid_Carriers.DataSource].Current);
           
            // These two handlers are attached with += and no prior removal, unlike
            // AfterRowExpanded above.
            dgStores.BeforeRowActivate += new RowEventHandler(dgItems_BeforeRowActivate);
            ultraGrid_Carriers.BeforeRowExpanded += new CancelableRowEventHandler(ultraGrid_Carriers_BeforeRowExpanded);

            // The column is checked with Exists first, because indexing a missing column name
            // would fail.
            if (ultraGrid_Carriers.DisplayLayout.Bands[0].Columns.Exists("CarrierName"))
            {
                ultraGrid_Carriers.DisplayLayout.Bands[0].Columns["CarrierName"].CellActivation = Activation.NoEdit;
                ultraGrid_Carriers.DisplayLayout.Bands[0].Columns["CarrierName"].Header.Caption = "Carrier";
            }

            // Bands.Count > 1 is checked before Bands[1] is read, so a grid with a single band
            // skips the GroupName setup.
            if (ultraGrid_Carriers.DisplayLayout.Bands.Count > 1 && ultraGrid_Carriers.DisplayLayout.Bands[1].Columns.Exists("GroupName"))
            {
                ultraGrid_Carriers.DisplayLayout.Bands[1].Columns["GroupName"].CellActivation = Activation.NoEdit;
                ultraGrid_Carriers.DisplayLayout.Bands[1].Columns["GroupName"].Header.Caption = "Group";
            }
            // The manufacturer selector takes its value from ManufacturerCode and its displayed
            // text from Manufacturer.
            sbxVendors.Value = (int)((Ps_ProductsItem)productController.Collection[0]).ManufacturerCode;
            sbxVendors.Text = ((Ps_ProductsItem)productController.Collection[0]).Manufacturer;

            _allowChangeSystemCategory = true;

            PresentationTuning();

            #region Edit Mode Additional Stuff

            // Edit-mode locks depend on the current system category and on whether the product
            // already appears in any transaction.
            if (mode == VIEW_EDIT)
            {
                FormPresentationManager fpm = FormPresentationManager.GetManager((SystemCategoryID)cbxSystemCategory.SelectedValue);

                _isInEnyTrans = IsProductInAnyTransactions(CurrentProduct.ID);

                // An activation-category product with no transactions gets its system category
                // combo passed to AddIgnore before ApplyTo runs.
                if (!_isInEnyTrans && SystemCategory.IsInCategoryList(SystemCategoryType.ACTIVATION, (SystemCategoryID)CurrentProduct.SystemCategory))
                {
                    fpm.AddIgnore(cbxSystemCategory);
                }

                // A Regular serial product that is in transactions may only switch among the
                // regular editable categories, taken from Extension when one is present. Any other
                // product in transactions has both combos disabled.
                if (CurrentProduct.SystemCategory == (int)SystemCategoryID.Regular && CurrentProduct.InventoryType == (int)ProductInventoryType.Serial && _isInEnyTrans)
                {
                    ArrayList sc = Extension == null ? SystemCategory.RegularEditebleSystemCategories : Extension.RegularEditebleSystemCategories;
                    cbxSystemCategory.DataSource = Localize_cbxSystemCategory(sc);
                }
                else if (_isInEnyTrans)
                {
                    cbxSystemCategory.Enabled = false;
                    cbxIntentoryType.Enabled = false;
                }

                // ApplyTo runs after the ignore and combo adjustments above.
                fpm.ApplyTo(this);

                // Applied after ApplyTo, so the inventory type is also disabled for the Regular
                // serial case, which only had its category list narrowed above.
                if (CurrentProduct.SystemCategory == (int)SystemCategoryID.Collectibles || CurrentProduct.SystemCategory == (int)SystemCategoryID.Regular)
                {
                    if (_isInEnyTrans)
                    {
                        cbxIntentoryType.Enabled = false;
                    }
                }

                // The profit-product checkbox is enabled only when the selected category is
                // InternetAirtimeCard or Voucher.
                if (SystemCategoryID.InternetAirtimeCard == (SystemCategoryID)cbxSystemCategory.SelectedValue || SystemCategoryID.Voucher == (SystemCategoryID)cbxSystemCategory.SelectedValue)
                {
                    cbxIsProfitProduct.Enabled = true;
                }

                // Appends the product ID to the title, e.g. ID 42 gives " - ( 42 )".
                Text = Text + String.Format(" - ( {0} )", CurrentProduct.ID);

            }
            #endregion

            // Tab visibility follows the product's system category in every mode, not only in edit
            // mode.
            SetTabPagesVisibility((SystemCategoryID)CurrentProduct.SystemCategory);

            // Enter leaves edit mode in the suggest-item grid; the zero arguments put no
            // grid-state or modifier-key condition on the mapping.
            Infragistics.Win.UltraWinGrid.GridKeyActionMapping actionOfKeyPress =
                    new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(
                    Keys.Enter, Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, 0, 0, 0, 0);
            dgSuggestItems.KeyActionMappings.Add(actionOfKeyPress);

            // In any mode other than edit, the inventory type starts as the standard item.
            if (VIEW_EDIT != mode)
            {
                cbxIntentoryType.SelectedItem = comboInventoryTypeStandard;
            }
            // Runs after all loading and binding above.
            CurrentProduct.AcceptChanges();
            servicePlanManagment.Product = CurrentProduct;
            // A new product takes its return-policy flag and period from configuration; the casts
            // throw if these parameters are not bool and int. The ReturnPolicyDays value becomes
            // ReturnPolicyPeriod.
            if (ADD_NEW == mode)
            {
                ((Ps_ProductsItem)productController.Collection[0]).IsReturnPolicyActive =
                    (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("SalesPolicy.ReturnPolicyEnable");
                var productRestockingFee = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("SalesPolicy.ReturnPolicyDays");
                ((Ps_ProductsItem)productController.Collection[0]).ReturnPolicyPeriod = productRestockingFee;
            }
        }
        
        /// <summary>
        /// The flag is read from the first row of ww_DBInfo, so that table must have at least one
        /// row. The offer-book and tier controls are shown only when the flag is true and the
        /// combo's displayed text is "CELL PHONE" in any letter case. In that case the features
        /// grid is undocked and shrunk to 230x400 to make room; otherwise it fills its container.
        /// </summary>
        private void CheckSysCategory()
        {
            var isGCICustomizationEnabled = (bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsGCICustomizationEnabled"];
            if (cbxSystemCategory.Text.ToUpper() == "CELL PHONE" && isGCICustomizationEnabled == true)
            {
                cbxOfferBookCat.Visible = true;
                btnOfferBookCat.Visible = true;
                cbxProtectCELLTier.Visible = true;
                labelOfferBookCat.Visible = true;
                labelProtectCELLTier.Visible = true;
                dgFeatures.Size = new Size(230, 400);
                dgFeatures.Dock = DockStyle.None;
            }
            else
            {
                cbxOfferBookCat.Visible = false;
                btnOfferBookCat.Visible = false;
                cbxProtectCELLTier.Visible = false;
                labelOfferBookCat.Visible = false;
                labelProtectCELLTier.Visible = false;
                dgFeatures.Size = new Size(866, 345);
                dgFeatures.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Selects the first combo item whose ID matches; with no match the current selection stays
        /// unchanged.
        /// </summary>
        private void SetInventoryCombo(int id)
        {
            foreach (ComboboxItem item in cbxIntentoryType.Items)
            {
                if (item.ID == id)
                {
                    cbxIntentoryType.SelectedItem = item;
                    return;
                }
            }
        }

        private void PresentationTuning()
        {
            if (CurrentProduct.SystemProduct == "Y")
            {
            }
        }

        #region Form Init
        /// <summary>
        /// Sets mode before Init because Init branches on it. The default product is added as
        /// Collection[0], which is where Init reads it from.
        /// </summary>
        private void InitNew(WirelessClient.ApplicationClient appClient)
        {
            applicationClient = appClient;
            MdiParent = appClient;

            mode = ADD_NEW;
            // A new product has no quantity or serials yet, so the count shows 0 and serial
            // viewing is disabled.
            lblQty.Text = "0";
            btnViewSerail.Enabled = false;

            Ps_ProductsItem prod = new Ps_ProductsItem();
            SetDefaults(prod);
            productController.Collection.Add(prod);

            Init();

        }
        #endregion

        /// <summary>
        /// applicationClient must be set before this call, because StoreId comes from its
        /// permission manager; InitNew assigns it first. BodyStyle 0 matches the "not set" entry
        /// that AdditionalInitialize puts first in the body style list.
        /// </summary>
        private void SetDefaults(Ps_ProductsItem product)
        {
            product.Active = "Y";
            product.IsEOL = false;
            product.CategoryName = "";
            product.CategoryCode = 0;
            product.Cost = Convert.ToDecimal(0);
            product.DepartmentName = "";
            product.FullDescription1 = product.FullDescription2 = product.FullDescription = "";
            product.InventoryType = 1;
            product.IsEquipmentRebate = true;
            product.IsManual = true;
            product.IsNegativePrice = false;
            product.IsPlanCommission = true;
            product.IsPlanOption = true;
            product.Manufacturer = "";
            product.ManufacturerCode = 0;
            product.MinSalePrice = decimal.Zero;
            product.Quantity = 0;
            product.CompanyQty = 0;
            product.UPC = "";
            product.RetailSalePrice = decimal.Zero;
            product.ShortDescription1 = product.ShortDescription2 = product.ShortDescription = "";
            product.StoreId = applicationClient.MyPermissionManager.DEFAULT_STORE;
            product.SystemCategory = 0;
            product.BodyStyle = 0;
            product.SystemProduct = "N";
            product.SystemProduct = "N";
            product.TaxCode = 0;
            product.TaxIDs = "";
            product.TaxShortName = "";
            product.IsProfitProduct = true;
            product.IsBlueTooth = false;
            product.IsReturnPolicyActive = false;
            product.ReturnPolicyPeriod = 0;
        }

        #region Form Init
        /// <summary>
        /// The button permission is checked before the product is loaded. The clone, not
        /// selectedItem itself, is what gets added and edited.
        /// </summary>
        private void InitExisting(WirelessClient.ApplicationClient appClient, Ps_ProductsItem selectedItem)
        {
            applicationClient = appClient;
            MdiParent = appClient;

            mode = VIEW_EDIT;

            sfpManager = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            sfpManager.Add(new ItemSignature("M008A002S001F002"), btnAction, false);
            sfpManager.CheckManagedItemsPermissions();
            Ps_ProductsItem clonedProduct = (Ps_ProductsItem)selectedItem.Clone();
            productController.Collection.Add(clonedProduct);

            Init();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Bindings are cleared and dgStores is taken off its tab page before the data sources are
        /// set to null and the grids are disposed; base.Dispose runs last in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                this.DataBindings.Clear();
                dgStores.DataBindings.Clear();
                ultraGrid_Carriers.DataBindings.Clear();
                tabPage_SalesPricing.Controls.Remove(dgStores);

                dgStores.DataSource = null;
                ultraGrid_Carriers.DataSource = null;

                dgStores.Dispose();
                ultraGrid_Carriers.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
#pragma warning disable 612, 618
            UltraGridCell cell = dgUPCAliases.ActiveCell;
#pragma warning restore 612, 618
            if (cell != null && cell.IsInEditMode)
            {
                if (keyData == Keys.Tab || keyData == Keys.Return)
                {
                    dgUPCAliases.PerformAction(UltraGridAction.ExitEditModeAndEndRowUpdate);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Body styles are loaded with a "not set" entry of ID 0 placed first, ahead of the merged
        /// server list.
        /// </summary>
        private void AdditionalInitialize()
        {
            ServiceMessage serviceMessage = new ServiceMessage();            
            serviceMessage.AddQuery("BodyStyles", new global::Business.Entities.Product.BodyStyle());
            
            serviceMessage = TransportFacade.GetItems(serviceMessage);

            m_BodyStyles.Clear();
            m_BodyStyles.Add(new global::Business.Entities.Product.BodyStyle(0, WirelessClient.Properties.Resources.BodyStyle_NotSet));
            m_BodyStyles.Merge((FLCollection)serviceMessage.GetValue("BodyStyles"));

            // New vendor rows start as not primary.
            dgVendors.DisplayLayout.Bands[0].Columns["IsPrimary"].DefaultCellValue = false;
            // With an Extension present, the plan-related columns are hidden and the two discount
            // columns get captions from the extension. Each column is looked up in Bands[0] and
            // falls back to BandsSerializer[0] when Bands[0] lacks it. In the fallback,
            // DiscWithPlan and MaxDiscWithPlan get a false default value instead of being hidden.
            if (Extension != null)
            {
                if (dgSuggestItems.DisplayLayout.Bands[0].Columns.Exists("PlanValidation"))
                    dgSuggestItems.DisplayLayout.Bands[0].Columns["PlanValidation"].Hidden = true;
                else
                    dgSuggestItems.DisplayLayout.BandsSerializer[0].Columns["PlanValidation"].Hidden = true;

                if (dgSuggestItems.DisplayLayout.Bands[0].Columns.Exists("DiscWithPlan"))
                    dgSuggestItems.DisplayLayout.Bands[0].Columns["DiscWithPlan"].Hidden = true;
                else
                    dgSuggestItems.DisplayLayout.BandsSerializer[0].Columns["DiscWithPlan"].DefaultCellValue = false;

                if (dgSuggestItems.DisplayLayout.Bands[0].Columns.Exists("MaxDiscWithPlan"))
                    dgSuggestItems.DisplayLayout.Bands[0].Columns["MaxDiscWithPlan"].Hidden = true;
                else
                    dgSuggestItems.DisplayLayout.BandsSerializer[0].Columns["MaxDiscWithPlan"].DefaultCellValue = false;

                if (dgSuggestItems.DisplayLayout.Bands[0].Columns.Exists("DiscWithOutPlan"))
                    dgSuggestItems.DisplayLayout.Bands[0].Columns["DiscWithOutPlan"].Header.Caption = Extension.GetString(NewProductEnums.DiscountWithoutPlanAllowed);
                else
                    dgSuggestItems.DisplayLayout.BandsSerializer[0].Columns["DiscWithOutPlan"].Header.Caption = Extension.GetString(NewProductEnums.DiscountWithoutPlanAllowed);

                if (dgSuggestItems.DisplayLayout.Bands[0].Columns.Exists("MaxDiscWithOutPlan"))
                    dgSuggestItems.DisplayLayout.Bands[0].Columns["MaxDiscWithOutPlan"].Header.Caption = Extension.GetString(NewProductEnums.MaxDiscountAmountWithoutPlanNeeded);
                else
                    dgSuggestItems.DisplayLayout.BandsSerializer[0].Columns["MaxDiscWithOutPlan"].Header.Caption = Extension.GetString(NewProductEnums.MaxDiscountAmountWithoutPlanNeeded);
            }

        }


        #endregion
        #endregion
    }
}
