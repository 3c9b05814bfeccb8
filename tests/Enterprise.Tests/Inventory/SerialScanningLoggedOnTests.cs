using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Components.WorkCenter;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J67: a receiving's serial product line opens 095's serial scanner from the receiving's grid (POGrid, its
    // line's quantity) with its purchase order driver: the screen takes the product's serial field and stock from
    // the server, a serial already in stock is refused (its message answered), a new one is checked there and
    // lands on the line when the screen is confirmed.
    public class SerialScanningLoggedOnTests
    {
        [Fact]
        public void AReceivedSerialIsCheckedAndLandsOnTheLine()
        {
            LoggedOn.As("manager", "manager-pass");
            refusals.Clear();
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType) VALUES (2267, 'SER-2267', 'Scanned phone', 2)");
            WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2267");
            WasHost.Sql("INSERT INTO inv_ProductSerialInfo (ProductID, SerialID, Label, IsPrimary, Description) VALUES (2267, UUID(), 'IMEI', 1, 'IMEI')");
            WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2267");
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity) VALUES (@Store, 1, 2267, 'IMEI-OLD-2267', 1)", ("Store", LoggedOn.HomeStore));
            var receiving = (PurchaseOrderReceiving)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(2), out _);
            receiving.SenderID = 10;
            receiving.ReceiverID = LoggedOn.HomeStore;
            receiving.DocumentStatusID = 1; // a draft, as the editor saves it
            // Its line is kept with a quantity: a draft's line of none is sent as a removed one (041 WirelessDetail.OperationType 3).
            var line = (ValnoLia.Documents.CommodityWirelessDetail)receiving.Details.AddNew();
            line.ProductID = 2267;
            line.Quantity = 1;
            try
            {
                using (var saved = Screens.While(() => DocumentFactory.SaveWirelessDocument(receiving)))
                    Assert.Empty(saved.Dialogs);
                using (var editor = Screens.While(() => DocumentFactory.OpenDocumentEditor(receiving.ID)))
                {
                    Assert.Empty(editor.Dialogs);
                    var grid = Screens.Descendants(editor.Windows.Single()).OfType<POGrid>().Single();
                    var row = grid.Rows.Cast<UltraGridRow>().Single(r => Equals(r.Cells["ProductID"].Value, 2267));
                    // The line's quantity, as typed: the grid opens the scanner semi-modal in the editor (FormBase.ShowModal).
                    Assert.Empty(Screens.While(() => row.Cells["Quantity"].SetValue(1, false)).Dialogs);
                    Scan(Application.OpenForms.OfType<SerialScannerScreen>().Single());
                    Assert.Equal("IMEI-NEW-2267", grid.Document.Details.Single(d => d.ProductID == 2267).SerialList.Cast<ValnoLia.Documents.SerialProduct>().Single().Serial1);
                    Assert.Single(refusals);
                    using (Screens.While(() => editor.Windows.Single().Close(), NotSaved))
                        Assert.True(editor.Windows.Single().IsDisposed);
                }
            }
            finally
            {
                // The product, its stocked serial and the receiving are this test's own: the product and stock lists of later tests don't show them.
                WasHost.Sql("DELETE FROM inv_Documents WHERE ID = @ID", ("ID", receiving.ID.ToString()));
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2267");
                WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2267");
                WasHost.Sql("DELETE FROM ps_Products WHERE ID = 2267");
            }
        }

        // The editor's close: its save confirmation's Don't save.
        static bool NotSaved(Form dialog)
        {
            Screens.Call(Assert.IsType<ValnoLia.Documents.UI.Components.Document.Forms.SaveConfirmationForm>(dialog), "buttonNotSave_Click", null, EventArgs.Empty);
            return true;
        }

        // J63: 077's store transfer (the ShowStoreTransfer action's list, its New tool) looks up the
        // serialized product's code typed on a Transfer Out line and opens 077's SerialInventoryScanner
        // on the sending store's stock; the serial scanned and confirmed is the line's, its quantity
        // and cost those of the store's description of it. Saved under a number another transfer has it asks to take the
        // next free one (not taken: not saved); under a free one the header, line and serial are kept and read back, and
        // the manager's search lists the transfer.
        [Fact]
        public void AStoreTransferTakesTheScannedSerial()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType, TaxCode, IsTaxable, RetailSalePrice) VALUES (2274, 'SER-2274', 'Transfer phone', 2, 1, 0, 150)");
            WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2274");
            WasHost.Sql("INSERT INTO inv_ProductSerialInfo (ProductID, SerialID, Label, IsPrimary, Description) VALUES (2274, UUID(), 'IMEI', 1, 'IMEI')");
            WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2274");
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial) VALUES (@Store, 1, 2274, 'ST-2274-A')", ("Store", LoggedOn.HomeStore));
            try
            {
                using (var opened = Screens.Fire("ShowStoreTransfer"))
                {
                    var manager = opened.Windows.OfType<MelreVex.Manage.StoreTransfer.StoreTransferManager>().Single();
                    var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(manager, "ultraToolbarsManager1");
                    using (var made = Screens.While(() => Screens.Call(manager, "ultraToolbarsManager1_ToolClick", tools, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.Tools["New"]))))
                    {
                        var transfer = made.Windows.OfType<MelreVex.Manage.StoreTransfer.StoreTransfer>().Single();
                        var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(transfer, "ultraGrid_TransferOut");
                        grid.ActiveRow = grid.Rows[0];
                        grid.Rows[0].Cells["LookUp"].Value = "2274";
                        // Leaving the typed cell looks it up (the grid's BeforeCellDeactivate, which
                        // asks for the grid's focus: Xvfb gives none).
                        using (var looked = Screens.While(() => Screens.Call(transfer, "LookupDetOutProductByUPC", "2274")))
                        {
                            var scanner = looked.Windows.OfType<WirelessClient.Manage.Inventory.SerialInventoryScanner>().Single();
                            var items = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(scanner, "dgItems");
                            Screens.Call(scanner, "txtQuantity_Leave", null, EventArgs.Empty);
                            items.ActiveRow = items.Rows[0];
                            items.ActiveCell = items.Rows[0].Cells["Serial"];
                            items.Rows[0].Cells["Serial"].SetValue("ST-2274-A", false);
                            using (var ok = Screens.While(() => Screens.Call(scanner, "btnOK_Click1", null, EventArgs.Empty)))
                                Assert.Empty(ok.Dialogs);
                            Assert.True(scanner.IsDisposed);
                        }
                        var line = (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails)Screens.Field<MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader>(transfer, "_StoreTransferHeader").StoreOutDetails[0];
                        Assert.Equal(new object[] { "2274", 1, 150m, "ST-2274-A" }, new object[] { line.Lookup, line.Quantity, line.Cost,
                            line.Serials.Cast<MelreVex.Wireless.Business.StoreTransfer.OutDetails_SerialStock>().Single().Serial1 });
                        // The receiving store, as picked in its list (the only other store).
                        Screens.Field<ComboBox>(transfer, "cmbStoreIn").SelectedIndex = 0;
                        // A number another transfer has: the save offers the next free one, and stops when it is not taken.
                        WasHost.Sql("INSERT INTO inv_StoreTransfers (Document_number, StoreOut, StoreIn) VALUES ('T2274', @Store, @Store)", ("Store", LoggedOn.HomeStore));
                        Screens.Field<TextBox>(transfer, "textBox_STNumber").Text = "T2274";
                        Screens.Field<MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader>(transfer, "_StoreTransferHeader").Document_number = "T2274";
                        using (var taken = Screens.While(() => Screens.Call(transfer, "button_Save_Click", null, EventArgs.Empty)))
                            Assert.Contains("number conflict", Assert.Single(taken.Dialogs));
                        WasHost.Sql("DELETE FROM inv_StoreTransfers WHERE Document_number = 'T2274'");
                        using (var saved = Screens.While(() => Screens.Call(transfer, "button_Save_Click", null, EventArgs.Empty)))
                            Assert.Empty(saved.Dialogs);
                        // The kept transfer is read back into the screen, its line with its serial.
                        var kept = Screens.Field<MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader>(transfer, "_StoreTransferHeader");
                        Assert.Equal("ST-2274-A", WasHost.Scalar("SELECT s.Serial1 FROM inv_StoreTransferSerials s JOIN inv_StoreTransferLines l ON l.ID = s.LineID " +
                            "JOIN inv_StoreTransfers t ON t.ID = l.HeaderID WHERE t.Document_number = 'T2274' AND t.ID = @ID AND l.Quantity = 1", ("ID", kept.ID)));
                        Assert.Equal("ST-2274-A", ((MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails)kept.StoreOutDetails[0]).Serials
                            .Cast<MelreVex.Wireless.Business.StoreTransfer.OutDetails_SerialStock>().Single().Serial1);
                    }
                    // The manager's search (any status, any receiving store, as picked in their lists) lists it.
                    Screens.Field<ComboBox>(manager, "cmbStatus").SelectedIndex = 0;
                    Screens.Field<ComboBox>(manager, "cmbStoreIn").SelectedIndex = 0;
                    Screens.Call(manager, "Search", manager);
                    Assert.Contains(Screens.Field<UltraGrid>(manager, "dgList").Rows.Cast<UltraGridRow>(),
                        r => ((MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader)r.ListObject).Document_number == "T2274");
                }
            }
            finally
            {
                WasHost.Sql("DELETE s, l, t FROM inv_StoreTransfers t LEFT JOIN inv_StoreTransferLines l ON l.HeaderID = t.ID " +
                    "LEFT JOIN inv_StoreTransferSerials s ON s.LineID = l.ID WHERE t.Document_number = 'T2274'");
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2274");
                WasHost.Sql("DELETE FROM inv_ProductSerialInfo WHERE ProductID = 2274");
                WasHost.Sql("DELETE FROM ps_Products WHERE ID = 2274");
            }
        }

        // J63: a kept transfer (its rows written here) reopened from the manager's list (Edit): a serial removed from
        // its sent line (the grid's delete, answered Yes) is deleted and the line saved alone with its new quantity
        // ("OutDet"); the received SIM linked to the received phone, which a later transfer sends on from the
        // receiving store, is refused when its removal would unlink it (answered No; CanDeleteSrialIN); sent on no
        // more, it is unlinked from the phone in stock (UnlinkSIM2) and deleted.
        [Fact]
        public void AKeptStoreTransfersSerialIsRemovedOrRefused()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, InventoryType, TaxCode, IsTaxable, RetailSalePrice) VALUES " +
                "(2275, 'SER-2275', 'Kept phone', 2, 1, 0, 90), (2276, 'SIM-2276', 'Kept SIM', 2, 1, 0, 5)");
            WasHost.Sql("INSERT INTO inv_StoreTransfers (Document_number, StoreOut, StoreIn, DateOut) VALUES ('T2275', @Store, @Store, NOW()), ('T2276', @Store, @Store, NOW())", ("Store", LoggedOn.HomeStore));
            WasHost.Sql("INSERT INTO inv_StoreTransferLines (HeaderID, Direction, ProductID, Quantity, Cost) SELECT t.ID, d.Direction, d.ProductID, 1, 5 FROM inv_StoreTransfers t " +
                "JOIN (SELECT 'T2275' AS Number, 'O' AS Direction, 2275 AS ProductID UNION ALL SELECT 'T2275', 'I', 2275 UNION ALL SELECT 'T2275', 'I', 2276 UNION ALL SELECT 'T2276', 'O', 2276) d ON d.Number = t.Document_number");
            WasHost.Sql("INSERT INTO inv_StoreTransferSerials (LineID, ProductID, Serial1, GuidID, GuidLinkedID) SELECT l.ID, l.ProductID, CONCAT('K-', l.ProductID), " +
                "IF(l.ProductID = 2275 AND l.Direction = 'I', @Phone, NULL), IF(l.ProductID = 2276 AND t.Document_number = 'T2275', @Phone, NULL) " +
                "FROM inv_StoreTransferLines l JOIN inv_StoreTransfers t ON t.ID = l.HeaderID WHERE t.Document_number IN ('T2275', 'T2276')", ("Phone", Guid.NewGuid().ToString()));
            WasHost.Sql("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, LinkedProductID, LinkedSerial) VALUES (@Store, 1, 2275, 'K-2275', 2276, 'K-2276')", ("Store", LoggedOn.HomeStore));
            var answers = new System.Collections.Generic.Queue<DialogResult>(new[] { DialogResult.Yes, DialogResult.Yes, DialogResult.No });
            Func<Form, bool> answer = dialog => { if (answers.Count == 0) return false; dialog.DialogResult = answers.Dequeue(); return true; };
            try
            {
                using (var opened = Screens.Fire("ShowStoreTransfer"))
                {
                    var manager = opened.Windows.OfType<MelreVex.Manage.StoreTransfer.StoreTransferManager>().Single();
                    Screens.Field<ComboBox>(manager, "cmbStatus").SelectedIndex = 0;
                    Screens.Field<ComboBox>(manager, "cmbStoreIn").SelectedIndex = 0;
                    Screens.Call(manager, "Search", manager);
                    var list = Screens.Field<UltraGrid>(manager, "dgList");
                    list.ActiveRow = list.Rows.Cast<UltraGridRow>().Single(r => ((MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader)r.ListObject).Document_number == "T2275");
                    using (var edited = Screens.While(() => Screens.Call(manager, "EditTransfering")))
                    {
                        var transfer = edited.Windows.OfType<MelreVex.Manage.StoreTransfer.StoreTransfer>().Single();
                        var sent = Screens.Field<UltraGrid>(transfer, "ultraGrid_TransferOut").Rows[0];
                        using (var removed = Screens.While(() => sent.ChildBands[0].Rows[0].Delete(false), answer))
                            Assert.Single(removed.Dialogs);
                        Assert.Equal("0 0", WasHost.Scalar("SELECT CONCAT(l.Quantity, ' ', COUNT(s.ID)) FROM inv_StoreTransferLines l JOIN inv_StoreTransfers t ON t.ID = l.HeaderID " +
                            "LEFT JOIN inv_StoreTransferSerials s ON s.LineID = l.ID WHERE t.Document_number = 'T2275' AND l.Direction = 'O' GROUP BY l.ID"));
                        var sim = Screens.Field<UltraGrid>(transfer, "ultraGrid_TransferIn").Rows.Cast<UltraGridRow>()
                            .Single(r => ((MelreVex.Wireless.Business.StoreTransfer.StoreTransferDetails)r.ListObject).Lookup == "2276");
                        using (var refused = Screens.While(() => sim.ChildBands[0].Rows[0].Delete(false), answer))
                            Assert.Contains("Serial can not be deleted", refused.Dialogs.Last());
                        Assert.Equal("K-2276", ((MelreVex.Wireless.Business.StoreTransfer.DetailsSerialStock)sim.ChildBands[0].Rows[0].ListObject).Serial1);
                        Assert.Equal(2L, WasHost.Scalar("SELECT COUNT(*) FROM inv_StoreTransferSerials WHERE Serial1 = 'K-2276'"));
                        // Not sent on any more, the SIM's removal (No: the phone stays) unlinks it from the phone in stock and deletes it.
                        WasHost.Sql("DELETE s FROM inv_StoreTransferSerials s JOIN inv_StoreTransferLines l ON l.ID = s.LineID JOIN inv_StoreTransfers t ON t.ID = l.HeaderID WHERE t.Document_number = 'T2276'");
                        answers.Enqueue(DialogResult.Yes);
                        answers.Enqueue(DialogResult.No);
                        using (var unlinked = Screens.While(() => sim.ChildBands[0].Rows[0].Delete(false), answer))
                            Assert.Equal(2, unlinked.Dialogs.Count);
                        Assert.Equal("0 0", WasHost.Scalar("SELECT CONCAT((SELECT COUNT(*) FROM inv_Stock WHERE ProductID = 2275 AND LinkedSerial IS NOT NULL), ' ', " +
                            "(SELECT COUNT(*) FROM inv_StoreTransferSerials WHERE Serial1 = 'K-2276'))"));
                    }
                }
            }
            finally
            {
                WasHost.Sql("DELETE s, l, t FROM inv_StoreTransfers t LEFT JOIN inv_StoreTransferLines l ON l.HeaderID = t.ID " +
                    "LEFT JOIN inv_StoreTransferSerials s ON s.LineID = l.ID WHERE t.Document_number IN ('T2275', 'T2276')");
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 2275");
                WasHost.Sql("DELETE FROM ps_Products WHERE ID IN (2275, 2276)");
            }
        }

        static readonly System.Collections.Generic.List<string> refusals = new System.Collections.Generic.List<string>();

        // The serials typed in the screen's row of the line's item, then OK.
        static bool Scan(Form dialog)
        {
            var screen = Assert.IsType<SerialScannerScreen>(dialog);
            // The refusal's message shows while this handler runs: a timer of its own answers it (a box on
            // another thread, e.g. a screen's worker's error, is not it).
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                var message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f != screen && !f.InvokeRequired);
                if (message == null)
                    return;
                answer.Stop();
                refusals.Add(Screens.Describe(message));
                message.Close();
            };
            answer.Start();
            screen.Grid.Rows[0].Cells["Serial"].SetValue("IMEI-OLD-2267", false);
            answer.Stop();
            answer.Dispose();
            screen.Grid.Rows[0].Cells["Serial"].SetValue("IMEI-NEW-2267", false);
            screen.GetType().GetMethod("btnOK_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, new object[] { null, EventArgs.Empty });
            if (screen.Visible)
                screen.Close();
            return true;
        }
    }
}
