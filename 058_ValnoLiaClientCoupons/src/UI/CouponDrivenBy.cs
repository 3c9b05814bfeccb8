/*
 * Two values: ProductDriven is 0 and PlanDriven is 1.
 */
namespace ValnoLia.Client.Coupons.UI
{
    enum CouponDrivenBy
    {
        ProductDriven,
        PlanDriven
    }
}
