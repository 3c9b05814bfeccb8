/*
 * Contract for the sale-mode page. The host sets its context, notifies it on activation and
 * deactivation with that context, and can send it to the POS. The page raises one event per
 * sale-type button, plus events for quick sale, start over, closing the register and generic
 * commands.
 */
using System;

namespace MelreVex.Wireless.Client.Sales
{
    interface ISaleChooser : IPageControl
    {
        event EventHandler StartOverButtonPressed;
        event EventHandler CustomerSalePressed;
        event EventHandler CardAuthorizationPressed;
        event EventHandler ActivationSalePressed;
        event EventHandler PMActivationPressed;
        event EventHandler CreditChecksPressed;
        event EventHandler TIOPressed;
        event EventHandler ExtServicePressed;
        event EventHandler EPinsPressed;
        event EventHandler PMPressed;
        event EventHandler ClosePosPressed;
        event EventHandler ProcessCommand;
        event EventHandler GoToSalesCommand;
        event EventHandler QuickSaleCommand;
        event EventHandler QuickSaleProductManagerCommand;
        event EventHandler TradeInPressed;

        void SetContext(Context context);
        void OnActivatePage(Context context);
        void OnDeactivatePage(Context context);
        void GoToPOS();
    }
}
