using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinExplorerBar;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Documents.UI.Components.WorkCenter.Controls;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J60-J63: the inventory work center, logged on: its processes and document types come from
    // the server, and a purchase order, return or transfer of its diagram is kept there and opens again.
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

        // J61 purchase order, J62 return to vendor, J63 store transfer:
        // the process's first step of its diagram, made and saved as the editor's Save does
        // (DocumentFactory.SaveWirelessDocument), is kept by the server and opens again.
        [Theory]
        [InlineData("ShowInventoryWorkCenterPurchaseOrder", 0, 10, 1)]
        [InlineData("ShowInventoryWorkCenterReturnToVendor", 8, 1, 10)]
        [InlineData("ShowInventoryWorkCenterStoreTransfer", 20, 2, 1)]
        public void ADocumentFromTheDiagramIsKeptAndOpensAgain(string action, int type, int sender, int receiver)
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire(action))
            {
                var diagram = Screens.Field<ProcessDiagramControl>(Assert.IsType<WorkCenterForm>(opened.Windows.Single()), "processDiagramControl");
                var document = DocumentFactory.NewWirelessDocument(Button(diagram, type).Action.SystemDocumentType, out _);
                document.SenderID = sender;
                document.ReceiverID = receiver;
                using (var saved = Screens.While(() => DocumentFactory.SaveWirelessDocument(document)))
                    Assert.Empty(saved.Dialogs);
                var row = WasHost.Sql("SELECT DocumentTypeID, DocumentNumber, DocumentStatusID FROM inv_Documents WHERE ID = @ID", ("ID", document.ID.ToString())).Tables[0];
                Assert.Equal(type, Convert.ToInt32(row.Rows.Cast<System.Data.DataRow>().Single()["DocumentTypeID"]));
                var again = DocumentFactory.OpenDocument(document.ID);
                Assert.Equal(document.DocumentNumber, again.DocumentNumber);
                Assert.Equal(type, again.DocumentTypeID);
                Assert.Equal(sender, again.SenderID);
            }
        }

        // The diagram's button of a document type (a process with its own diagram control keeps
        // its buttons there).
        static DiagramButtonControl Button(ProcessDiagramControl diagram, int type)
        {
            var custom = (ValnoLia.Documents.UI.Components.WorkCenter.Diagrams.DiagramControlBase)typeof(ProcessDiagramControl)
                .GetProperty("CustomDiagramControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(diagram);
            IEnumerable<DiagramButtonControl> buttons = custom != null ? (IEnumerable<DiagramButtonControl>)custom.Buttons.Values : Screens.Field<Dictionary<ClientAction, DiagramButtonControl>>(diagram, "action2button").Values;
            return buttons.Single(b => b.Action.SystemDocumentType.ID == type);
        }
    }
}
