using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinTree;
using WirelessClient;
using WirelessClient.Manage.Products;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J81 logged on: the service plan manager lists the active carriers, a carrier's plan groups
    // load as it opens, and a new plan group is stored.
    public class ServicePlansLoggedOnTests
    {
        [Fact]
        public void ServicePlanManagerLoadsGroupsAndAddsOne()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowServicePlanManager"))
            {
                var manager = opened.Windows.OfType<ServicePlanManager>().Single();
                var tree = Screens.Field<UltraTree>(manager, "ultraTree");
                Assert.Equal("Wireless Service Plans", tree.Nodes[0].Text);
                // The active carriers (not Beta Mobile).
                var carrier = tree.Nodes[0].Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Alpha Wireless");
                Assert.DoesNotContain("Beta Mobile", tree.Nodes[0].Nodes.Cast<UltraTreeNode>().Select(n => n.Text));

                manager.BeginLoadGroups(carrier);
                for (var until = DateTime.Now.AddSeconds(30); carrier.Tag == null && DateTime.Now < until;)
                    Application.DoEvents();
                Assert.Equal(new[] { "Unlimited" }, carrier.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));

                using (var editor = new ServicePlanGroupEditor(ApplicationClient.Instance, carrier, 1, carrier.Text, manager.dataset, manager))
                {
                    // A group needs a name.
                    using (var refused = Screens.While(editor.SaveChanges))
                        Assert.Single(refused.Dialogs);
                    Assert.Equal(1L, WasHost.Sql("SELECT COUNT(*) FROM ps_ServicePlanGroups").Tables[0].Rows[0][0]);

                    Screens.Field<Control>(editor, "txtGroupName").Text = "Prepaid";
                    using (Screens.While(editor.SaveChanges))
                    {
                    }
                }
                Assert.Equal("Y", WasHost.Sql("SELECT Active FROM ps_ServicePlanGroups WHERE CarrierID = 1 AND GroupName = @name", ("name", "Prepaid")).Tables[0].Rows[0][0]);
                Assert.Contains("Prepaid", carrier.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
            }
        }
    }
}
