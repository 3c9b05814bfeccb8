namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    /// <summary>
    /// Card types of a receipt's payment rows (CreditCardTypeID), as the receipt report reads
    /// them to decide the signature line. The gift card of the QUAVONIX gateway is the only one
    /// it names; no caller fixes its id, so it takes the first one (0 and below mean no card
    /// type, as the report's CreditCardTypeID > 0 check implies).
    /// </summary>
    public enum CreditCardTypeType
    {
        QUAVONIXGiftCard = 1
    }
}
