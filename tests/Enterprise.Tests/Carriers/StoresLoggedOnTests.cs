using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinTree;
using MelreVex.Wireless.UIP.Locations;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J98 logged on: the stores manager's location tree (ExplorerLocation) shows the company's
    // locations from the server (organization, region, districts, stores); a store moved to
    // another district stands there in the database, and a district that still has stores is not
    // deleted. (The stores manager itself stops at the store licence count, which stays refused.)
    public class StoresLoggedOnTests
    {
        [Fact]
        public void LocationTreeIsListedAndAStoreMovesToAnotherDistrict()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var host = new Form())
            {
                var explorer = new ExplorerLocation();
                host.Controls.Add(explorer);
                host.Show();
                explorer.RefreshData(true);
                // The stores manager's full tree (the control opens on its short list).
                explorer.InitFull();

                var company = Screens.Field<UltraTree>(explorer, "treeView1").Nodes[0];
                Assert.Equal("Test Company", company.Text);
                var region = company.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "East");
                var districts = region.Nodes.Cast<UltraTreeNode>().ToDictionary(n => n.Text);
                Assert.Equal(new[] { "Main Street", "Mall" }, districts["Downtown"].Nodes.Cast<UltraTreeNode>().Select(n => n.Text).OrderBy(t => t));

                explorer.MoveStore((StoreNode)districts["Downtown"].Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Mall"), (DistrictNode)districts["Uptown"]);
                Assert.Equal(1004, WasHost.Sql("SELECT ParentID FROM StoreLocations WHERE StoreID = 2").Tables[0].Rows[0][0]);

                Assert.ThrowsAny<Exception>(() => explorer.DeleteLocation((DistrictNode)districts["Downtown"]));
                Assert.Equal(1L, WasHost.Sql("SELECT COUNT(*) FROM Locations WHERE ID = 1003").Tables[0].Rows[0][0]);
            }
        }
    }
}
