namespace wscommon
{
    public static class ApplicationProtocol
    {
    }
}
