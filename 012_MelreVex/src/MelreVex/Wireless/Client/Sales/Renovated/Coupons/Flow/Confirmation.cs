/*
 * Results a coupon confirmation step can return, from Ok through Postponed.
 */
namespace MelreVex.Wireless.Client.Sales.Renovated.Coupons.Flow
{
    public enum Confirmation : int
    {
        Ok,
        Cancel,
        IsWrongLogin,
        IsDontBelongAnyGroups,
        Postponed
    }
}
