/*
 * Machine-scoped account mappings for location, product, cash register and adjustment groups, each
 * an empty string to start.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----QB Integration------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Machine)]
    public class QBIntegration
	{	
		public string LocationGroupAccounts = string.Empty;
		public string ProductGroupAccounts = string.Empty;
		public string CashRegisterGroupAccounts = string.Empty;
		public string AdjustmentGroupAccounts = string.Empty;
    }
}
