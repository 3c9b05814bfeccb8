using MelreVex.Wireless.Documents.Sales;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// The PaymentType codes of the tender's card payment rows as the gateway rows of
    /// SalesSpec.ExternalVoidSale return them; the same numbers as RegisterSaleSlip.PAYMENT_TYPES.
    /// </summary>
    public static class TenderPaymentType
    {
        public enum PaymentTypes
        {
            DebitCard = (int)RegisterSaleSlip.PAYMENT_TYPES.DebitCard,
            DebitCardDSI = (int)RegisterSaleSlip.PAYMENT_TYPES.DebitCardDSI
        }
    }
}
