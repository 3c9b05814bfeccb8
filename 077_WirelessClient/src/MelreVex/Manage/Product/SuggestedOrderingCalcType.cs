namespace MelreVex.Manage.Product
{
    /// <summary>
    /// How a product's suggested order quantity is set (ps_Products.SOSCalcType): by hand, or
    /// calculated from the sales trend. The type filter of the product manager lists these
    /// names.
    /// </summary>
    public enum SuggestedOrderingCalcType
    {
        Manually = 0,
        Trend = 1
    }
}
