using System;
using System.Linq;

using MelreVex.Wireless.Business.Sales;
using ValnoLia.Client.Modules.BillPayment.Providers;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
    /// <summary>
    /// Prices fee products by their SKU with the cash register's product lookup at the user's
    /// store.
    /// </summary>
    public class FeePriceProvider : IFeePriceProvider
    {
        private readonly ProductDescriptionProvider _productDescriptionProvider = new ProductDescriptionProvider();

        /// <summary>
        /// The sale price of the product with the SKU; throws when the lookup finds no such
        /// product (FeeModel.SetPrice then prices the fee at 0 with a message).
        /// </summary>
        public decimal GetPriceBy(string productSKU)
        {
            CashRegisterProductLookUp lookup = _productDescriptionProvider.GetLookup(productSKU);
            if (lookup == null || lookup.Products == null)
            {
                throw new InvalidOperationException(string.Format("No product found for SKU \"{0}\".", productSKU));
            }

            ProductDescription product = lookup.Products.OfType<ProductDescription>()
                .FirstOrDefault(x => string.Equals(x.SKU, productSKU, StringComparison.OrdinalIgnoreCase));
            if (product == null)
            {
                throw new InvalidOperationException(string.Format("No product found for SKU \"{0}\".", productSKU));
            }
            return product.SalePrice;
        }
    }
}
