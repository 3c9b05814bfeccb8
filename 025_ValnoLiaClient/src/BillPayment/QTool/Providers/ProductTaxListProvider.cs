using System;

using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
    /// <summary>
    /// Takes a product's taxes from its description at the current store.
    /// </summary>
    public class ProductTaxListProvider : IProductTaxListProvider
    {
        /// <summary>
        /// The tax list of the product's description; empty when the server has no description
        /// or no taxes for it.
        /// </summary>
        public Tuple<int, decimal, decimal>[] GetProductTaxList(int productId)
        {
            ProductDescription description = TransportFacade.GetProductDescription(productId, null, WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
            if (description == null || description.TaxList == null)
            {
                return new Tuple<int, decimal, decimal>[0];
            }
            return description.TaxList;
        }
    }
}
