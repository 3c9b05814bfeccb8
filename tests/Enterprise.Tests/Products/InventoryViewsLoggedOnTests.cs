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

        // J74: the product inventory viewer lists a serialized product's serials in the store.
        [Fact]
        public void InventoryViewerListsTheSerials()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(() => new WirelessClient.Manage.Inventory.ProductInventoryViewer(WirelessClient.ApplicationClient.Instance, 2, 1, 501, "Galaxy Phone", false, 0).Show()))
            {
                var viewer = opened.Windows.OfType<WirelessClient.Manage.Inventory.ProductInventoryViewer>().Single();
                for (var until = DateTime.Now.AddSeconds(20); viewer.Quantity == 0 && DateTime.Now < until;)
                    Application.DoEvents();
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(viewer, "dgInventory");
                Assert.Equal(new object[] { "356000000000501" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["Serial"]));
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
                Assert.Equal(new[] { "Galaxy Phone 1 380", "Travel Charger 7 56" },
                    rows.Select(r => r["ProductName"] + " " + r["Quantity"] + " " + Convert.ToDecimal(r["TotalCost"]).ToString("0")).ToArray());
            }
        }
    }
}
