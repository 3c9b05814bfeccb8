/*
 * Byte-valued parse outcomes reported in a response's Status; Successful is zero, so it is the
 * default value.
 */
namespace ValnoLia.Service.WhitePages.Contract
{
    /// <summary>
    /// Processing status types
    /// </summary>
    [System.Serializable]
    public enum ProcessingStateType : byte
    {
        Successful = 0,
        NotFound = 1,
        NotAvailable = 2,
        NotSupported = 4,
    };
}
