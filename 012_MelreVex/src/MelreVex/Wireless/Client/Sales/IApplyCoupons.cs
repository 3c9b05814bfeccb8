/*
 * Enumerations describing coupons: what a coupon applies to (product, plan or bundle), how it
 * prices (amount, percent or price match), and which feature flags or quantities it carries.
 */
namespace MelreVex.Wireless.Client.Sales
{
    public enum CouponTypes
    {
        ProductCoupon,
        ProductPlanCoupon,
        BundledCoupon,
        BundledPlanCoupon
    }

    public enum CouponPricingTypes
    {
        DiscountAmount,
        DiscountPercent,
        PriceMatch
    }

    public enum CouponFeatures
    {
        IsCombined,
        IsCouponPresent,
        IsAutoApplied,
        IsPriceProfileApplied,
        IsPrinted,
        IsUserGroupDriven,
        BundleCouponQty,
        BundledCouponAffectedQty
    }
}
