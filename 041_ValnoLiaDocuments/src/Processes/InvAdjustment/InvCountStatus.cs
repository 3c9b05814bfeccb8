namespace ValnoLia.Documents.Processes.InvAdjustment
{
    /// <summary>
    /// Statuses of an inventory count as its grid reads them (DocumentStatusID): a new document has
    /// no status yet (0, DocumentStatus.Unknown) and a saved draft is edited (DocumentStatus.Draft).
    /// The count's own steps (generated from the scanner, editing quantities, taken from the
    /// accessory location) are fixed by no caller, so they take the next free numbers after
    /// DocumentStatus's.
    /// </summary>
    public enum DocumentStatusEnum
    {
        NewDocument = DocumentStatus.Unknown,
        EditDocument = DocumentStatus.Draft,
        GeneratedFromScanner = 13,
        EditQuantity = 14,
        FromAccessoryLocation = 15
    }
}
