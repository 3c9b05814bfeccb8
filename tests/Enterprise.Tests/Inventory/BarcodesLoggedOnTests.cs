using System;
using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.PO.Forms;
using ValnoLia.Documents.UI.Components.Document.Products;
using ValnoLia.Documents.UI.Components.WorkCenter;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // The receiving's barcode form (PrintBarcodesForm, as the receiving viewer's PrintBarcodes tool opens
    // it with the document) lists the receiving's lines; a line unticked leaves Continue off, and
    // Continue makes one label a unit in the labels screen (PrintPOBarcodesSlip found by name).
    public class BarcodesLoggedOnTests
    {
        [Fact]
        public void AReceivingsBarcodesAreOneLabelAUnit()
        {
            LoggedOn.As("manager", "manager-pass");
            var receiving = (PurchaseOrderReceiving)DocumentFactory.NewWirelessDocument(WorkCenterDictionary.GetDocumentTypeForDocTypeID(2), out _);
            receiving.SenderID = 22;
            receiving.ReceiverID = LoggedOn.HomeStore;
            var line = ReceivingDetail.NewReceivingDetail();
            receiving.Details.Add(line);
            line.ProductID = 2270;
            line.UPC = "BC-2270";
            line.ShortDescription = "Barcoded case";
            line.Quantity = 2;
            line.RetailPrice = 7.5m;
            using (var opened = Screens.While(() => PrintBarcodesComponent.ShowPrintBarcodesForm(receiving)))
            {
                var form = Assert.IsType<PrintBarcodesForm>(opened.Windows.Single());
                var row = Screens.Field<UltraGrid>(form, "gridReceivings").Rows.Single();
                Assert.Equal("BC-2270", row.Cells["UPC"].Value);
                var button = Screens.Field<Infragistics.Win.Misc.UltraButton>(form, "buttonContinue");
                // The grid's tick, as its cell update raises it.
                row.Cells["Selected"].Value = false;
                Screens.Call(form, "gridReceivings_AfterCellUpdate", null, null);
                Assert.False(button.Enabled);
                row.Cells["Selected"].Value = true;
                Screens.Call(form, "gridReceivings_AfterCellUpdate", null, null);
                using (var printed = Screens.While(() => Screens.Call(form, "buttonContinue_Click", null, EventArgs.Empty)))
                {
                    Assert.Empty(printed.Dialogs);
                    var labels = Assert.IsType<ProductLabelsScreen>(printed.Windows.Single());
                    Assert.Equal(new[] { "BC-2270", "BC-2270" }, labels.dataset.vw_products.Select(r => r.UPC));
                    Assert.Equal(7.5m, labels.dataset.vw_products[0].SalePrice);
                }
                Assert.True(form.IsDisposed);
            }
        }
    }
}
