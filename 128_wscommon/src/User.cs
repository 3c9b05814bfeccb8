namespace wscommon
{
    public class User
    {
    }
}
