using System.Linq;
using Enterprise.Tests.Start;
using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Documents.UI.Components.WorkCenter.Controls;
using WirelessClient;
using WW.Common.Data;
using Xunit;

namespace Enterprise.Tests.Documents
{
    // J60-J64, J94: the work center actions open WorkCenterForm on their process. With no server
    // the work centers can't load: the user sees the connection failure the code reports (logged
    // off, the client has no server channel yet), never a missing config or a null reference.
    public class WorkCenterTests
    {
        [Theory]
        [InlineData("ShowInventoryWorkCenter", 1)]
        [InlineData("ShowInventoryWorkCenterReturnToVendor", 3)]
        [InlineData("ShowInventoryWorkCenterInventoryAdjustment", 6)]
        [InlineData("ShowInventoryWorkCenterStoreTransfer", 8)]
        [InlineData("ShowCommissionWorkCenter", 11)]
        public void OpensOnItsProcessReportingTheFailedConnection(string action, int process)
        {
            Server.LoggedOn.Off();
            using (var opened = Screens.Fire(action))
            {
                var form = Assert.IsType<WorkCenterForm>(opened.Windows.Single());
                Assert.Equal(process, Screens.Field<int>(form, "selectedProcessID"));
                Assert.NotEmpty(opened.Dialogs);
                Assert.All(opened.Dialogs, d => Assert.Contains("EndpointAddress has unsupported URI scheme", d));
            }
        }

        // J61: without the web back office's WEB_PO the purchase orders open in the work center.
        [Fact]
        public void PurchaseOrdersOpenInTheWorkCenterWithoutTheWebBackOffice()
        {
            // As the main window's Load does before any action can fire.
            ApplicationClient.dataset = ApplicationClient.dataset ?? new WirelessDataSet();
            ApplicationClient.Instance.workingWithExternalServices = new WorkingWithExternalServices(ApplicationClient.dataset);

            using (var opened = Screens.Fire("ShowInventoryWorkCenterPurchaseOrder"))
            {
                var form = Assert.IsType<WorkCenterForm>(opened.Windows.Single());
                Assert.Equal(1, Screens.Field<int>(form, "selectedProcessID"));
            }
        }

        // J137: the diagrams' dictionary (WorkCenterConfig.xml) gives each process its buttons and
        // arrows and the captions of a document's sender and receiver; types 27-30 (RMA) have no
        // process and take fixed captions, any other unknown key its default.
        [Fact]
        public void TheDictionaryNamesEachDocumentTypesButtonAndCaptions()
        {
            Screens.Fire("ShowInventoryWorkCenter").Dispose();
            var dictionary = ValnoLia.Documents.UI.Workspace.WorkCenters;

            Assert.Equal(new[] { 1, 3, 6, 8, 10, 11 }, dictionary.ProcessAttributes.Select(p => p.ID));
            var shipping = dictionary.GetActionAttribute(8, 22);
            Assert.Equal(21, shipping.PrevDocID);
            Assert.True(shipping.HasArrow);
            Assert.Null(dictionary.GetActionAttribute(1, 22));
            // The adjustments' diagram is the part's own control, which lays out count, reconcile,
            // add and subtract.
            var adjustments = dictionary.GetAttributeForProcessID(6).CustomDiagramPage;
            Assert.NotNull(typeof(WorkCenterForm).Assembly.GetType(adjustments));

            Assert.Equal("Vendor", WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(10, "ReceiverName", "x"));
            Assert.Equal("VendorsReturnable", WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(9, "ReceiverDictionaryNeutral", "Locations"));
            Assert.Equal("Sender Name", WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(28, "SenderName", "x"));
            Assert.Equal("x", WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(28, "Other", "x"));
            Assert.Equal("x", WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID(22, "Other", "x"));
        }

        // A diagram position "x:y" is in grid units of 7 by 5 pixels from (50, 70); a malformed one
        // places the button at the corner.
        [Fact]
        public void PlacesDiagramButtonsOnTheGrid()
        {
            Assert.Equal(new System.Drawing.Point(260, 195), Action("30:25").Location);
            Assert.Equal(System.Drawing.Point.Empty, Action("30").Location);
            var line = new WorkCenterDictionary.GraphicsPrimitive(WorkCenterDictionary.PrimitiveType.Line, "0:0", "10:2", "");
            Assert.Equal(new System.Drawing.Point(120, 80), line.EndLocation);
        }

        private static ClientAction Action(string position)
        {
            return new ClientAction("5", "", position, "", "false", null, -1, 0, 0);
        }
    }
}
