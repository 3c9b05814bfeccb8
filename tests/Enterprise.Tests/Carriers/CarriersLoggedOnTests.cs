using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J80 logged on: the carriers window lists the server's active carriers, and a carrier selected
    // shows its terms, types, dealer codes and markets and saves an edit; a carrier created
    // through the carriers' "Create New" process is stored, and marked inactive when confirmed;
    // the dealer codes list shows the carriers' codes.
    public class CarriersLoggedOnTests
    {
        [Fact]
        public void CarriersAreListedCreatedAndMarkedInactive()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCarriers"))
            {
                var form = opened.Windows.OfType<CarriersForm>().Single();
                var tree = Screens.Field<CarrierTreeViewControlBase>(form, "CarriersTree").TreeControl;
                Assert.Equal("Carriers", tree.Nodes[0].Text);
                Assert.Equal(new[] { "Alpha Wireless" }, tree.Nodes[0].Nodes.Cast<UltraTreeNode>().Select(n => n.Text));

                // A carrier selected shows its details from the server; its reference number edited
                // and applied is stored.
                using (Screens.While(() => tree.Nodes[0].Nodes[0].Selected = true))
                {
                }
                Assert.Equal("Alpha Wireless", Screens.Field<Control>(form, "edCarrierName").Text);
                Assert.Equal(new object[] { 24 }, Cells(form, "ContractTermsGrid", "Term"));
                Assert.Equal(new object[] { "New", "Postpaid" }, Cells(form, "ContractTypesGrid", "Name"));
                Assert.Equal(new object[] { "AW-001" }, Cells(form, "DealerCodesGrid", "Code"));
                Assert.Equal("Springfield", Screens.Field<CarrierTreeViewControlBase>(form, "MarketsTree").TreeControl.Nodes[0].Nodes[0].Text);
                // Only chosen, the carrier has nothing to save: closing asks nothing.
                using (var asked = Screens.While(() => Assert.True((bool)Screens.Call(form, "CanClose"))))
                    Assert.Empty(asked.Dialogs);
                Screens.Field<Control>(form, "edReferenceNum").Text = "AW2";
                using (Screens.While(() => form.GetType().GetMethod("btApply_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, System.EventArgs.Empty })))
                {
                }
                Assert.Equal("AW2", WasHost.Sql("SELECT ReferenceNumber FROM Carriers WHERE ID = 1").Tables[0].Rows[0][0]);
                // Edited again, closing asks whether to save.
                Screens.Field<Control>(form, "edReferenceNum").Text = "AW3";
                using (var asked = Screens.While(() => Screens.Call(form, "CanClose"), dialog => { dialog.DialogResult = DialogResult.No; return true; }))
                    Assert.Contains("Do you want to save the changes?", Assert.Single(asked.Dialogs));
            }

            using (Screens.While(() => CarrierProcesses.CreateNew(new CarrierDictionary()), dialog =>
            {
                ((CreateNewForm)dialog).ObjectName = "Gamma Cellular";
                dialog.DialogResult = DialogResult.OK;
                return true;
            }))
            {
            }
            Assert.Equal(true, WasHost.Sql("SELECT IsActive FROM Carriers WHERE Name = @name", ("name", "Gamma Cellular")).Tables[0].Rows[0][0]);

            var gamma = ServicePlanManager.Instance.GetCarriers().Single(c => c.Name == "Gamma Cellular");
            // Not confirmed: the carrier stays active.
            using (Screens.While(() => CarrierProcesses.MarkInactive(gamma)))
            {
            }
            Assert.Equal(true, WasHost.Sql("SELECT IsActive FROM Carriers WHERE Name = @name", ("name", "Gamma Cellular")).Tables[0].Rows[0][0]);
            using (Screens.While(() => CarrierProcesses.MarkInactive(gamma), dialog =>
            {
                dialog.DialogResult = DialogResult.Yes;
                return true;
            }))
            {
            }
            Assert.Equal(false, WasHost.Sql("SELECT IsActive FROM Carriers WHERE Name = @name", ("name", "Gamma Cellular")).Tables[0].Rows[0][0]);

            using (var opened = Screens.Fire("ShowDealerCodesList"))
            {
                var grid = Screens.Field<DataGridView>(opened.Windows.Single(), "grid");
                for (var until = System.DateTime.Now.AddSeconds(20); grid.DataSource == null && System.DateTime.Now < until;)
                    Application.DoEvents();
                var code = ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(new object[] { "Alpha Wireless", "AW-001", "Main Street" }, new[] { code["CarrierName"], code["DealerCode"], code["StoreName"] });
            }
        }

        [Fact]
        public void LoadedServicePlanCanBeCopied()
        {
            LoggedOn.As("manager", "manager-pass");
            var alpha = ServicePlanManager.Instance.GetCarriers().Single(c => c.Name == "Alpha Wireless");
            var group = alpha.ServicePlanGroups.Groups.Cast<ServicePlanGroup>().Single(g => g.Name == "Unlimited");
            var plan = group.GroupServicePlans.ServicePlans.Cast<ServicePlan>().Single(p => p.ServicePlanName == "Unlimited Talk");
            // A plan just loaded, its options never read, is copied as a carrier copy copies its
            // plans; the copy is the same plan.
            var copy = plan.Copy();
            Assert.Equal(new object[] { plan.Identity, "Unlimited Talk", 39.50m }, new object[] { copy.Identity, copy.ServicePlanName, copy.MonthlyFee });
        }

        [Fact]
        public void AContractTypeIsDeletedAfterANoteRuleWas()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCarriers"))
            {
                var form = opened.Windows.OfType<CarriersForm>().Single();
                var tree = Screens.Field<CarrierTreeViewControlBase>(form, "CarriersTree").TreeControl;
                using (Screens.While(() => tree.Nodes[0].Nodes[0].Selected = true))
                {
                }
                // A note rule of the carrier deleted on screen, not yet saved.
                var notes = (System.Data.DataTable)Screens.Field<CarrierGridControlBase>(form, "ActNoteRulesGrid").GridControl.DataSource;
                var rule = notes.NewRow();
                rule["ContractTypeId"] = -1;
                notes.Rows.Add(rule);
                notes.AcceptChanges();
                rule.Delete();
                // Then a contract type deleted: no rule uses it, so nothing stops it.
                var postpaid = Screens.Field<CarrierGridControlBase>(form, "ContractTypesGrid").GridControl.Rows.Cast<UltraGridRow>().Single(r => "Postpaid".Equals(r.Cells["Name"].Value));
                var arguments = new object[] { postpaid, true };
                Screens.Call(form, "ContractTypesGrid_OnBeforeDelete", arguments);
                Assert.False((bool)arguments[1]);
            }
        }

        [Fact]
        public void CreatingAContractTypeAsksTheCreateConfirmation()
        {
            LoggedOn.As("manager", "manager-pass");
            var alpha = ServicePlanManager.Instance.GetCarriers().Single(c => c.Name == "Alpha Wireless");
            using (var asked = Screens.While(() => CarrierContractTypeProcesses.CreateNew(alpha.ContractTypes)))
                Assert.Contains("Createnew confirmation.", Assert.Single(asked.Dialogs));
        }

        // A saved commission type renamed to another type's name is refused with a warning; the
        // row stays.
        [Fact]
        public void DuplicateNameKeepsTheRow()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCarriers"))
            {
                var form = opened.Windows.OfType<CarriersForm>().Single();
                using (Screens.While(() => Screens.Field<CarrierTreeViewControlBase>(form, "CarriersTree").TreeControl.Nodes[0].Nodes[0].Selected = true))
                {
                }
                var grid = Screens.Field<CarrierGridControlBase>(form, "CommissionTypesGrid").GridControl;
                using (var warned = Screens.While(() => grid.Rows.Cast<UltraGridRow>().Single(r => "Spiff".Equals(r.Cells["Name"].Value)).Cells["Name"].SetValue("Activation", false)))
                    Assert.Single(warned.Dialogs);
                Assert.Equal(new object[] { "Activation", "Spiff" }, Cells(form, "CommissionTypesGrid", "Name"));
            }
        }

        static object[] Cells(Form form, string grid, string column)
        {
            return Screens.Field<CarrierGridControlBase>(form, grid).GridControl.Rows.Cast<UltraGridRow>().Select(r => r.Cells[column].Value).ToArray();
        }
    }
}
