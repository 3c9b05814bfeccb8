/*
 * Discount shares FixedPriceBundle's value of 0, so the two are indistinguishable at run time.
 */
namespace ValnoLia.Client.Coupons.UI
{
    internal enum ChoosedCouponType
    {
        FixedPriceBundle,
        Discount = FixedPriceBundle,
        PackageBundle,
        Coupon,
        PromotionalBundles
    }
}
