/*
 * Machine-scoped, internal flag for entering quantity by scan when returning to a vendor.
 */
using cfg.core;

namespace wireless.configuration
{
	[ConfigurationParameter(Scope = ScopeType.Machine)]
	internal class ReturnToVendor
	{
		public bool ScanEnterQty = true;
	}
}
