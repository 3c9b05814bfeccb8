using System.ServiceModel;

namespace ValnoLia.Contract.SOS
{
    /// <summary>
    /// The stock order service: finds the products to order and their vendors, posts or saves
    /// the requested lines as documents, and writes supplier changes back.
    /// </summary>
    [ServiceContract]
    public interface IProductFinder
    {
        /// <summary>
        /// The products matching the filter, with the count of all matches in ProductResultCount.
        /// </summary>
        [OperationContract]
        ProductResultSchema FindProduct(ProductFilterSchema filter);

        /// <summary>
        /// The vendors of one product for one ordering location.
        /// </summary>
        [OperationContract]
        ProductVendorResultSchema FindVendor(ProductVendorFilterSchema filter);

        /// <summary>
        /// Posts the requested lines and returns the documents created.
        /// </summary>
        [OperationContract]
        CreatedDocumentsSchema Post(ProductRequestSchema request);

        /// <summary>
        /// Saves the requested lines as draft documents and returns them.
        /// </summary>
        [OperationContract]
        CreatedDocumentsSchema SaveDraft(ProductRequestSchema request);

        /// <summary>
        /// Writes the supplier changes and returns the refreshed order figures of those products.
        /// </summary>
        [OperationContract]
        ProductDataRefreshSchema ProductDataUpdate(ProductDataUpdateSchema update);
    }
}
