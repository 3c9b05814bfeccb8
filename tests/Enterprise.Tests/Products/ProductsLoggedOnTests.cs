using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Client.LocationSeasons;
using ValnoLia.Contract.Coupons;
using ValnoLia.Contract.DiscountManager;
using ValnoLia.Modules.Contract.OfferBookCategory;
using ValnoLia.Modules.Contract.ProductFeatures;
using Xunit;

namespace Enterprise.Tests.Products
{
    // The products' managers logged on (J83–J87): each opens with the database's rows and saves
    // one change, checked in the database.
    public class ProductsLoggedOnTests
    {
        // J83: the product features manager lists the features, refuses a nameless category and
        // saves a new category with a feature in it; the offer-book categories manager saves a
        // new category and refuses a code used twice.
        [Fact]
        public void FeaturesAndOfferBookCategoriesAreSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(() => new ValnoLia.Client.Modules.ProductFeatures.ProductFeaturesComponent().Open()))
            {
                var viewer = Screens.Descendants(opened.Windows.Single()).Single(c => c.GetType().Name == "ProductFeaturesViewer");
                var document = (ProductFeaturesSchema)viewer.GetType().GetProperty("Document", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).GetValue(viewer);
                Assert.Equal(new[] { "Display", "Camera" }, document.ProductFeatureCategories.Select(c => c.Name));
                Assert.Equal(new[] { "OLED", "Dual lens" }, document.ProductFeatures.Select(f => f.Name));

                var category = document.ProductFeatureCategories.AddProductFeatureCategoriesRow(-1, "", 3, true);
                Assert.Contains(Save(viewer).Dialogs, d => d.EndsWith("Name can not be empty"));
                category.Name = "Battery";
                document.ProductFeatures.AddProductFeaturesRow(-1, -1, "Fast charge", true);
                Save(viewer);
                Assert.Equal("Battery", WasHost.Sql("SELECT c.Name FROM pm_Features f JOIN pm_FeatureCategories c ON c.ID = f.CategoryID WHERE f.Name = 'Fast charge'").Tables[0].Rows[0][0]);
            }

            using (var opened = Screens.While(() => new ValnoLia.Client.Modules.OfferBookCategory.OfferBookCategoryComponent().Open()))
            {
                var viewer = Screens.Descendants(opened.Windows.Single()).Single(c => c.GetType().Name == "OfferBookCategoryViewer");
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(viewer, "gridCategories");
                var categories = (OfferBook_ProductCategorySchema)grid.DataSource;
                Assert.Equal(new[] { "PHN", "ACC" }, categories.ProductCategory.Select(c => c.CategoryCode));

                var added = categories.ProductCategory.NewProductCategoryRow();
                added.CategoryCode = "PHN";
                added.CategoryName = "Tablets";
                categories.ProductCategory.AddProductCategoryRow(added);
                Assert.Contains(Save(viewer).Dialogs, d => d.EndsWith("Unique Category Code and Category Name are required"));
                added.CategoryCode = "TAB";
                Save(viewer);
                Assert.Equal("Tablets", WasHost.Sql("SELECT CategoryName FROM ob_ProductCategory WHERE CategoryCode = 'TAB'").Tables[0].Rows[0][0]);
            }
        }

        // J83: Save & Close of the offer-book categories refused (a code used twice) keeps the window open.
        [Fact]
        public void OfferBookCategoriesStayOpenWhenSaveAndCloseIsRefused()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(() => new ValnoLia.Client.Modules.OfferBookCategory.OfferBookCategoryComponent().Open()))
            {
                var form = opened.Windows.Single();
                var viewer = Screens.Descendants(form).Single(c => c.GetType().Name == "OfferBookCategoryViewer");
                var categories = (OfferBook_ProductCategorySchema)Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(viewer, "gridCategories").DataSource;
                var added = categories.ProductCategory.NewProductCategoryRow();
                added.CategoryCode = "PHN";
                added.CategoryName = "Tablets";
                categories.ProductCategory.AddProductCategoryRow(added);
                using (var refused = Screens.While(() => Screens.Call(viewer, "buttonSaveClose_Click", null, EventArgs.Empty)))
                    Assert.Contains(refused.Dialogs, d => d.EndsWith("Unique Category Code and Category Name are required"));
                Assert.False(form.IsDisposed);
            }
        }

        // J84: the postpaid product catalog is exported to Excel with the carrier's rows.
        [Fact]
        public void PostpaidCatalogIsExported()
        {
            LoggedOn.As("manager", "manager-pass");
            foreach (var old in Directory.GetFiles(Path.GetTempPath(), "TMO Product Catalog*.xlsx"))
                File.Delete(old);
            using (var opened = Screens.While(() => new WirelessClient.Manage.Products.PostpaidProductCatalogExport().Export(),
                dialog => dialog is MelreVex.Wireless.Client.Common.Dialogs.WaitDialog))
            {
                Assert.All(opened.Dialogs, d => Assert.StartsWith(typeof(MelreVex.Wireless.Client.Common.Dialogs.WaitDialog).FullName, d));
            }
            // The export runs in the background.
            for (var until = DateTime.Now.AddSeconds(20); Directory.GetFiles(Path.GetTempPath(), "TMO Product Catalog*.xlsx").Length == 0 && DateTime.Now < until;)
                Application.DoEvents();
            var path = Directory.GetFiles(Path.GetTempPath(), "TMO Product Catalog*.xlsx").Single();
            try
            {
                using (var book = new XLWorkbook(path))
                {
                    var sheet = book.Worksheets.First();
                    var codes = sheet.Column(2).CellsUsed().Select(c => c.GetString()).ToList();
                    Assert.Contains("MAGENTA", codes);
                    Assert.Contains("ESSENTIALS", codes);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        // J85: the coupon manager is a WPF screen, which Mono can't show; its code-behind's calls
        // run: the search lists the active coupons, a new coupon is added, a SKU in use refused,
        // and the coupon deleted.
        [Fact]
        public void CouponsAreSearchedAddedAndDeleted()
        {
            LoggedOn.As("manager", "manager-pass");
            var service = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();
            var filter = new CouponDataSet();
            var search = filter.CouponsFilter.NewCouponsFilterRow();
            search.ActiveOnly = true;
            filter.CouponsFilter.AddCouponsFilterRow(search);
            Assert.Equal(new[] { "SPRING10" }, service.ServiceOperation(o => o.Load(filter)).CouponsResult.Select(c => c.SKU));

            var coupon = new CouponDataSet();
            var row = coupon.Coupon.NewCouponRow();
            row.SKU = "SUMMER5";
            row.CouponName = "Summer five off";
            row.DiscountValue = 5;
            row.IsActive = true;
            coupon.Coupon.AddCouponRow(row);
            var added = service.ServiceOperation(o => o.Insert(coupon));
            Assert.Equal(0, added.CouponResult[0].Code);
            Assert.Equal("Summer five off", WasHost.Sql("SELECT CouponName FROM coup_Coupons WHERE SKU = 'SUMMER5'").Tables[0].Rows[0][0]);
            Assert.NotEqual(0, service.ServiceOperation(o => o.Insert(coupon)).CouponResult[0].Code);

            Assert.Equal(0, service.ServiceOperation(o => o.Delete(added.Coupon[0].ID)).CouponResult[0].Code);
            Assert.Equal(0L, WasHost.Sql("SELECT COUNT(*) FROM coup_Coupons WHERE SKU = 'SUMMER5'").Tables[0].Rows[0][0]);
        }

        // J86: the discount profile manager lists the discount profiles and creates one through its
        // form (a code in use is refused first); the new profile is assigned to the clerk in the
        // home store in its assignment manager screen (the picker's choice, saved).
        [Fact]
        public void DiscountProfilesAreCreatedAndAssigned()
        {
            LoggedOn.As("manager", "manager-pass");
            var manager = new ValnoLia.Client.DiscountManager.ProfileManager();
            using (var opened = Screens.While(() => manager.GetType().GetMethod("ShowProfileManager", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(manager, new object[] { ManagerType.Discount })))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProfileManagerForm");
                var profiles = Screens.Field<ProfileListSchema>(form, "profileListSchema");
                Assert.Equal(new[] { "STAFF" }, profiles.ProfileList.Select(p => p.Code));

                var toolbar = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "toolbarsMgr");
                var dialogs = new List<string>();
                using (var created = Screens.While(() => form.GetType().GetMethod("toolbarsMgr_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { toolbar, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbar.Tools["Create New"]) }), dialog =>
                {
                    if (dialog.GetType().Name != "ProfileForm")
                        return false;
                    var add = dialog.GetType().GetMethod("btnAddProfile_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    Screens.Field<Control>(dialog, "txtProfileName").Text = "Summer staff";
                    Screens.Field<Control>(dialog, "txtCode").Text = "staff";
                    using (var refused = Screens.While(() => add.Invoke(dialog, new object[] { null, EventArgs.Empty })))
                        dialogs.AddRange(refused.Dialogs);
                    Screens.Field<Control>(dialog, "txtCode").Text = "SUMMER";
                    add.Invoke(dialog, new object[] { null, EventArgs.Empty });
                    return true;
                }))
                {
                    Assert.Single(dialogs);
                    Assert.Equal(new[] { "STAFF", "SUMMER" }, profiles.ProfileList.Select(p => p.Code));
                }

                // The manager's assignment screen: the clerk's row in the home store ticked, SUMMER set
                // on it through the profile picker, and saved.
                using (var assigning = Screens.While(() => Click(form, toolbar, "Assignment Manager Screen")))
                {
                    var screen = assigning.Windows.Single(w => w.GetType().Name == "AssignmentManagerForm");
                    using (var searched = Screens.While(() => Screens.Call(screen, "btnSearch_Click", null, EventArgs.Empty)))
                        Assert.Empty(searched.Dialogs);
                    var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(screen, "gridAssignments");
                    Assert.Contains(grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>(), r => "STAFF".Equals(r.Cells["ProfileCode"].Value));
                    grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                        .Single(r => Equals(r.Cells["StoreID"].Value, 1) && Equals(r.Cells["EmployeeID"].Value, 2)).Cells["Select"].Value = true;
                    var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(screen, "toolbarsManager");
                    using (var picked = Screens.While(() => Click(screen, tools, "Set Value"), dialog =>
                    {
                        var list = Screens.Field<ListView>(dialog, "_list");
                        list.Items.Cast<ListViewItem>().Single(i => i.Text == "SUMMER").Selected = true;
                        dialog.DialogResult = DialogResult.OK;
                        return true;
                    }))
                        Assert.Single(picked.Dialogs);
                    using (var saved = Screens.While(() => Click(screen, tools, "Save")))
                        Assert.Single(saved.Dialogs);
                }
            }
            var id = Convert.ToInt32(WasHost.Sql("SELECT Id FROM dm_Profiles WHERE Code = 'SUMMER' AND ManagerType = 0").Tables[0].Rows[0][0]);
            Assert.Equal(id, Convert.ToInt32(WasHost.Sql("SELECT ProfileID FROM dm_Assignments WHERE StoreID = 1 AND EmployeeID = 2").Tables[0].Rows[0][0]));
        }

        static void Click(Form form, Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar, string tool) =>
            Screens.Call(form, form.GetType().Name == "ProfileManagerForm" ? "toolbarsMgr_ToolClick" : "toolbarsManager_ToolClick",
                toolbar, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbar.Tools[tool]));

        // J87: a store's seasons are loaded, a new one saved; a season ending before it starts is refused.
        [Fact]
        public void LocationSeasonsAreLoadedAndSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            var seasons = LocationSeasonsManager.LoadLocationSeasons(1).Tables["LocationTable"];
            Assert.Equal(new object[] { "Holidays" }, seasons.Rows.Cast<DataRow>().Select(r => r["SeasonName"]));

            var season = seasons.Rows.Add(DBNull.Value, 1, "Back to school", new DateTime(2026, 9, 15), new DateTime(2026, 8, 1));
            Assert.ThrowsAny<Exception>(() => LocationSeasonsManager.SaveLocationSeasons(seasons, 0));
            season["StartDate"] = new DateTime(2026, 8, 1);
            season["EndDate"] = new DateTime(2026, 9, 15);
            var saved = LocationSeasonsManager.SaveLocationSeasons(seasons, 0).Tables["LocationTable"];
            Assert.Equal(new object[] { "Back to school", "Holidays" }, saved.Rows.Cast<DataRow>().Select(r => r["SeasonName"]));
            Assert.Equal(new DateTime(2026, 9, 15), WasHost.Sql("SELECT EndDate FROM ls_LocationSeasons WHERE SeasonName = 'Back to school'").Tables[0].Rows[0][0]);
        }

        // J76: the product manager lists the products it searches for and deletes the one selected.
        [Fact]
        public void ProductManagerSearchesAndDeletes()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowProductManager"))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProductManager");
                Screens.Field<Control>(form, "txtSearch").Text = "Phone";
                form.GetType().GetMethod("btnSearch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dgProducts");
                Assert.Equal(new object[] { "Galaxy Phone", "Old Phone Case", "Phone case" }, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => r.Cells["ShortDescription"].Value));

                grid.Rows[1].Selected = true;
                using (Screens.While(() => form.GetType().GetMethod("btnDelete_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }),
                    dialog => { dialog.DialogResult = DialogResult.Yes; return true; }))
                {
                    // The answer comes back asynchronously.
                    for (var until = DateTime.Now.AddSeconds(20); grid.Rows.Count > 2 && DateTime.Now < until;)
                        Application.DoEvents();
                }
                Assert.Equal(0L, WasHost.Sql("SELECT COUNT(*) FROM ps_Products WHERE ID = 502").Tables[0].Rows[0][0]);
                Assert.Equal(new object[] { "Galaxy Phone", "Phone case" }, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => r.Cells["ShortDescription"].Value));
            }
        }

        // J76: a new Regular product with a full name, cost, price, category, manufacturer and tax code is saved from the
        // product manager's New, found by its search and opened with its full name and cost; its price changed and saved, it opens with it.
        [Fact]
        public void NewProductIsSavedFoundAndEdited()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowProductManager"))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProductManager");
                using (var created = Screens.While(() => Click(form, "btnCreate_Click"), dialog =>
                {
                    if (!(dialog is MelreVex.Manage.Product.ProductEditor editor))
                        return false;
                    editor.CurrentProduct.ShortDescription1 = "Desk Lamp";
                    editor.CurrentProduct.FullDescription1 = "Desk Lamp, brass";
                    Screens.Field<ComboBox>(editor, "cbxSystemCategory").SelectedValue = (int)Business.Entities.Product.SystemCategoryID.Regular;
                    var departments = Screens.Field<ComboBox>(editor, "cbxDepartments");
                    departments.SelectedItem = departments.Items.Cast<MelreVex.Business.Ps_DepartmentsItem>().Single(d => d.DepartmentName == "Accessories");
                    // The department's categories load after its choice.
                    Application.DoEvents();
                    var categories = Screens.Field<ComboBox>(editor, "cbxCategories");
                    categories.SelectedItem = categories.Items.Cast<MelreVex.Business.Ps_CategoriesItem>().Single(c => c.CategoryName == "Chargers");
                    // The manufacturer / provider chosen in the address book its button opens.
                    using (Screens.While(() => Screens.Call(editor, "sbxVendors_SelectButtonClickedEvent"), ChooseVendor))
                    {
                    }
                    ((MelreVex.Business.Ps_Stores_ProductsItem)editor.CurrentProduct.StoresProduct[0]).RetailSalePrice = 25m;
                    Screens.Field<RadioButton>(editor, "rbtnTaxable").Checked = true;
                    // The state tax ticked in the tax code picker, kept as leaving the picker keeps it.
                    var taxes = Screens.Field<WirelessClient.Manage.Businesses.BusinessAddressBook.Controls.ComboGridControl>(editor, "cbxTaxCode");
                    taxes.Control.Items[0].Checked = true;
                    taxes.DataBindings["SelectedRecords"].WriteValue();
                    var cost = Screens.Field<WW.Controls.CurrencyBox>(editor, "txtCost");
                    cost.Value = 12.5m;
                    cost.DataBindings["Value"].WriteValue();
                    using (var saving = Screens.While(() => Screens.Call(editor, "btnAction_Click", null, EventArgs.Empty)))
                        Assert.EndsWith("Mng product add product.", Assert.Single(saving.Dialogs));
                    return true;
                }))
                    Assert.StartsWith(typeof(MelreVex.Manage.Product.ProductEditor).FullName, Assert.Single(created.Dialogs));
                Assert.Equal(new object[] { 0, 25m, 3, 22, 1 }, WasHost.Sql("SELECT SystemCategory, RetailSalePrice, CategoryCode, ManufacturerCode, TaxCode FROM ps_Products WHERE ShortDescription = 'Desk Lamp'").Tables[0].Rows[0].ItemArray);

                var grid = Search(form, MelreVex.Manage.Product.ExtendedProductManagerMode.StandardMode, "Desk Lamp");
                var prices = new List<object>();
                for (var pass = 0; pass < 2; pass++)
                {
                    grid.Rows[0].Selected = true;
                    grid.ActiveRow = grid.Rows[0];
                    using (Screens.While(() => Screens.Call(form, "ShowProduct"), dialog =>
                    {
                        var editor = (MelreVex.Manage.Product.ProductEditor)dialog;
                        var price = Screens.Field<WW.Controls.CurrencyBox>(editor, "currencyBox_Price");
                        prices.Add(price.Value);
                        if (pass == 0)
                        {
                            prices.Add(Screens.Field<TextBox>(editor, "txtFullName").Text);
                            prices.Add(Screens.Field<WW.Controls.CurrencyBox>(editor, "txtCost").Value);
                            ((MelreVex.Business.Ps_Stores_ProductsItem)editor.CurrentProduct.StoresProduct[0]).RetailSalePrice = 27.5m;
                            using (var saving = Screens.While(() => Screens.Call(editor, "btnAction_Click", null, EventArgs.Empty)))
                                Assert.EndsWith("Mng product update product.", Assert.Single(saving.Dialogs));
                        }
                        else
                        {
                            // Untouched, it closes without asking about unsaved changes.
                            using (var closed = Screens.While(() => editor.Close()))
                                Assert.Empty(closed.Dialogs);
                        }
                        return true;
                    }))
                    {
                    }
                }
                WasHost.Sql("DELETE FROM ps_Products WHERE ShortDescription = 'Desk Lamp'");
                Assert.Equal(new object[] { 25m, "Desk Lamp, brass", 12.5m, 27.5m }, prices);
            }
        }

        // J76: a product found in the product manager opens in its editor through the manager's
        // ShowProduct, is renamed and given an alias, a vendor chosen in the address book and a plan's
        // retail price, and saved; the editor opened again lists them.
        [Fact]
        public void ProductIsEditedAndSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            // The charger is filed under chargers, made by Acme and taxed by the state tax: what the editor's save asks for.
            WasHost.Sql("UPDATE ps_Products SET CategoryCode = 3, ManufacturerCode = 10, TaxCode = 1, Active = 'Y' WHERE ID = 503");
            using (var opened = Screens.Fire("ShowProductManager"))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProductManager");
                var grid = Search(form, MelreVex.Manage.Product.ExtendedProductManagerMode.StandardMode, "Travel Charger");
                grid.Rows[0].Selected = true;
                grid.ActiveRow = grid.Rows[0];
                var saved = new List<string>();
                using (var shown = Screens.While(() => Screens.Call(form, "ShowProduct"), dialog =>
                {
                    var editor = (MelreVex.Manage.Product.ProductEditor)dialog;
                    try
                    {
                        editor.CurrentProduct.ShortDescription1 = "Travel Charger USB-C";
                        // An alias typed in the aliases' add row and a plan's retail price.
                        Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(editor, "dgUPCAliases").DisplayLayout.Bands[0].AddNew().Cells["UPC"].SetValue("500000000599", false);
                        PlanPricing(editor).Cells["RetailPrice"].SetValue(149m, false);
                        // A vendor chosen in the address book the vendors grid's cell button opens.
                        var vendor = editor.dgVendors.DisplayLayout.Bands[0].AddNew().Cells["VendorName"];
                        using (var chosen = Screens.While(() => Screens.Call(editor, "dgVendors_ClickCellButton", editor.dgVendors, new Infragistics.Win.UltraWinGrid.CellEventArgs(vendor)), ChooseVendor))
                            Assert.StartsWith(typeof(WirelessClient.Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen).FullName, Assert.Single(chosen.Dialogs));
                        using (var saving = Screens.While(() => Screens.Call(editor, "btnAction_Click", null, EventArgs.Empty)))
                            saved.AddRange(saving.Dialogs);
                    }
                    finally
                    {
                        editor.Close();
                    }
                    return true;
                }))
                    Assert.StartsWith(typeof(MelreVex.Manage.Product.ProductEditor).FullName, Assert.Single(shown.Dialogs));
                Assert.EndsWith("Mng product update product.", Assert.Single(saved));
                // Opened again, the editor lists them.
                grid.Rows[0].Selected = true;
                grid.ActiveRow = grid.Rows[0];
                var kept = new List<object>();
                using (Screens.While(() => Screens.Call(form, "ShowProduct"), dialog =>
                {
                    var product = ((MelreVex.Manage.Product.ProductEditor)dialog).CurrentProduct;
                    try
                    {
                        kept.AddRange(product.UPCAliases.Cast<MelreVex.Wireless.Business.Entities.Product.ProductAlias>().Where(a => !string.IsNullOrEmpty(a.UPC)).Select(a => a.UPC));
                        kept.Add(PlanPricing((MelreVex.Manage.Product.ProductEditor)dialog).Cells["SuggestSum"].Value);
                        kept.AddRange(product.Vendors.Cast<MelreVex.Wireless.Business.Entities.Product.ProductVendor>().Select(v => v.VendorName));
                    }
                    finally
                    {
                        dialog.Close();
                    }
                    return true;
                }))
                {
                }
                WasHost.Sql("DELETE FROM ps_UPCAliases WHERE ProductID = 503");
                WasHost.Sql("DELETE FROM ps_ProductServicePlanPricing WHERE ProductID = 503");
                WasHost.Sql("DELETE FROM ps_Products_Vendors WHERE ProductID = 503");
                Assert.Equal(new object[] { "500000000599", 149m, "House Vendor" }, kept);
                var name = WasHost.Scalar("SELECT ShortDescription FROM ps_Products WHERE ID = 503");
                WasHost.Sql("UPDATE ps_Products SET ShortDescription = 'Travel Charger', TaxCode = NULL WHERE ID = 503");
                Assert.Equal("Travel Charger USB-C", name);
            }
        }

        // J76: a product picked by its row selector, clicked as a user clicks it, is the one View/Edit opens.
        [Fact]
        public void ProductPickedByItsRowSelectorOpens()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowProductManager"))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProductManager");
                var grid = Search(form, MelreVex.Manage.Product.ExtendedProductManagerMode.StandardMode, "Phone");
                var view = grid.Controls.OfType<DataGridView>().Single();
                var selector = view.GetRowDisplayRectangle(1, false);
                foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
                    Screens.Call(view, name, new MouseEventArgs(MouseButtons.Left, 1, selector.X + 5, selector.Y + 5, 0));
                var names = new List<object>();
                using (Screens.While(() => Click(form, "btnEdit_Click"), dialog =>
                {
                    names.Add(((MelreVex.Manage.Product.ProductEditor)dialog).CurrentProduct.ShortDescription1);
                    dialog.Close();
                    return true;
                }))
                {
                }
                Assert.Equal(new[] { grid.Rows[1].Cells["ShortDescription"].Value }, names);
            }
        }

        // J76: a phone's editor shows its trade-in tab, one row a grade code; a grade set active with a value
        // there is kept by the editor's save (the register's trade-in values) and listed again when it opens again;
        // so is the commission amount of its commissions tab (shown with the bill payment integration installed).
        [Fact]
        public void TradeInValuesAreSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("UPDATE ps_Products SET SystemCategory = 1, CategoryCode = 3, ManufacturerCode = 10, TaxCode = 1 WHERE ID = 501");
            var services = WirelessClient.ApplicationClient.dataset.ww_ExternalServices;
            var integration = services.NewRow();
            integration[services.CodeColumn] = "BILLPAYMENT_RETINT";
            integration[services.InstalledColumn] = "Y";
            integration[services.ActiveColumn] = "Y";
            services.Rows.Add(integration);
            try
            {
                using (var opened = Screens.Fire("ShowProductManager"))
                {
                    var form = opened.Windows.Single(w => w.GetType().Name == "ProductManager");
                    var grid = Search(form, MelreVex.Manage.Product.ExtendedProductManagerMode.StandardMode, "Galaxy Phone");
                    var values = new List<object>();
                    for (var pass = 0; pass < 2; pass++)
                    {
                        grid.Rows[0].Selected = true;
                        grid.ActiveRow = grid.Rows[0];
                        using (Screens.While(() => Screens.Call(form, "ShowProduct"), dialog =>
                        {
                            var editor = (MelreVex.Manage.Product.ProductEditor)dialog;
                            try
                            {
                                Screens.Field<TabControl>(editor, "tabControl1").SelectedTab = Screens.Field<TabPage>(editor, "tabPage_TradeIn");
                                var grade = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(editor, "grTradeInValues").Rows[1];
                                values.Add(grade.Cells["GradeCodeName"].Value + " " + grade.Cells["Value"].Value);
                                var commission = Screens.Field<WW.Controls.CurrencyBox>(editor, "crbCommissionAmmount");
                                values.Add(commission.Value);
                                if (pass == 0)
                                {
                                    grade.Cells["IsActive"].SetValue(true, false);
                                    grade.Cells["Value"].SetValue(35m, false);
                                    commission.Value = 12.5m;
                                    using (var saving = Screens.While(() => Screens.Call(editor, "btnAction_Click", null, EventArgs.Empty)))
                                        values.Add(Assert.Single(saving.Dialogs));
                                }
                            }
                            finally
                            {
                                editor.Close();
                            }
                            return true;
                        }))
                        {
                        }
                    }
                    Assert.Equal(new object[] { "B 0.0000", 0m }, values.Take(2));
                    Assert.EndsWith("Mng product update product.", (string)values[2]);
                    Assert.Equal(new object[] { "B 35.0000", 12.5m }, values.Skip(3));
                    Assert.Equal(12.5m, WasHost.Scalar("SELECT ProductCommission FROM ps_Products WHERE ID = 501"));
                }
            }
            finally
            {
                services.Rows.Remove(integration);
                WasHost.Sql("UPDATE ps_Products SET ProductCommission = NULL WHERE ID = 501");
                WasHost.Sql("DELETE FROM tr_TradeInValues WHERE ProductID = 501");
                WasHost.Sql("UPDATE ps_Products SET SystemCategory = 0, CategoryCode = NULL, ManufacturerCode = NULL, TaxCode = NULL WHERE ID = 501");
            }
        }

        // The address book's search for all vendors ('*'), House Vendor picked.
        private static bool ChooseVendor(Form dialog)
        {
            var book = (WirelessClient.Manage.Businesses.BusinessAddressBook.BusinessAddressBookScreen)dialog;
            Screens.Call(book, "btnSearch_Click", null, EventArgs.Empty);
            Screens.Until(() => Screens.Field<Button>(book, "btnSearch").Enabled, "the vendors");
            book.dgBusinesses.Selected.Rows.Clear();
            book.dgBusinesses.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => (string)r.Cells["ShortName"].Value == "House Vendor").Selected = true;
            Screens.Call(book, "btnSelect_Click", null, EventArgs.Empty);
            return true;
        }

        // The editor's pricing row of the carrier's plan: its plan groups and the group's plans loaded
        // as the carriers grid's expansion loads them, and the plan's pricing as choosing its row does
        // (the stand-in grid lays out no plan band under a group).
        private static Infragistics.Win.UltraWinGrid.UltraGridRow PlanPricing(MelreVex.Manage.Product.ProductEditor editor)
        {
            var carrier = ((BusinessBase.FLCollection)editor.ultraGrid_Carriers.DataSource).Cast<MelreVex.Business.Ps_Stores_Product_CarrierItem>().Single(c => c.CarrierID == 1);
            Screens.Call(editor, "GetPlanGroupsForCarrier", carrier);
            var group = (MelreVex.Business.StoresProductCarrier_ServicePlanGroup)carrier.ServicePlanGroups[0];
            Screens.Call(editor, "GetPlanPricingForCarrierGroup", carrier, group);
            var plan = (MelreVex.Business.Ps_Stores_Product_ServicePlansItem)group.ServicePlansPricing[0];
            plan.ServicePlans = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.GetServicePlanOptionsByCarrier(0, plan.ServicePlan_ID, editor.CurrentProduct.ID);
            var pricing = Screens.Field<MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanManagment>(editor, "servicePlanManagment");
            pricing.SetServicePlans(plan.ServicePlans, (MelreVex.Wireless.Business2.ServicePlanManagements.Carrier)Screens.Call(editor, "GetCarrier", 1), plan);
            return Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(pricing, "dgServicePlans").Rows[0];
        }

        // J77: the product manager's bulk update of the ticked products: set inactive.
        [Fact]
        public void ProductsAreSetInactiveInBulk()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowProductManager"))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProductManager");
                form.GetType().GetField("currentMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, MelreVex.Manage.Product.ExtendedProductManagerMode.TaxEditMode);
                Screens.Field<Control>(form, "txtSearch").Text = "Charger";
                Click(form, "btnSearch_Click");
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dgProducts");
                // One ticked product opens its editor; two are updated in bulk.
                foreach (var row in grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>())
                    row.Cells["IsSelected"].Value = true;
                using (Screens.While(() => form.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null), dialog =>
                {
                    if (!(dialog is WirelessClient.NewProduct.ProductBulkUpdateScreens.FrmProductManagerSetActiveAndTaxes))
                        return false;
                    Screens.Field<CheckBox>(dialog, "cbIsActive").Checked = false;
                    dialog.DialogResult = DialogResult.OK;
                    return true;
                }))
                {
                }
                Assert.Equal(new object[] { "N", "N" }, WasHost.Sql("SELECT Active FROM ps_Products WHERE ID IN (503, 504)").Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));
            }
        }

        // J77: the ticked products' retail price is set through the price dialog and saved (asking
        // with no product ticked is refused first), one's prices cleared, then their return policy.
        [Fact]
        public void PricesAndReturnPolicyAreSavedInBulk()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowProductManager"))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProductManager");
                var grid = Search(form, MelreVex.Manage.Product.ExtendedProductManagerMode.PriceEditingMode, "Bulk Flip");
                using (var refused = Screens.While(() => SetValue(form)))
                    Assert.Single(refused.Dialogs);
                TickAll(grid);
                using (Screens.While(() => SetValue(form), dialog =>
                {
                    Screens.Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(dialog, "uneRebate").Value = 55.0;
                    dialog.DialogResult = DialogResult.OK;
                    return true;
                }))
                {
                }
                using (Screens.While(() => Click(form, "btnExtendedSave_Click")))
                {
                }
                Assert.Equal(new object[] { 55m, 55m }, Column("RetailSalePrice"));
                // The toolbar's Clear, answered OK, clears the prices of the one ticked product.
                TickAll(grid);
                grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => (int)r.Cells["ID"].Value == 506).Cells["IsSelected"].Value = false;
                var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "toolbarManager");
                using (var cleared = Screens.While(() => Screens.Call(form, "toolbarManager_ToolClick", tools, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.Tools["Clear"])), dialog =>
                {
                    dialog.DialogResult = DialogResult.OK;
                    return true;
                }))
                    Assert.Single(cleared.Dialogs);
                Assert.Equal(new object[] { 0m, 55m }, Column("RetailSalePrice"));
                Assert.Equal(0m, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => (int)r.Cells["ID"].Value == 505).Cells["RetailSalePrice"].Value);

                form.GetType().GetField("currentMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, MelreVex.Manage.Product.ExtendedProductManagerMode.ReturnPolicyMode);
                TickAll(grid);
                using (Screens.While(() => SetValue(form), dialog =>
                {
                    Screens.Field<CheckBox>(dialog, "chkPolicyActive").Checked = true;
                    Screens.Field<NumericUpDown>(dialog, "txtPolicyDays").Value = 30;
                    dialog.DialogResult = DialogResult.OK;
                    return true;
                }))
                {
                }
                using (Screens.While(() => Click(form, "btnExtendedSave_Click")))
                {
                }
                Assert.Equal(new object[] { 30, 30 }, Column("ReturnPolicyPeriod"));
            }
        }

        // J77: the ticked phones are given a feature with its rate through the feature selector,
        // and their reorder levels in the store through the suggested ordering dialog (a manual
        // level without a restock level refused first); then their suggested items are all removed
        // and another added by its product ID in the lookup cell, mandatory and with its discount.
        [Fact]
        public void FeaturesAndReorderLevelsAreSetInBulk()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowProductManager"))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProductManager");
                var grid = Search(form, MelreVex.Manage.Product.ExtendedProductManagerMode.FeatureEditingMode, "Bulk Flip");
                TickAll(grid);
                using (Screens.While(() => SetValue(form), dialog =>
                {
                    var features = Screens.Field<DataGridView>(dialog, "dgFeatures");
                    var oled = features.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "OLED");
                    oled.Cells[0].Value = true;
                    oled.Cells[2].Value = 3;
                    Click(dialog, "btnOk_Click");
                    return true;
                }))
                {
                }
                Assert.Equal(new object[] { 3, 3 }, WasHost.Sql("SELECT Rate FROM pm_ProductFeatures WHERE ProductID IN (505, 506) AND FeatureID = 1").Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));

                Search(form, MelreVex.Manage.Product.ExtendedProductManagerMode.SuggestedOrderingEditingMode, "Bulk Flip");
                TickAll(grid);
                var refused = new List<string>();
                using (Screens.While(() => SetValue(form), dialog =>
                {
                    Screens.Field<RadioButton>(dialog, "rbManually").Checked = true;
                    Screens.Field<Control>(dialog, "uteReorderPoint").Text = "4";
                    using (var empty = Screens.While(() => Click(dialog, "btnOK_Click")))
                        refused.AddRange(empty.Dialogs);
                    Screens.Field<Control>(dialog, "uteRestockLevel").Text = "12";
                    Click(dialog, "btnOK_Click");
                    return true;
                }))
                {
                }
                Assert.Single(refused);
                Assert.Equal(new object[] { "4/12", "4/12" }, WasHost.Sql("SELECT CONCAT(ReorderPoint, '/', RestockLevel) FROM ps_ReorderLevels WHERE ProductID IN (505, 506) AND StoreID = 1").Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));
                // The suggested orders (StockLoggedOnTests) would list them.
                WasHost.Sql("DELETE FROM ps_ReorderLevels WHERE ProductID IN (505, 506)");

                Search(form, MelreVex.Manage.Product.ExtendedProductManagerMode.SuggestedItemsEditingMode, "Bulk Flip");
                TickAll(grid);
                using (Screens.While(() => SetValue(form), dialog =>
                {
                    Screens.Field<RadioButton>(dialog, "rbRemoveAll").Checked = true;
                    dialog.DialogResult = DialogResult.OK;
                    return true;
                }))
                {
                }
                Assert.Equal(0L, WasHost.Sql("SELECT COUNT(*) FROM ps_SuggestItems WHERE ProductID IN (505, 506)").Tables[0].Rows[0][0]);

                // Without suggested items the items to add are asked for at once.
                TickAll(grid);
                var found = new List<object>();
                using (Screens.While(() => SetValue(form), dialog =>
                {
                    if (!(dialog is WirelessClient.NewProduct.ProductBulkUpdateScreens.frmProductManagerSIInsert insert))
                        return false;
                    // The item's product ID typed in its lookup cell: an unknown one is refused, the phone's taken.
                    var items = insert.RequestDataSet.Tables["ProductSIInsertTable"];
                    items.Rows.Add(items.NewRow());
                    var lookup = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(insert, "dgSuggestedItems").Rows[0].Cells["Lookup"];
                    lookup.SetValue("99999", false);
                    found.Add(items.Rows[0]["ProductID"]);
                    lookup.SetValue("501", false);
                    found.AddRange(new[] { items.Rows[0]["ProductID"], items.Rows[0]["ShortDescription"] });
                    items.Rows[0]["Type"] = 0;
                    items.Rows[0]["DiscWithPlan"] = 5m;
                    dialog.DialogResult = DialogResult.OK;
                    return true;
                }))
                {
                }
                Assert.Equal(new object[] { DBNull.Value, 501, "Galaxy Phone" }, found);
                Assert.Equal(new object[] { "501/0/5.00", "501/0/5.00" }, WasHost.Sql("SELECT CONCAT(SuggestProductID, '/', Type, '/', DiscWithPlan) FROM ps_SuggestItems WHERE ProductID IN (505, 506)").Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));
            }
        }

        // J79: the tax codes manager lists the company's tax codes and saves a new one; a code
        // without a name is refused.
        [Fact]
        public void TaxCodesAreListedAndAdded()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowTaxCodesManagers"))
            {
                var form = opened.Windows.OfType<WirelessClient.Manage.Products.TaxCodeManager>().Single();
                var grid = Screens.Field<DataGridView>(form, "dgTaxCodes");
                Assert.Equal(WasHost.Sql("SELECT TaxShortName FROM ps_TaxCodes ORDER BY ID").Tables[0].Rows.Cast<DataRow>().Select(r => r[0]),
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TaxShortName"].Value));

                Click(form, "btnNew_Click");
                using (var refused = Screens.While(() => Click(form, "btnSave_Click")))
                    Assert.Contains(refused.Dialogs, d => d.EndsWith("Enter the tax code."));
                var codes = Screens.Field<BusinessBase.FLCollection>(form, "taxCodes");
                ((MelreVex.Business.Ps_TaxCodesItem)codes[codes.Count - 1]).TaxShortName = "CITY";
                Click(form, "btnSave_Click");
                Assert.Equal("Y", WasHost.Sql("SELECT Active FROM ps_TaxCodes WHERE TaxShortName = 'CITY'").Tables[0].Rows[0][0]);
            }
        }

        // J79: the taxes by location list every tax code in every store; a rate with five
        // decimals is refused, then the state tax's rate in the mall store is saved.
        [Fact]
        public void TaxRateIsSetForALocation()
        {
            LoggedOn.As("manager", "manager-pass");
            // The list is a shared table: emptied first, its rows and their selection come with this load's answer.
            WirelessClient.ApplicationClient.dataset.vw_TaxByStore.Clear();
            using (var opened = Screens.Fire("ShowTaxByLocationManager"))
            {
                var form = opened.Windows.OfType<WirelessClient.Manage.Products.TaxByLocationManager>().Single();
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dgTaxCodes");
                // Its load has answered once it selects its first row.
                Screens.Until(() => grid.Selected.Rows.Count > 0, "the taxes by location");
                Assert.Equal(WasHost.Sql("SELECT COUNT(*) FROM ps_TaxCodes CROSS JOIN stores WHERE ps_TaxCodes.Active = 'Y' AND stores.active = 'Y'").Tables[0].Rows[0][0], (long)grid.Rows.Count);
                var mall = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => (int)r.Cells["StoreID"].Value == 2 && (int)r.Cells["TaxID"].Value == 1);
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.Add(mall);
                var rate = ((System.Data.DataView)Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dgTaxCaps").DataSource).Table.Rows[0];
                rate["TaxValue"] = 6.12345m;
                using (var refused = Screens.While(() => Click(form, "btnAction_Click")))
                    Assert.Single(refused.Dialogs);
                rate["TaxValue"] = 6.5m;
                Click(form, "btnAction_Click");
                Screens.Until(() => WasHost.Sql("SELECT TaxRate FROM ps_TaxByStore WHERE StoreID = 2 AND TaxCodeID = 1").Tables[0].Rows.Count > 0, "the saved rate");
                Assert.Equal(6.5m, WasHost.Sql("SELECT TaxRate FROM ps_TaxByStore WHERE StoreID = 2 AND TaxCodeID = 1").Tables[0].Rows[0][0]);
                WasHost.Sql("DELETE FROM ps_TaxByStore WHERE StoreID = 2 AND TaxCodeID = 1");
            }
        }

        // J79: a rate typed into the Tax Value cell and left with Tab (the grid binds its
        // rates again after each edit) is the one saved.
        [Fact]
        public void TaxRateTypedAndTabbedIsSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            // The list is a shared table: emptied first, its rows and their selection come with this load's answer.
            WirelessClient.ApplicationClient.dataset.vw_TaxByStore.Clear();
            using (var opened = Screens.Fire("ShowTaxByLocationManager"))
            {
                var form = opened.Windows.OfType<WirelessClient.Manage.Products.TaxByLocationManager>().Single();
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dgTaxCodes");
                // Its load has answered once it selects its first row.
                Screens.Until(() => grid.Selected.Rows.Count > 0, "the taxes by location");
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.Add(grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => (int)r.Cells["StoreID"].Value == 2 && (int)r.Cells["TaxID"].Value == 1));
                var view = Screens.Descendants(Screens.Field<Control>(form, "dgTaxCaps")).OfType<DataGridView>().Single();
                Screens.While(() =>
                {
                    view.Focus();
                    view.CurrentCell = view.Rows[0].Cells["TaxValue"];
                    view.BeginEdit(true);
                    view.EditingControl.Text = "7.25";
                    typeof(DataGridView).GetMethod("ProcessTabKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { Keys.Tab });
                });
                Click(form, "btnAction_Click");
                Screens.Until(() => WasHost.Sql("SELECT TaxRate FROM ps_TaxByStore WHERE StoreID = 2 AND TaxCodeID = 1").Tables[0].Rows.Count > 0, "the saved rate");
                Assert.Equal(7.25m, WasHost.Sql("SELECT TaxRate FROM ps_TaxByStore WHERE StoreID = 2 AND TaxCodeID = 1").Tables[0].Rows[0][0]);
                WasHost.Sql("DELETE FROM ps_TaxByStore WHERE StoreID = 2 AND TaxCodeID = 1");
            }
        }

        private static Infragistics.Win.UltraWinGrid.UltraGrid Search(Form form, MelreVex.Manage.Product.ExtendedProductManagerMode mode, string text)
        {
            form.GetType().GetField("currentMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, mode);
            Screens.Field<Control>(form, "txtSearch").Text = text;
            Click(form, "btnSearch_Click");
            return Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dgProducts");
        }

        private static void TickAll(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            foreach (var row in grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>())
                row.Cells["IsSelected"].Value = true;
        }

        private static void SetValue(Form form)
        {
            form.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        }

        private static IEnumerable<object> Column(string name)
        {
            return WasHost.Sql("SELECT " + name + " FROM ps_Products WHERE ID IN (505, 506) ORDER BY ID").Tables[0].Rows.Cast<DataRow>().Select(r => r[0]);
        }

        private static void Click(Control form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static Screens.Opened Save(Control viewer)
        {
            using (var opened = Screens.While(() => viewer.GetType().GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viewer, null)))
            {
                return opened;
            }
        }
    }
}
