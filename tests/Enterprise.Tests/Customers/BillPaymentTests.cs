using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Enterprise.Tests.Start;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Client.Modules.BillPayment.QTool.Models;
using ValnoLia.Modules.Contract.BillPayment;
using Xunit;

namespace Enterprise.Tests.Customers
{
    // J28: the register's "ShowBillPayment" action opens the bill payment history, and a sale's
    // bill payment lines are sent to the carrier services one bundle at a time.
    public class BillPaymentTests
    {
        [Fact]
        public void ShowBillPaymentOpensTheBillPaymentHistory()
        {
            using (var opened = Screens.Fire("ShowBillPayment"))
            {
                Assert.Empty(opened.Dialogs);
                var form = Assert.Single(opened.Windows);
                Assert.Equal("WirelessClient.Manage.BillPayment.BillPaymentHistory", form.GetType().FullName);
                Assert.Equal("Bill Payment History", form.Text);
            }
        }

        // Lines of one bundle join even when apart, bundles keep the order their ids first appear,
        // and the bundles that may be rolled back go first, each group in its own order.
        [Fact]
        public void ReceiptLinesGroupByBundleAndRollbackAllowedBundlesGoFirst()
        {
            var items = new WSSale().SalesReceiptsItems;
            AddLine(items, 7, "BILLPAYMENT_METRO", "SKU-A", "0");
            AddLine(items, 3, "BILLPAYMENT_BOOST", "SKU-B", "6");
            AddLine(items, 7, "BILLPAYMENT_METRO", "SKU-C", "0");

            List<TransBundle> bundles = new ItemsHelper(items).Bundles;

            Assert.Equal(new[] { 7, 3 }, bundles.Select(b => b.BundleId));
            Assert.Equal(new[] { "SKU-A", "SKU-C" }, bundles[0].Rows.Select(r => r.SKU));
            Assert.Equal("SKU-C", bundles[0].Sku);
            // The code reads the RollbackProhibited bit (4) as the mark of a bundle that may be
            // rolled back.
            Assert.False(bundles[0].IsRollbackAllowed);
            Assert.True(bundles[1].IsRollbackAllowed);
            Assert.True(bundles[1].ProcessOnClientSide);
            Assert.Equal("BILLPAYMENT_BOOST", bundles[1].ServiceCode);

            ItemsHelper.SortBundles(bundles);
            Assert.Equal(new[] { 3, 7 }, bundles.Select(b => b.BundleId));
        }

        // An activation record's monthly fee is written with a period; a register whose culture
        // uses a comma for decimals must still read "12.50" as 12.50, not 1250.
        [Fact]
        public void ActivationFeeWithAPeriodIsReadUnderACommaCulture()
        {
            var fields = Enumerable.Repeat(string.Empty, 32).ToArray();
            fields[16] = "1";
            fields[27] = "12";
            fields[28] = "1";
            fields[31] = "12.50";
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(12.50m, Activation.Parse(string.Join("^", fields)).MonthlyFee);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        // A dealer fee read without an action name (known by its code only) is passed over when a
        // contract type's name is matched, so the contract list is still built with its fees.
        [Fact]
        public void DealerFeeWithoutAnActionNameIsPassedOverByTheNameMatch()
        {
            var fees = new[] { new FeeModel { Code = "FEE1" }, new FeeModel { Code = "FEE2", Name = " monthly " } };
            Assert.True(new ContractTypeModel { Name = "Monthly", ReferenceNumber = "M" }.SetDealerFee(fees).IsWithDealerFee);
        }

        private static void AddLine(WSSale.SalesReceiptsItemsDataTable items, int bundle, string serviceCode, string sku, string flags)
        {
            var row = items.NewSalesReceiptsItemsRow();
            row.BundleID = bundle;
            row.ServiceCode = serviceCode;
            row.SKU = sku;
            row.Flags = flags;
            items.AddSalesReceiptsItemsRow(row);
        }
    }
}
