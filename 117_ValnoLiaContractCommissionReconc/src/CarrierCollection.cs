/*
 * Bindable list of Carrier objects; it adds nothing to BindingList.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class CarrierCollection : BindingList<Carrier>
	{
    }
}
