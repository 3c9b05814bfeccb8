/*
 * Bindable list of Formula objects with a lookup by Id.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class FormulaCollection : BindingList<Formula>
	{
		/// <summary>
		/// Linear scan returning the first match, or null.
		/// </summary>
		public Formula GetFormulaById(Int32 id)
		{
			foreach (Formula formula in this)
			{
				if (formula.Id == id)
					return formula;
			}
			return null;
		}
	}
}
