namespace MelreVex.Manage.Product.ProductBulkUpdateScreens
{
    /// <summary>
    /// The choice made in the product manager's bulk feature / suggested item dialogs: clear all
    /// from the ticked products, remove only the chosen ones, or add the chosen ones.
    /// </summary>
    public enum PMDialogResult
    {
        RemoveAll,
        RemoveSelected,
        AddFeature
    }
}
