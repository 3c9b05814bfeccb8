using System.Linq;
using Enterprise.Tests.Start;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.PO;
using ValnoLia.Documents.UI.Components.Document.Products;
using Xunit;

namespace Enterprise.Tests.Documents
{
    // J66, J69, J74: the documents' screens that the menu opens through ClientActivator.
    public class DocumentScreensTests
    {
        // J66: the document finder is refused without the user's permission (M029), as it is
        // while no one has signed in, and nothing opens.
        [Fact]
        public void ShowDocumentFinderIsRefusedWithoutPermission()
        {
            Server.LoggedOn.Off();
            using (var opened = Screens.Fire("ShowDocumentFinder"))
            {
                Assert.Empty(opened.Windows);
                Assert.Contains("Error access denied.", Assert.Single(opened.Dialogs));
            }
        }

        // J69 and J74: the barcode labels and inventory overview screens open (their report
        // viewers report the refusal and stay open, empty).
        [Theory]
        [InlineData("BarCodeLabels", typeof(ProductLabelsScreen))]
        [InlineData("InventoryOverviewReport", typeof(InventoryOverviewReport))]
        public void ReportScreensOpen(string action, System.Type screen)
        {
            using (var opened = Screens.Fire(action))
            {
                Assert.IsType(screen, opened.Windows.Single());
            }
        }
    }
}
