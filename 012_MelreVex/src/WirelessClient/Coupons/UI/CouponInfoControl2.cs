using System.Windows.Controls;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// The coupon information view that CouponInfoControlContainer hosts and measures; it holds
    /// whatever content its host gives it.
    /// </summary>
    public class CouponInfoControl2 : UserControl
    {
    }
}
