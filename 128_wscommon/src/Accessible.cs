namespace wscommon
{
    public enum Accessible
    {
    }
}
