namespace MelreVex.Manage
{
    /// <summary>
    /// What the product manager is opened for. Inventory is the ordinary product list; any other
    /// mode is sent to the server with the search (Ps_ProductsItem.ManagerMode).
    /// </summary>
    public enum ProductManagerMode
    {
        Inventory,
        Lookup
    }
}
