namespace WirelessClient.Manage.Admin.UserManagement
{
    /// <summary>
    /// Activity of a POS user's account in the Celluphone partner portal. Unknown means the
    /// employee has no partner account yet.
    /// </summary>
    public enum ExtUserAtivity
    {
        Unknown = 0,
        Active = 1,
        Inactive = 2
    }

    /// <summary>
    /// Result of the check of a new partner login name: free, taken by another POS user, or
    /// belonging to an existing partner user who can be linked to this employee.
    /// </summary>
    public enum TypeOfNewLoginName
    {
        Unknown = 0,
        Free = 1,
        Occupied = 2,
        NeedsLinking = 3
    }

    /// <summary>
    /// Which controls of the partner portal tab are enabled.
    /// </summary>
    public enum CUPGlobalActivityType
    {
        /// <summary>Every control of the tab is enabled.</summary>
        EnableAll = 0,
        /// <summary>Every control of the tab is disabled.</summary>
        DisableAll = 1,
        /// <summary>Only the active box stays enabled.</summary>
        DisableExceptActive = 2
    }

    /// <summary>
    /// Partner portal access roles; a lower ID is a higher rank.
    /// </summary>
    public enum SysGrUserRoles
    {
        CELLUPHONE_ADMIN_ID = 1,
        CELLUPHONE_MANAGER_ID = 2,
        CELLUPHONE_USER_ID = 3
    }

    /// <summary>
    /// The Celluphone partner portal settings and the partner accounts of the logged-in operator
    /// (Current...) and of the edited employee (Modifying...). A value type, so the screen's field
    /// holds it without construction.
    /// </summary>
    public struct CelluphoneProperties
    {
        public string ModifyingExtServUserName;
        public string ModifyingExtServUserPassword;
        public ExtUserAtivity ModifyingUserActivity;
        public int ModifyingExtServUserAccessRoleID;
        public string ModifyingExtServUserAvailablePermission;
        public string ModifyingExtServUserID;

        public string CurrentExtServUserName;
        public string CurrentExtServUserPassword;
        public ExtUserAtivity CurrentUserActivity;
        public int CurrentExtServUserAccessRoleID;

        public string DealerSiteCode;
        public string CompanyCode;
        public string Password;
        public string POSInterfaceServiceURL;
        public bool AssistWirelessEnabled;

        public TypeOfNewLoginName NewLoginType;
        public string NewLoginFirstName;
        public string NewLoginLastName;
    }
}
