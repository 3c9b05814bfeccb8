/*
 * Carries the product, location, supplier type and supplier IDs for one product update, and
 * Convert2XmlSchema appends them as one new row of the given schema. ProductUpdaterManager calls
 * it once per item to build a single multi-row request.
 */
using ValnoLia.Contract.SOS;

namespace ValnoLia.Client.SOS
{
    internal struct ProductDataUpdate
    {
        #region - Fields -
        private int productID;
        private int locationID;
        private int supplierTypeID;
        private int supplierID;
        #endregion

        #region - Ctrs and Dtrs -
        internal ProductDataUpdate(int product, int location, int suplTypeID, int suplID)
        {
            productID = product;
            locationID = location;
            supplierTypeID = suplTypeID;
            supplierID = suplID;
        }
        #endregion

        #region - Implementation -
        internal void Convert2XmlSchema(ProductDataUpdateSchema schema)
        {
            ProductDataUpdateSchema.ProductDataUpdateRow row = schema.ProductDataUpdate.NewProductDataUpdateRow();
            row.ProductID = productID;
            // The location ID is written to the OrderForId column.
            row.OrderForId = locationID;
            row.SupplierType = supplierTypeID;
            row.SupplierId = supplierID;
            schema.ProductDataUpdate.AddProductDataUpdateRow(row);
        }
        #endregion
    }
}
