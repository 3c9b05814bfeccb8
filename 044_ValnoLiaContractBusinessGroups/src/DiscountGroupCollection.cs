/*
 * Binding list of discount groups that reports a change once any item is flagged; an empty list
 * reports none.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace ValnoLia.Contract.BusinessGroups
{
	[Serializable]
	public
	class DiscountGroupCollection : BindingList<DiscountGroup>
	{
		public bool IsChanged
		{
			get { return this.Any(a => a.IsChanged); }
		}

		public DiscountGroupCollection()
		{
		}
	}
}
