namespace MelreVex.Manage.Product
{
    /// <summary>
    /// The modes of the product manager: the standard search/edit view, and the bulk-update
    /// views chosen in its mode combo (uceMode), which ProductEditor also receives.
    /// </summary>
    public enum ExtendedProductManagerMode
    {
        StandardMode,
        ProductEdit,
        PriceEditingMode,
        FeatureEditingMode,
        SuggestedOrderingEditingMode,
        SuggestedItemsEditingMode,
        ReturnPolicyMode,
        TaxEditMode
    }
}
