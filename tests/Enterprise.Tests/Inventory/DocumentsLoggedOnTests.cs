using System;
using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Documents.UI.Components.WorkCenter;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J60: the inventory work center, logged on: its processes, document types and draft counters
    // come from the server.
    public class DocumentsLoggedOnTests
    {
        [Fact]
        public void TheWorkCenterShowsTheServersProcesses()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowInventoryWorkCenter"))
            {
                Console.WriteLine("DIALOGS: " + string.Join(" | ", opened.Names));
                var form = Assert.IsType<WorkCenterForm>(opened.Windows.Single());
                Assert.Empty(opened.Dialogs);
            }
        }
    }
}
