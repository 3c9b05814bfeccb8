/*
 * Contract for the page that opens the register, which raises open, lookup and help events and can
 * refresh its information.
 */
using System;

namespace MelreVex.Wireless.Client.Sales
{
    interface IOpenPOSPage : IPageControl
    {
        event EventHandler OpenPOSButtonPressed;
        event EventHandler LookupButtonPressed;
        event EventHandler HelpButtonPressed;

        void RefreshInfo();
        void OnShowPage(Context context);
    }
}
