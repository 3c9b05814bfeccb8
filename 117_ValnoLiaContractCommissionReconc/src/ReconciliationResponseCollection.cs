/*
 * Bindable list of ReconciliationResponse entries; it adds nothing to BindingList.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class ReconciliationResponseCollection : BindingList<ReconciliationResponse>
	{
    }
}
