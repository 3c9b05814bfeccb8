/*
 * User profile data: subject and username, company and store identifiers, database version, and an
 * optional password-expiry warning and expiry time.
 */
using System;

namespace MelreVex.Was.Core.Security
{
    public class UserInfo
    {
        public int Sub { get; set; }
        public string Preferred_username { get; set; }
        public int CompanyId { get; set; }
        public int StoreId { get; set; }
        public string DbVersion { get; set; }

        public int? ExpirationWarning { get; set; }
        public DateTime? PasswordExpiresIn { get; set; }


    }
}
