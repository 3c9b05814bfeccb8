namespace wscommon.values
{
    /// <summary>
    /// The request types a RequestMessage can name; the member name is the type sent.
    /// </summary>
    public enum NetRequestType
    {
        sp_execute,
        select,
        insert,
        update,
        delete
    }
}
