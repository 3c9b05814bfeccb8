using System;

 namespace ValnoLia.ProductCatalogService.Contract
 {
     [global::System.Serializable()]
     public class VendorCatalogRequest
     {
         public string SearchCriteria;
         public string VendorID;
         public string Category;
     }

    [global::System.Serializable()]
    public class VendorCatalogResponce
    {
        /// <summary>
        /// Carries a downloader object rather than item data, so this response needs an
        /// IProductItemDownloader implementation that can be serialized.
        /// </summary>
        public IProductItemDownloader ProductDownloader;
        public Int32 TotalQuantity = 0;
    }

    /// <summary>
    /// The serializable downloader a VendorCatalogResponce carries: the found items, handed out
    /// as one page, then an empty one.
    /// </summary>
    [global::System.Serializable()]
    public class ProductItemDownloader : IProductItemDownloader
    {
        public ProductCatalogItem[] Items;
        private bool _read;

        public ProductCatalogItem[] GetNext()
        {
            if (_read || Items == null)
                return new ProductCatalogItem[0];
            _read = true;
            return Items;
        }
    }
}
