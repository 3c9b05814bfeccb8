/*
 * Declares the WCF contract for looking up purchase orders, receiving records, serials, inventory
 * adjustments, vendor catalogs and invoicing products, with most lookups returning a shared
 * ProductCatalogResponse. Three list lookups send an uploaded file's bytes and name alongside the
 * request. A separate interface hands out catalog items in batches through repeated GetNext calls.
 */
namespace ValnoLia.ProductCatalogService.Contract {
    /// <summary>
    /// The known-type attribute tells the data contract serializer to accept ProductItemDownloader
    /// where an operation's declared types allow a derived instance.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute()]
    [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProductItemDownloader))]
    public interface IProductCatalogService {
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse PurchaseOrderLookUp(PurchaseOrderLookUpRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse PurchaseOrderReceivingLookUp(PurchaseReceivingLookUpRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse SerialLookUp(SerialLookUpRequest request);
        
        /// <summary>
        /// The file bytes and name are plain parameters, so WCF wraps them with the request in one
        /// message.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse SerialListLookUp(SerialLookUpRequest request, byte[] fileArray, string fileName);
        
        /// <summary>
        /// Five operations take InvAdjCountLookUpRequest, so changing that type affects all of
        /// them.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse InvAdjCountLookUp(InvAdjCountLookUpRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse InvAdjLookUp(InvAdjCountLookUpRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse InvAdjSubSerialListLookUp(InvAdjCountLookUpRequest request, byte[] fileArray, string fileName);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse InvAdjSerialListLookUp(InvAdjCountLookUpRequest request, byte[] fileArray, string fileName);
        
        /// <summary>
        /// Returns a typed DataTable rather than a data contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog.VendorCategoriesSchema.VendorCategoriesResponceDataTable VendorCategoriesSelect(bool WithAllItems, string VendorID);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        VendorCatalogResponce SelectVendorProductCatalog(VendorCatalogRequest searchRequest);
        
        /// <summary>
        /// Shares VendorCatalogRequest with SelectVendorProductCatalog but returns the bare item
        /// array.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogItem[] VendorProductCatalogLookUp(VendorCatalogRequest searchRequest);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductVendorResponce VendorProductCatalogGetID(ProductVendorRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse InvoicingProductLookup(InvoicingLookupRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ProductCatalogResponse InvAdjBlindCountLookUp(InvAdjCountLookUpRequest request);
    }
    
    /// <summary>
    /// The interface defines no end-of-data signal, so callers rely on the implementation to know
    /// when to stop.
    /// </summary>
    public interface IProductItemDownloader {
        
        ProductCatalogItem[] GetNext();
    }
}
