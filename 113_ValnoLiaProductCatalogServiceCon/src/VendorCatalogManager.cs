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
}
