/*
 * Lists the commands the sales client can run, from opening and closing the register to sale,
 * return, service and payment flows.
 */
namespace MelreVex.Wireless.Client.Sales
{
    internal enum Commands
    {
        /// <summary>
        /// None comes first, so it is the value zero and the default of any unassigned Commands
        /// field.
        /// </summary>
        None,
        ShowOpenPOS,
        ShowClosePOS,
        GoToPOS,
        ShowCustomerSelector,
        ShowMainScreen,
        QuickSale,
        QuickSaleProductManager,
        Sale,
        Return,
        Misc,
        Lookup,
        Help,
        ShowCoupons,
        CustomerSale,
        ActivationSale,
        TradeIn,
        CardAuthorization,
        EPin,
        TIO,
        PreCash,
        /// <summary>
        /// Ralbelia activation and bill payment are separate commands.
        /// </summary>
        PublicMobilActivation,

        RalbeLiaBillPayment,
        AlreRen,
        CreditCheck,
        ExternalService,
        ReceiptReturn,
        SimplyReturn,
        FRU,
        ESNExchange,
        IssueRefund,
        AcceptPayment
    }
}
