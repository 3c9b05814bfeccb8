namespace ValnoLia.Documents.UI.Components.Document
{
    /// <summary>
    /// Type ids of the invoicing documents whose serial lines are kept in a child band
    /// (returns, initial stock and transfers).
    /// </summary>
    public enum DocumentTypesEnum
    {
        Init = 69,
        Return = 70,
        Transfer = 71,
        TransferDocument = 72
    }
}
