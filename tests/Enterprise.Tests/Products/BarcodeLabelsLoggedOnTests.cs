using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Documents.UI.Components.Document.Products;
using Xunit;

namespace Enterprise.Tests.Products
{
    // Product barcode labels logged on (J69): the labels screen prints the product chosen in the
    // product manager; its report (the report viewer stand-in) gets one row a label.
    public class BarcodeLabelsLoggedOnTests
    {
        // J69: without a product the labels are refused; with the product chosen and a quantity of
        // three, three labels of its UPC and price are laid out.
        [Fact]
        public void LabelsArePrintedForTheChosenProduct()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("BarCodeLabels"))
            {
                var screen = opened.Windows.OfType<ProductLabelsScreen>().Single();
                using (var refused = Screens.While(() => screen.btnGetReport_Click(screen, EventArgs.Empty)))
                    Assert.EndsWith("Error must sel product.", Assert.Single(refused.Dialogs));

                using (var chooser = Screens.While(() => Call(screen, "sbxProduct_SelectButtonClickedEvent")))
                {
                    var manager = chooser.Windows.Single(w => w.GetType().Name == "ProductManager");
                    Screens.Field<Control>(manager, "txtSearch").Text = "Galaxy";
                    Call(manager, "btnSearch_Click", null, EventArgs.Empty);
                    var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(manager, "dgProducts");
                    grid.ActiveRow = grid.Rows[0];
                    grid.Rows[0].Selected = true;
                    using (var chosen = Screens.While(() => Call(manager, "btnSelect_Click", null, EventArgs.Empty)))
                        Assert.True(chosen.Dialogs.Count == 0, string.Join("\n", chosen.Dialogs) + grid.Rows.Count);
                }
                Assert.Equal(501, screen.sbxProduct.Value);

                Screens.Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(screen, "txtQty").Value = 3;
                var finished = false;
                screen.GetReportFinished += (sender, e) => finished = true;
                Screens.While(() => screen.btnGetReport_Click(screen, EventArgs.Empty));
                for (var until = DateTime.Now.AddSeconds(20); !finished && DateTime.Now < until;)
                    Application.DoEvents();
                var viewer = Screens.Field<Microsoft.Reporting.WinForms.ReportViewer>(screen, "repViwer");
                var labels = Screens.Field<System.Collections.Generic.List<DataTable>>(viewer, "_shown").Single(t => t.TableName == "dsMain");
                Assert.Equal(Enumerable.Repeat("500000000501 Galaxy Phone 499.99", 3),
                    labels.Rows.Cast<DataRow>().Select(r => r["UPC"] + " " + r["ShortDescription"] + " " + Convert.ToDecimal(r["SalePrice"]).ToString("0.00")));
                Assert.Equal("0", viewer.LocalReport.GetParameters()["BarCodeType"].Values.Single());
            }
        }

        private static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args.Length == 0 ? null : args);
        }
    }
}
