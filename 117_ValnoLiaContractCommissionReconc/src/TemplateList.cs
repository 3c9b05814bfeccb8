/*
 * Bindable list of TemplateShort entries; it adds nothing to BindingList.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class TemplateList : BindingList<TemplateShort>
	{

	}
}
