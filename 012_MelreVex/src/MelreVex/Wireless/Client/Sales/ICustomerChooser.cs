/*
 * Contract for the customer selection page, which can be marked mandatory and raises start-over
 * and continue events.
 */
using System;

namespace MelreVex.Wireless.Client.Sales
{
    interface ICustomerChooser : IPageControl
    {
        event EventHandler StartOverButtonPressed;
        event EventHandler ContinueButtonPressed;
        void SetCustomerMandatoryFlag(bool isMandatory);
        void OnShowPage(Context context);
    }
}
