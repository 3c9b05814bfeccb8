/*
 * Contract for the return-mode page, which receives a context and raises events for receipt,
 * simple, FRU and ESN exchange returns, for going to sales, for closing the register and for
 * generic commands.
 */
using System;

namespace MelreVex.Wireless.Client.Sales
{
    interface IReturnChooser : IPageControl
    {
        event EventHandler StartOverButtonPressed;
        event EventHandler ReturnReceiptButtonPressed;
        event EventHandler ReturnSimplyButtonPressed;
        event EventHandler FRUButtonPressed;
        event EventHandler ESNExchangeButtonPressed;

        event EventHandler GoToSales;

        event EventHandler ProcessCommand;

        event EventHandler ClosePosPressed;

        void OnShowPage(Context context);
        void SetContext(Context context);
    }
}
