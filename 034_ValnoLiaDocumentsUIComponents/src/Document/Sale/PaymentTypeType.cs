using MelreVex.Wireless.Documents.Sales;

namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    /// <summary>
    /// Payment types of a receipt's payment rows (PaymentType), as the receipt report reads them
    /// to decide the signature line: the same numbers as RegisterSaleSlip.PAYMENT_TYPES, the gift
    /// card being its gift payment and the house account its store account.
    /// </summary>
    public enum PaymentTypeType
    {
        CreditCard = (int)RegisterSaleSlip.PAYMENT_TYPES.CreditCard,
        DebitCard = (int)RegisterSaleSlip.PAYMENT_TYPES.DebitCard,
        GiftCard = (int)RegisterSaleSlip.PAYMENT_TYPES.GiftPayment,
        HouseAccount = (int)RegisterSaleSlip.PAYMENT_TYPES.StoreAccount
    }
}
