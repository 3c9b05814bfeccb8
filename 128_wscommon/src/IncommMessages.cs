namespace wscommon
{
    public static class IncommMessages
    {
    }
}
