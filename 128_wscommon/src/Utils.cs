namespace wscommon
{
    public static class Utils
    {
    }
}
