namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Keys of the detail grids' columns: the names of the document detail properties they show.
    /// </summary>
    public partial class DocumentDetailsGridBase
    {
        protected const string IdColumnKey = "ID";
        protected const string LookupColumnKey = "Lookup";
        protected const string QuantityColumnKey = "Quantity";
        protected const string ProductIdColumnKey = "ProductID";
        protected const string IsAllowDeleteColumnKey = "IsAllowDelete";
        protected const string ItemStatusIdColumnKey = "ItemStatusID";
        protected const string CostColumnKey = "Cost";
        protected const string ShortDescriptionColumnKey = "ShortDescription";
        protected const string SystemCategoryColumnKey = "SystemCategory";
        protected const string IsDeleteSerialColumnKey = "IsDeleteSerial";
        protected const string IsAllowEditQuantityColumnKey = "IsAllowEditQuantity";
        protected const string IsAllowEditCostColumnKey = "IsAllowEditCost";
        protected const string FullDescriptionColumnKey = "FullDescription";
        protected const string SystemCostColumnKey = "SystemCost";
        protected const string InventoryTypeColumnKey = "InventoryType";
        protected const string TaxColumnKey = "Tax";
        protected const string ParentQuantityColumnKey = "ParentQuantity";
        protected const string ParentDocNumberColumnKey = "ParentDocNumber";
        protected const string DiscountColumnKey = "Discount";
        protected const string UPCColumnKey = "UPC";
        protected const string Serial1ColumnKey = "Serial1";
        protected const string Serial2ColumnKey = "Serial2";
        protected const string Serial3ColumnKey = "Serial3";
        protected const string Serial4ColumnKey = "Serial4";
        protected const string OperationTypeColumnKey = "OperationType";
        protected const string MinPriceColumnKey = "MinPrice";
        protected const string LinkSerialColumnKey = "LinkSerial";
        protected const string LastVersionIdColumnKey = "LastVersionID";
        protected const string ExtendedCostColumnKey = "ExtendedCost";
        protected const string RetailPriceColumnKey = "RetailPrice";
        protected const string ParentItemIdColumnKey = "ParentItemID";
        protected const string DetailIdColumn = "DetailID";
    }
}
