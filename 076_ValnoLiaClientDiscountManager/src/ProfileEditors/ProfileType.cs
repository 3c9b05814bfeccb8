namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    /// <summary>
    /// Says whether a profile's discount is driven by cost or by sales price.
    /// </summary>
    internal enum ProfileType
    {
        CostDriven,

        SalesPriceDriven
    }
}
