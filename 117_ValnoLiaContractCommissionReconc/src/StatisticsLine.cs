/*
 * StatisticsLine holds a parameter id, a name, a count and an amount.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("{ParamId} - {Name}:{Qty}, {Amount})")]
	public class StatisticsLine
	{
		private int _paramid = -1;
		private string _Name = string.Empty;
		/// <summary>
		/// Qty and Amount start at -1, not 0, so a line that was never filled in reads -1 rather
		/// than a real zero.
		/// </summary>
		private int _qty = -1;
		private decimal _amount = -1;

		public int ParamId
		{
			get { return _paramid; }
			set { _paramid = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public int Qty
		{
			get { return _qty; }
			set { _qty = value; }
		}

		public decimal Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
	}
}
