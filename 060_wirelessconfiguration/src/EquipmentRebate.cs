/*
 * Machine-scoped flag for whether equipment rebates count in discounts.
 */
using cfg.core;

namespace wireless.configuration
{
	/// <summary>
	/// <----Equipment Rebate---->
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.Machine)]
	public class EquipmentRebate
	{	
		public bool IsUseRabateInDiscount = false;
	}
}
