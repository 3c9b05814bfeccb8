/*
 * Machine-scoped customer defaults for lookup, check acceptance, account limits, store accounts,
 * an FTP upload target and password length.
 */
using cfg.core;

namespace wireless.configuration
{
	[ConfigurationParameter(Scope = ScopeType.Machine)]
    public class Customer
    {        
        /// <summary>
        /// The two allowed values for DefaultAcceptChecks; the field starts as AcceptChecks.
        /// </summary>
        public const string AcceptChecks = "Default Accept Checks";
        public const string DoNotAcceptChecks = "Default Do Not Accept Checks";

        public string DefaultLookType = "Person Last Name";
        public string DefaultSearchText = "*";
        public string DefaultAcceptChecks = AcceptChecks;
        /// <summary>
        /// Both limits are strings, so they need parsing before numeric use; the defaults, 300 and
        /// 500, keep the default below the maximum.
        /// </summary>
        public string DefaultAccountLimit = "300";
        public string MaximumAccountLimit = "500";

        public bool AssignCurrentStoreOnCreateCustomer = false;
        public bool StoreAccountCapability = false;
        public bool AllowRefundsFromStoreAccount = false;

        public bool PromptToUpload = false;
        public string FtpServer = string.Empty;
        /// <summary>
        /// Kept as a string; 21 is the standard FTP control port.
        /// </summary>
        public string FtpPort = "21";
        public string FtpUserName = string.Empty;
        public string FtpPassword = string.Empty;
        public string TempDirectory = string.Empty;

        /// <summary>
        /// With these defaults a password must be from 1 to 6 characters long.
        /// </summary>
        public int PasswordMinLength = 1;
        public int PasswordMaxLength = 6;
    }
}
