namespace wscommon
{
    public static class ApplicationConstants
    {
    }
}
