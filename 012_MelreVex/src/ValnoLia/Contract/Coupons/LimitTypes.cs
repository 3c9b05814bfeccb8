namespace ValnoLia.Contract.Coupons
{
    /// <summary>
    /// A coupon's limit type (Coup_LimitTypeID), numbered as the coupon editor's limit list:
    /// not set, maximum discount, value (revenue) driven, cost driven, maximum discount percentage.
    /// </summary>
    public enum LimitTypes
    {
        NotSet = 0,
        MaximumDiscount = 1,
        Revenue = 2,
        Cost = 3,
        Percentage = 4
    }
}
