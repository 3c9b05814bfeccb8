/*
 * Toggle button that shows one selectable coupon in the chooser; its markup supplies the look and
 * its code only loads that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// public ToggleButton
    /// </summary>
    public partial class CouponChooserButton : ToggleButton
    {
        public CouponChooserButton()
        {
            this.InitializeComponent();
        }
    }
}
