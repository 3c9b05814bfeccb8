namespace ValnoLia.Documents
{
    /// <summary>
    /// Status codes of a document as the documents compare them with DocumentStatusID. Draft,
    /// Temporary (saved, not posted: DocumentStatus.Open) and Closed take the values of
    /// DocumentStatus; a posted document is a closed one.
    /// </summary>
    public static class DocumentStatuses
    {
        public const int Draft = (int)DocumentStatus.Draft;
        public const int Temporary = (int)DocumentStatus.Open;
        /// <summary>A document changed on the screen and not yet saved.</summary>
        public const int Dirty = (int)DocumentStatus.PartialClosed;
        public const int Closed = (int)DocumentStatus.Closed;
        public const int Posted = (int)DocumentStatus.Closed;
        /// <summary>A return to vendor whose goods went back to the vendor.</summary>
        public const int Return = 6;
    }

    /// <summary>
    /// Status of an inventory adjustment line source: Accept is the open (accepted, not posted) state.
    /// </summary>
    public enum WirelessDocStatus
    {
        Accept = (int)DocumentStatus.Open
    }

    /// <summary>
    /// What the server is to do with a document header (the OperationType written to the document XML).
    /// </summary>
    public enum ORMOperationType
    {
        Insert = 1,
        Save = 2,
        Delete = 3
    }

    /// <summary>
    /// What the server is to do with a document line (the OperationType written to the line XML):
    /// add it, change it, or take back (unsign) or keep (sign) the stock it moved.
    /// </summary>
    public enum RecordType
    {
        Add = 1,
        Modify = 2,
        UnSignedType = 3,
        SignedType = 4,
        SignedInv = 5
    }

    /// <summary>
    /// Operation of an inventory adjustment line: unchanged, new, changed, removed, an element (serial)
    /// of it removed, or only its quantity changed.
    /// </summary>
    public enum DetailOperationTypes
    {
        NoChange = 0,
        Insert = 1,
        Update = 2,
        Deleted = 3,
        DeleteElement = 4,
        Quantity = 5
    }

    /// <summary>Line operation codes compared with a return line's OperationType.</summary>
    public static class DetailStatuses
    {
        public const int Deleted = (int)DetailOperationTypes.Deleted;
    }

    /// <summary>
    /// Operation codes of return lines that come from a vendor's pre-call (pre-authorization), in its
    /// current and its earlier form; such lines are not rewritten when the document changes.
    /// </summary>
    public static class OperationTypes
    {
        public const int PreZvonok = 7;
        public const int PreZvonokOld = 8;
    }

    /// <summary>Inventory type of a product line: 1 counted by quantity, 2 by serial.</summary>
    public static class InventoryTypes
    {
        public const int Standard = 1;
        public const int Regular = Standard;
        public const int Serial = 2;
    }

    /// <summary>The serial columns of a serial line (Serial1, Serial2).</summary>
    public enum SerialsIndex
    {
        Column1 = 1,
        Column2 = 2
    }

    /// <summary>
    /// How a return's restocking fee is taken: from the document as a whole (0) or as the sum of the
    /// fees of its lines.
    /// </summary>
    public enum RestockingFeeMethods
    {
        ApplyTo_Document = 0,
        ApplyTo_ItemList = 1
    }
}
