using System;
using System.Linq;
using System.Reflection;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Client.Launcher;
using WirelessClient.Manage;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J101: the server-listed web reports, logged on as the manager (rows_backoffice.sql).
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
    }
}
