namespace ValnoLia.Documents
{
    /// <summary>
    /// State of a document line as the client marks it (ItemStatusID): LocalChanged is a line changed
    /// on this workstation and not yet saved.
    /// </summary>
    public enum DetailStatus
    {
        LocalChanged = 1
    }
}
