/*
 * Contract for the main register page, which the host notifies on activation and deactivation, and
 * which raises events for sale, return, start over, commands, credit checks, switching to POS and
 * tender.
 */
using System;

namespace MelreVex.Wireless.Client.Sales
{
    interface IMainPage : IPageControl
    {
        event EventHandler SaleButtonPressed;
        event EventHandler ReturnButtonPressed;
        event EventHandler StartOverButtonPressed;
        event EventHandler ProcessCommandEvent;
        event EventHandler ProcessCreditCheckEvent;
        event EventHandler SwitchToPOSEvent;

        event EventHandler PressTender;
        void OnActivatePage();
        void OnDeactivatePage();
    }
}
