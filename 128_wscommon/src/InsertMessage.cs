namespace wscommon
{
    public class InsertMessage : RequestMessage
    {
    }
}
