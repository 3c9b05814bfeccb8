/*
 * Area-scoped integer mode for employee commission payouts.
 */
using cfg.core;

namespace wireless.configuration
{
	/// <summary>
	/// <----EmployeeCommission Payout------>
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.Area)]
	public class Employee
	{        
		public int EmpCommPayoutMode = 0;
	}
}
