/*
 * Area-scoped address of the commission portal, empty until it is set.
 */
using cfg.core;

namespace wireless.configuration
{
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class CommissionPortal
    {
        public string URL = string.Empty;
    }
}
