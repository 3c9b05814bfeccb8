namespace wscommon
{
    public class UpdateMessage : RequestMessage
    {
    }
}
