/*
 * Machine-scoped connection settings: an authentication switch, an address, a port, and a user
 * name and password.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----Connection------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Machine)]
    public class CRM
    {        
        public bool IsRequireAuthentication = false;
        public string Address = string.Empty;
        public int Port = 25;
        public string UserName = string.Empty;
        public string Password = string.Empty;
    }
}
