using MelreVex.Wireless.Documents.Sales;

namespace WirelessClient.Manage.Sales.New {
    public partial class CashRegisterTender {
        /// <summary>
        /// Set by the register before it asks for a reversal, so that the tender stays open
        /// after the authorizations were voided.
        /// </summary>
        public bool PreventCloseOnReverse { get; set; }

        /// <summary>
        /// Voids the card authorizations of the slip as a close started in code does (no sender),
        /// handing callback on to the void's answer.
        /// </summary>
        public void AuthorizationVoid(AuthorizationReversalCallBack callback) {
            CashRegisterTender_Closing(null, new CashRegisterTenderCancelEventArgs { CallBack = callback });
        }
    }
}
