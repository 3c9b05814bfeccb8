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
                Assert.Equal("Sale Commission Items", items.Nodes[0].Text);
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
        // editor is stored and listed; Cancel closes the manager.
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
                // Its Cancel closes it, as a user leaves it.
                Screens.Field<Infragistics.Win.Misc.UltraButton>(chart, "buttonCancel").PerformClick();
                Assert.True(chart.IsDisposed || !chart.Visible);
            }
            Assert.Equal(2, Convert.ToInt32(WasHost.Sql("SELECT AccountTypeID FROM qb_ChartOfAccounts WHERE AccountNumber = '6100' AND AccountName = 'Rent'").Tables[0].Rows[0][0]));
        }

        // J100: a store inherits the company's account for a department's inventory sales; the
        // account chosen for a category of it in the category editor's accounting tab for the store
        // is kept and is the store's own when the editor opens again.
        [Fact]
        public void ACategorysSalesAccountIsMappedInAStore()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO qb_AccountMappings (SystemAccountID, LocationID, DepartmentID, AccountID) SELECT 1, 0, 2, ID FROM qb_ChartOfAccounts WHERE AccountNumber = '5000'");
            try
            {
                Assert.Equal("5000 - Cost of sales|True", InventorySales((editor, tab, sales) =>
                {
                    Screens.Field<UltraGrid>(tab, "dgInventory").ActiveRow = sales;
                    using (var chosen = Screens.While(() => Screens.Call(tab, "selectInventoryAccount"), dialog =>
                    {
                        var accounts = Screens.Field<UltraGrid>(dialog, "gridAccounts");
                        accounts.ActiveRow = accounts.Rows.Single(r => (string)r.Cells["AccountNumber"].Value == "4000");
                        Screens.Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
                        return true;
                    }))
                    {
                        Assert.Single(chosen.Dialogs);
                    }
                    // The category's full description is asked for on saving.
                    Screens.Field<Control>(editor, "txtCategoryFullDescription").Text = "Phone cases";
                    var answered = 0;
                    using (var saved = Screens.While(() => { editor.DoCategorySave(false); Screens.Until(() => answered == 1, "the save"); }, d => { answered++; return false; }))
                    {
                        Assert.Single(saved.Dialogs);
                    }
                }));
                Assert.Equal("4000 - Sales|False", InventorySales((editor, tab, sales) => { }));
            }
            finally
            {
                WasHost.Sql("DELETE FROM qb_AccountMappings");
            }
        }

        // J100: the configuration screen's QuickBooks adjustment codes page lists an add code; the
        // account picked for it is saved as the company's and read back on reopening.
        [Fact]
        public void AnAdjustmentCodesAccountIsMapped()
        {
            LoggedOn.As("manager", "manager-pass");
            const string code = "a1000000-0000-0000-0000-000000000000";
            WasHost.Sql("INSERT INTO wc_AdjustmentCode (AdjustmentCodeId, Name, DocumentTypeId) VALUES (@code, 'Shelf found', 5)", ("code", code));
            try
            {
                Assert.Equal("|True", AdjustmentCode(code, (page, row) =>
                {
                    Screens.Field<UltraGrid>(page, "dgAddAccounts").ActiveRow = row;
                    using (var chosen = Screens.While(() => Screens.Call(page, "selectAddAdjAccount"), dialog =>
                    {
                        var accounts = Screens.Field<UltraGrid>(dialog, "gridAccounts");
                        accounts.ActiveRow = accounts.Rows.Single(r => (string)r.Cells["AccountNumber"].Value == "5000");
                        Screens.Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
                        return true;
                    }))
                    {
                        Assert.Single(chosen.Dialogs);
                    }
                    Screens.Call(page, "OnSave");
                }));
                Assert.Equal("5000 - Cost of sales|False", AdjustmentCode(code, (page, row) => { }));
            }
            finally
            {
                WasHost.Sql("DELETE FROM qb_AccountMappings WHERE AdjustmentCodeGUID = @code; DELETE FROM wc_AdjustmentCode WHERE AdjustmentCodeId = @code", ("code", code));
            }
        }

        // Opens the configuration screen on its QuickBooks node (the company), acts on the
        // adjustment code's row of the adjustment codes page and gives the row's account as the page
        // showed it, and whether inherited.
        private static string AdjustmentCode(string code, Action<Control, UltraGridRow> act)
        {
            string shown = null;
            using (Screens.Fire("showConfiguration", dialog =>
            {
                if (dialog.GetType().Name == "ChartOfAccountsManagerForm") return true;
                if (!(dialog is MelreVex.Configuration.UIP.Common.ConfigurationScreenForm)) return false;
                var browser = Screens.Field<Control>(dialog, "configurationBrowser");
                var bar = Screens.Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(Screens.Field<Control>(browser, "configurationExplorer1"), "ultraExplorerBar1");
                var quickBooks = bar.Groups.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup>()
                    .SelectMany(g => g.Items.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem>()).Single(i => ((MelreVex.Configuration.Core.UIP.ConfigurationNode)i.Tag).Title == "QuickBooks");
                Screens.Call(browser, "configurationExplorer1_SelectedChanged", quickBooks.Tag);
                var page = Screens.Descendants(dialog).Single(c => c.GetType().Name == "AdjCodePreferencePage");
                var row = Screens.Field<UltraGrid>(page, "dgAddAccounts").Rows.Single(r => (string)r.Cells["AdjustmentCodeGUID"].Value == code);
                shown = row.Cells["AccountNumberWithName"].Value + "|" + row.Cells["IsInherited"].Value;
                act(page, row);
                return false;
            }))
            {
            }
            return shown;
        }

        // Opens the editor of the Accessories department's Cases, its accounting tab on the Mall
        // store, acts on the inventory sales row and gives the row's account as the tab showed it,
        // and whether inherited.
        private static string InventorySales(Action<WirelessClient.Manage.Products.CategoryEditor, Control, UltraGridRow> act)
        {
            using (var opened = Screens.Fire("ShowProductCatergoryManager"))
            {
                var form = opened.Windows.OfType<WirelessClient.Manage.Products.ProductCategoryManager>().Single();
                Screens.Field<ListBox>(form, "lbxDepartments").SelectedIndex = 1;
                Screens.Field<ListBox>(form, "lbxCategories").SelectedIndex = 0;
                using (var editing = Screens.While(() => Screens.Call(form, "btnEditCategory_Click", null, EventArgs.Empty)))
                {
                    var editor = editing.Windows.OfType<WirelessClient.Manage.Products.CategoryEditor>().Single();
                    var tab = Screens.Field<TabPage>(editor, "tabAccounting").Controls.Cast<Control>().Single();
                    var stores = Screens.Field<MelreVex.Wireless.UIP.Locations.ExplorerLocation>(tab, "accountLocation");
                    stores.RefreshData(true);
                    stores.TreeControl.ExpandAll();
                    var all = Screens.Nodes(stores.TreeControl.Nodes).ToList();
                    all.ForEach(n => n.Selected = false);
                    all.First(n => n.Nodes.Count == 0 && n.Text.Contains("Mall")).Selected = true;
                    var sales = Screens.Field<UltraGrid>(tab, "dgInventory").Rows.Single(r => (int)r.Cells["SystemAccountID"].Value == 1);
                    var shown = sales.Cells["AccountNumberWithName"].Value + "|" + sales.Cells["IsInherited"].Value;
                    act(editor, tab, sales);
                    return shown;
                }
            }
        }

        private static void Add(SaleCommissionRuleManager rules)
        {
            typeof(SaleCommissionRuleManager).GetMethod("btnAddProfile_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rules, new object[] { null, EventArgs.Empty });
        }
    }
}
