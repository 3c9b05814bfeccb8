namespace ValnoLia.Client.Coupons.UI
{
    /// <summary>
    /// Which kind of coupon was chosen.
    /// </summary>
    enum ChoosedCouponType
    {
        Discount,
        Coupon,
        PromotionalBundles
    }
}
