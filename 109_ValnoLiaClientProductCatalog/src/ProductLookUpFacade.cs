/*
 * Wraps each product catalog service operation in a static method that takes an already built
 * request. Every method gets a client for IProductCatalogService from the current wireless
 * domain's session manager. It then hands ServiceOperation a lambda that calls one contract
 * operation on the proxy it receives and returns that operation's result. Null is passed as the
 * second argument. No state is kept between calls, so the methods can be called in any order.
 * ProductLookUpManager in this document builds the requests it passes here.
 */
using MelreVex.Wireless.Client;
using ValnoLia.ProductCatalogService.Contract;
using DaldeNo.Api;
using Vendor_Product_Catalog = ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog;

namespace ValnoLia.Client.ProductCatalog
{
    /// <summary>
    /// No access modifier is given, so the class is internal and only code in the same assembly,
    /// such as ProductLookUpManager, can call it.
    /// </summary>
    class ProductLookUpFacade
    {
        /// <summary>
        /// The client is looked up again on every call rather than stored in a field, so each
        /// operation goes through the session manager of whatever domain is current when it runs.
        /// </summary>
        private static WirelessSvcClient<IProductCatalogService> GetCatalogService()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProductCatalogService>();
        }
        /// <summary>
        /// Each wrapper below has the same shape: the request is captured by the lambda and
        /// forwarded as it is, with no validation or null check at this level.
        /// </summary>
        internal static ProductCatalogResponse OrderingLookUp(PurchaseOrderLookUpRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
                 {
                     return o.PurchaseOrderLookUp(request);
                 }, null);
        }
        internal static ProductCatalogResponse ReceivingLookUp(PurchaseReceivingLookUpRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.PurchaseOrderReceivingLookUp(request);
            }, null);
        }
        internal static ProductCatalogResponse SerialLookUp(SerialLookUpRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.SerialLookUp(request);
            }, null);
        }
        /// <summary>
        /// The file bytes and file name travel beside the request as separate arguments rather than
        /// inside it, and are passed through untouched here.
        /// </summary>
        internal static ProductCatalogResponse SerialListLookUp(SerialLookUpRequest request, byte[] fileArray, string fileName)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.SerialListLookUp(request, fileArray, fileName);
            }, null);
        }
        #region Inventory Adjustment
        internal static ProductCatalogResponse InvAdjCountLookUp(InvAdjCountLookUpRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.InvAdjCountLookUp(request);
            }, null);
        }
        /// <summary>
        /// Takes the same request type as InvAdjCountLookUp but calls the separate blind count
        /// operation, so the caller's choice of wrapper decides which lookup the service runs.
        /// </summary>
        internal static ProductCatalogResponse InvAdjBlindCountLookUp(InvAdjCountLookUpRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.InvAdjBlindCountLookUp(request);
            }, null);
        }
        internal static ProductCatalogResponse InvAdjLookUp(InvAdjCountLookUpRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.InvAdjLookUp(request);
            }, null);
        }
        /// <summary>
        /// This method and InvAdjSerialListLookUp share one signature and differ only in the
        /// service operation they invoke, so swapping the two calls compiles but changes the lookup
        /// the server performs.
        /// </summary>
        internal static ProductCatalogResponse InvAdjSubSerialListLookUp(InvAdjCountLookUpRequest request, byte[] fileArray, string fileName)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.InvAdjSubSerialListLookUp(request, fileArray, fileName);
            }, null);
        }
        internal static ProductCatalogResponse InvAdjSerialListLookUp(InvAdjCountLookUpRequest request, byte[] fileArray, string fileName)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.InvAdjSerialListLookUp(request, fileArray, fileName);
            }, null);
        }
        #endregion Inventory Adjustment
        #region Vendor Catalog
        /// <summary>
        /// Unlike the request-based wrappers, this one forwards two primitive arguments directly
        /// and returns the typed data table from the contract's vendor categories schema.
        /// </summary>
        internal static ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog.VendorCategoriesSchema.VendorCategoriesResponceDataTable GetVendorCategories(bool WithAllItems, string VendorID)
        {
            return GetCatalogService().ServiceOperation<ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog.VendorCategoriesSchema.VendorCategoriesResponceDataTable>((o) =>
                {
                    return o.VendorCategoriesSelect(WithAllItems, VendorID);
                }, null);                
        }
        internal static VendorCatalogResponce GetVendorProductCatalog(VendorCatalogRequest request)
        {
            return GetCatalogService().ServiceOperation<VendorCatalogResponce>((o) =>
            {
                return o.SelectVendorProductCatalog(request);
            }, null);
        }
        /// <summary>
        /// Returns a bare array of catalog items instead of a response object, so callers work with
        /// the items directly.
        /// </summary>
        internal static ProductCatalogItem[] GetVendorProductCatalogLookup(VendorCatalogRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogItem[]>((o) =>
            {
                return o.VendorProductCatalogLookUp(request);
            }, null);
        }
        /// <summary>
        /// The response type carries the vendor product ID that
        /// ProductLookUpManager.VendorProductCatalogGetID reads.
        /// </summary>
        internal static ProductVendorResponce GetVendorProductID(ProductVendorRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductVendorResponce>((o) =>
            {
                return o.VendorProductCatalogGetID(request);
            }, null);
        }
        #endregion
        #region Invoicing
        /// <summary>
        /// Invoicing lookups use their own request type and service operation, separate from the
        /// ordering and receiving lookups above.
        /// </summary>
        internal static ProductCatalogResponse InvoicingProductLookup(InvoicingLookupRequest request)
        {
            return GetCatalogService().ServiceOperation<ProductCatalogResponse>((o) =>
            {
                return o.InvoicingProductLookup(request);
            }, null);
        }
        #endregion Invoicing
    }
}
