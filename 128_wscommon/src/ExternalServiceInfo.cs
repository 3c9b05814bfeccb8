namespace wscommon
{
    public class ExternalServiceInfo
    {
    }
}
