using System;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
    /// <summary>
    /// The provider of the list of taxes for the provided product identifier
    /// </summary>
    public interface IProductTaxListProvider
    {
        /// <summary>
        /// Gets the list of taxes associated with the provided product identifier
        /// </summary>
        /// <param name="productId">The product identifier</param>
        /// <returns>The tax list, where:
        ///          - Item1 is the tax identifier
        ///          - Item2 is the tax value (in absolute terms, like 1.8, 2.3, 5.1 and so on)
        ///          - Item3 is the maximum tax per item value (in absolute terms)</returns>
        Tuple<int, decimal, decimal>[] GetProductTaxList(int productId);
    }
}
