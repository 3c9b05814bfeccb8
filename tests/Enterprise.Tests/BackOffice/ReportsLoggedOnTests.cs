using System;
using System.Linq;
using System.Reflection;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinToolbars;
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
        // reporting site.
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
                var finished = false;
                screen.GetReportFinished += (sender, e) => finished = true;
                Screens.While(() => screen.btnGetReport_Click(screen, EventArgs.Empty));
                for (var i = 0; i < 500 && !finished; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(finished);
                var pays = screen.dataset.Tables["spOLRCashRegisterXReport_Pays"].Rows.Cast<System.Data.DataRow>();
                Assert.Equal(new[] { "Cash 20", "Credit card 35" }, pays.Select(r => r["PaymentMedia"] + " " + Convert.ToDecimal(r["NetAmount"]).ToString("0")).OrderBy(t => t).ToArray());
                Assert.Equal(1, screen.dataset.Tables["spOLRCashRegisterXReport_Deposits"].Rows.Count);
                screen.Close();
            }
        }
    }
}
