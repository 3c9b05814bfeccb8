namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    /// <summary>
    /// Says whether a profile's discount is driven by cost or by sales price.
    /// </summary>
    internal enum ProfileType
    {
        CostDriven,

        SalesPriceDriven,

        /// <summary>A cost driven profile sets margins on the cost.</summary>
        Margin = CostDriven,

        /// <summary>A sales price driven profile sets discounts off the retail price.</summary>
        Discount = SalesPriceDriven
    }
}
