/*
 * Bindable list of StatisticsLine entries with a lookup by ParamId.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class StatisticsCollection : BindingList<StatisticsLine>
	{

		/// <summary>
		/// Compares ParamId and returns the first match, or null.
		/// </summary>
		public StatisticsLine GetByID(int id)
		{
			foreach (StatisticsLine line in this)
			{
				if (line.ParamId == id)
					return line;
			}
			return null;
		}
	}
}
