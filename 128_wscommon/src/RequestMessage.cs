namespace wscommon
{
    public class RequestMessage
    {
    }
}
