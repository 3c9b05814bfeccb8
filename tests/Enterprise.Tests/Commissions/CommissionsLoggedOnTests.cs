using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Client.CommissionReconciliationManager;
using WirelessClient.Manage.Commissions;
using ValnoLia.Contract.CommissionReconciliationManager;
using Xunit;

namespace Enterprise.Tests.Commissions
{
    // The commission screens logged on (J88–J92, J94), each against the server's stored rows.
    public class CommissionsLoggedOnTests
    {
        // Waits until the grid has its rows (the screen loads them in the background).
        static UltraGrid Loaded(UltraGrid grid)
        {
            for (var until = DateTime.Now.AddSeconds(20); grid.DataSource == null && DateTime.Now < until;)
                Application.DoEvents();
            return grid;
        }

        // J88: the reconciliation templates are listed from the server; one deleted (confirmed) is gone.
        [Fact]
        public void ReconciliationTemplatesAreListedAndDeleted()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowTemplates"))
            {
                var form = opened.Windows.OfType<TemplateManagerForm>().Single();
                var grid = Loaded(Screens.Field<UltraGrid>(form, "gridTemplates"));
                Assert.Equal(new[] { "Alpha monthly", "Alpha weekly" }, ((TemplateList)grid.DataSource).Select(t => t.Name));

                // The list selects its first row once loaded.
                for (var until = DateTime.Now.AddSeconds(20); grid.Selected.Rows.Count == 0 && DateTime.Now < until;)
                    Application.DoEvents();
                grid.Selected.Rows.Clear();
                var weekly = grid.Rows.Single(r => ((TemplateShort)r.ListObject).Name == "Alpha weekly");
                weekly.Activated = true;
                weekly.Selected = true;
                using (Screens.While(() => form.Services["Delete"].Invoke(), dialog =>
                {
                    dialog.DialogResult = DialogResult.Yes;
                    return true;
                }))
                {
                }
                Assert.Equal(0L, WasHost.Sql("SELECT COUNT(*) FROM CommissionTemplates WHERE Name = 'Alpha weekly'").Tables[0].Rows[0][0]);
                // The list is loaded again after the delete (in the background: the form stays open
                // until it is there).
                for (var until = DateTime.Now.AddSeconds(20); ((TemplateList)grid.DataSource).Count != 1 && DateTime.Now < until;)
                    Application.DoEvents();
                Assert.Equal(new[] { "Alpha monthly" }, ((TemplateList)grid.DataSource).Select(t => t.Name));
            }
        }

        // J89: the activation commissions of the last month in the user's stores are listed; a
        // search whose start is after its end is refused with a message.
        [Fact]
        public void ActivationCommissionsAreListedByDates()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowActivationCommissionManager"))
            {
                var form = opened.Windows.OfType<CommissionsManager>().Single();
                var grid = Screens.Field<DataGridView>(form, "dgCommissions");
                for (var until = DateTime.Now.AddSeconds(20); grid.DataSource == null && DateTime.Now < until;)
                    Application.DoEvents();
                Assert.Equal(new object[] { "5550101", "5550100" }, ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => r["PhoneNumber"]));

                Screens.Field<DateTimePicker>(form, "dtpFrom").Value = DateTime.Today.AddDays(1);
                using (var refused = Screens.While(form.BeginSearch))
                    Assert.Contains(refused.Dialogs, d => d.Contains("The start date must not be later than the end date."));
            }
        }

        // J90: the sub-dealer commission profiles are listed from the server; the selected one,
        // deleted when confirmed, is gone.
        [Fact]
        public void SubDealerProfilesAreListedAndDeleted()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(ValnoLia.Client.ComissionReconciliation.ProfileManager.ProfileEditors.ProfileManager.ShowSubDialerCommissionProfileManager))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProfileManagerForm");
                var grid = Screens.Field<UltraGrid>(form, "gridProfiles");
                Assert.Equal(new[] { "Sub-dealer old", "Sub-dealer standard" }, grid.Rows.Select(r => ((System.Data.DataRowView)r.ListObject)["ProfileName"]));

                grid.Rows[0].Activate();
                using (Screens.While(() => form.GetType().GetMethod("DoDelete", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null), dialog =>
                {
                    dialog.DialogResult = DialogResult.Yes;
                    return true;
                }))
                {
                }
                Assert.Equal(new object[] { "SD-1" }, WasHost.Sql("SELECT Code FROM CommissionProfiles").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
            }
        }

        // J92: the pricing matrix lists the carrier's plans by market, term and contract type with
        // a column for each of its commission types; a commission entered is saved.
        [Fact]
        public void PricingMatrixCommissionIsSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCommPricingMatrix"))
            {
                var form = opened.Windows.OfType<ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool>().Single();
                Screens.Field<ValnoLia.Client.CommissionTool.CommissionTool.ComboGridControl>(form, "cgcMarkets").SelectAll();
                using (var searched = Screens.While(form.Search))
                    Assert.True(searched.Dialogs.Count == 0, string.Join(" / ", searched.Dialogs));
                var row = ((System.Data.DataSet)Screens.Field<UltraGrid>(form, "ultraGrid1").DataSource).Tables[0].Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(new object[] { "Unlimited Talk", "Springfield", 24, "Postpaid" }, new[] { row["ServicePlanName"], row["MarketName"], row["Term"], row["ContractTypeName"] });

                row["value1"] = 25m;
                using (Screens.While(() => form.GetType().GetMethod("Save", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null)))
                {
                }
                Assert.Equal(25m, WasHost.Sql("SELECT Value FROM CommissionPlanValues WHERE CommissionTypeID = 1").Tables[0].Rows[0][0]);
                form.Close();
            }
        }

        // J91: a new load of dealer-claimed transactions from a spreadsheet (here its CSV form)
        // keeps its rows on the server; the dialog then shows the load completed.
        [Fact]
        public void DealerClaimedTransactionsAreLoaded()
        {
            LoggedOn.As("manager", "manager-pass");
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "claims.csv");
            System.IO.File.WriteAllText(file, "Store,Customer,ESN,SIM,Mobile,Date,Plan,,,\n1,Ann Able,3500001,8901,5550100,12/01/2026,UT39,,,\n1,Bob Baker,3500002,8902,5550101,12/02/2026,UT39,,,\n");
            string status = null;
            using (Screens.While(ValnoLia.Client.CommissionReconciliation.TransactionLoader.DealerClaimedTransactionLoader.OpenNewLoad, dialog =>
            {
                if (!(dialog is ValnoLia.Client.CommissionReconciliation.TransactionLoader.DealerClaimedTransactionLoader)) return false;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(dialog, "cbCarrier").SelectedIndex = 0;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(dialog, "cbStore").SelectedIndex = 0;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(dialog, "edFileName").Text = file;
                var load = Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "btCmdBut1");
                dialog.GetType().GetMethod("btCmdBut1_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, new object[] { load, EventArgs.Empty });
                status = Screens.Field<TextBox>(dialog, "edStatus").Text;
                dialog.Close();
                return true;
            }))
            {
            }
            Assert.StartsWith("Completed", status);
            var rows = WasHost.Sql("SELECT Col2, Col5 FROM DealerClaimedTransactions ORDER BY RowNumber").Tables[0].Rows.Cast<System.Data.DataRow>();
            Assert.Equal(new[] { "Ann Able 5550100", "Bob Baker 5550101" }, rows.Select(r => r[0] + " " + r[1]).ToArray());
        }

        // J94: the commission work center opens on the sub-dealer commissions process of the
        // server's work centers.
        [Fact]
        public void CommissionWorkCenterOpensOnItsProcess()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCommissionWorkCenter"))
            {
                Assert.Empty(opened.Dialogs);
                var form = opened.Windows.OfType<ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterForm>().Single();
                Assert.Equal("Commissions", form.Text);
                Assert.Equal(11, Screens.Field<int>(form, "selectedProcessID"));
                var bar = Screens.Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(form, "explorerBar");
                Assert.Equal(new[] { "Sub-dealer Commissions" }, bar.Groups.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup>().SelectMany(g => g.Items.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem>()).Select(i => i.Text));
            }
        }
    }
}
