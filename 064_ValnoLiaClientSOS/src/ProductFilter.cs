using System;
using ValnoLia.Contract.SOS;

namespace ValnoLia.Client.SOS
{
    /// <summary>
    /// The search filter of the request manager. Unset fields keep their "any" value: category 0,
    /// inventory type 0, system category -1 (SystemCategoryID.Any), order type and supplier -1,
    /// no dates.
    /// </summary>
    internal class ProductFilter
    {
        #region - Fields -
        private int productCategory;
        private int inventoryType;
        private string locations = string.Empty;
        private int systemCategory = -1;
        private bool showWithZeroQty;
        private int orderType = -1;
        private int supplierID = -1;
        private DateTime? dateFrom;
        private DateTime? dateTo;
        #endregion

        #region - Properties -
        internal int ProductCategory
        {
            get { return productCategory; }
            set { productCategory = value; }
        }

        internal int InventoryType
        {
            get { return inventoryType; }
            set { inventoryType = value; }
        }

        /// <summary>
        /// The ticked locations, as the location tree gives them.
        /// </summary>
        internal string Locations
        {
            get { return locations; }
            set { locations = value; }
        }

        internal int SystemCategory
        {
            get { return systemCategory; }
            set { systemCategory = value; }
        }

        internal bool ShowWithZeroQty
        {
            get { return showWithZeroQty; }
            set { showWithZeroQty = value; }
        }

        internal int OrderType
        {
            get { return orderType; }
            set { orderType = value; }
        }

        internal int SupplierID
        {
            get { return supplierID; }
            set { supplierID = value; }
        }

        internal DateTime? DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }

        internal DateTime? DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }
        #endregion

        #region - Implementation -
        /// <summary>
        /// The filter as the one row of a ProductFilterSchema; an unset date is left null.
        /// </summary>
        internal ProductFilterSchema Convert2XmlSchema()
        {
            ProductFilterSchema schema = new ProductFilterSchema();
            ProductFilterSchema.ProductFilterRow row = schema.ProductFilter.NewProductFilterRow();
            row.ProductCategory = productCategory;
            row.InventoryType = inventoryType;
            row.Locations = locations ?? string.Empty;
            row.SystemCategory = systemCategory;
            row.ShowWithZeroQty = showWithZeroQty;
            row.OrderType = orderType;
            row.SupplierID = supplierID;
            if (dateFrom.HasValue)
                row.DateFrom = dateFrom.Value;
            else
                row.SetDateFromNull();
            if (dateTo.HasValue)
                row.DateTo = dateTo.Value;
            else
                row.SetDateToNull();
            schema.ProductFilter.AddProductFilterRow(row);
            return schema;
        }
        #endregion
    }
}
