namespace wscommon
{
    public enum InvDocType
    {
    }
}
