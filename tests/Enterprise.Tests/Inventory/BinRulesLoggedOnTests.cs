using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ValnoLia.Client.BinRuleManager;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J71: the bin rule manager lists the stock document types; a purchase order receiving's new rule
    // without a grade code is refused, with one it is kept by the server and shows again; unused, it can be deleted.
    public class BinRulesLoggedOnTests
    {
        [Fact]
        public void AReceivingsBinRuleIsKeptAndShowsAgain()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM inv_BinRules WHERE DocumentTypeID = 2");
            try
            {
                using (var opened = Screens.While(() => new ValnoLia.Client.BinMenuManager.BinMenuManager().ShowBinRuleManager()))
                {
                    Assert.Empty(opened.Dialogs);
                    var form = opened.Windows.OfType<BinRuleManagerForm>().Single();
                    var rules = Receiving(form);
                    Screens.Call(form, "ultraToolbarsManager1_ToolClick", null, new ToolClickEventArgs(Screens.Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["New"]));
                    var rule = rules.Rows.Cast<DataRow>().Single();
                    rule["BinID"] = 2;
                    using (var refused = Screens.While(() => Screens.Call(form, "btnSave_Click", null, EventArgs.Empty)))
                        Assert.Contains("MessageBox", Assert.Single(refused.Dialogs));
                    rule["GradeCodeID"] = 1;
                    using (var saved = Screens.While(() => Screens.Call(form, "btnSave_Click", null, EventArgs.Empty)))
                        Assert.EndsWith("Data saved.", Assert.Single(saved.Dialogs));
                }
                using (var again = Screens.While(() => new ValnoLia.Client.BinMenuManager.BinMenuManager().ShowBinRuleManager()))
                {
                    var form = again.Windows.OfType<BinRuleManagerForm>().Single();
                    var rule = Receiving(form).Rows.Cast<DataRow>().Single();
                    Assert.Equal(new object[] { 2, 1, 2 }, new[] { rule["BinID"], rule["GradeCodeID"], rule["L1"] });
                    // Delete asks the server whether a kept document names the rule (none does): the row goes.
                    Screens.Field<UltraGrid>(form, "grdBinRulesManager").PerformAction(UltraGridAction.LastRowInGrid);
                    using (var deleted = Screens.While(() => Screens.Call(form, "ultraToolbarsManager1_ToolClick", null, new ToolClickEventArgs(Screens.Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools[1]))))
                        Assert.Empty(deleted.Dialogs);
                    Assert.Equal(DataRowState.Deleted, rule.RowState);
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_BinRules WHERE DocumentTypeID = 2");
            }
        }

        // Save with nothing changed in any grid saves nothing, so no "Data saved." message shows.
        [Fact]
        public void SaveWithNoChangesShowsNoDataSavedMessage()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(() => new ValnoLia.Client.BinMenuManager.BinMenuManager().ShowBinRuleManager()))
            {
                var form = opened.Windows.OfType<BinRuleManagerForm>().Single();
                Receiving(form);
                using (var saved = Screens.While(() => Screens.Call(form, "btnSave_Click", null, EventArgs.Empty)))
                    Assert.Empty(saved.Dialogs);
            }
        }

        // The tree's purchase order receiving node, activated: its rules grid's table.
        static DataTable Receiving(BinRuleManagerForm form)
        {
            var tree = Screens.Field<UltraTree>(form, "ultraTree1");
            var node = tree.Nodes[0].Nodes["2"];
            Assert.Equal("Purchase Order Receiving", node.Text);
            tree.ActiveNode = node;
            return (DataTable)Screens.Field<UltraGrid>(form, "grdBinRulesManager").DataSource;
        }
    }
}
