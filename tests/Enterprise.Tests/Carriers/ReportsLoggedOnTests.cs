using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.Reports;
using Xunit;

namespace Enterprise.Tests.Carriers
{
    // J102 logged on: the online reports menu lists the server's reports (not its folders) and a
    // chosen report opens in its window; the dashboard opens the same window on its service's page.
    public class ReportsLoggedOnTests
    {
        [Fact]
        public void OnlineReportsMenuOpensAReportAndTheDashboard()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var toolbars = new UltraToolbarsManager())
            {
                var popup = new PopupMenuTool("miOnlineReports");
                toolbars.Tools.Add(popup);
                new OnlineReportMenuCreator().OnPopupMenu(popup);
                Assert.Equal(new[] { "Daily Sales" }, popup.Tools.Cast<ToolBase>().Select(t => t.SharedProps.Caption));

                var item = (DinamicWirelessMenuItem)popup.Tools.Cast<ToolBase>().Single().SharedProps.Tag;
                using (var opened = Screens.While(() => OnlineReportMenuCreator.Fire((global::Service.Facade.Interfaces.OnlineReportDataset.OnlineReportRow)item.Tag)))
                    Assert.Equal("Online Report: Sales / Daily Sales", Shown(opened).Text);
            }

            using (var opened = Screens.Fire("ShowDashboard"))
                Assert.Equal("Online Report: Store Dashboard", Shown(opened).Text);
        }

        // A menu whose dynamic button without a component type comes before the online reports'
        // dynamic submenu: opening the menu still fills that submenu with the server's reports.
        [Fact]
        public void OpeningAMenuFillsTheReportsAfterADynamicButton()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var toolbars = new UltraToolbarsManager())
            {
                var reports = new WirelessMenuItem { MenuItemID = "miReportsMenu", Title = "Reports" };
                reports.MenuItems.Add(new DinamicWirelessMenuItem { MenuItemID = "miReportsButton", Title = "Dashboard", IsButton = true });
                reports.MenuItems.Add(new DinamicWirelessMenuItem { MenuItemID = "miReportsOnline", Title = "Online Reports", ControlComponentType = typeof(OnlineReportMenuCreator).AssemblyQualifiedName });
                var menu = (PopupMenuTool)MenuItemConverter.CreateFromWirelessMenuItem(toolbars, reports);

                typeof(MenuItemConverter).GetMethod("popup_BeforeToolDropdown", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(null, new object[] { menu, new BeforeToolDropdownEventArgs(menu) });

                var online = menu.Tools.Cast<ToolBase>().OfType<PopupMenuTool>().Single();
                Assert.Equal(new[] { "Daily Sales" }, online.Tools.Cast<ToolBase>().Select(t => t.SharedProps.Caption));
            }
        }

        // The report window, once its page has loaded (the browser shows then).
        private static OnlineReportForm Shown(Screens.Opened opened)
        {
            var form = opened.Windows.OfType<OnlineReportForm>().Single();
            for (var until = System.DateTime.Now.AddSeconds(20); !form.simpleWebBrowser1.Visible && System.DateTime.Now < until;)
                System.Windows.Forms.Application.DoEvents();
            Assert.True(form.simpleWebBrowser1.Visible);
            return form;
        }
    }
}
