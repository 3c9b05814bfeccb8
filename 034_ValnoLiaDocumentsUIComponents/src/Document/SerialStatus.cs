namespace ValnoLia.Documents.UI.Components.Document
{
    /// <summary>
    /// Status of a serial number on a document line (the serial status value lists of the
    /// document grids): 0 while being received and 1 and 2 once in stock, as the store
    /// transfer grid's lists name them.
    /// </summary>
    public enum SerialStatus
    {
        Receiving = 0,
        Received = 1,
        POSold = 2,
        Draft = 3,
        Deleted = 4,
        Voided = 5,
        Delete = 6
    }
}
