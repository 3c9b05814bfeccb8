namespace wscommon
{
    public class SelectMessage : RequestMessage
    {
    }
}
