using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinExplorerBar;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Documents.UI.Components.WorkCenter.Controls;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J60-J63: the inventory work center, logged on: its processes and document types come from
    // the server, and a purchase order, return or transfer of its diagram is kept there and opens again.
    public class DocumentsLoggedOnTests
    {
        [Fact]
        public void TheWorkCenterShowsTheServersProcesses()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowInventoryWorkCenter"))
            {
                var form = Assert.IsType<WorkCenterForm>(opened.Windows.Single());
                Assert.Empty(opened.Dialogs);
                var items = Screens.Field<UltraExplorerBar>(form, "explorerBar").Groups.Cast<UltraExplorerBarGroup>()
                    .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Select(i => i.Text);
                Assert.Equal(new[] { "Purchase Order", "Return To Vendor", "Inventory Adjustment", "Store Transfer", "Invoicing" }, items);
            }
        }

        // A bin kept for every location class (LocationClassId 0, rows_inventory.sql) is among its
        // document type's bins, as a receiving's bin box lists them.
        [Fact]
        public void ADocumentTypesBinsIncludeThoseKeptForEveryLocationClass()
        {
            LoggedOn.As("manager", "manager-pass");
            Screens.Fire("ShowInventoryWorkCenter").Dispose();
            var type = ValnoLia.Documents.Client.Management.BinManager.DocumentTypeID;
            try
            {
                ValnoLia.Documents.Client.Management.BinManager.DocumentTypeID = 2;
                Assert.Equal(new[] { "Sales Floor" }, ValnoLia.Documents.Client.Management.BinManager.Bins.Select(b => b.BinName));
            }
            finally
            {
                ValnoLia.Documents.Client.Management.BinManager.DocumentTypeID = type;
            }
        }

        // J62 return to vendor, J64 adjustment:
        // the process's first step of its diagram, made and saved as the editor's Save does
        // (DocumentFactory.SaveWirelessDocument), is kept by the server and opens again.
        [Theory]
        [InlineData("ShowInventoryWorkCenterReturnToVendor", 8, 1, 10)]
        [InlineData("ShowInventoryWorkCenterInventoryAdjustment", 5, 1, 1)]
        public void ADocumentFromTheDiagramIsKeptAndOpensAgain(string action, int type, int sender, int receiver)
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire(action))
            {
                var diagram = Screens.Field<ProcessDiagramControl>(Assert.IsType<WorkCenterForm>(opened.Windows.Single()), "processDiagramControl");
                // The step's button lies in its box (the adjustments' own diagram places its buttons itself).
                Assert.True(Button(diagram, type).Parent.ClientRectangle.Contains(Button(diagram, type).Bounds), "the button lies in its box");
                var document = DocumentFactory.NewWirelessDocument(Button(diagram, type).Action.SystemDocumentType, out _);
                document.SenderID = sender;
                document.ReceiverID = receiver;
                using (var saved = Screens.While(() => DocumentFactory.SaveWirelessDocument(document)))
                    Assert.Empty(saved.Dialogs);
                var row = WasHost.Sql("SELECT DocumentTypeID, DocumentNumber, DocumentStatusID FROM inv_Documents WHERE ID = @ID", ("ID", document.ID.ToString())).Tables[0];
                Assert.Equal(type, Convert.ToInt32(row.Rows.Cast<System.Data.DataRow>().Single()["DocumentTypeID"]));
                var again = DocumentFactory.OpenDocument(document.ID);
                Assert.Equal(document.DocumentNumber, again.DocumentNumber);
                Assert.Equal(type, again.DocumentTypeID);
                Assert.Equal(sender, again.SenderID);
            }
        }

        // J64: a subtract adjustment's Import Shipment tool reads the chosen file's serials (a CSV file, one a row,
        // a header row too): a serial in the store's stock lands on its product's line, an unknown one is left
        // out; saved with the Save tool, the adjustment opens again with the line and its serial.
        [Fact]
        public void AnAdjustmentImportsTheShipmentFilesSerials()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType) VALUES (2266, 'ADJ-2266', 'Imported phone', 2)");
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity) VALUES (@Store, 1, 2266, 'IMP-2266-1', 1)", ("Store", LoggedOn.HomeStore));
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "shipment.csv");
            System.IO.File.WriteAllText(file, "Serial\nIMP-2266-1\nIMP-UNKNOWN\n");
            try
            {
                using (var center = Screens.Fire("ShowInventoryWorkCenterInventoryAdjustment"))
                {
                    var diagram = Screens.Field<ProcessDiagramControl>(center.Windows.Single(), "processDiagramControl");
                    var adjustment = (ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDocument)DocumentFactory.NewWirelessDocument(Button(diagram, 6).Action.SystemDocumentType, out _);
                    using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(adjustment)))
                    {
                        var viewer = editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                        // The file dialog is answered with the file, as typed into its name box and opened.
                        using (var imported = Screens.While(() => Tool(viewer, "Import Shipment"), dialog =>
                        {
                            var open = Screens.Descendants(dialog).OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                            if (open == null)
                                return false;
                            Screens.Descendants(dialog).OfType<System.Windows.Forms.ComboBox>().First(c => c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown).Text = file;
                            open.PerformClick();
                            return true;
                        }))
                            Assert.True(imported.Dialogs.Count == 1, string.Join(" / ", imported.Dialogs));
                        using (var saved = Screens.While(() => Tool(viewer, "Save")))
                            Assert.EndsWith("the document has been saved.", Assert.Single(saved.Dialogs));
                        var line = ((ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDocument)DocumentFactory.OpenDocument(adjustment.ID)).Details.Single();
                        Assert.Equal(2266, line.ProductID);
                        Assert.Equal(new[] { "IMP-2266-1" }, line.SerialList.Cast<ValnoLia.Documents.SerialProduct>().Select(x => x.Serial1));
                    }
                }
            }
            finally
            {
                System.IO.File.Delete(file);
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2266");
                WasHost.Sql("DELETE FROM ps_Products WHERE ID = 2266");
            }
        }

        // J61: a new purchase order's editor asks for its vendor in the vendor chooser (a FormBase dialog taken out
        // of the MDI area, where Mono's MDI window manager kept its handlers); the chosen vendor is the order's.
        // The editor's toolbar's Save keeps it on the server as a draft, which opens again with its vendor.
        [Fact]
        public void ANewOrdersEditorTakesTheChosenVendor()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var center = Screens.Fire("ShowInventoryWorkCenterPurchaseOrder"))
            {
                var diagram = Screens.Field<ProcessDiagramControl>(center.Windows.Single(), "processDiagramControl");
                var type = Button(diagram, 0).Action.SystemDocumentType;
                var order = DocumentFactory.NewWirelessDocument(type, out var locked);
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(order, type, locked), ChooseVendor))
                {
                    Assert.StartsWith(typeof(ValnoLia.Documents.UI.Components.VendorChooser.VendorChooserForm).FullName, Assert.Single(editor.Dialogs));
                    Assert.Equal(10, order.SenderID);
                    var form = Assert.IsType<WirelessDocumentSimpleForm>(editor.Windows.Single());
                    // It reads: its title, the chosen vendor and the store in their boxes, the bar's creation, user and
                    // status, and the lines grid's column headers below the grid's toolbar.
                    var viewer = Screens.Descendants(form).OfType<ValnoLia.Documents.UI.Components.Document.PO.POViewer>().Single();
                    Assert.Equal("Ordering Document #" + order.DocumentNumber + " New", form.Text);
                    Assert.Equal("Acme Phones Inc", Screens.Field<ValnoLia.Documents.UI.Controls.DictionaryComboControlEx>(viewer, "dictionaryComboControlSender").ComboEditor.Text);
                    Assert.Equal("Main Street", Screens.Field<ValnoLia.Documents.UI.Controls.DictionaryComboControlEx>(viewer, "dictionaryComboControlReceiver").ComboEditor.Text);
                    var bar = Screens.Descendants(viewer).OfType<ValnoLia.Documents.UI.Components.Document.Control.SectionLabelControl>().Single();
                    Assert.Matches("^Created: " + System.Text.RegularExpressions.Regex.Escape(DateTime.Today.ToString("d")) + " .*   User: manager   Status: New$", bar.Controls[0].Text);
                    var grid = Screens.Descendants(viewer).OfType<ValnoLia.Documents.UI.Components.Document.Control.Grid.POGrid>().Single();
                    var toolbar = grid.Parent.Controls.OfType<Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea>().Single(a => a.Dock == System.Windows.Forms.DockStyle.Top);
                    Assert.True(toolbar.Height > 0 && grid.Top >= toolbar.Bottom, "the grid's headers lie under its toolbar");
                    // Its blank line's Lookup cell takes a typed code (the grid, read-only as it is made, is editable once
                    // the viewer has the draft); the line is saved with its product, a blank one is dropped.
                    grid.ActiveCell = grid.Rows[0].Cells["Lookup"];
                    Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                    grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    using (Screens.While(() => grid.Rows[0].Cells["Lookup"].SetValue("500000000501", false)))
                        Assert.Equal(501, ((ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)order).Details[0].ProductID);
                    ((ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)order).Details[0].Quantity = 2;
                    var save = Screens.Descendants(viewer).OfType<System.Windows.Forms.ToolStrip>().SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(i => i.Text == "Save");
                    using (var saved = Screens.While(save.PerformClick))
                        Assert.StartsWith("System.Windows.Forms.MessageBox+MessageBoxForm: ", Assert.Single(saved.Dialogs));
                    Assert.True(form.IsDisposed);
                    // Kept with the total its editor shows (Mono's binding had written the total first bound back).
                    Assert.Equal(760m, Convert.ToDecimal(WasHost.Scalar("SELECT TotalAmount FROM inv_Documents WHERE ID = @ID", ("ID", order.ID.ToString()))));
                    var again = DocumentFactory.OpenDocument(order.ID);
                    Assert.Equal(1, again.DocumentStatusID);
                    Assert.Equal(10, again.SenderID);
                    Assert.Equal(501, ((ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)again).Details.Single().ProductID);
                    WasHost.Sql("DELETE FROM inv_Documents WHERE ID = @ID", ("ID", order.ID.ToString()));
                }
            }
        }

        // J61: a new order's editor closed with Save while the server cannot keep the order stays open.
        [Fact]
        public void ANewOrderSavedOnCloseStaysOpenWhenTheServerFails()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var center = Screens.Fire("ShowInventoryWorkCenterPurchaseOrder"))
            {
                var type = Button(Screens.Field<ProcessDiagramControl>(center.Windows.Single(), "processDiagramControl"), 0).Action.SystemDocumentType;
                var order = DocumentFactory.NewWirelessDocument(type, out var locked);
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(order, type, locked), ChooseVendor))
                {
                    var form = editor.Windows.OfType<WirelessDocumentSimpleForm>().Single();
                    WasHost.Sql("RENAME TABLE inv_Documents TO j61_Documents");
                    try
                    {
                        using (var closed = Screens.While(form.Close, d => d is ValnoLia.Documents.UI.Components.Document.Forms.SaveConfirmationForm && Pressed(d, "buttonSave_Click")))
                            Assert.StartsWith(typeof(ValnoLia.Documents.UI.Components.Document.Forms.SaveConfirmationForm).FullName, closed.Dialogs.First());
                        Assert.False(form.IsDisposed);
                    }
                    finally
                    {
                        WasHost.Sql("RENAME TABLE j61_Documents TO inv_Documents");
                    }
                    Screens.While(form.Close, d => d is ValnoLia.Documents.UI.Components.Document.Forms.SaveConfirmationForm && Pressed(d, "buttonNotSave_Click")).Dispose();
                }
            }
        }

        // A posted purchase order's Print tool shows its report (spOLRDocumentGetInfo: the order's
        // header and line), whose own Print puts them on the page.
        [Fact]
        public void APostedOrdersPrintToolShowsAndPrintsItsReport()
        {
            LoggedOn.As("manager", "manager-pass");
            var order = (ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(0), out _);
            order.SenderID = 10;
            order.ReceiverID = LoggedOn.HomeStore;
            var line = (ValnoLia.Documents.CommodityWirelessDetail)order.Details.AddNew();
            line.ProductID = 2402;
            line.Quantity = 2;
            order.DocumentStatusID = (int)ValnoLia.Documents.WirelessDocumentStatuses.edsPosted;
            try
            {
                using (Screens.While(() => DocumentFactory.SaveWirelessDocument(order)))
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(DocumentFactory.OpenDocument(order.ID))))
                using (var shown = Screens.While(() =>
                {
                    Tool(editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer, "Print");
                    Screens.Until(() => System.Windows.Forms.Application.OpenForms.OfType<ValnoLia.Documents.UI.Components.Document.PO.DocumentReport>().Any(r => r.Text.EndsWith(" #" + order.DocumentNumber)), "the report");
                }))
                {
                    Assert.Empty(shown.Dialogs);
                    var report = shown.Windows.OfType<ValnoLia.Documents.UI.Components.Document.PO.DocumentReport>().Single();
                    var header = (System.Data.DataTable)report.repViwer.LocalReport.DataSources.Single(d => d.Name == "dsDetData1").Value;
                    Assert.Equal("Acme Main Street", header.Rows[0]["SenderName"] + " " + header.Rows[0]["ReceiverName"]);
                    // The report's Print handler cancels the viewer's own print and opens the print
                    // dialog from its timer.
                    var answered = false;
                    var lines = ReceiptQueue.Printed(() => Screens.While(() =>
                    {
                        Tool(report, "Print");
                        Screens.Until(() => answered, "the print dialog");
                    }, dialog =>
                    {
                        Screens.Descendants(dialog).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "OK").PerformClick();
                        return answered = true;
                    }));
                    Assert.Contains("1 | 2402 | SF2402 | Flow screen guard | 2 | 0 | 0", lines);
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_Documents WHERE ID = @ID", ("ID", order.ID.ToString()));
            }
        }

        // A posted purchase order voided with its editor's Void tool (answered Void) reopens voided, and its Post is off.
        [Fact]
        public void AVoidedOrderReopensVoided()
        {
            LoggedOn.As("manager", "manager-pass");
            var order = DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(0), out _);
            order.SenderID = 10;
            order.ReceiverID = LoggedOn.HomeStore;
            order.DocumentStatusID = (int)ValnoLia.Documents.WirelessDocumentStatuses.edsPosted;
            Func<Screens.Opened, System.Windows.Forms.Control> viewer = e => e.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
            try
            {
                using (Screens.While(() => DocumentFactory.SaveWirelessDocument(order)))
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(DocumentFactory.OpenDocument(order.ID))))
                using (var voided = Screens.While(() => Tool(viewer(editor), "Void"),
                    d => d is ValnoLia.Documents.UI.Components.Document.Forms.VoidConfirmationForm && Pressed(d, "buttonVoid_Click")))
                    Assert.EndsWith("voided.", voided.Dialogs.Last());
                var again = DocumentFactory.OpenDocument(order.ID);
                Assert.Equal(5, again.DocumentStatusID);
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(again)))
                    Assert.False(Screens.Descendants(viewer(editor)).OfType<System.Windows.Forms.ToolStrip>().SelectMany(s => s.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(i => i.Text == "Post").Enabled);
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_Documents WHERE ID = @ID", ("ID", order.ID.ToString()));
            }
        }

        // J66/J60: a new receiving's parent chooser (semi-modal) lists the chosen vendor's open approval and takes it,
        // with the approval's line read back from the server; the receiving is kept with its creating date, vendor and
        // line and opens again with them; reopened in its editor, the draft is posted from its toolbar,
        // its line's quantity added to the store's stock, once; reopened posted, its line shows its approval's quantity
        // and number.
        [Fact]
        public void ANewReceivingsChooserTakesTheOpenApproval()
        {
            LoggedOn.As("manager", "manager-pass");
            var approval = DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(1), out _);
            approval.SenderID = 10;
            approval.ReceiverID = LoggedOn.HomeStore;
            var line = (ValnoLia.Documents.CommodityWirelessDetail)((ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)approval).Details.AddNew();
            line.ProductID = 2265;
            line.Quantity = 3;
            var type = WorkCenterDictionary.GetDocumentTypeForDocTypeID(2);
            var receiving = DocumentFactory.NewWirelessDocument(type, out var locked);
            receiving.SenderID = 10;
            receiving.ReceiverID = LoggedOn.HomeStore;
            try
            {
                using (Screens.While(() => DocumentFactory.SaveWirelessDocument(approval)))
                    WasHost.Sql("UPDATE inv_Documents SET DocumentStatusID = 2 WHERE ID = @ID", ("ID", approval.ID.ToString()));
                var chosen = false;
                var end = DateTime.Now.AddSeconds(30);
                var choose = new System.Windows.Forms.Timer { Interval = 50 };
                choose.Tick += (s, e) => chosen |= Choose(choose, approval.ID, end);
                choose.Start();
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(receiving, type, locked)))
                {
                    choose.Dispose();
                    Assert.True(chosen);
                    Assert.Empty(editor.Dialogs);
                    Assert.Equal(3, ((ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)receiving).Details.Single(d => d.ProductID == 2265).Quantity);
                    Assert.Equal(10, receiving.SenderID);
                    receiving.DocumentStatusID = 1; // a draft, as the viewer's Save saves it
                    using (var saved = Screens.While(() => DocumentFactory.SaveWirelessDocument(receiving)))
                        Assert.Empty(saved.Dialogs);
                    Assert.Equal(receiving.CreatingDate.Date, Convert.ToDateTime(WasHost.Scalar("SELECT CreatingDate FROM inv_Documents WHERE ID = @ID", ("ID", receiving.ID.ToString()))));
                    var again = (ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)DocumentFactory.OpenDocument(receiving.ID);
                    Assert.Equal(10, again.SenderID);
                    Assert.Equal(3, again.Details.Single(d => d.ProductID == 2265).Quantity);
                    // Saved again unchanged, it sends its header only: the kept line stays.
                    using (var resaved = Screens.While(() => DocumentFactory.SaveWirelessDocument(again)))
                        Assert.Empty(resaved.Dialogs);
                    Assert.Equal(3, ((ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)DocumentFactory.OpenDocument(receiving.ID)).Details.Single(d => d.ProductID == 2265).Quantity);
                    using (Screens.While(() => editor.Windows.Single().Close(), ChooseVendor))
                        Assert.True(editor.Windows.Single().IsDisposed);
                }
                // Reopened, the saved draft is editable (the manager holds the receiving's Modify Draft) and its toolbar's Post posts it
                // (a draft becomes posted, then saved): its line's quantity is the store's stock; saved posted again, it is not added again.
                Func<object> stock = () => WasHost.Scalar("SELECT SUM(Quantity) FROM inv_Stock WHERE ProductID = 2265 AND StoreID = @Store", ("Store", LoggedOn.HomeStore));
                Assert.Equal(DBNull.Value, stock());
                var draft = DocumentFactory.OpenDocument(receiving.ID);
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(draft)))
                {
                    var viewer = (WirelessDocumentViewerBase)editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                    Assert.False(viewer.ReadOnly);
                    using (var posted = Screens.While(() => Tool(viewer, "Post")))
                        Assert.EndsWith("has been posted.", Assert.Single(posted.Dialogs));
                }
                using (var posted = Screens.While(() => DocumentFactory.SaveWirelessDocument(draft)))
                    Assert.Empty(posted.Dialogs);
                Assert.Equal(3m, Convert.ToDecimal(stock()));
                Assert.Equal(1, Convert.ToInt32(WasHost.Scalar("SELECT BinID FROM inv_Stock WHERE ProductID = 2265"))); // the bin its editor shows, the type's default
                // Its approval, received in full, is closed.
                Assert.Equal(4, Convert.ToInt32(WasHost.Scalar("SELECT DocumentStatusID FROM inv_Documents WHERE ID = @ID", ("ID", approval.ID.ToString()))));
                // Reopened posted, its line shows the approval's quantity and number (POGrid's Approved Qty and Approval #).
                var received = ((ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)DocumentFactory.OpenDocument(receiving.ID)).Details.Single(d => d.ProductID == 2265);
                Assert.Equal(new object[] { 3, approval.DocumentNumber }, new object[] { received.ParentQuantity, received.ParentDocNumber });
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_Documents WHERE ID IN (@ID, @Receiving)", ("ID", approval.ID.ToString()), ("Receiving", receiving.ID.ToString()));
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2265");
            }
        }

        // The chooser, once its loader is done and the approval listed: its row, OK (Cancel when it is not listed in time).
        static bool Choose(System.Windows.Forms.Timer timer, Guid approval, DateTime end, int sender = 10)
        {
            var chooser = System.Windows.Forms.Application.OpenForms.OfType<ValnoLia.Documents.UI.Components.DocChooser.DocChooserForm>().FirstOrDefault(f => f.Visible);
            if (chooser == null || !Screens.Field<IAsyncResult>(chooser, "onLoads").IsCompleted || !Waited(chooser))
                return false;
            // The editor starts a new receiving with its combo's first vendor (POViewer.OnInitViewer): the approval's is chosen here.
            var vendors = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(chooser, "comboEditorSender");
            if (!Equals(vendors.Value, sender))
            {
                vendors.Value = sender;
                return false;
            }
            var row = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(chooser, "gridDocuments").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                .FirstOrDefault(r => Equals(r.Cells["DocHeaderId"].Value, approval));
            if (row == null && DateTime.Now < end)
                return false;
            timer.Stop();
            if (row == null)
                return !Pressed(chooser, "buttonCancel_Click");
            row.Selected = true;
            return Pressed(chooser, "buttonOK_Click");
        }

        // The vendor chooser's Acme, OK; the editor's close without saving.
        // J63: a new transfer request's editor is the logged-on store's to the store chosen in its store chooser;
        // with a line, its toolbar's Save keeps it, and it opens again with its stores and line.
        [Fact]
        public void AStoreTransferRequestIsKeptByItsEditorsSave()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var center = Screens.Fire("ShowInventoryWorkCenterStoreTransfer"))
            {
                var type = Button(Screens.Field<ProcessDiagramControl>(center.Windows.Single(), "processDiagramControl"), 20).Action.SystemDocumentType;
                var request = (ValnoLia.Documents.Processes.StoreTransfer.STDocument)DocumentFactory.NewWirelessDocument(type, out var locked);
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(request, type, locked), dialog =>
                {
                    Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(dialog, "gridStores").Rows[0].Selected = true;
                    return Pressed(dialog, "buttonOK_Click");
                }))
                {
                    var line = ValnoLia.Documents.DocumentFactory.NewSTDetail(request);
                    request.Details.Add(line);
                    line.ProductID = 503;
                    line.Quantity = 2;
                    var tools = Screens.Descendants(editor.Windows.Single()).OfType<ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl>().Single();
                    using (var saved = Screens.While(() => Screens.Call(tools, "ToolbarsManager_ToolClick", tools.ToolbarsManager,
                        new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.ToolbarsManager.Tools["Save"]))))
                        Assert.EndsWith("the document has been saved.", Assert.Single(saved.Dialogs));
                    var again = (ValnoLia.Documents.Processes.StoreTransfer.STDocument)DocumentFactory.OpenDocument(request.ID);
                    Assert.Equal(new[] { LoggedOn.HomeStore, 2, 2 }, new[] { again.SenderID, again.ReceiverID, again.Details.Single(d => d.ProductID == 503).Quantity });
                }
            }
        }

        // J63: a shipping from Mall, received at Main Street: its receiving's chooser takes it with the approved
        // quantity; posted from the toolbar, the stock is in the receiving's bin (the back room) and the shipping,
        // received in full, is closed (its chooser lists open and partly closed ones).
        [Fact]
        public void AReceivedShippingIsClosedAndItsStockInTheReceivingsBin()
        {
            LoggedOn.As("manager", "manager-pass");
            var approval = (ValnoLia.Documents.Processes.StoreTransfer.STDocument)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(21), out _);
            approval.SenderID = 2;
            approval.ReceiverID = LoggedOn.HomeStore;
            approval.Details.Add(ValnoLia.Documents.DocumentFactory.NewSTDetail(approval));
            approval.Details[0].ProductID = 503;
            approval.Details[0].Quantity = 3;
            var shipping = (ValnoLia.Documents.Processes.StoreTransfer.STDocument)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(22), out _);
            var type = WorkCenterDictionary.GetDocumentTypeForDocTypeID(23);
            var receiving = (ValnoLia.Documents.Processes.StoreTransfer.STDocument)DocumentFactory.NewWirelessDocument(type, out var locked);
            Func<object> stock = () => WasHost.Scalar("SELECT Quantity FROM inv_Stock WHERE StoreID = 1 AND BinID = 2 AND ProductID = 503");
            var before = Convert.ToInt32(stock());
            try
            {
                using (Screens.While(() => DocumentFactory.SaveWirelessDocument(approval))) { }
                DocumentFactory.CopyHeader(ref shipping, approval);
                DocumentFactory.AddParentDocument(ref shipping, approval);
                shipping.Details[0].Quantity = 2;
                shipping.DocumentStatusID = (int)ValnoLia.Documents.WirelessDocumentStatuses.edsPosted;
                using (Screens.While(() => DocumentFactory.SaveWirelessDocument(shipping))) { }
                var choose = new System.Windows.Forms.Timer { Interval = 50 };
                var end = DateTime.Now.AddSeconds(30);
                choose.Tick += (s, e) => Choose(choose, shipping.ID, end, 2);
                choose.Start();
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(receiving, type, locked)))
                {
                    choose.Dispose();
                    var line = receiving.Details.Single(d => d.ProductID == 503);
                    Assert.Equal(new[] { 2, 3 }, new[] { line.Quantity, line.ApprovedQty });
                    var bar = Screens.Descendants(editor.Windows.Single()).OfType<ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl>().Single();
                    using (var posted = Screens.While(() => Screens.Call(bar, "ToolbarsManager_ToolClick", bar.ToolbarsManager,
                        new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(bar.ToolbarsManager.Tools["Post"]))))
                        Assert.EndsWith("has been posted.", Assert.Single(posted.Dialogs));
                }
                Assert.Equal(before + 2, Convert.ToInt32(stock()));
                Assert.Equal(4, Convert.ToInt32(WasHost.Scalar("SELECT DocumentStatusID FROM inv_Documents WHERE ID = @ID", ("ID", shipping.ID.ToString()))));
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_Documents WHERE ID IN (@A, @S, @R)", ("A", approval.ID.ToString()), ("S", shipping.ID.ToString()), ("R", receiving.ID.ToString()));
                WasHost.Sql("UPDATE inv_Stock SET Quantity = @Q WHERE StoreID = 1 AND BinID = 2 AND ProductID = 503; DELETE FROM inv_Stock WHERE ProductID = 503 AND StoreID = 1 AND BinID <> 2", ("Q", before));
            }
        }

        static bool ChooseVendor(System.Windows.Forms.Form dialog)
        {
            if (dialog is ValnoLia.Documents.UI.Components.Document.Forms.SaveConfirmationForm)
                return Pressed(dialog, "buttonNotSave_Click");
            var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(dialog, "gridVendors");
            grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => Equals(r.Cells["BAN"].Value, 10)).Selected = true;
            return Pressed(dialog, "buttonOK_Click");
        }

        // J66: the document finder lists the server's documents of the chosen type and voids the selected one.
        // J69: its barcode tool is offered for a receiving.
        [Fact]
        public void TheFinderFindsAndVoidsADocument()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO inv_Documents (ID, DocumentTypeID, DocumentNumber, DocumentStatusID, SenderID, ReceiverID, CreatingDate, TotalAmount, SchemaName, Data, SavedTS) " +
                "VALUES ('0000000a-0000-0000-0000-000000000066', 0, '66', 2, 10, 1, NOW(), 12.5, 'OrderingSchema', '', NOW(3)), " +
                "('0000000a-0000-0000-0000-000000000069', 2, '69', 2, 10, 1, NOW(), 12.5, 'ReceivingSchema', '', NOW(3))");
            using (var opened = Screens.Fire("ShowDocumentFinder"))
            {
                var form = Assert.IsType<ValnoLia.Documents.UI.Components.DocFinder.DocFinderForm>(opened.Windows.Single());
                // The purchase orders' sender and receiver captions (their resource words).
                Assert.Equal("&Vendor &Store", Screens.Field<System.Windows.Forms.Control>(Screens.Field<System.Windows.Forms.Control>(form, "filterControlPO"), "labelSender").Text + " " +
                             Screens.Field<System.Windows.Forms.Control>(Screens.Field<System.Windows.Forms.Control>(form, "filterControlPO"), "labelReceiver").Text);
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridDocuments");
                using (var searched = Screens.While(() => Screens.Call(form, "buttonSearch_Click", null, null)))
                    Assert.Empty(searched.Dialogs);
                var row = grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => "66".Equals(r.Cells["DocNumber"].Value));
                // The Void button: its confirmation is answered Void, the success message closed.
                row.Selected = true;
                using (var voided = Screens.While(() => Screens.Call(form, "BtnVoidClick"),
                    d => d is ValnoLia.Documents.UI.Components.Document.Forms.VoidConfirmationForm && Pressed(d, "buttonVoid_Click")))
                    Assert.Equal(2, voided.Dialogs.Count);
                Assert.Equal(5, Convert.ToInt32(WasHost.Sql("SELECT DocumentStatusID FROM inv_Documents WHERE DocumentNumber = '66'").Tables[0].Rows[0][0]));
                var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "toolbarsManager").Tools;
                var types = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(Screens.Field<System.Windows.Forms.Control>(form, "filterControlPO"), "comboEditorDocTypes");
                types.SelectedItem = types.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => Equals(i.DataValue, 2));
                using (var searched = Screens.While(() => Screens.Call(form, "buttonSearch_Click", null, null)))
                    Assert.Empty(searched.Dialogs);
                grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => "69".Equals(r.Cells["DocNumber"].Value)).Selected = true;
                Screens.Call(form, "UpdateToolbar");
                Assert.True(tools["PrintBarcodes"].SharedProps.Enabled);
                WasHost.Sql("DELETE FROM inv_Documents WHERE DocumentNumber = '69'");
                form.Close();
            }
        }

        // J66: a keyword typed in the document finder and erased leaves its greyed hint, not a keyword: the search finds all.
        [Fact]
        public void AnErasedKeywordSearchesAll()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO inv_Documents (ID, DocumentTypeID, DocumentNumber, DocumentStatusID, SenderID, ReceiverID, CreatingDate, TotalAmount, SchemaName, Data, SavedTS) " +
                "VALUES ('0000000a-0000-0000-0000-000000000067', 0, '67', 2, 10, 1, NOW(), 12.5, 'OrderingSchema', '', NOW(3))");
            using (var opened = Screens.Fire("ShowDocumentFinder"))
            {
                var form = Assert.IsType<ValnoLia.Documents.UI.Components.DocFinder.DocFinderForm>(opened.Windows.Single());
                var keyword = Screens.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(Screens.Field<System.Windows.Forms.Control>(form, "filterControlPO"), "textEditorKeyword");
                Screens.Call(keyword, "OnEnter", EventArgs.Empty);
                keyword.Text = "67";
                keyword.Text = "";
                Screens.Call(keyword, "OnLeave", EventArgs.Empty);
                using (var searched = Screens.While(() => Screens.Call(form, "buttonSearch_Click", null, null)))
                    Assert.Empty(searched.Dialogs);
                WasHost.Sql("DELETE FROM inv_Documents WHERE DocumentNumber = '67'");
                Assert.Contains(Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridDocuments").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>(), r => "67".Equals(r.Cells["DocNumber"].Value));
                form.Close();
            }
        }

        // J62: the RMA reconciliation lists the vendor's open returned lines of the return type (a shipped
        // return's line), left out by a balance bound below its own; the line paid in full and posted, closing paid rows, is credited and closed at the
        // server and leaves the open list. A search without a vendor is refused.
        [Fact]
        public void AnRMALinePaidInFullIsPostedAndClosed()
        {
            LoggedOn.As("manager", "manager-pass");
            // The return types come with the work centers, as the RTV work center loads them.
            new ValnoLia.Documents.Client.Management.WorkCenterManager().GetWorkCenters();
            ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetInstance().ReloadDictionary("ReturnMethods");
            WasHost.Sql("REPLACE INTO inv_Documents (ID, DocumentTypeID, DocumentNumber, DocumentStatusID, SenderID, ReceiverID, CreatingDate, TotalAmount, SchemaName, Data, SavedTS) " +
                "VALUES ('0000000a-0000-0000-0000-000000000062', 10, '62', 4, 1, 10, NOW(), 40, 'ReturnShippingSchema', '', NOW(3))");
            WasHost.Sql("INSERT INTO inv_RMALines (DocumentID, RMANumber, ReturnTypeID, ESN, Cost, RestockingFee) VALUES ('0000000a-0000-0000-0000-000000000062', 'RMA-62', 1, '356000000000062', 40, 5)");
            using (var opened = Screens.Fire("ShowRMAReconciliation"))
            {
                var form = Assert.IsType<ValnoLia.Documents.UI.Components.Document.ReturnToVendor.RMAReconciliationScreen>(opened.Windows.Single());
                var vendors = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "cmbVendors");
                Assert.Equal("Acme Phones Inc", vendors.Text);
                vendors.SelectedIndex = -1;
                using (var refused = Screens.While(() => Screens.Call(form, "buttonSearch_Click", null, EventArgs.Empty)))
                    Assert.Contains("Please select a vendor.", refused.Dialogs.Single());
                vendors.Value = 10;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "cmbReturnType").Value = 1;
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridData");
                // A balance up to 30 leaves the line (35 to credit) out.
                var balanceTo = Screens.Field<Infragistics.Win.UltraWinEditors.UltraCurrencyEditor>(form, "currencyEditorBalanceTo");
                balanceTo.Value = 30m;
                using (var searched = Screens.While(() => Screens.Call(form, "buttonSearch_Click", null, EventArgs.Empty)))
                    Assert.Empty(searched.Dialogs);
                Assert.Empty(grid.Rows);
                balanceTo.ValueObject = null;
                using (var searched = Screens.While(() => Screens.Call(form, "buttonSearch_Click", null, EventArgs.Empty)))
                    Assert.Empty(searched.Dialogs);
                Assert.Equal("RMA-62", grid.Rows.Single().Cells["RMANumber"].Value);
                var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "toolbarsManager");
                Screens.Call(form, "toolbarsManager_ToolClick", tools, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.Tools["ShipAll"]));
                Assert.Equal(35m, grid.Rows.Single().Cells["PaymentCredit"].Value);
                using (var posted = Screens.While(() => Screens.Call(form, "toolbarsManager_ToolClick", tools, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.Tools["Post"])),
                    d => { if (!(d is ValnoLia.Documents.UI.Components.Document.ReturnToVendor.Forms.PostForm)) return false; d.DialogResult = System.Windows.Forms.DialogResult.OK; return true; }))
                    Assert.Equal(2, posted.Dialogs.Count);
                Assert.Empty(grid.Rows);
            }
            var line = WasHost.Sql("SELECT Paid, PaymentStatusID FROM inv_RMALines WHERE RMANumber = 'RMA-62'").Tables[0].Rows[0];
            Assert.Equal(35m, Convert.ToDecimal(line["Paid"]));
            Assert.Equal(4, Convert.ToInt32(line["PaymentStatusID"]));
        }

        // J62: a return to vendor through its editors' toolbar Post: a request for Acme with a line, then an
        // approval and a shipping, each opened on the step before it chosen in its parent chooser, with its line.
        [Fact]
        public void AReturnGoesFromRequestThroughApprovalToShipping()
        {
            LoggedOn.As("manager", "manager-pass");
            var made = new List<Guid>();
            try
            {
                foreach (var id in new[] { 8, 9, 10 })
                {
                    var type = WorkCenterDictionary.GetDocumentTypeForDocTypeID(id);
                    var document = (ValnoLia.Documents.Processes.ReturnToVendor.ReturnDocument)DocumentFactory.NewWirelessDocument(type, out var locked);
                    var end = DateTime.Now.AddSeconds(30);
                    var choose = new System.Windows.Forms.Timer { Interval = 50, Enabled = made.Count > 0 };
                    choose.Tick += (s, e) =>
                    {
                        // The parent chooser's row of the step before, OK.
                        var chooser = System.Windows.Forms.Application.OpenForms.OfType<ValnoLia.Documents.UI.Components.DocChooser.DocChooserForm>().FirstOrDefault(f => f.Visible);
                        var row = chooser == null ? null : Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(chooser, "gridDocuments").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                            .FirstOrDefault(r => Equals(r.Cells["DocHeaderId"].Value, made.Last()));
                        if (chooser == null || !Waited(chooser) || row == null && DateTime.Now < end)
                            return;
                        choose.Stop();
                        if (row != null)
                            row.Selected = true;
                        Pressed(chooser, row != null ? "buttonOK_Click" : "buttonCancel_Click");
                    };
                    using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(document, type, locked), ChooseVendor))
                    {
                        choose.Dispose();
                        Assert.Equal(10, document.ReceiverID);
                        if (made.Count == 0)
                        {
                            var line = ValnoLia.Documents.DocumentFactory.NewReturnDetail(document);
                            document.Details.Add(line);
                            line.ProductID = 503;
                            line.Quantity = 1;
                        }
                        Assert.Equal(1, document.Details.Single(d => d.ProductID == 503).Quantity);
                        var bar = Screens.Descendants(editor.Windows.Single()).OfType<ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl>().Single();
                        using (var posted = Screens.While(() => Screens.Call(bar, "ToolbarsManager_ToolClick", bar.ToolbarsManager,
                            new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(bar.ToolbarsManager.Tools["Post"]))))
                            Assert.EndsWith("has been posted.", Assert.Single(posted.Dialogs));
                    }
                    made.Add(document.ID);
                    Assert.Equal(id, Convert.ToInt32(WasHost.Scalar("SELECT DocumentTypeID FROM inv_Documents WHERE ID = @ID AND DocumentStatusID > 1", ("ID", document.ID.ToString()))));
                }
            }
            finally
            {
                foreach (var id in made)
                    WasHost.Sql("DELETE FROM inv_Documents WHERE ID = @ID; DELETE FROM inv_RMALines WHERE DocumentID = @ID", ("ID", id.ToString()));
            }
        }

        // J62: a return shipment posted (the viewer's post: a draft becomes posted, then saved) takes its line's
        // quantity out of the sending store's stock and awaits the vendor's credit for it; saved posted again, it takes nothing more.
        [Fact]
        public void AShippedReturnLeavesTheStockOnce()
        {
            LoggedOn.As("manager", "manager-pass");
            var shipment = (ValnoLia.Documents.Processes.ReturnToVendor.ReturnShipping)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(10), out _);
            shipment.SenderID = LoggedOn.HomeStore;
            shipment.ReceiverID = 10;
            shipment.RMANumber = "RMA-2262";
            var line = ValnoLia.Documents.DocumentFactory.NewReturnDetail(shipment);
            shipment.Details.Add(line);
            line.ProductID = 2262;
            line.Quantity = 2;
            line.Cost = 10;
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Quantity) VALUES (@Store, 1, 2262, 5)", ("Store", LoggedOn.HomeStore));
            try
            {
                shipment.DocumentStatusID = (int)ValnoLia.Documents.WirelessDocumentStatuses.edsPosted;
                for (var i = 0; i < 2; i++)
                    using (var posted = Screens.While(() => DocumentFactory.SaveWirelessDocument(shipment)))
                        Assert.Empty(posted.Dialogs);
                Assert.Equal(3, Convert.ToInt32(WasHost.Scalar("SELECT SUM(Quantity) FROM inv_Stock WHERE ProductID = 2262")));
                Assert.Equal(20m, Convert.ToDecimal(WasHost.Scalar("SELECT SUM(Cost) FROM inv_RMALines WHERE RMANumber = 'RMA-2262'")));
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_RMALines WHERE RMANumber = 'RMA-2262'");
                WasHost.Sql("DELETE FROM inv_Documents WHERE ID = @ID", ("ID", shipment.ID.ToString()));
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2262");
            }
        }

        // J65: a new count picks its reconciliation type and bins, locks the store's stock at the server and
        // lists the stock as its lines (its editor's grid shows them, with no error box); a second count is
        // refused while the stock is locked. Counted and posted with the Post tool, the line's counted quantity
        // is the store's stock and the lock is released; a new reconciliation chooses the count and takes its line.
        [Fact]
        public void ACountLocksListsAndReconcilesTheStoresStock()
        {
            Counting((count, editor, diagram) =>
            {
                Assert.Equal(2, editor.Dialogs.Count);
                Assert.StartsWith(typeof(ValnoLia.Documents.UI.Components.Document.InvAdjustment.Forms.SelectReconciliationTypeForm).FullName, editor.Dialogs[0]);
                Assert.Equal(4, count.Details.Single(d => d.ProductID == 2265).Quantity);
                var grid = editor.Windows.SelectMany(Screens.Descendants).OfType<ValnoLia.Documents.UI.Components.Document.Control.Grid.InvCountGrid>().Single();
                Assert.Contains(grid.Rows, r => Equals(r.Cells["ProductID"].Value, 2265));
                Assert.Equal(count.LockID, Convert.ToInt32(WasHost.Sql("SELECT LockID FROM inv_StockLocks WHERE LocationID = @Store AND Released = 0 AND ReconciliationTypeID = 1",
                    ("Store", LoggedOn.HomeStore)).Tables[0].Rows[0][0]));
                var second = DocumentFactory.NewWirelessDocument(Button(diagram, 14).Action.SystemDocumentType, out _);
                using (var refused = Screens.While(() => DocumentFactory.OpenDocumentEditor(second), Answer))
                {
                    Assert.Contains(refused.Dialogs, d => d.StartsWith("System.Windows.Forms.MessageBox"));
                    Assert.Empty(refused.Windows.Where(w => !w.IsDisposed));
                }
                count.Details.Single(d => d.ProductID == 2265).BackQuantity = 3;
                var viewer = (ValnoLia.Documents.UI.Components.Document.InvAdjustment.InvCountViewer)editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                using (var posted = Screens.While(() => Tool(viewer, "Post"), Answer))
                    Assert.EndsWith("the document has been posted.", Assert.Single(posted.Dialogs));
                Assert.Equal(2, Convert.ToInt32(WasHost.Sql("SELECT DocumentStatusID FROM inv_Documents WHERE ID = @ID", ("ID", count.ID.ToString())).Tables[0].Rows[0][0]));
                Assert.Equal(3, Convert.ToInt32(WasHost.Sql("SELECT Quantity FROM inv_Stock WHERE ProductID = 2265").Tables[0].Rows[0][0]));
                Assert.Equal(1, Convert.ToInt32(WasHost.Sql("SELECT Released FROM inv_StockLocks WHERE LockID = @LockID", ("LockID", count.LockID)).Tables[0].Rows[0][0]));
                var type = Button(diagram, 16).Action.SystemDocumentType;
                var reconciliation = (ValnoLia.Documents.Processes.InvAdjustment.InvReconciliation)DocumentFactory.NewWirelessDocument(type, out var locked);
                var chosen = false;
                var end = DateTime.Now.AddSeconds(30);
                var choose = new System.Windows.Forms.Timer { Interval = 50 };
                choose.Tick += (s, e) => chosen |= Choose(choose, count.ID, end, LoggedOn.HomeStore);
                choose.Start();
                using (Screens.While(() => DocumentFactory.OpenDocumentEditor(reconciliation, type, locked)))
                    choose.Dispose();
                Assert.True(chosen);
                Assert.Equal(3, reconciliation.Details.Single(d => d.ProductID == 2265).BackQuantity);
            });
        }

        // J65: in a scanning count (it starts empty), a product typed into the lookup lands on its line with
        // the store's stock the server gives; typed again, it is refused as already listed. Closed unsaved (the
        // save confirmation's Don't save), the count releases its stock lock.
        [Fact]
        public void ACountClosedUnsavedReleasesTheLock()
        {
            Counting((count, editor, diagram) =>
            {
                var viewer = (ValnoLia.Documents.UI.Components.Document.InvAdjustment.InvCountViewer)editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                Assert.Empty(count.Details);
                using (var scanned = Screens.While(() => Screens.Call(viewer, "InvokeLookupComponent", "CNT-2265"), Answer))
                    Assert.Empty(scanned.Dialogs);
                Assert.Equal(4, count.Details.Single(d => d.ProductID == 2265).Quantity);
                using (var again = Screens.While(() => Screens.Call(viewer, "InvokeLookupComponent", "CNT-2265"), Answer))
                    Assert.Contains(again.Dialogs, d => d.StartsWith("System.Windows.Forms.MessageBox"));
                Assert.Single(count.Details, d => d.ProductID == 2265);
                using (var closed = Screens.While(() => editor.Windows.Single().Close(),
                    d => d is ValnoLia.Documents.UI.Components.Document.Forms.SaveConfirmationForm && Pressed(d, "buttonNotSave_Click")))
                    Assert.Single(closed.Dialogs);
                Assert.True(editor.Windows.Single().IsDisposed);
                Assert.Equal(1, Convert.ToInt32(WasHost.Sql("SELECT Released FROM inv_StockLocks WHERE LockID = @LockID", ("LockID", count.LockID)).Tables[0].Rows[0][0]));
            }, true);
        }

        // J65: a blind count's scan of a product's UPC lands on the product's line with the store's stock the server gives.
        [Fact]
        public void ABlindCountFindsTheScannedProduct()
        {
            var blind = cfg.core.ConfigurationParameterManager.GetByName("InvAdjustment.BlindCount");
            var environment = MelreVex.Wireless.Client.Config.GetLocalEnvironment();
            var kept = environment.GetConfigurationParameter(blind);
            environment.SetConfigurationParameter(blind, true);
            try
            {
                Counting((count, editor, diagram) =>
                {
                    var viewer = (ValnoLia.Documents.UI.Components.Document.InvAdjustment.InvCountViewer)editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                    using (var scanned = Screens.While(() => Screens.Call(viewer, "InvokeLookupComponent", "CNT-2265"), Answer))
                        Assert.Empty(scanned.Dialogs);
                    Assert.Equal(4, count.Details.Single(d => d.ProductID == 2265).Quantity);
                }, true);
            }
            finally
            {
                environment.SetConfigurationParameter(blind, kept);
            }
        }

        // J65, J64: a scanned count's line (no bin of its own) counted 2 and posted with the Post tool leaves 2 where 4
        // were; that stock taken away, an Add adjustment of 2 (its line has no bin) makes the store's row in its first bin,
        // and it and a Subtract of 1, posted with their editors' Post tool, move the stock by as much;
        // each posted again with a line of 1 added moves that line's stock once, and posted again unchanged moves nothing;
        // a line deleted from the kept draft or the posted adjustment stays gone, the posted one's stock back.
        [Fact]
        public void CountsAndAdjustmentsMoveTheStock()
        {
            Counting((count, editor, diagram) =>
            {
                var viewer = (ValnoLia.Documents.UI.Components.Document.InvAdjustment.InvCountViewer)editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                using (Screens.While(() => Screens.Call(viewer, "InvokeLookupComponent", "CNT-2265"), Answer))
                    count.Details.Single(d => d.ProductID == 2265).BackQuantity = 2;
                using (var posted = Screens.While(() => Tool(viewer, "Post"), Answer))
                    Assert.EndsWith("the document has been posted.", Assert.Single(posted.Dialogs));
                Assert.Equal(2, Convert.ToInt32(WasHost.Scalar("SELECT SUM(Quantity) FROM inv_Stock WHERE ProductID = 2265")));
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2265");
                foreach (var (type, quantity, stock, again) in new[] { (5, 2, 2, 3), (6, 1, 1, 0) })
                {
                    var adjustment = (ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDocument)DocumentFactory.NewWirelessDocument(Button(diagram, type).Action.SystemDocumentType, out _);
                    var line = ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDetail.NewInvAdjustmentDetail((ValnoLia.Documents.Processes.DocumentTypes)type);
                    adjustment.Details.Add(line);
                    line.ProductID = 2265;
                    line.Quantity = quantity;
                    // A second line of 1, kept with the draft, deleted and saved again, is gone when the draft is reopened, whose post
                    // moves the first line's stock alone.
                    var dropped = ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDetail.NewInvAdjustmentDetail((ValnoLia.Documents.Processes.DocumentTypes)type);
                    adjustment.Details.Add(dropped);
                    dropped.ProductID = 2265;
                    dropped.Quantity = 1;
                    foreach (var delete in new[] { false, true })
                    {
                        if (delete)
                            adjustment.Details.Remove(dropped);
                        using (var saved = Screens.While(() => DocumentFactory.SaveWirelessDocument(adjustment)))
                            Assert.Empty(saved.Dialogs);
                    }
                    adjustment = (ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDocument)DocumentFactory.OpenDocument(adjustment.ID);
                    Assert.Equal(new[] { line.ID }, adjustment.Details.Select(d => d.ID));
                    using (var adjusting = Screens.While(() => DocumentFactory.OpenDocumentEditor(adjustment)))
                    using (var posted = Screens.While(() => Tool(adjusting.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer, "Post"), Answer))
                        Assert.EndsWith("the document has been posted.", Assert.Single(posted.Dialogs));
                    Assert.Equal(stock, Convert.ToInt32(WasHost.Scalar("SELECT SUM(Quantity) FROM inv_Stock WHERE ProductID = 2265")));
                    Assert.Equal("Sales floor", WasHost.Scalar("SELECT b.Name FROM inv_Stock s JOIN inv_Bins b ON b.ID = s.BinID WHERE s.ProductID = 2265"));
                    var added = ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDetail.NewInvAdjustmentDetail((ValnoLia.Documents.Processes.DocumentTypes)type);
                    adjustment.Details.Add(added);
                    added.ProductID = 2265;
                    added.Quantity = 1;
                    for (var i = 0; i < 2; i++)
                        using (var reposted = Screens.While(() => DocumentFactory.SaveWirelessDocument(adjustment)))
                            Assert.Empty(reposted.Dialogs);
                    Assert.Equal(again, Convert.ToInt32(WasHost.Scalar("SELECT SUM(Quantity) FROM inv_Stock WHERE ProductID = 2265")));
                    // The added line deleted from the posted adjustment and saved takes its 1 back, and stays gone when it is reopened.
                    adjustment.Details.Remove(added);
                    using (var removed = Screens.While(() => DocumentFactory.SaveWirelessDocument(adjustment)))
                        Assert.Empty(removed.Dialogs);
                    Assert.Equal(stock, Convert.ToInt32(WasHost.Scalar("SELECT SUM(Quantity) FROM inv_Stock WHERE ProductID = 2265")));
                    Assert.Equal(new[] { line.ID }, ((ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDocument)DocumentFactory.OpenDocument(adjustment.ID)).Details.Select(d => d.ID));
                }
                // An Add adjustment's line picked in the Products & Services finder (its add row's Lookup button, the
                // case searched and selected) takes the case's cost, as a typed code's line does, and the posted total follows it.
                var picking = (ValnoLia.Documents.Processes.InvAdjustment.InvAdjustmentDocument)DocumentFactory.NewWirelessDocument(Button(diagram, 5).Action.SystemDocumentType, out _);
                using (var pickingEditor = Screens.While(() => DocumentFactory.OpenDocumentEditor(picking)))
                {
                    var pickingViewer = pickingEditor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                    var lines = Screens.Descendants(pickingViewer).OfType<ValnoLia.Documents.UI.Components.Document.Control.Grid.InvAdjAddGrid>().Single();
                    using (var finder = Screens.While(() => Screens.Call(lines, "OnClickCellButton", new Infragistics.Win.UltraWinGrid.CellEventArgs(lines.Rows.TemplateAddRow.Cells["Lookup"]))))
                    {
                        var manager = finder.Windows.Single(w => w.GetType().Name == "ProductManager");
                        Screens.Field<System.Windows.Forms.Control>(manager, "txtSearch").Text = "Counted case";
                        Screens.Call(manager, "btnSearch_Click", null, EventArgs.Empty);
                        var products = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(manager, "dgProducts");
                        products.ActiveRow = products.Rows.Single();
                        products.Rows[0].Selected = true;
                        using (var chosen = Screens.While(() => Screens.Call(manager, "btnSelect_Click", null, EventArgs.Empty)))
                            Assert.Empty(chosen.Dialogs);
                    }
                    var pickedLine = picking.Details.Single();
                    Assert.Equal(7m, pickedLine.Cost);
                    pickedLine.Quantity = 2;
                    using (var posted = Screens.While(() => Tool(pickingViewer, "Post"), Answer))
                        Assert.EndsWith("the document has been posted.", Assert.Single(posted.Dialogs));
                    Assert.Equal(14m, Convert.ToDecimal(WasHost.Scalar("SELECT TotalAmount FROM inv_Documents WHERE ID = @ID", ("ID", picking.ID.ToString()))));
                }
            }, true);
        }

        // J65, J67: the rows' Galaxy Phone scanned into a count opens its serial window with its serial's column; Cancel closes it.
        [Fact]
        public void ACountsSerialWindowClosesOnCancel()
        {
            Counting((count, editor, diagram) =>
            {
                var viewer = editor.Windows.OfType<WirelessDocumentSimpleForm>().Single().ContainerControl.Viewer;
                using (Screens.While(() => Screens.Call(viewer, "InvokeLookupComponent", "500000000501"), Answer))
                {
                    var screen = System.Windows.Forms.Application.OpenForms.OfType<ValnoLia.Documents.SerialInventoryScanner.SerialScannerScreen>().Single();
                    Assert.Contains(screen.Grid.DisplayLayout.Bands[0].Columns, c => c.Key == "Serial");
                    Screens.Field<System.Windows.Forms.Button>(screen, "btnCancel").PerformClick();
                    Assert.True(screen.IsDisposed);
                }
            }, true);
        }

        // A new check-list count (or, scanning, an empty one) of the store's stock of one case, opened in its editor.
        static void Counting(Action<ValnoLia.Documents.Processes.InvAdjustment.InvCount, Screens.Opened, ProcessDiagramControl> run, bool scanning = false)
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("UPDATE inv_StockLocks SET Released = 1 WHERE LocationID = @Store", ("Store", LoggedOn.HomeStore));
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType, ProductCost) VALUES (2265, 'CNT-2265', 'Counted case', 3, 7)");
            WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2265");
            // A posted count sets every line's stock, the uncounted ones to 0: the store's stock is kept to be put back.
            WasHost.Sql("DROP TABLE IF EXISTS j65_Stock");
            WasHost.Sql("CREATE TABLE j65_Stock AS SELECT * FROM inv_Stock");
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Quantity) VALUES (@Store, 1, 2265, 4)", ("Store", LoggedOn.HomeStore));
            var mode = cfg.core.ConfigurationParameterManager.GetByName("InvAdjustment.FillInMode_Scanning");
            var environment = MelreVex.Wireless.Client.Config.GetLocalEnvironment();
            var kept = environment.GetConfigurationParameter(mode);
            environment.SetConfigurationParameter(mode, scanning);
            using (var center = Screens.Fire("ShowInventoryWorkCenterInventoryAdjustment"))
            try
            {
                var diagram = Screens.Field<ProcessDiagramControl>(center.Windows.Single(), "processDiagramControl");
                var count = (ValnoLia.Documents.Processes.InvAdjustment.InvCount)DocumentFactory.NewWirelessDocument(Button(diagram, 14).Action.SystemDocumentType, out _);
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(count), Answer))
                    run(count, editor, diagram);
            }
            finally
            {
                environment.SetConfigurationParameter(mode, kept);
                // The counted stock is this test's own: the stock lists of later tests show the stock as it was.
                WasHost.Sql("DELETE FROM inv_Stock");
                WasHost.Sql("INSERT INTO inv_Stock SELECT * FROM j65_Stock");
                WasHost.Sql("DROP TABLE j65_Stock");
            }
        }

        // The count's dialogs: the reconciliation type with all bins (its close is refused while none is
        // checked: the test waits for the bins, and disposes a form that would stay), the warning OK.
        static bool Answer(System.Windows.Forms.Form dialog)
        {
            if (dialog is ValnoLia.Documents.UI.Components.Document.InvAdjustment.Forms.SelectReconciliationTypeForm)
            {
                var bins = Screens.Field<ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl>(dialog, "multiBins");
                for (var waited = 0; bins.IsNoneItemsChecked && waited < 200; waited++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                if (bins.IsNoneItemsChecked)
                {
                    dialog.Dispose();
                    return true;
                }
            }
            dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
            return true;
        }

        // A click of the editor's toolbar tool that reads the text.
        static void Tool(System.Windows.Forms.Control viewer, string text) =>
            Screens.Descendants(viewer).OfType<System.Windows.Forms.ToolStrip>().SelectMany(s => s.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(i => i.Text == text).PerformClick();

        // The chooser's own Load pumps messages before its caller waits for it (DoSemiModal hooks its
        // close after showing it): it is answered once that wait has begun, as a user can answer it.
        static bool Waited(System.Windows.Forms.Form chooser) =>
            (bool)typeof(ValnoLia.Documents.UI.Core.FormBase).GetField("locked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(chooser);

        static bool Pressed(System.Windows.Forms.Form dialog, string click)
        {
            Screens.Call(dialog, click, null, EventArgs.Empty);
            return true;
        }

        // The diagram's button of a document type (a process with its own diagram control keeps
        // its buttons there).
        static DiagramButtonControl Button(ProcessDiagramControl diagram, int type)
        {
            var custom = (ValnoLia.Documents.UI.Components.WorkCenter.Diagrams.DiagramControlBase)typeof(ProcessDiagramControl)
                .GetProperty("CustomDiagramControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(diagram);
            IEnumerable<DiagramButtonControl> buttons = custom != null ? (IEnumerable<DiagramButtonControl>)custom.Buttons.Values : Screens.Field<Dictionary<ClientAction, DiagramButtonControl>>(diagram, "action2button").Values;
            return buttons.Single(b => b.Action.SystemDocumentType.ID == type);
        }
    }
}
