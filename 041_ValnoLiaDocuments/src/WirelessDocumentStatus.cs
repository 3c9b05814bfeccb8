namespace ValnoLia.Documents
{
    /// <summary>
    /// Statuses a document's DocumentStatusID holds, as the document grids test them. The first
    /// ones are the values of DocumentStatus; the picking and preview statuses take the next free
    /// numbers.
    /// </summary>
    public enum WirelessDocumentStatus
    {
        Unknown = DocumentStatus.Unknown,
        Draft = DocumentStatus.Draft,
        Open = DocumentStatus.Open,
        PartialClosed = DocumentStatus.PartialClosed,
        Closed = DocumentStatus.Closed,
        Voided = DocumentStatus.Voided,
        OnHold = DocumentStatus.OnHold,
        Preview = 7,
        OnPick = 8,
        PartiallyPicked = 9,
        ReadyForShipment = 10
    }

    /// <summary>
    /// The document viewer's view of the status: a draft is Incomplete, a posted (open) document
    /// Posted, a closed one Complete and a voided one Void.
    /// </summary>
    public enum WirelessDocumentStatuses
    {
        edsIncomplete = DocumentStatus.Draft,
        edsPosted = DocumentStatus.Open,
        edsComplete = DocumentStatus.Closed,
        edsVoid = DocumentStatus.Voided
    }
}
