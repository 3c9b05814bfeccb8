/*
 * Bindable list of PaymentStatusRule entries; it adds nothing to BindingList.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class PaymentStatusRuleCollection : BindingList<PaymentStatusRule>
	{
	}
}
