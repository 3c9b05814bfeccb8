namespace wscommon
{
    public class DeleteMessage : RequestMessage
    {
    }
}
