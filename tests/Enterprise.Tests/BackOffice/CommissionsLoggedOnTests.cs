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
using WirelessClient.Manage.Commissions.SalesPersonCommission;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // The commission screens, logged on as the manager (rows_backoffice.sql).
    public class CommissionsLoggedOnTests : IDisposable
    {
        // Each test logs on and off again: the tests after it may need the program logged off.
        public void Dispose()
        {
            LoggedOn.Off();
        }

        // J93: the sales-person commission rules open on the stored profiles and the rule tree's
        // items; a new profile is stored, and a profile name given twice is refused.
        [Fact]
        public void ASalesPersonCommissionProfileIsAdded()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowSalesPersonCommissionRuleManager"))
            {
                var rules = (SaleCommissionRuleManager)opened.Windows.Single(w => w is SaleCommissionRuleManager);
                var profiles = Screens.Field<ComboBox>(rules, "cbxProfiles");
                var items = Screens.Field<UltraTree>(rules, "utItems");
                Screens.Until(() => items.Nodes[0].Nodes.Count == 3, "the commission items");
                Assert.Equal("Default", ((DataRowView)profiles.Items[0])["ProfileName"]);

                Screens.Field<TextBox>(rules, "txtNewProfile").Text = "Weekend";
                Add(rules);
                Screens.Until(() => profiles.Items.Count == 2, "the profiles");
                Assert.Equal(1, WasHost.Sql("SELECT ID FROM sl_SalesCommissionProfiles WHERE ProfileName = 'Weekend'").Tables[0].Rows.Count);

                Screens.Field<TextBox>(rules, "txtNewProfile").Text = "Weekend";
                using (var refused = Screens.While(() => Add(rules)))
                {
                    Assert.Single(refused.Dialogs);
                }
                Assert.Equal(1, WasHost.Sql("SELECT ID FROM sl_SalesCommissionProfiles WHERE ProfileName = 'Weekend'").Tables[0].Rows.Count);
            }
        }

        // J100: the chart of accounts manager lists the stored accounts; an account added in its
        // editor is stored and listed.
        [Fact]
        public void AnAccountIsAddedToTheChartOfAccounts()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowChartOfAccountsManager"))
            {
                var chart = opened.Windows.Single(w => w.GetType().Name == "ChartOfAccountsManagerForm");
                var grid = Screens.Field<UltraGrid>(chart, "gridAccounts");
                Assert.Equal(2, grid.Rows.Count);

                using (var added = Screens.While(() => Screens.Call(chart, "buttonNew_Click", null, EventArgs.Empty), dialog =>
                {
                    if (dialog.GetType().Name != "AccountEditorForm")
                    {
                        return false;
                    }
                    Screens.Field<UltraTextEditor>(dialog, "txtAccount").Text = "6100";
                    Screens.Field<UltraTextEditor>(dialog, "txtName").Text = "Rent";
                    Screens.Field<ComboBox>(dialog, "cmbType").SelectedIndex = 2;
                    Screens.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    Assert.Equal("AccountEditorForm", Assert.Single(added.Dialogs).Split(':')[0].Split('.').Last());
                }
                Assert.Equal(3, grid.Rows.Count);
            }
            Assert.Equal(2, Convert.ToInt32(WasHost.Sql("SELECT AccountTypeID FROM qb_ChartOfAccounts WHERE AccountNumber = '6100' AND AccountName = 'Rent'").Tables[0].Rows[0][0]));
        }

        private static void Add(SaleCommissionRuleManager rules)
        {
            typeof(SaleCommissionRuleManager).GetMethod("btnAddProfile_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rules, new object[] { null, EventArgs.Empty });
        }
    }
}
