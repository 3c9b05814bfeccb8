namespace wscommon
{
    public class CallbackRequestMessage : RequestMessage
    {
    }
}
