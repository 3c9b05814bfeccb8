using MelreVex.Wireless.Documents.Sales;

namespace WirelessClient
{
    using System.ComponentModel;

    /// <summary>
    /// Cancel event data that also carries the authorization reversal callback, so a handler that
    /// cancels the tender can hand it on.
    /// </summary>
    public class CashRegisterTenderCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets or sets the call back.
        /// </summary>
        /// <value>
        /// The call back.
        /// </value>
        public AuthorizationReversalCallBack CallBack { get; set; }
    }
}
