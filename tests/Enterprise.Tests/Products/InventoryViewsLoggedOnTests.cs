using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Documents.UI.Components.Document.PO;
using Xunit;

namespace Enterprise.Tests.Products
{
    // Inventory views, the transfer log and the inventory overview logged on (J74): the rows come
    // from the stock and documents in the database.
    public class InventoryViewsLoggedOnTests
    {
        // J74: the transfer log lists the store transfers, with their stores.
        [Fact]
        public void TransferLogListsTheStoreTransfers()
        {
            LoggedOn.As("manager", "manager-pass");
            Document("26000000-0000-0000-0000-000000000001", 22, "TS-1001", "<StoreTransferSchema />");
            using (var opened = Screens.Fire("ShowInventoryTranfserLogViewer"))
            {
                var form = opened.Windows.OfType<WirelessClient.Manage.Inventory.InventoryTransferLogViewer>().Single();
                var grid = Screens.Field<DataGridView>(form, "grid");
                for (var until = DateTime.Now.AddSeconds(20); !(grid.DataSource is DataTable) && DateTime.Now < until;)
                    Application.DoEvents();
                var transfer = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single(r => (string)r["DocumentNumber"] == "TS-1001");
                Assert.Equal("Main Street > Mall", transfer["FromStore"] + " > " + transfer["ToStore"]);
            }
        }

        // J74: the menu opens the product inventory viewer; given a serialized product (as the
        // screens that pick serials give it), it lists the product's serials in the store.
        [Fact]
        public void InventoryViewerListsTheSerials()
        {
            LoggedOn.As("manager", "manager-pass");
            // From the menu, given no product, it lists the store's stock in the MDI area, under plain captions.
            using (var opened = Screens.Fire("ShowProductInventoryViewer"))
            {
                var viewer = Assert.IsType<WirelessClient.Manage.Inventory.ProductInventoryViewer>(opened.Windows.Single());
                Assert.True(viewer.IsMdiChild);
                for (var until = DateTime.Now.AddSeconds(20); viewer.Quantity == 0 && DateTime.Now < until;)
                    Application.DoEvents();
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(viewer, "dgInventory");
                Assert.Equal(new object[] { "Flow handset", "Galaxy Phone", "Travel Charger" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["ShortDescription"]).OrderBy(d => d));
                Assert.Equal(new[] { "Product", "UPC", "Bin", "Serial", "Quantity", "Received" }, grid.DisplayLayout.Bands[0].Columns.Cast<Infragistics.Win.UltraWinGrid.UltraGridColumn>()
                    .Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).Select(c => c.Header.Caption).ToArray());
            }
            using (var opened = Screens.While(() => new WirelessClient.Manage.Inventory.ProductInventoryViewer(WirelessClient.ApplicationClient.Instance, 2, 1, 501, "Galaxy Phone", false, 0).Show()))
            {
                var viewer = opened.Windows.OfType<WirelessClient.Manage.Inventory.ProductInventoryViewer>().Single();
                for (var until = DateTime.Now.AddSeconds(20); viewer.Quantity == 0 && DateTime.Now < until;)
                    Application.DoEvents();
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(viewer, "dgInventory");
                Assert.Equal(new object[] { "356000000000501" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["Serial"]));
            }
        }

        // J74: the serial item tracking report finds the serial's product and lists the documents
        // that carry it; an empty serial is refused.
        [Fact]
        public void SerialTrackingListsTheSerialsDocuments()
        {
            LoggedOn.As("manager", "manager-pass");
            Document("26000000-0000-0000-0000-000000000002", 2, "RC-501", "<ReceivingSchema><Serial>356000000000501</Serial></ReceivingSchema>");
            using (var opened = Screens.Fire("SerialItemTrackingReport"))
            {
                var screen = opened.Windows.OfType<SerialItemTrackingReport>().Single();
                var click = typeof(SerialItemTrackingReport).GetMethod("btnGetReport_Click_2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                using (var refused = Screens.While(() => click.Invoke(screen, new object[] { null, EventArgs.Empty })))
                    Assert.Single(refused.Dialogs);
                var finished = false;
                screen.GetReportFinished += (sender, e) => finished = true;
                Screens.Field<Control>(screen, "txtSerial").Text = "356000000000501";
                Screens.While(() => click.Invoke(screen, new object[] { null, EventArgs.Empty }));
                for (var until = DateTime.Now.AddSeconds(20); !finished && DateTime.Now < until;)
                    Application.DoEvents();
                Assert.Equal("Galaxy Phone", Screens.Field<Control>(screen, "lblProduct").Text);
                Assert.Equal(new object[] { "RC-501 PO Receiving" }, screen.dataset.Tables["spOLRSerialItemTracking"].Rows.Cast<DataRow>().Select(r => r["DocNumber"] + " " + r["DocumentType"]));
            }
        }

        // J74: the inventory overview reports the store's stock by product, with its cost.
        [Fact]
        public void InventoryOverviewReportsTheStock()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("InventoryOverviewReport"))
            {
                var screen = opened.Windows.OfType<InventoryOverviewReport>().Single();
                var finished = false;
                screen.GetReportFinished += (sender, e) => finished = true;
                Screens.While(() => screen.btnGetReport_Click(screen, EventArgs.Empty));
                for (var until = DateTime.Now.AddSeconds(20); !finished && DateTime.Now < until;)
                    Application.DoEvents();
                var rows = screen.dataset.Tables["spOLRInventoryOverviewReport"].Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["StoreID"]) == 1);
                Assert.Equal(new[] { "Flow handset 1 0", "Galaxy Phone 1 380", "Travel Charger 7 56" },
                    rows.Select(r => r["ProductName"] + " " + r["Quantity"] + " " + Convert.ToDecimal(r["TotalCost"]).ToString("0")).ToArray());
                // The chargers' category (3) leaves the phone, filed under another, out.
                WasHost.Sql("UPDATE ps_Products SET CategoryCode = IF(ID = 503, 3, 1) WHERE ID IN (501, 503)");
                typeof(InventoryOverviewReport).GetField("vCategoryID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(screen, 3);
                finished = false;
                Screens.While(() => screen.btnGetReport_Click(screen, EventArgs.Empty));
                Screens.Until(() => finished, "the chargers' overview");
                Assert.Equal(new[] { "Travel Charger" }, screen.dataset.Tables["spOLRInventoryOverviewReport"].Rows.Cast<DataRow>()
                    .Where(r => Convert.ToInt32(r["StoreID"]) == 1).Select(r => r["ProductName"].ToString()).ToArray());
                WasHost.Sql("UPDATE ps_Products SET CategoryCode = NULL WHERE ID IN (501, 503)");
            }
        }

        // A document as the inventory documents keep it.
        private static void Document(string id, int type, string number, string data)
        {
            WasHost.Sql("INSERT IGNORE INTO inv_Documents (ID, DocumentTypeID, DocumentNumber, SenderCode, ReceiverCode, CreatingDate, TotalAmount, StoreID, SchemaName, Data, SavedTS) " +
                        "VALUES (@ID, @Type, @Number, 1, 2, '2026-12-01 10:00:00', 24, 1, 'Schema', @Data, '2026-12-01 10:00:00')", ("ID", id), ("Type", type), ("Number", number), ("Data", data));
        }
    }
}
