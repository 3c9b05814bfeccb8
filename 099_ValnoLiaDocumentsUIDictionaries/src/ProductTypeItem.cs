namespace ValnoLia.Documents.UI.Dictionaries
{
    /// <summary>
    /// Product types as a document detail stores them (its InventoryType byte), with the numbers
    /// of DictionarySource.ProductInventoryType.
    /// </summary>
    public static class ProductTypeItem
    {
        /// <summary>
        /// Undefined (0) is a detail with no product type; Standard and Serial are the standard
        /// and serialized products. The lottery type is fixed by no caller, so it takes the next
        /// free number after ProductInventoryType's.
        /// </summary>
        public enum ProductTypes
        {
            Undefined = DictionarySource.ProductInventoryType.Undefined,
            Standard = DictionarySource.ProductInventoryType.Standart,
            Serial = DictionarySource.ProductInventoryType.Serial,
            Lottery = 9
        }
    }
}
