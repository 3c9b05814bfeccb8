/*
 * Catalog tied to one vendor. Its lazily built look-up is a vendor-specific one created from the
 * vendor passed to the constructor, and it can also start a product download for a search text and
 * category.
 */
using MelreVex.Business;
using ValnoLia.Client.ProductCatalog.Vendor_Product_Catalog;
using MelreVex.Wireless.Business.Dictionaries;


namespace ValnoLia.Client.ProductCatalog
{
    public class VendorProductCatalog : ProductCatalog
    {
        private readonly Vendor _vendor;

        public VendorProductCatalog(Vendor vendor)
        {
            _vendor = vendor;
        }

        public Vendor Vendor
        {
            get { return _vendor; }
        }

        protected override ProductLookUp CreateProductLookUp()
        {
            return new VendorProductLookUp(_vendor);
        }

        public DownloadProductControler DownloadProductBy(string searchCriteria, string category)
        {

            // Each call sends the vendor's reference number, the search text and the category to
            // the select, and wraps the result in a new controller.
            return new DownloadProductControler(ProductLookUpManager.VendorProductCatalogSelect(Vendor.ReferenceNum, searchCriteria,category));
        }
    }
}
