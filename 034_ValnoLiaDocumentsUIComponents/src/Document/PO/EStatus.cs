namespace ValnoLia.Documents.UI.Components.Document.PO
{
    /// <summary>
    /// Electronic (e-ordering) status of a purchase order: whether it was sent to the vendor
    /// and how far the vendor's side has fulfilled it. Stored as an int on the PO document and
    /// named through the EStatuses dictionary.
    /// </summary>
    public enum EStatus
    {
        Undefined = 0,
        SavedToOrder = 1,
        Ordered = 2,
        Confirmed = 3,
        PartiallyFullfilled = 4,
        FullfilledByReceiving = 5,
        FullfilledByInvoice = 6,
        ManuallyClosed = 7,
        Canceled = 8
    }
}
