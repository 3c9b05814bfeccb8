using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using MelreVex.Wireless.UIP.ServicePlanManagements;
using WirelessClient;
using WirelessClient.Manage.Products;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J81 logged on: the service plan manager lists the active carriers, a carrier's plan groups
    // load as it opens, a new plan group is stored with its reference number, and a new plan is
    // saved and edited in the plan editor.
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
                    Screens.Field<Control>(Screens.Field<Control>(editor, "referenceNumberControl1"), "txtReferenceNumber").Text = "PP1";
                    using (Screens.While(editor.SaveChanges))
                    {
                    }
                }
                Assert.Equal(new object[] { "Y", "PP1" }, WasHost.Sql("SELECT Active, ReferenceNum FROM ps_ServicePlanGroups WHERE CarrierID = 1 AND GroupName = @name", ("name", "Prepaid")).Tables[0].Rows[0].ItemArray);
                Assert.Contains("Prepaid", carrier.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));

                // A new plan in the group "Unlimited" from its menu's "Add New Plan", saved in the plan editor.
                var group = carrier.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Unlimited");
                var planEditor = PlanEditor(manager, tree, group, "menuItemAdd_Click", TypeCode);
                Assert.Equal(1, planEditor.SelectedServicePlan.OwnerServicePlanGroup.Identity);
                var page = Screens.Field<ServicePlanPage>(Screens.Field<ServicePlanEditPage>(planEditor, "servicePlanEditPage1"), "servicePlanPage1");
                Screens.Field<Control>(page, "viewServicePlanName").Text = "Talk 500";
                Screens.Field<UltraNumericEditor>(page, "viewMonthlyFee").Value = 25m;
                // The code typed in the Plan Codes tab's add row is kept as the user leaves the grid.
                var codes = Screens.Field<UltraGrid>(Screens.Field<ServicePlanEditPage>(planEditor, "servicePlanEditPage1"), "grdReconciliationCodes");
                using (var saved = Screens.While(() =>
                {
                    Screens.Call(codes, "OnLeave", EventArgs.Empty);
                    Screens.Call(planEditor, "btOK_Click", null, EventArgs.Empty);
                }))
                    Assert.Empty(saved.Dialogs);
                var plan = WasHost.Sql("SELECT ID, CarrierID, MonthlyFee, Active FROM ps_ServicePlans WHERE GroupID = 1 AND ServicePlanName = @name", ("name", "Talk 500")).Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { 1, 25.00m, "Y" }, new[] { plan["CarrierID"], plan["MonthlyFee"], plan["Active"] });

                // The plan shows in its group and opens from "Modify This Plan" with what was saved; an edit is stored.
                Screens.Until(() => group.Nodes.Cast<UltraTreeNode>().Any(n => n.Text.StartsWith("Talk 500")), "the new plan in its group");
                planEditor = PlanEditor(manager, tree, group.Nodes.Cast<UltraTreeNode>().First(n => n.Text.StartsWith("Talk 500")), "menuItemModify_Click");
                page = Screens.Field<ServicePlanPage>(Screens.Field<ServicePlanEditPage>(planEditor, "servicePlanEditPage1"), "servicePlanPage1");
                Assert.Equal("Talk 500", Screens.Field<Control>(page, "viewServicePlanName").Text);
                Assert.Equal(new object[] { "T500" }, ((DataTable)Screens.Field<UltraGrid>(Screens.Field<ServicePlanEditPage>(planEditor, "servicePlanEditPage1"), "grdReconciliationCodes").DataSource).Rows.Cast<DataRow>().Select(r => r["Code"]));
                Screens.Field<UltraNumericEditor>(page, "viewMonthlyFee").Value = 30m;
                using (var saved = Screens.While(() => Screens.Call(planEditor, "btOK_Click", null, EventArgs.Empty)))
                    Assert.Empty(saved.Dialogs);
                Assert.Equal(30.00m, WasHost.Sql("SELECT MonthlyFee FROM ps_ServicePlans WHERE ID = @id", ("id", plan["ID"])).Tables[0].Rows[0][0]);
            }
        }

        [Fact]
        public void PlanGroupIsAddedBeforeTheCarriersGroupsLoad()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowServicePlanManager"))
            {
                var manager = opened.Windows.OfType<ServicePlanManager>().Single();
                var carrier = Screens.Field<UltraTree>(manager, "ultraTree").Nodes[0].Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Alpha Wireless");
                // The carrier's "Add New Group" before its groups were listed.
                using (var editor = new ServicePlanGroupEditor(ApplicationClient.Instance, carrier, 1, carrier.Text, manager.dataset, manager))
                {
                    Screens.Field<Control>(editor, "txtGroupName").Text = "Family";
                    using (Screens.While(editor.SaveChanges))
                    {
                    }
                }
                Assert.Contains("Family", carrier.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
                WasHost.Sql("DELETE FROM ps_ServicePlanGroups WHERE GroupName = 'Family'");
            }
        }

        // The plan editor a menu item of the node's context menu opens (used while it is open, then closed).
        static ServicePlanEditForm PlanEditor(ServicePlanManager manager, UltraTree tree, UltraTreeNode node, string menuItem, Action<ServicePlanEditForm> use = null)
        {
            tree.SelectedNodes.Clear();
            node.Selected = true;
            Screens.Call(manager, "contextMenu_Popup", null, EventArgs.Empty);
            using (var opened = Screens.While(() => Screens.Call(manager, menuItem, null, EventArgs.Empty)))
            {
                use?.Invoke(opened.Windows.OfType<ServicePlanEditForm>().Single());
                return opened.Windows.OfType<ServicePlanEditForm>().Single();
            }
        }

        // A code typed in the plan codes grid's add row, after the add row was left empty once.
        static void TypeCode(ServicePlanEditForm planEditor)
        {
            var codes = Screens.Field<UltraGrid>(Screens.Field<ServicePlanEditPage>(planEditor, "servicePlanEditPage1"), "grdReconciliationCodes");
            var view = (DataGridView)typeof(UltraGridBase).GetField("view", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(codes);
            foreach (var typed in new[] { null, "T500" })
                Screens.Call(view, "OnCellValuePushed", new DataGridViewCellValueEventArgs(view.Columns["Code"].Index, view.RowCount - 1) { Value = typed });
        }
    }
}
