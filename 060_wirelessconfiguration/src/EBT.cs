/*
 * Machine-scoped switch for EBT, off by default.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----EBT------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Machine)]
    public class Ebt
    {
        public bool Enabled = false;
    }
}
