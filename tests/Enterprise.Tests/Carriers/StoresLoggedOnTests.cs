using System;
using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinTree;
using MelreVex.Wireless.UIP.Locations;
using WirelessClient.Manage.MyCompany;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J98 logged on: My Stores shows the company's location tree from the server (organization,
    // region, districts, stores); a store moved to another district stands there in the database,
    // and a district that still has stores is not deleted.
    public class StoresLoggedOnTests
    {
        [Fact]
        public void StoresTreeIsListedAndAStoreMovesToAnotherDistrict()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowMyStores"))
            {
                Assert.Empty(opened.Dialogs);
                var form = opened.Windows.OfType<StoresManager>().Single();
                var explorer = Screens.Field<ExplorerLocation>(form, "explorerLocation");
                var company = Screens.Field<UltraTree>(explorer, "treeView1").Nodes[0];
                Assert.Equal("Test Company", company.Text);
                var region = company.Nodes.Cast<UltraTreeNode>().Single();
                Assert.Equal("East", region.Text);
                var districts = region.Nodes.Cast<UltraTreeNode>().ToDictionary(n => n.Text);
                Assert.Equal(new[] { "Main Street", "Mall" }, districts["Downtown"].Nodes.Cast<UltraTreeNode>().Select(n => n.Text).OrderByDescending(t => t));

                explorer.MoveStore((StoreNode)districts["Downtown"].Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Mall"), (DistrictNode)districts["Uptown"]);
                Assert.Equal(1004, WasHost.Sql("SELECT ParentID FROM StoreLocations WHERE StoreID = 2").Tables[0].Rows[0][0]);

                Assert.ThrowsAny<Exception>(() => explorer.DeleteLocation((DistrictNode)districts["Downtown"]));
                Assert.Equal(1L, WasHost.Sql("SELECT COUNT(*) FROM Locations WHERE ID = 1003").Tables[0].Rows[0][0]);
            }
        }
    }
}
