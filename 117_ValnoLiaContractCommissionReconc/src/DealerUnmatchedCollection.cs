/*
 * Bindable list of DealerUnmatchedLine rows; it adds nothing to BindingList.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class DealerUnmatchedCollection : BindingList<DealerUnmatchedLine>
	{
    }
}
