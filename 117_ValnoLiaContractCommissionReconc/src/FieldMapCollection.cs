/*
 * Bindable list of FieldMap entries with a lookup by Id.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class FieldMapCollection : BindingList<FieldMap>
	{
		/// <summary>
		/// Linear scan: the first match wins, and the result is null when none matches.
		/// </summary>
		public FieldMap GetMapById(Int32 id)
		{
			foreach (FieldMap map in this)
			{
				if (map.Id == id)
					return map;
			}
			return null;
		}
	}
}
