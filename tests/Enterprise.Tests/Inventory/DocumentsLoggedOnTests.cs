using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinExplorerBar;
using ValnoLia.Documents.UI.Components.WorkCenter;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J60: the inventory work center, logged on: its processes come from the server.
    public class DocumentsLoggedOnTests
    {
        [Fact]
        public void TheWorkCenterShowsTheServersProcesses()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowInventoryWorkCenter"))
            {
                var form = Assert.IsType<WorkCenterForm>(opened.Windows.Single());
                Assert.Empty(opened.Dialogs);
                var items = Screens.Field<UltraExplorerBar>(form, "explorerBar").Groups.Cast<UltraExplorerBarGroup>()
                    .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Select(i => i.Text);
                Assert.Equal(new[] { "Purchase Order", "Return To Vendor", "Inventory Adjustment", "Store Transfer" }, items);
            }
        }
    }
}
