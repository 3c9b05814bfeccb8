/*
 * User-group settings for reaching the server and choosing the home store, register and language.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----Connection------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.UserGroup)]
    public class Connection
    {
        /// <summary>
        /// Static, so it is shared by every instance; ServiceUrl copies it when each instance is
        /// created, so later changes to it do not reach instances that already exist.
        /// </summary>
        public static string DefaultServiceUrl = "https://server/";

        public int HostPort = 0;
        public string LogonUrl = string.Empty;
        public string HostIP = "127.0.0.1";
        public string ServiceUrl = Connection.DefaultServiceUrl;
        public int ServerFrequency = 0;

        /// <summary>
        /// CompanyIdentity carries the EncriptedProperty attribute with two numeric arguments, so
        /// its stored form depends on how that attribute is handled.
        /// </summary>
        [EncriptedProperty(190666673323343UL, 10023009999996UL)]
        public string CompanyIdentity = string.Empty;

        public bool OnlyHomeStore = false;
        public string CashRegisterNumber = string.Empty;
        public string UpdateServerURL = string.Empty;
        /// <summary>
        /// -1 and "&lt;None&gt;" are the starting ID and name before a home store is set.
        /// </summary>
        public int HomeStoreID = -1;
        public string HomeStoreName = "<None>";
        public string CurrentLanguage = "English";

    }
}
