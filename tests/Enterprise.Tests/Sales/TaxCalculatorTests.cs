using System.Linq;
using ValnoLia.Common.Calculation.Entities;
using ValnoLia.Common.Calculation.Tax;
using Xunit;

namespace Enterprise.Tests.Sales
{
    // J135: the register's tax calculator splits a sale line's tax over the store's rates.
    public class TaxCalculatorTests
    {
        private static ProductItem Line(decimal price, decimal quantity, decimal cost = 0)
        {
            return new ProductItem { UnitPrice = price, Quantity = quantity, ProductCost = cost, Taxable = true };
        }

        private static Tax[] Rates(params decimal[] percents)
        {
            return percents.Select((p, i) => new Tax { Id = i + 1, Percent = p }).ToArray();
        }

        [Fact]
        public void SplitsTheTaxOverTheRatesHighestFirst()
        {
            var taxes = new TaxCalculator(new Options()).Calculate(Line(50, 2), Rates(2, 6), false);

            Assert.Equal(new[] { 6m, 2m }, taxes.Select(t => t.Percent));
            Assert.Equal(new[] { 6.00m, 2.00m }, taxes.Select(t => t.TaxAmount));
        }

        [Fact]
        public void TakesTheTaxOutOfATaxInclusivePrice()
        {
            var tax = new TaxCalculator(new Options()).Calculate(Line(108, 1), Rates(8), true).Single();

            Assert.Equal(8.00m, TaxCalculator.RoundValue(tax.TaxAmount));
        }

        [Fact]
        public void ReturnsAreNegativeExemptCustomersAndCostFloorsApply()
        {
            Assert.Equal(-5.00m, new TaxCalculator(new Options()).Calculate(Line(100, -1), Rates(5), false).Single().TaxAmount);
            Assert.Equal(0m, new TaxCalculator(new Options { CustomerSpecified = true, CustomerTaxExempt = true })
                .Calculate(Line(100, 1), Rates(5), false).Single().TaxAmount);
            Assert.Equal(80m, new TaxCalculator(new Options { CostBased = true }).CalculateTaxableAmount(Line(50, 1, 80)));
            Assert.Equal(0m, new TaxCalculator(new Options()).Calculate(new ProductItem { UnitPrice = 100, Quantity = 1 }, Rates(5), false).Single().TaxAmount);
        }
    }
}
