namespace wscommon
{
    public enum ReturnType
    {
    }
}
