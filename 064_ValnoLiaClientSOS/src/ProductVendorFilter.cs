using ValnoLia.Contract.SOS;

namespace ValnoLia.Client.SOS
{
    /// <summary>
    /// A vendor lookup for one product at one ordering location.
    /// </summary>
    internal class ProductVendorFilter
    {
        #region - Fields -
        private readonly int productID;
        private readonly int locationID;
        #endregion

        #region - Ctrs and Dtrs -
        internal ProductVendorFilter(int productID, int locationID)
        {
            this.productID = productID;
            this.locationID = locationID;
        }
        #endregion

        #region - Implementation -
        /// <summary>
        /// The lookup as the one row of a ProductVendorFilterSchema.
        /// </summary>
        internal ProductVendorFilterSchema Convert2XmlSchema()
        {
            ProductVendorFilterSchema schema = new ProductVendorFilterSchema();
            ProductVendorFilterSchema.ProductVendorFilterRow row = schema.ProductVendorFilter.NewProductVendorFilterRow();
            row.ProductID = productID;
            row.LocationID = locationID;
            schema.ProductVendorFilter.AddProductVendorFilterRow(row);
            return schema;
        }
        #endregion
    }
}
