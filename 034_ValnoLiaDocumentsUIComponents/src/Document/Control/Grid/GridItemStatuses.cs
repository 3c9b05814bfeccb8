namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Operation status of a serial number on a purchase order's receiving, as the serial band's
    /// OperationType column holds it. The numbers follow the store transfer grid's receiving list
    /// (0 receiving, 1 and 2 received, 3 still receiving, -1 gone); Voided and Delete take the next
    /// free numbers.
    /// </summary>
    internal enum SerialStatus
    {
        Deleted = -1,
        Receiving = 0,
        Received = 1,
        POSold = 2,
        Draft = 3,
        Voided = 4,
        Delete = 5
    }

    /// <summary>
    /// Status of a document detail (its ItemStatusID): the detail grids' product status list shows
    /// 2 as Open and 4 as Closed; Comleted is the partly closed state between them.
    /// </summary>
    internal enum ClosingStatus
    {
        Open = 2,
        Comleted = 3,
        Closed = 4
    }

    /// <summary>
    /// Condition of a returned item on a return-to-vendor detail (its ItemStatusID); only Failed and
    /// Good rows can still be edited. No caller fixes the numbers: they follow the product status
    /// list's Open (2), with Good the next.
    /// </summary>
    internal enum ItemStatusCode
    {
        Failed = 2,
        Good = 3
    }
}

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Status of an invoicing detail (its ItemStatusID), in the numbers of the product status list
    /// (ClosingStatus): a new line is 1, as a new document's draft status.
    /// </summary>
    internal enum ProductStatus
    {
        New = 1,
        Open = ClosingStatus.Open,
        Closed = ClosingStatus.Closed
    }

    /// <summary>
    /// Status of an invoicing request as the invoicing grid reads its DocumentStatusID: a new
    /// request is open (SystemCommonHeader) and a pending one is a saved draft. Requested,
    /// Authorized and Rejected are fixed by no caller, so they take the next free numbers after
    /// the inventory count's statuses (DocumentStatusEnum, up to 15).
    /// </summary>
    internal enum DocumentStatusId
    {
        New = ValnoLia.Documents.DocumentStatus.Open,
        Pending = ValnoLia.Documents.DocumentStatus.Draft,
        Requested = 18,
        Authorized = 16,
        Rejected = 17
    }
}

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Status of a store transfer detail (its ItemStatusID), in the numbers of the product status
    /// list (ClosingStatus): open, closing in progress (the partly closed state) and partially
    /// closed. Rows of the first two can still be edited.
    /// </summary>
    internal enum ProductStatusType
    {
        Open = ClosingStatus.Open,
        ClosingInProgress = ClosingStatus.Comleted,
        PartiallyClosed = ClosingStatus.Closed
    }
}
