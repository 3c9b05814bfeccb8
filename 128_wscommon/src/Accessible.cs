namespace wscommon
{
    /// <summary>
    /// What the signed-in user may do with an item (a permission signature, see
    /// UserAccessControl.ItemSignature), as PermissionManager.ItemPermission returns it. There are
    /// five states; the other members are the names the screens use for them, e.g.
    /// <c>Accessible.Yes</c>, <c>Accessible.Allowed</c> and <c>Accessible.FullAccess</c> all mean
    /// AccessAllowed. AccessAllowed is the default value (0).
    /// </summary>
    public enum Accessible
    {
        /// <summary>The user may use the item.</summary>
        AccessAllowed = 0,

        /// <summary>The item is in the licensed package, but the user has not been granted it.</summary>
        NeedPermission = 1,

        /// <summary>The user may see the item but not change it.</summary>
        ReadOnly = 2,

        /// <summary>The item is not in the licensed package of the company.</summary>
        NotFound = 3,

        /// <summary>No user is signed in, so no permission can be checked.</summary>
        AuthenticationFailed = 4,

        // Names of AccessAllowed.
        Yes = AccessAllowed,
        Allowed = AccessAllowed,
        Allow = AccessAllowed,
        YES = AccessAllowed,
        Full = AccessAllowed,
        Enabled = AccessAllowed,
        fullAccess = AccessAllowed,
        FullAccess = AccessAllowed,
        Editable = AccessAllowed,
        Unlimited = AccessAllowed,
        Rw = AccessAllowed,
        allowed = AccessAllowed,
        ACCESS_ALLOWED = AccessAllowed,
        Granted = AccessAllowed,
        Permitted = AccessAllowed,
        AllowSuccess = AccessAllowed,
        All = AccessAllowed,
        ALLOW = AccessAllowed,
        Enable = AccessAllowed,
        Y = AccessAllowed,
        TRUE = AccessAllowed,
        Success = AccessAllowed,
        SYS_FULL_ACCESS = AccessAllowed,
        AllowedAll = AccessAllowed,
        yes = AccessAllowed,
        accessACCESSIBLE = AccessAllowed,
        Normal = AccessAllowed,
        ALLOWED = AccessAllowed,
        ACCESS_GRANTED = AccessAllowed,
        ACCESABLE = AccessAllowed,
        eExecute = AccessAllowed,
        allow = AccessAllowed,
        accessible = AccessAllowed,
        accepted = AccessAllowed,
        True = AccessAllowed,
        SYSTEMALLOWSACCESS = AccessAllowed,
        Permited = AccessAllowed,
        Modify = AccessAllowed,
        Edit = AccessAllowed,
        ENABLED = AccessAllowed,
        AccessAllow = AccessAllowed,
        Access = AccessAllowed,
        ACCESS_ALLOW = AccessAllowed,
        ACCESSIBLE = AccessAllowed,
        VISIBLE = AccessAllowed,
        SecurityEnabled = AccessAllowed,
        Hook = AccessAllowed,
        Atall = AccessAllowed,
        NoSelect = AccessAllowed,
        NoAction = AccessAllowed,

        // Names of NeedPermission.
        None = NeedPermission,
        NONE = NeedPermission,
        Denied = NeedPermission,
        NoAccess = NeedPermission,
        No = NeedPermission,
        Na = NeedPermission,
        Deny = NeedPermission,
        wsNoAccess = NeedPermission,
        NotAccessible = NeedPermission,
        NoAccessAllowed = NeedPermission,
        NO_ACCESSIBLE = NeedPermission,
        ACCESS_DENIED = NeedPermission,
        ACCESS_NONE = NeedPermission,
        AccessDenied = NeedPermission,
        Disable = NeedPermission,
        Disabled = NeedPermission,
        AlwaysDenied = NeedPermission,
        Forbidden = NeedPermission,
        FORBIDDEN = NeedPermission,
        DenyAll = NeedPermission,
        Hidden = NeedPermission,
        NoVisible = NeedPermission,
        UnauthorizedAccess = NeedPermission,

        // Names of ReadOnly.
        READONLY = ReadOnly,
        READ = ReadOnly,
        Read = ReadOnly,
        View = ReadOnly,
        ViewOnly = ReadOnly,
        READ_ACCESIBLE = ReadOnly,
        ReadOnlyAllowed = ReadOnly,
        AccessAllowedPartially = ReadOnly,
        PartialAccess = ReadOnly,

        // Names of NotFound.
        NotApplicable = NotFound,
        NotDefined = NotFound,
        ACCESS_PACKAGE_DENIED = NotFound,
        EASmartCardNotInstalled = NotFound,
        DenyExpress = NotFound
    }
}
