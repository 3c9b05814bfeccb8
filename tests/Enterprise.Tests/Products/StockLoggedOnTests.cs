using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.BinAndGradeCodes.Contract.SelectBins;
using ValnoLia.Client.StockViewer;
using Xunit;

namespace Enterprise.Tests.Products
{
    // Stock, bins and grade codes logged on (J70–J71): the rows come from the database and a
    // change is checked there.
    public class StockLoggedOnTests
    {
        // J70: the stock viewer's list of a store's stock, and of one bin.
        [Fact]
        public void StockIsListedByStoreAndBin()
        {
            LoggedOn.As("manager", "manager-pass");
            var stock = StockViewerManager.StockViewerGetList("1|", "", -1, -1, -1, -1, Guid.Empty, -1, -1, "", false, false, false, true, 0, "", false).StockViewer;
            Assert.Equal(new object[] { "Flow handset", "Galaxy Phone", "Travel Charger" }, stock.Select(r => r["Description"]));
            Assert.Equal("356000000000501", stock[1]["Serial"]);
            Assert.Equal(7, stock[2]["Quantity"]);
            Assert.Equal(new object[] { 503 }, StockViewerManager.StockViewerGetList("1|", "2|", -1, -1, -1, -1, Guid.Empty, -1, -1, "", false, false, false, true, 0, "", false)
                .StockViewer.Select(r => r["ProductID"]));
        }

        // J71: the bins and grade codes window lists the bins, refuses a nameless bin and saves a
        // named one.
        [Fact]
        public void BinsAreListedAndAdded()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(() => new ValnoLia.Client.BinMenuManager.BinMenuManager().ShowBinAndCodes()))
            {
                var form = opened.Windows.OfType<ValnoLia.Client.BinAndGradeCodes.BinAndGradeCodesForm>().Single();
                var bins = (BinsSchema)Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "ultraGridBins").DataSource;
                Assert.Equal(new[] { "Sales floor", "Back room" }, bins.BinDictionary.Select(b => b.Name));

                var bin = bins.BinDictionary.NewBinDictionaryRow();
                bin.ID = -1;
                bin.Name = " ";
                bin.IsActive = true;
                bin.Description = "";
                bins.BinDictionary.AddBinDictionaryRow(bin);
                using (var refused = Screens.While(() => form.SaveChanges()))
                    Assert.Single(refused.Dialogs);
                bin.Name = "Repairs";
                Assert.False(form.SaveChanges());
                Assert.Equal(1L, WasHost.Sql("SELECT COUNT(*) FROM inv_Bins WHERE Name = 'Repairs' AND ID = @ID", ("ID", bin.ID)).Tables[0].Rows[0][0]);
            }
        }

        // J71: a new bin removed (hidden) from the bins grid sorted by name is not saved.
        [Fact]
        public void BinRemovedFromTheSortedGridIsNotSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(() => new ValnoLia.Client.BinMenuManager.BinMenuManager().ShowBinAndCodes()))
            {
                var form = opened.Windows.OfType<ValnoLia.Client.BinAndGradeCodes.BinAndGradeCodesForm>().Single();
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "ultraGridBins");
                var bin = ((BinsSchema)grid.DataSource).BinDictionary.NewBinDictionaryRow();
                bin.ID = -1;
                bin.Name = "Dropped";
                bin.IsActive = true;
                bin.Description = "";
                ((BinsSchema)grid.DataSource).BinDictionary.AddBinDictionaryRow(bin);
                grid.DisplayLayout.Bands[0].SortedColumns.Add("Name", false);
                grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => "Dropped".Equals(r.Cells["Name"].Value)).Hidden = true;
                try
                {
                    Assert.False(form.SaveChanges());
                    Assert.Equal(0L, WasHost.Sql("SELECT COUNT(*) FROM inv_Bins WHERE Name = 'Dropped'").Tables[0].Rows[0][0]);
                }
                finally
                {
                    WasHost.Sql("DELETE FROM inv_Bins WHERE Name = 'Dropped'");
                }
            }
        }

        // J71: the bin transfer tool refuses to post without lines; a serial looked up in the
        // store's stock and moved to another bin posts the stock maintenance document.
        [Fact]
        public void BinTransferToolPostsASerialsMove()
        {
            LoggedOn.As("manager", "manager-pass");
            Func<long> Carrying = () => (long)WasHost.Sql("SELECT COUNT(*) FROM inv_Documents WHERE Data LIKE @Serial", ("Serial", "%356000000000501%")).Tables[0].Rows[0][0];
            var carrying = Carrying();
            using (var opened = Screens.Fire("ShowBinTransferTool"))
            {
                var form = opened.Windows.OfType<ValnoLia.Client.BinTransferTool.BinTransferToolForm>().Single();
                var toolbar = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1");
                Action post = () => Invoke(form, "ultraToolbarsManager1_ToolClick", toolbar, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbar.Tools["Post"]));
                using (var refused = Screens.While(post))
                    Assert.Single(refused.Dialogs);
                // Its close asks in plain words under the client's message caption; Cancel keeps it open.
                using (var asked = Screens.While(form.Close))
                    Assert.EndsWith(": ValnoLia Client Message: Close the bin transfer tool? The transfers not posted will be lost.", asked.Dialogs.Single());
                Assert.False(form.IsDisposed);

                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dbgTransferGrid");
                var line = Screens.Field<Infragistics.Win.UltraWinDataSource.UltraDataSource>(form, "BinTransfer").Rows.Add();
                line["Filled"] = false;
                line["ProductID"] = "356000000000501";
                grid.ActiveRow = grid.Rows[0];
                // The tool's focus timer has its Lookup cell in edit mode: the code is the cell's text once the edit ends.
                grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                Invoke(form, "dbgTransferGrid_BeforeCellDeactivate", grid, new System.ComponentModel.CancelEventArgs());
                Assert.Equal(1, grid.Rows[0].Cells["BinID"].Value);
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "ceToBin").Checked = true;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "uceToBin").Value = 2;
                using (var posted = Screens.While(post))
                    Assert.Single(posted.Dialogs);
                var moved = WasHost.Scalar("SELECT BinID FROM inv_Stock WHERE Serial = '356000000000501'");
                WasHost.Sql("UPDATE inv_Stock SET BinID = 1 WHERE Serial = '356000000000501'");
                Assert.Equal(2, Convert.ToInt32(moved));
                Assert.True(form.IsDisposed);
                Assert.Equal(carrying + 1, Carrying());
            }
        }

        // J71: the Lookup cell (an edit button cell) takes a typed serial; Enter looks it up
        // in the store's stock and fills the line.
        [Fact]
        public void BinTransferToolLooksUpATypedSerial()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowBinTransferTool"))
            {
                var form = opened.Windows.OfType<ValnoLia.Client.BinTransferTool.BinTransferToolForm>().Single();
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dbgTransferGrid");
                Screens.Field<Infragistics.Win.UltraWinDataSource.UltraDataSource>(form, "BinTransfer").Rows.Add()["Filled"] = false;
                var view = Screens.Descendants(grid).OfType<System.Windows.Forms.DataGridView>().Single();
                Screens.While(() =>
                {
                    view.Focus();
                    view.CurrentCell = view.Rows[0].Cells["ProductID"];
                    view.BeginEdit(true);
                    view.EditingControl.Text = "356000000000501";
                    typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view.EditingControl, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                });
                Assert.Equal(new object[] { "356000000000501", 1 }, new[] { grid.Rows[0].Cells["Serial"].Value, grid.Rows[0].Cells["BinID"].Value });
            }
        }

        // J71: a lot product's code opens the product inventory viewer on its stock in the store (a row without a reason code);
        // the stock picked there is a line of the tool, moved whole to another bin by the Post.
        [Fact]
        public void BinTransferToolPostsALotsMove()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType) VALUES (2271, 'LOT-2271', 'Lot cables', 5)");
            WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2271");
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Quantity, GradeCodeID) VALUES (1, 1, 2271, 4, 1)");
            Func<long> Carrying = () => (long)WasHost.Sql("SELECT COUNT(*) FROM inv_Documents WHERE Data LIKE '%<Quantity>4</Quantity>%<ProductId>2271</ProductId>%<BinID>2</BinID>%'").Tables[0].Rows[0][0];
            var carrying = Carrying();
            try
            {
                using (var opened = Screens.Fire("ShowBinTransferTool"))
                {
                    var form = opened.Windows.OfType<ValnoLia.Client.BinTransferTool.BinTransferToolForm>().Single();
                    var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dbgTransferGrid");
                    var line = Screens.Field<Infragistics.Win.UltraWinDataSource.UltraDataSource>(form, "BinTransfer").Rows.Add();
                    line["Filled"] = false;
                    line["ProductID"] = "2271";
                    grid.ActiveRow = grid.Rows[0];
                    // The tool's focus timer has its Lookup cell in edit mode: the code is the cell's text once the edit ends.
                    grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    using (var looked = Screens.While(() => Invoke(form, "dbgTransferGrid_BeforeCellDeactivate", grid, new System.ComponentModel.CancelEventArgs())))
                    {
                        var viewer = Assert.IsType<WirelessClient.Manage.Inventory.ProductInventoryViewer>(looked.Windows.Single());
                        var stock = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(viewer, "dgInventory");
                        Screens.Until(() => stock.Rows.Count == 1, "the lot's stock");
                        stock.ActiveRow = stock.Rows[0];
                        Invoke(viewer, "btnSelect_Click", null, EventArgs.Empty);
                    }
                    Assert.Equal(new object[] { "2271", 4 }, new[] { grid.Rows[0].Cells["ProductID"].Value, grid.Rows[0].Cells["NewQty"].Value });
                    Screens.Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "ceToBin").Checked = true;
                    Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "uceToBin").Value = 2;
                    var toolbar = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1");
                    using (var posted = Screens.While(() => Invoke(form, "ultraToolbarsManager1_ToolClick", toolbar, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbar.Tools["Post"]))))
                        Assert.Single(posted.Dialogs);
                    Assert.True(form.IsDisposed);
                    Assert.Equal(carrying + 1, Carrying());
                    Assert.Equal("0 4", WasHost.Scalar("SELECT CONCAT(SUM(IF(BinID = 1, Quantity, 0)), ' ', SUM(IF(BinID = 2, Quantity, 0))) FROM inv_Stock WHERE ProductID = 2271"));
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2271");
                WasHost.Sql("DELETE FROM ps_Products WHERE ID = 2271");
            }
        }

        // J71: a serialized product's code opens 095's serial scanner on its stock in the store; a
        // serial the store does not hold is cleared and OK refuses it, one the store holds is a line of
        // the tool, moved to another bin by the Post.
        [Fact]
        public void BinTransferToolScansASerialOfTheProduct()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType) VALUES (2273, 'SER-2273', 'Binned phone', 2)");
            WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2273");
            WasHost.Sql("INSERT INTO inv_ProductSerialInfo (ProductID, SerialID, Label, IsPrimary, Description) VALUES (2273, UUID(), 'IMEI', 1, 'IMEI')");
            WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2273");
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial) VALUES (@Store, 1, 2273, 'BIN-2273-A'), (@Store + 1, 1, 2273, 'BIN-2273-B')", ("Store", LoggedOn.HomeStore));
            Func<long> Carrying = () => (long)WasHost.Scalar("SELECT COUNT(*) FROM inv_Documents WHERE Data LIKE '%<ProductId>2273</ProductId>%<Serial1>BIN-2273-A</Serial1>%<BinID>2</BinID>%'");
            var carrying = Carrying();
            try
            {
                using (var opened = Screens.Fire("ShowBinTransferTool"))
                {
                    var form = opened.Windows.OfType<ValnoLia.Client.BinTransferTool.BinTransferToolForm>().Single();
                    var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dbgTransferGrid");
                    var line = Screens.Field<Infragistics.Win.UltraWinDataSource.UltraDataSource>(form, "BinTransfer").Rows.Add();
                    line["Filled"] = false;
                    line["ProductID"] = "2273";
                    grid.ActiveRow = grid.Rows[0];
                    // The tool's focus timer has its Lookup cell in edit mode: the code is the cell's text once the edit ends.
                    grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    using (var looked = Screens.While(() => Screens.Call(form, "dbgTransferGrid_BeforeCellDeactivate", grid, new System.ComponentModel.CancelEventArgs())))
                    {
                        var scanner = Assert.IsType<ValnoLia.Documents.SerialInventoryScanner.SerialScannerScreen>(looked.Windows.Single());
                        var serials = (System.Data.DataTable)scanner.Grid.DataSource;
                        serials.Rows.Add(serials.NewRow());
                        scanner.Grid.ActiveRow = scanner.Grid.Rows[0];
                        Action ok = () => Screens.Call(scanner, "btnOK_Click", null, EventArgs.Empty);
                        scanner.Grid.Rows[0].Cells["Serial"].SetValue("BIN-2273-B", false);
                        using (var refused = Screens.While(ok))
                            Assert.Single(refused.Dialogs);
                        scanner.Grid.Rows[0].Cells["Serial"].SetValue("BIN-2273-A", false);
                        using (var taken = Screens.While(ok))
                            Assert.Empty(taken.Dialogs);
                        Assert.True(scanner.IsDisposed);
                    }
                    Assert.Equal(new object[] { "2273", "BIN-2273-A", 1 }, new[] { grid.Rows[0].Cells["ProductID"].Value, grid.Rows[0].Cells["Serial"].Value, grid.Rows[0].Cells["BinID"].Value });
                    Screens.Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "ceToBin").Checked = true;
                    Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "uceToBin").Value = 2;
                    var toolbar = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1");
                    using (var posted = Screens.While(() => Invoke(form, "ultraToolbarsManager1_ToolClick", toolbar, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbar.Tools["Post"]))))
                        Assert.Single(posted.Dialogs);
                    Assert.True(form.IsDisposed);
                    Assert.Equal(carrying + 1, Carrying());
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2273");
                WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2273");
                WasHost.Sql("DELETE FROM ps_Products WHERE ID = 2273");
            }
        }

        private static void Invoke(object form, string handler, params object[] arguments)
        {
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, arguments);
        }

        // J73: the catalog lookup selects the product whose UPC is entered; a part of a UPC that
        // several products share opens the product selector.
        [Fact]
        public void CatalogLookupSelectsTheProduct()
        {
            LoggedOn.As("manager", "manager-pass");
            var lookup = new ValnoLia.Client.ProductCatalog.ProductLookupComponent(Screens.Main);
            string selected = null;
            lookup.OnProductSelected += (product, sim) => selected = product?.ShortName;
            lookup.LookupProduct("500000000503", -1);
            Assert.Equal("Travel Charger", selected);

            using (var opened = Screens.While(() => lookup.LookupProduct("50000000050", -1)))
                Assert.StartsWith(typeof(ValnoLia.Client.ProductCatalog.ProductSelectorForm).FullName + ":", Assert.Single(opened.Dialogs));
        }
    

        // J61/J73: an order's lookup for an electronic vendor finds the item in the vendor's catalog by its SKU
        // and selects the product kept for that SKU; one it doesn't find opens the vendor's catalog window.
        [Fact]
        public void VendorCatalogLookupSelectsTheVendorsProduct()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO BusinessAddressBook (BAN, ShortName, LegalName, ReferenceNum, IsElectronic) VALUES (2274, 'CatalogCo', 'CatalogCo Direct', 'V-2274', 1)");
            WasHost.Sql("INSERT INTO BusinessesAndTypes (BAN, TypeID) VALUES (2274, 1)");
            WasHost.Sql("INSERT INTO ps_VendorCatalog (VendorID, SKU, ShortName, Category, Price, Quantity) VALUES (2274, 'CC-503', 'Charger from the catalog', 'Chargers', 7.5, 40), " +
                "(2274, 'CC-510', 'Belt clip from the catalog', 'Cases', 4, 12)");
            WasHost.Sql("INSERT INTO ps_Products_Vendors (ProductID, VendorID, SKU, Cost) VALUES (503, 2274, 'CC-503', 7.5)");
            var vendors = ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetInstance();
            try
            {
                vendors.ReloadDictionary("Vendors");
                var lookup = new ValnoLia.Client.ProductCatalog.ProductLookupComponent(Screens.Main);
                string selected = null;
                lookup.OnProductSelected += (product, sim) => selected = product?.ShortName;
                using (var looked = Screens.While(() => lookup.VendorProductCatalogLookup("CC-503", 2274)))
                    Assert.Empty(looked.Names);
                Assert.Equal("Travel Charger", selected);

                // Text no item holds opens the catalog window, which lists the vendor's categories; searched
                // for every item of one, it lists that category's item, and the item chosen selects its product.
                selected = null;
                using (var shown = Screens.While(() => lookup.VendorProductCatalogLookup("Holster", 2274)))
                {
                    var form = shown.Windows.OfType<ValnoLia.Client.ProductCatalog.VendorProductCatalogForm>().Single();
                    var categories = Screens.Field<ComboBox>(form, "cmbCategory");
                    Assert.Equal(new object[] { "All", "Cases", "Chargers" }, categories.Items.Cast<object>());
                    Screens.Field<Control>(form, "ctrlSearchQuery").Text = "*";
                    categories.SelectedItem = "Chargers";
                    Screens.Call(form, "btnSearch_Click", null, EventArgs.Empty);
                    var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "ctrlProductListGrid");
                    Screens.Until(() => Screens.Field<Control>(form, "ctrlRecordCount").Text == "1", "the catalog's items");
                    Assert.Equal("Charger from the catalog", grid.Rows[0].Cells["ShortDescription"].Value);
                    grid.Rows[0].Selected = true;
                    using (var chosen = Screens.While(() => Screens.Call(form, "btnSelect_Click", null, EventArgs.Empty)))
                        Assert.Empty(chosen.Dialogs);
                    Assert.True(form.IsDisposed || !form.Visible);
                }
                Assert.Equal("Travel Charger", selected);
            }
            finally
            {
                WasHost.Sql("DELETE FROM ps_Products_Vendors WHERE VendorID = 2274");
                WasHost.Sql("DELETE FROM ps_VendorCatalog WHERE VendorID = 2274");
                WasHost.Sql("DELETE FROM BusinessesAndTypes WHERE BAN = 2274");
                WasHost.Sql("DELETE FROM BusinessAddressBook WHERE BAN = 2274");
                vendors.ReloadDictionary("Vendors");
            }
        }

        // J72: the suggested orders window lists, for the ticked store, the products at or below
        // their reorder point with the quantity up to their restock level.
        [Fact]
        public void SuggestedOrdersAreListedForTheStore()
        {
            LoggedOn.As("manager", "manager-pass");
            // The product tests delete the case and make the charger inactive: both as rows_products gives them.
            WasHost.Sql("INSERT IGNORE INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, ProductCost, InventoryType) VALUES (@ID, @UPC, @Name, 9.99, 5, 2, 1)",
                ("ID", 502), ("UPC", "500000000502"), ("Name", "Old Phone Case"));
            WasHost.Sql("UPDATE ps_Products SET Active = @Active WHERE ID IN (502, 503)", ("Active", "Y"));
            WasHost.Sql("UPDATE ps_ReorderLevels SET SupplierID = 10 WHERE ProductID = 502 AND StoreID = 1");
            using (var opened = Screens.While(() => new ValnoLia.Client.SOS.RequestManager().ShowSORManager()))
            {
                var form = opened.Windows.OfType<ValnoLia.Client.SOS.RequestManagerForm>().Single();
                var search = typeof(ValnoLia.Client.SOS.RequestManagerForm).GetMethod("btnSearch_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var stores = Screens.Field<MelreVex.Wireless.UIP.Locations.LocationTreeControl>(form, "cgcLocations");
                stores.SelectedRecords = "1";
                using (var searched = Screens.While(() => search.Invoke(form, new object[] { null, EventArgs.Empty })))
                    Assert.True(searched.Dialogs.Count == 0, string.Join(";", searched.Dialogs));
                var found = (ValnoLia.Contract.SOS.ProductResultSchema)Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dgProducts").DataSource;
                Assert.Equal(new object[] { "Old Phone Case", "Travel Charger" }, found.ProductResult.Rows.Cast<System.Data.DataRow>().Select(r => r["Description"]));
                Assert.Equal(new object[] { 5, 13 }, found.ProductResult.Rows.Cast<System.Data.DataRow>().Select(r => r["SuggQty"]));
                // Posting with no line ticked only tells so; the case's 5 ticked, its supplier in the store 10 (Acme), become an open purchase order.
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "dgProducts");
                var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "toolsManager");
                Action post = () => typeof(ValnoLia.Client.SOS.RequestManagerForm).GetMethod("FormToolClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { tools, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.Tools["Post"]) });
                using (var none = Screens.While(post))
                    Assert.Contains(none.Dialogs, d => d.StartsWith("System.Windows.Forms.MessageBox"));
                grid.DisplayLayout.Rows[0].Cells["Select"].Value = true;
                using (var posted = Screens.While(post))
                    Assert.Contains(posted.Dialogs, d => d.StartsWith("ValnoLia.Client.SOS.ExportQuestionForm"));
                var order = WasHost.Scalar("SELECT CONCAT_WS(' ', DocumentTypeID, DocumentStatusID, SenderID, ReceiverID, TotalAmount) FROM inv_Documents WHERE SchemaName = 'ProductRequestSchema'");
                WasHost.Sql("DELETE FROM inv_Documents WHERE SchemaName = 'ProductRequestSchema'");
                WasHost.Sql("UPDATE inv_DocumentNumbers SET Number = Number - 1 WHERE DocumentTypeID = 0");
                WasHost.Sql("UPDATE ps_ReorderLevels SET SupplierID = -1 WHERE ProductID = 502 AND StoreID = 1");
                Assert.Equal("0 2 10 1 10.0000", order);
                Assert.True(grid.DisplayLayout.Rows[0].Hidden);
                // The charger's supplier picked in its cell is kept as its supplier in the store on Refresh.
                grid.DisplayLayout.Rows[1].Cells["SupplierId"].Value = 10;
                typeof(ValnoLia.Client.SOS.RequestManagerForm).GetMethod("GridToolClickHandler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { tools, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh")) });
                var supplier = WasHost.Scalar("SELECT SupplierID FROM ps_ReorderLevels WHERE ProductID = 503 AND StoreID = 1");
                WasHost.Sql("UPDATE ps_ReorderLevels SET SupplierID = -1 WHERE ProductID = 503 AND StoreID = 1");
                Assert.Equal(10, supplier);
                form.Close();
            }
        }

        // J72: a request's date reaches the server as the same day under any culture of the
        // client (an en-GB 5 December is not read as 12 May).
        [Fact]
        public void SuggestedOrderDateIsSentTheSameUnderAnyCulture()
        {
            var schema = new ValnoLia.Contract.SOS.ProductRequestSchema();
            var type = typeof(ValnoLia.Client.SOS.RequestManager).Assembly.GetType("ValnoLia.Client.SOS.ProductRequest");
            var request = Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                new object[] { 0, new DateTime(2026, 12, 5), 1, 10, 1, 502, 5, 2m }, null);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try
            {
                Screens.Call(request, "Convert2XmlSchema", schema);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(new DateTime(2026, 12, 5), DateTime.Parse(((ValnoLia.Contract.SOS.ProductRequestSchema.ProductRequestRow)schema.ProductRequest.Rows[0]).DocDate, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
