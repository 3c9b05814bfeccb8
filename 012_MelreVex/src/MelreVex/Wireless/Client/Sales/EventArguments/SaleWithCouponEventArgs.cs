/*
 * Event data for a coupon sale, with one flag comparing the pre-authorized amount to the sale
 * amount.
 */
using System;

namespace MelreVex.Wireless.Client.Sales.EventArguments
{
    public class SaleWithCouponEventArgs : EventArgs
    {
        public SaleWithCouponEventArgs() { }
        
        public bool IsPreAuthorizedAmountExceedsSaleAmount { get; set; }
    }
}
