/*
 * Area-scoped printer timeout, 0 by default.
 */
using cfg.core;

namespace wireless.configuration
{
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class PrinterSetup
    {
		public int TimeOut = 0;
    }
}
