namespace wscommon
{
    public class ResponseMessage
    {
    }
}
