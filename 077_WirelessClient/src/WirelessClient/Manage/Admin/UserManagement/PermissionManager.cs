/*
 * Answers permission questions for the user-management screens by passing fixed signature strings
 * to ApplicationClient.ItemPermission and treating only Accessible.Allowed as a grant. The two
 * Check overloads are the entry points. IsTabPermission decides which signatures get the extra
 * create-new rule in the two-argument Check. The two IsModification methods combine several tab
 * signatures with OR, so a single allowed signature is enough.
 */
using wscommon;

namespace WirelessClient.Manage.Admin.UserManagement
{
    public static class PermissionManager
    {
        /// <summary>
        /// These signatures are opaque keys. IsTabPermission matches them by exact string equality,
        /// so a changed value here drops that signature out of the tab rule.
        /// </summary>
        public const string CreateEmployee = "M909A001S001F001";
        public const string DeleteUser = "M909A001S001F003";
        public const string ResetPassword = "M969X973C028D696";

        public const string ViewGeneralTab = "M909A006";
        public const string ViewSystemAccessibilityTab = "M909A007";
        public const string ViewHumanRecoursesTab = "M909A008";
        public const string ViewNotesHistoryTab = "M909A009";
        public const string ViewContactsTab = "M909A010";
        
        public const string ModifyGeneralTab = "M909A006S001F001";
        public const string ModifySystemAccessibilityTab = "M909A007S001F001";
        public const string ModifyHumanRecoursesTab = "M909A008S001F001";
        public const string ModifyContactsTab = "M909A010S001F001";

        public const string AddNotes = "M909A009S001F001";
        public const string DeleteNotes = "M909A009S001F002";
        public const string ModifyNotes = "M909A009S001F003";

        public const string PartnerAccess = "M909A008S001F002";
        public const string PartnerAccessModifyData = "M909A008S001F003";

        public const string DeleteExternalUserIdLink = "M909A001F002";

        public static bool Check(string signature)
        {
            // Any result other than Accessible.Allowed gives false.
            return ApplicationClient.ItemPermission(signature) == Accessible.Allowed;
        }

        public static bool IsTabPermission(string signature)
        {
            // Exactly twelve signatures count as tab permissions. CreateEmployee, DeleteUser,
            // ResetPassword, PartnerAccess, PartnerAccessModifyData and DeleteExternalUserIdLink
            // do not count.
            return signature == ViewGeneralTab || signature == ViewSystemAccessibilityTab || signature == ViewHumanRecoursesTab ||
                   signature == ViewNotesHistoryTab || signature == ModifyGeneralTab || signature == ModifySystemAccessibilityTab ||
                   signature == ModifyHumanRecoursesTab || signature == ViewContactsTab || signature == ModifyContactsTab ||
                   signature == AddNotes || signature == DeleteNotes || signature == ModifyNotes;
        }

        public static bool IsModificationAllowed()
        {
            // This is true as soon as any one of the five view-tab signatures is allowed.
            // Evaluation stops at the first allowed one.
            return Check(ViewGeneralTab) || Check(ViewSystemAccessibilityTab) ||
                   Check(ViewHumanRecoursesTab) || Check(ViewNotesHistoryTab) || Check(ViewContactsTab);
        }

        public static bool IsModificationForAnyTabAllowed()
        {
            // Any allowed modify-tab or notes-editing signature makes this true.
            return Check(ModifyContactsTab) || Check(ModifyGeneralTab) || Check(ModifyHumanRecoursesTab) || Check(ModifySystemAccessibilityTab) ||
                Check(ModifyNotes) || Check(AddNotes) || Check(DeleteNotes);
        }

        /// <summary>
        /// This method checks flag is user create new user or not. 
        /// Get from permission function and if user cretae new user, this method return true.
        /// </summary>
        /// <param name="signature">Permission function signature</param>
        /// <param name="isCreateNew"></param>
        /// <returns></returns>
        public static bool Check(string signature, bool isCreateNew)
        {
            // The create-new rule applies only to tab signatures. For example, while a new user is
            // being created, ModifyGeneralTab denied but CreateEmployee allowed gives true.
            // Non-tab signatures ignore isCreateNew.
            if (isCreateNew && IsTabPermission(signature))
            {
                return ApplicationClient.ItemPermission(signature) == Accessible.Allowed ||
                       ApplicationClient.ItemPermission(CreateEmployee) == Accessible.Allowed;
            }

            return ApplicationClient.ItemPermission(signature) == Accessible.Allowed;
        }
    }
}
