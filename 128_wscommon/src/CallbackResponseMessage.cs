namespace wscommon
{
    public class CallbackResponseMessage : ResponseMessage
    {
    }
}
