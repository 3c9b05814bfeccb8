/*
 * Area-scoped return policy switch, day count and zero-price return flag.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----Sales Policy------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class SalesPolicy
    {
        //Returns Policy
        public bool ReturnPolicyEnable = false;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        public int ReturnPolicyDays = 0;
        public bool IsCustomerReturnByZero = false;
    }
}
