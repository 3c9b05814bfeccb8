namespace wscommon.UserAccessControl
{
    public class PermissionManager
    {
    }
}
