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
    }
}
