using System;
using System.Linq;
using System.Reflection;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.PO;
using ValnoLia.Client.Launcher;
using WirelessClient.Manage;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J101, J103: the server-listed web reports and the register reports, logged on as the manager (rows_backoffice.sql).
    public class ReportsLoggedOnTests : IDisposable
    {
        // Each test logs on and off again: the tests after it may need the program logged off.
        public void Dispose()
        {
            LoggedOn.Off();
        }

        // The Reports menu holds the server's folders and reports; a report opens its page on the
        // reporting site, under the page's title.
        [Fact]
        public void AServerListedReportOpensItsPage()
        {
            LoggedOn.As("manager", "manager-pass");
            var main = (MainFrameForm)Screens.Main;
            var folder = (PopupMenuTool)((PopupMenuTool)main.WWToolbarsManager.Toolbars["mainMenu"].Tools["miReports"]).Tools["Sales"];
            var report = folder.Tools["R1Daily sales"];
            Assert.Equal("Daily sales", report.SharedProps.Caption);

            using (var opened = Screens.While(() => typeof(MainFrameForm).GetMethod("wsReports_toolClick", BindingFlags.Static | BindingFlags.NonPublic)
                       .Invoke(null, new object[] { report, new ToolClickEventArgs(report) })))
            {
                var page = (WSReportForm)opened.Windows.Single(w => w is WSReportForm);
                Assert.StartsWith("https://reports.example/reports/daily-sales?environment=", page.Url);
                // The window takes the page's title (the browser stand-in's, the address of an untitled page).
                Screens.Until(() => page.Text == page.Url, "the page's title");
            }
        }

        // J101: the reports overlay opens the server's address, in lower case, with a new access
        // token.
        [Fact]
        public void TheReportsOverlayOpensWithANewToken()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowReports"))
            {
                var url = EmployeesLoggedOnTests.Page(opened.Windows.Single(w => w is ChromiumWebBrowserForm));
                Assert.Matches("^https://reports.example/overlay/\\?access_token=.+&pos_platform=wireless$", url);
            }
        }

        // J103: the X report action opens the X report; the home store's drawer events of today
        // come back from spOLRCashRegisterX_Report: the sale's takings by payment media, the drop.
        [Fact]
        public void TheXReportSumsTheDrawersEvents()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, CCAmount, UserName) VALUES " +
                        "(1, 'XR1', 1, 'OPEN', 100, 0, 'manager'), (1, 'XR1', 1, 'SALE', 20, 35, 'manager'), (1, 'XR1', 1, 'DROP', -50, 0, 'manager')");
            using (var opened = Screens.Fire("XReport"))
            {
                var screen = opened.Windows.OfType<CashRegisterXReportScreen>().Single();
                Assert.True(Report(screen).Finished);
                var pays = screen.dataset.Tables["spOLRCashRegisterXReport_Pays"].Rows.Cast<System.Data.DataRow>();
                Assert.Equal(new[] { "Cash 20", "Credit card 35" }, pays.Select(r => r["PaymentMedia"] + " " + Convert.ToDecimal(r["NetAmount"]).ToString("0")).OrderBy(t => t).ToArray());
                Assert.Equal(1, screen.dataset.Tables["spOLRCashRegisterXReport_Deposits"].Rows.Count);
                screen.Close();
            }
        }

        // J103: a date cleared on the X report leaves today's date to report from.
        [Fact]
        public void TheXReportTakesTodayForAClearedDate()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("XReport"))
            {
                var screen = opened.Windows.OfType<CashRegisterXReportScreen>().Single();
                screen.DateFrom = DateTime.Today.AddDays(-3);
                screen.txtDateFrom.Value = null;
                Assert.Equal(DateTime.Today, screen.DateFrom);
                screen.Close();
            }
        }

        // J103: a date filter on the X report's events ("=" 5 March 2024, typed in German) keeps that
        // day's events.
        [Fact]
        public void TheXReportsDateFilterKeepsTheDayInGerman()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, CCAmount, UserName, CreatedOn) VALUES " +
                        "(1, 'XF1', 1, 'OPEN', 100, 0, 'manager', '2024-03-05 10:00:00')");
            using (var opened = Screens.Fire("XReport"))
            {
                var screen = opened.Windows.OfType<CashRegisterXReportScreen>().Single();
                screen.DateFrom = screen.DateTill = new DateTime(2024, 3, 5);
                Assert.True(Report(screen).Finished);
                var filter = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(BaseReportViewer).GetField("ugFilter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
                var row = filter.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r => r.Cells["FieldName"].Text == "CreatedOn");
                row.Cells["Condition"].Value = "1";
                row.Cells["Value"].Value = "05.03.2024";
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    typeof(BaseReportViewer).GetMethod("tbtnApply_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { screen, EventArgs.Empty });
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
                Assert.Equal(1, screen.dataset.spOLRCashRegisterXReport_Log.DefaultView.Count);
                screen.Close();
            }
        }

        // J103: the sales transactions report lists the stored sales of the chosen dates (rows_backoffice.sql's
        // two sales on register RPT1) with their totals; a range that ends before it begins is refused.
        [Fact]
        public void TheSalesTransactionsReportListsTheStoredSales()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("SalesTransactionReport"))
            {
                var screen = opened.Windows.OfType<SalesTransactionReport>().Single();
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(screen, "txtDateFrom").DateTime = DateTime.Today.AddDays(1);
                var refused = Report(screen);
                Assert.False(refused.Finished);
                Assert.Single(refused.Dialogs);

                Assert.True(Report(screen).Finished);
                var sales = screen.dataset.Tables["spOLRSalesTransaction"].Rows.Cast<System.Data.DataRow>().Where(r => (string)r["Register"] == "RPT1");
                Assert.Equal(new[] { "108.00", "21.60" }, sales.Select(r => Convert.ToDecimal(r["Total"]).ToString("0.00")).ToArray());
                screen.Close();
            }
        }

        // J103: the cash-register transactions report lists the drawer events stored today (sl_CashRegisterLog).
        [Fact]
        public void TheCashRegisterTransactionsReportListsTheDrawersEvents()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, CCAmount, UserName) VALUES " +
                        "(1, 'CRT1', 1, 'OPEN', 100, 0, 'manager'), (1, 'CRT1', 1, 'CLOSE', 90, 0, 'manager')");
            using (var opened = Screens.Fire("CashRegisterTransactionReport"))
            {
                var screen = opened.Windows.OfType<CashRegisterTransactionReport>().Single();
                Assert.True(Report(screen).Finished);
                var events = screen.dataset.Tables["spOLRCashRegisterTransaction"].Rows.Cast<System.Data.DataRow>().Where(r => (string)r["Register"] == "CRT1");
                Assert.Equal(new[] { "OPEN 100", "CLOSE 90" }, events.Select(r => r["TransactionType"] + " " + Convert.ToDecimal(r["CashAmount"]).ToString("0")).ToArray());
                screen.Close();
            }
        }

        // J103: the credit-card history lists the stored card payments (rows_backoffice.sql's Visa payment on
        // RPT1, its register without a gateway: "External"), with the stored card types and processors to pick.
        [Fact]
        public void TheCreditCardHistoryListsTheStoredCardPayments()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("CreditCardTransactionHistoryReport"))
            {
                var screen = opened.Windows.OfType<CreditCardTransactionHistoryReport>().Single();
                Assert.True(Report(screen).Finished);
                // The processors come in their own answer, which may follow the report's.
                Screens.Until(() => screen.dataset.sl_GatewayType.Rows.Cast<System.Data.DataRow>().Any(r => (string)r["GateWayTypeName"] == "Card processor"), "the card processors");
                var payments = screen.dataset.Tables["spOLRCreditCardTransactionHistory"].Rows.Cast<System.Data.DataRow>().Where(r => (string)r["Register"] == "RPT1");
                Assert.Equal(new[] { "External Visa 21.60" }, payments.Select(r => r["CreditCardProcessor"] + " " + r["CreditCardType"] + " " + Convert.ToDecimal(r["Amount"]).ToString("0.00")).ToArray());
                screen.Close();
            }
        }

        // J103: the older Z report (the Register Reports' Z Report item), once its register list has
        // loaded, sums the stored sales of today (rows_backoffice.sql's two sales on RPT1) by register
        // and their payments by media.
        [Fact]
        public void TheOlderZReportSumsTheStoredSales()
        {
            LoggedOn.As("manager", "manager-pass");
            var item = ((MainFrameForm)Screens.Main).WWToolbarsManager.Tools["miZReport"];
            using (var opened = Screens.Fire((string)item.SharedProps.Tag))
            {
                var screen = opened.Windows.OfType<CashRegisterZReportScreen_OLD>().Single();
                Screens.Until(() => Screens.Field<System.Data.DataView>(screen, "m_dv") != null, "the register list", 90);
                // Every register of the store, as the user picks it in the register list.
                var registers = Screens.Field<System.Windows.Forms.ComboBox>(screen, "cbxCashRegister");
                registers.SelectedItem = registers.Items.Cast<System.Data.DataRowView>().Single(r => (string)r["CashRegister"] == "<All Available>");
                var report = Report(screen);
                Assert.True(report.Finished);
                // Its parameters stay open once its related reports have come (no Advanced Parameters).
                Assert.True(screen.egbParameters.Expanded);
                var totals = screen.dataset.Tables["spCashRegisterZReport_SalesTotals"].Rows.Cast<System.Data.DataRow>().Single(r => (string)r["RegisterID"] == "RPT1");
                Assert.Equal("129.60", Convert.ToDecimal(totals["Total"]).ToString("0.00"));
                var pays = screen.dataset.Tables["spCashRegisterZReport_PaymentsRefunds"].Rows.Cast<System.Data.DataRow>().Where(r => (string)r["RegisterID"] == "RPT1");
                Assert.Equal(new[] { "Cash 108.00", "Visa 21.60" }, pays.Select(r => r["PaymentMedia"] + " " + Convert.ToDecimal(r["Payments"]).ToString("0.00")).OrderBy(t => t).ToArray());
                screen.Close();
            }
        }

        // J103: the cash-register reconciliation lists the logon's payment types; a batch of today
        // (register REC1: opened with 100, a sale of 20 in cash, a drop of 50, closed counting 75)
        // is reconciled for cash: 70 expected, 5 over. No payment type chosen is refused.
        [Fact]
        public void TheCashRegisterReconciliationFindsTheClosingVariance()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, CCAmount, UserName) VALUES " +
                        "(1, 'REC1', 1, 'OPEN', 100, 0, 'manager'), (1, 'REC1', 1, 'SALE', 20, 35, 'manager'), " +
                        "(1, 'REC1', 1, 'DROP', -50, 0, 'manager'), (1, 'REC1', 1, 'CLOSE', 75, 35, 'manager')");
            // The store tree lists a store under its district, region and division: the home
            // store's district (rows_carriers.sql) stands in a region for this test.
            WasHost.Sql("INSERT INTO Locations (ID, ParentID, LocationTypeID, Name) VALUES (1090, 1002, 2, 'East region')");
            WasHost.Sql("UPDATE Locations SET ParentID = 1090 WHERE ID = 1003");
            try
            {
                using (var opened = Screens.Fire("CashRegisterReconciliationReport"))
                {
                    var screen = opened.Windows.OfType<CashRegisterReconciliationReport>().Single();
                    var types = Screens.Field<ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl>(screen, "cbxPaymentTypes");
                    types.UnSelectAll();
                    var refused = Report(screen);
                    Assert.False(refused.Finished);
                    Assert.EndsWith("Please, select payment type(s)", Assert.Single(refused.Dialogs));

                    types.UnSelectAll();
                    types.Control.Items.Cast<System.Windows.Forms.ListViewItem>().Single(i => i.Text == "Cash").Checked = true;
                    Assert.True(Report(screen).Finished);
                    var cash = screen.dataset.Tables["spOLRCashRegisterReconciliation"].Rows.Cast<System.Data.DataRow>().Single(r => (string)r["Register"] == "REC1");
                    Assert.Equal("70 75 5", Convert.ToDecimal(cash["Expected"]).ToString("0") + " " + Convert.ToDecimal(cash["Counted"]).ToString("0") + " " + Convert.ToDecimal(cash["ClosingVariance"]).ToString("0"));

                    // The Store drop-down lists the tree by name, each level under its own
                    // (expansion indicators shown), and a store unticked with a click leaves the Store box and the report.
                    var picker = Screens.Field<MelreVex.Wireless.UIP.Locations.LocationTreeControl>(screen, "storesTreeMultiSelect1");
                    var tree = Screens.Descendants(picker).OfType<System.Windows.Forms.DataGridView>().Single();
                    Assert.Equal(new[] { "Test Company", "East", "East region", "Downtown", "Main Street", "Mall" }, tree.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.Cells[1].FormattedValue));
                    Assert.True(tree.RowHeadersVisible);
                    Assert.Equal("Main Street, Mall", picker.Value);
                    // A click on a row's box, in edit mode as the view's own click puts it.
                    Action<int> untick = row =>
                    {
                        tree.CurrentCell = tree[0, row];
                        tree.BeginEdit(false);
                        typeof(System.Windows.Forms.DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new System.Windows.Forms.DataGridViewCellEventArgs(0, row) });
                    };
                    untick(4);
                    Assert.Equal("Mall", picker.Value);
                    Assert.True(Report(screen).Finished);
                    Assert.DoesNotContain(screen.dataset.Tables["spOLRCashRegisterReconciliation"].Rows.Cast<System.Data.DataRow>(), r => (string)r["Register"] == "REC1");
                    untick(5);
                    Assert.Equal("None", picker.Value);
                    screen.Close();
                }
            }
            finally
            {
                WasHost.Sql("UPDATE Locations SET ParentID = 1002 WHERE ID = 1003");
                WasHost.Sql("DELETE FROM Locations WHERE ID = 1090");
                // The X report sums the store's sales events of today.
                WasHost.Sql("DELETE FROM sl_CashRegisterLog WHERE RegisterID = 'REC1'");
            }
        }

        // J103: the account manager prints the chosen line's activation slip with the line's plan
        // options (a line of Alice Walker's with an option added and one since cancelled).
        [Fact]
        public void TheActivationSlipListsTheLinesPlanOptions()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO activations (customerID, StoreID, phoneNumber, activationDate, ChangeDate) VALUES (101, 1, '2175550199', CURDATE(), CURDATE())");
            var line = Convert.ToInt32(WasHost.Sql("SELECT MAX(lineNumber) FROM activations WHERE phoneNumber = '2175550199'").Tables[0].Rows[0][0]);
            WasHost.Sql("INSERT INTO ps_ServicePlanOptions (ID, GroupID, CarrierID, ShortName, FullName, MonthlyFee) VALUES (9101, 1, 1, 'Text', 'Unlimited text', 10), (9102, 1, 1, 'Data', 'Data 5 GB', 25)");
            WasHost.Sql("INSERT INTO acActivationServicePlanOptions (LineNumber, ServicePlanOptionID, ActivationDate, CancelDate) VALUES " +
                        "(@line, 9101, CURDATE(), NULL), (@line, 9102, CURDATE(), CURDATE())", ("line", line));
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                {
                    var manager = opened.Windows.OfType<WirelessClient.Manage.Accounts.AccountsManager>().Single();
                    Screens.Field<System.Windows.Forms.ComboBox>(manager, "cbSearchField").SelectedIndex = 2;
                    Screens.Field<System.Windows.Forms.Control>(manager, "txtSearchValue").Text = "Walker";
                    Screens.Call(manager, "btnSearch_Click", manager, EventArgs.Empty);
                    var accounts = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(manager, "dgAccounts");
                    Screens.Until(() => accounts.Rows.Count > 0, "the accounts");
                    accounts.Selected.Rows.Add(accounts.Rows[0]);
                    manager.GetType().GetMethod("updateActivations", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);
                    var activations = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(manager, "dgActivations");
                    Screens.Until(() => activations.Rows.Any(r => Convert.ToInt32(r.Cells["lineNumber"].Value) == line), "the line");
                    activations.Selected.Rows.Add(activations.Rows.First(r => Convert.ToInt32(r.Cells["lineNumber"].Value) == line));

                    using (var printed = Screens.While(() => Screens.Call(manager, "btnPrintSalesReciept_Click", manager, EventArgs.Empty)))
                    {
                        var slip = printed.Windows.OfType<ValnoLia.Documents.UI.Components.Document.Accounts.ActivationSlipReportScreen>().Single();
                        var options = slip.dataset.vw_acActivationServicePlanOptions;
                        Screens.Until(() => options.Rows.Count == 2, "the options");
                        Assert.Equal(new[] { "Data 5 GB cancelled", "Unlimited text" },
                            options.Rows.Cast<System.Data.DataRow>().Select(r => r["FullName"] + (r["CancelDate"] is DBNull ? "" : " cancelled")).OrderBy(t => t).ToArray());
                    }
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM acActivationServicePlanOptions WHERE LineNumber = @line", ("line", line));
                WasHost.Sql("DELETE FROM ps_ServicePlanOptions WHERE ID IN (9101, 9102)");
                WasHost.Sql("DELETE FROM activations WHERE lineNumber = @line", ("line", line));
            }
        }

        // J103: a line never changed since its activation (no change date) prints its slip too.
        [Fact]
        public void TheActivationSlipOfAnUnchangedLineOpens()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO activations (customerID, StoreID, phoneNumber, activationDate) VALUES (101, 1, '2175550198', CURDATE())");
            var line = Convert.ToInt32(WasHost.Sql("SELECT MAX(lineNumber) FROM activations WHERE phoneNumber = '2175550198'").Tables[0].Rows[0][0]);
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                {
                    var manager = opened.Windows.OfType<WirelessClient.Manage.Accounts.AccountsManager>().Single();
                    Screens.Field<System.Windows.Forms.ComboBox>(manager, "cbSearchField").SelectedIndex = 2;
                    Screens.Field<System.Windows.Forms.Control>(manager, "txtSearchValue").Text = "Walker";
                    Screens.Call(manager, "btnSearch_Click", manager, EventArgs.Empty);
                    var accounts = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(manager, "dgAccounts");
                    Screens.Until(() => accounts.Rows.Count > 0, "the accounts");
                    accounts.Selected.Rows.Add(accounts.Rows[0]);
                    manager.GetType().GetMethod("updateActivations", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);
                    var activations = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(manager, "dgActivations");
                    Screens.Until(() => activations.Rows.Any(r => Convert.ToInt32(r.Cells["lineNumber"].Value) == line), "the line");
                    activations.Selected.Rows.Add(activations.Rows.First(r => Convert.ToInt32(r.Cells["lineNumber"].Value) == line));

                    using (var printed = Screens.While(() => Screens.Call(manager, "btnPrintSalesReciept_Click", manager, EventArgs.Empty)))
                        Assert.Single(printed.Windows.OfType<ValnoLia.Documents.UI.Components.Document.Accounts.ActivationSlipReportScreen>());
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM activations WHERE lineNumber = @line", ("line", line));
            }
        }

        // Presses the screen's Get Report and waits for the report to end; what it showed meanwhile.
        private static (bool Finished, System.Collections.Generic.List<string> Dialogs) Report(BaseReportViewer screen)
        {
            var finished = false;
            EventHandler done = (sender, e) => finished = true;
            screen.GetReportFinished += done;
            // The answer comes while it waits: a message it brings (no data) is closed too.
            var showed = false;
            var shown = Screens.While(() =>
            {
                screen.btnGetReport_Click(screen, EventArgs.Empty);
                for (var i = 0; i < 500 && !finished && !showed; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }, dialog =>
            {
                showed = true;
                return false;
            });
            screen.GetReportFinished -= done;
            return (finished, shown.Dialogs);
        }
    }
}
