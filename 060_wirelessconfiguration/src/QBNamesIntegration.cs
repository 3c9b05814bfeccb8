/*
 * Area-scoped names used for the default customer and for exports that have no shipper.
 */
using cfg.core;

namespace wireless.configuration
{
	/// <summary>
	/// <----QB Names Integration------>
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.Area)]
	public class QBNamesIntegration
	{	
		public string CustomerName = "General Customer";
		public string NoShipperExportName = string.Empty;
	}
}
