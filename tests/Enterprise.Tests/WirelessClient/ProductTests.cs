using System;
using System.Linq;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinEditors;
using WirelessClient.NewProduct.ProductBulkUpdateScreens;
using Xunit;

namespace Enterprise.Tests.WirelessClientJobs
{
    // J76/J77 (the product manager itself is behind the permission gate, see GateTests): the bulk
    // price dialog the product manager opens to set, add to or subtract from the chosen products'
    // prices.
    public class ProductTests
    {
        [Fact]
        public void BulkPriceDialogOffersOnlyTheRetailPriceWithoutRightsAndNoNegativeAmount()
        {
            Program.Started();
            using (var dialog = new frmProductManagerSetValue())
            {
                dialog.Show();
                var subject = Screens.Field<UltraComboEditor>(dialog, "cmbSubjectToUpdate");
                var mode = Screens.Field<UltraComboEditor>(dialog, "cmbMode");
                var amount = Screens.Field<UltraNumericEditor>(dialog, "uneRebate");

                // The cost needs the cost-editing right and the minimum price the old discount
                // mode (the default is the new one): only the retail price is left, preselected.
                Assert.Equal(new object[] { "RetailSalePrice" }, subject.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue));
                Assert.Equal("RetailSalePrice", dialog.UpdateSubject);
                Assert.Equal(new object[] { 0, 1, 2 }, mode.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue));
                Assert.Equal(TypeIncrement.SET, dialog.SelectedMode);

                // Only a set minimum price may go below zero.
                Assert.Equal(0m, Convert.ToDecimal(amount.MinValue));
                mode.Value = (int)TypeIncrement.SUB;
                Assert.Equal(TypeIncrement.SUB, dialog.SelectedMode);
                Assert.Equal(0m, Convert.ToDecimal(amount.MinValue));
            }
        }

        // The suggested items dialog (J77): a cell of a new item, whose plan validation is still
        // empty, can be made the active cell.
        [Fact]
        public void SuggestedItemsDialogActivatesACellOfANewItem()
        {
            Program.Started();
            using (var dialog = new frmProductManagerSIInsert(1))
            {
                dialog.Show();
                var items = dialog.RequestDataSet.Tables["ProductSIInsertTable"];
                items.Rows.Add(items.NewRow());
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(dialog, "dgSuggestedItems");
                grid.ActiveCell = grid.Rows[0].Cells["DiscWithOutPlan"];
                Assert.Same(grid.Rows[0].Cells["DiscWithOutPlan"], grid.ActiveCell);
            }
        }

        // The features selector of the bulk features dialog (J77): a ticked feature is given once
        // however often the mode is changed.
        [Fact]
        public void FeatureSelectorGivesATickedFeatureOnceAfterModeChanges()
        {
            Program.Started();
            using (var form = new System.Windows.Forms.Form())
            {
                var selector = new WirelessClient.NewProduct.Components.FeatureSelector();
                form.Controls.Add(selector);
                form.Show();
                var features = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.ProductFeature));
                features.Add(new MelreVex.Wireless.Business.Entities.Product.ProductFeature { ID = 7, Name = "Camera" });
                features.Add(new MelreVex.Wireless.Business.Entities.Product.ProductFeature { ID = 8, Name = "Radio" });
                selector.SetData(features);
                selector.Control.Items[0].Checked = true;
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                selector.GetType().GetMethod("ComboGridControl_ItemChecked", flags).Invoke(selector, new object[] { null, EventArgs.Empty });
                var modes = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(selector, "ultraToolbarsManager1");
                foreach (var mode in new[] { "OR", "AND" })
                    selector.GetType().GetMethod("ultraToolbarsManager1_ToolClick", flags).Invoke(selector, new object[] { modes, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(modes.Toolbars[0].Tools[mode], null) });
                Assert.Equal(",7,", selector.SelectedRecords);
            }
        }
    }
}
