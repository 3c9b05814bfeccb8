/*
 * Bindable list of Item pairs; it adds nothing to BindingList.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class ItemsCollection : BindingList<Item>
	{
	}
}
