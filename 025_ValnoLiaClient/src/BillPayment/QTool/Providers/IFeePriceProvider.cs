/*
 * Contract for returning a decimal price for a product SKU string.
 */
namespace ValnoLia.Client.BillPayment.QTool.Providers
{
    public interface IFeePriceProvider
    {
        decimal GetPriceBy(string productSKU);
    }
}
