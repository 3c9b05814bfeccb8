namespace MelreVex.Manage.Product
{
    /// <summary>
    /// What ProductBulkUpdateManager.ProductPricesClear clears for the chosen products; its int
    /// value is the tool's UpdateMode (-1 sends nothing, 0 clears prices, otherwise stock levels).
    /// </summary>
    public enum ProductManagerClearMode
    {
        Undefined = -1,
        PricesClean = 0,
        InventoryLevelClean = 1
    }
}
