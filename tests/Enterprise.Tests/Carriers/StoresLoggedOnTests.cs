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
    // another district stands there in the database, a district that still has stores is not
    // deleted, and a location added under a region is stored below it. (The stores manager itself
    // stops at the store licence count, which stays refused.)
    public class StoresLoggedOnTests
    {
        [Fact]
        public void LocationTreeIsListedAndAStoreMovesToAnotherDistrict()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var host = new Form())
            {
                var explorer = FullTree(host);

                var company = Screens.Field<UltraTree>(explorer, "treeView1").Nodes[0];
                Assert.Equal("Test Company", company.Text);
                var region = company.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "East");
                var districts = region.Nodes.Cast<UltraTreeNode>().ToDictionary(n => n.Text);
                Assert.Equal(new[] { "Main Street", "Mall" }, districts["Downtown"].Nodes.Cast<UltraTreeNode>().Select(n => n.Text).OrderBy(t => t));

                explorer.MoveStore((StoreNode)districts["Downtown"].Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Mall"), (DistrictNode)districts["Uptown"]);
                Assert.Equal(1004, WasHost.Sql("SELECT ParentID FROM StoreLocations WHERE StoreID = 2").Tables[0].Rows[0][0]);

                Assert.ThrowsAny<Exception>(() => explorer.DeleteLocation((DistrictNode)districts["Downtown"]));
                Assert.Equal(1L, WasHost.Sql("SELECT COUNT(*) FROM Locations WHERE ID = 1003").Tables[0].Rows[0][0]);

                // A location added under a region (the region's "create" menu) is stored below it;
                // the form's store list reload answers later, then the form is done.
                var create = new CreatedLocationForm((RegionNode)region);
                using (Screens.While(() => create.Show(), dialog =>
                {
                    if (!(dialog is CreatedLocationForm))
                        return false;
                    Screens.Field<TextBox>(Screens.Field<LocationDateControl>(dialog, "locationDateControl1"), "txbDisplayName").Text = "Midtown";
                    dialog.BeginInvoke(new Action(() =>
                    {
                        ((CreatedLocationForm)dialog).btnAdd_Click(null, EventArgs.Empty);
                        if (dialog.Visible) dialog.Close();
                    }));
                    return true;
                }))
                {
                }
                for (var until = DateTime.Now.AddSeconds(20); create.DialogResult != DialogResult.Yes && DateTime.Now < until;)
                    Application.DoEvents();
                create.Dispose();
                Assert.Equal(1002, WasHost.Sql("SELECT ParentID FROM Locations WHERE Name = 'Midtown'").Tables[0].Rows[0][0]);
            }
        }

        [Fact]
        public void AStoreCutFromItsDistrictIsOfferedForPasteOnAnother()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var host = new Form())
            {
                var explorer = FullTree(host);
                var region = Screens.Field<UltraTree>(explorer, "treeView1").Nodes[0].Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "East");
                var downtown = (DistrictNode)region.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Downtown");
                var uptown = (DistrictNode)region.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Uptown");
                var store = (StoreNode)downtown.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Main Street");
                Func<BaseNode, string, PublicMenuItem> item = (node, text) => node.GetContextMenuItems().OfType<PublicMenuItem>().SingleOrDefault(m => m.Text == text);

                // The district's menu was made with the tree; a store cut later is offered there,
                // and once pasted it is offered no more.
                item(store, "Cut Store").OnPublicClick(EventArgs.Empty);
                item(uptown, "Paste Store").OnPublicClick(EventArgs.Empty);
                Assert.Equal(1004, WasHost.Sql("SELECT ParentID FROM StoreLocations WHERE StoreID = 1").Tables[0].Rows[0][0]);
                Assert.Null(item(uptown, "Paste Store"));
                explorer.MoveStore(store, downtown);
            }
        }

        // The stores manager's full tree (the control opens on its short list), shown in the host.
        private static ExplorerLocation FullTree(Form host)
        {
            var explorer = new ExplorerLocation();
            host.Controls.Add(explorer);
            host.Show();
            explorer.RefreshData(true);
            explorer.InitFull();
            return explorer;
        }
    }
}
