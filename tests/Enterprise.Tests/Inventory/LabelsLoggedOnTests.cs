using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Documents.UI.Components.Document.Products;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J69: the barcode labels screen asks for a product first, then makes one label row per copy of
    // the product the product manager picked.
    public class LabelsLoggedOnTests
    {
        [Fact]
        public void LabelsAreMadeForThePickedProduct()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice) VALUES (2269, 'LBL-2269', 'Labelled charger', 9.5)");
            using (var opened = Screens.Fire("BarCodeLabels"))
            {
                var screen = Assert.IsType<ProductLabelsScreen>(opened.Windows.Single());
                using (var refused = Screens.While(() => Screens.Call(screen, "btnGetReport_Click", null, EventArgs.Empty)))
                    Assert.Contains("MessageBox", Assert.Single(refused.Dialogs));

                using (var chooser = Screens.While(() => Screens.Call(screen, "sbxProduct_SelectButtonClickedEvent")))
                {
                    var manager = chooser.Windows.Single(w => w.GetType().Name == "ProductManager");
                    Screens.Field<Control>(manager, "txtSearch").Text = "Labelled";
                    Screens.Call(manager, "btnSearch_Click", null, EventArgs.Empty);
                    var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(manager, "dgProducts");
                    grid.ActiveRow = grid.Rows.Single();
                    grid.Rows[0].Selected = true;
                    using (var picked = Screens.While(() => Screens.Call(manager, "btnSelect_Click", null, EventArgs.Empty)))
                        Assert.Empty(picked.Dialogs);
                }
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(screen, "txtQty").Value = 3;
                using (var made = Screens.While(() => Screens.Call(screen, "btnGetReport_Click", null, EventArgs.Empty)))
                    Assert.Empty(made.Dialogs);
                var labels = screen.dataset.vw_products;
                Assert.Equal(new[] { "LBL-2269", "LBL-2269", "LBL-2269" }, labels.Select(r => r.UPC));
            }
        }
    }
}
