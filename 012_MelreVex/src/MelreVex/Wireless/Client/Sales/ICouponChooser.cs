/*
 * Contract for the coupon page, which is shown with a context, bound to a domain, and raises
 * start-over and tender events.
 */
using System;

namespace MelreVex.Wireless.Client.Sales
{
    interface ICouponChooser : IPageControl
    {
        event EventHandler StartOverButtonPressed;
        event EventHandler TenderButtonPressed;
        void OnShowPage(Context context);
        Domain DataSource { get; set; }
    }
}
