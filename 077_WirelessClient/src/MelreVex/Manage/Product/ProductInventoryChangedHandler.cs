namespace MelreVex.Manage.Product
{
    /// <summary>
    /// Raised by ProductEditor when the inventory settings of the product change: the product's
    /// ID, its inventory type (-1 when none is chosen), its system category and whether it is a
    /// profit product.
    /// </summary>
    public delegate void ProductInventoryChangedHandler(int productID, int inventoryType, int systemCategory, bool isProfitProduct);
}
