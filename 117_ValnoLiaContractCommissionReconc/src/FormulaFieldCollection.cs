/*
 * Bindable list of FormulaField entries; it adds nothing to BindingList.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class FormulaFieldCollection : BindingList<FormulaField>
	{
    }
}
