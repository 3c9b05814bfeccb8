/*
 * Keeps discount groups the same way as the business-group document does: current and removed
 * lists plus a user name, all set in the internal constructor.
 */
using System;
using System.Linq;

namespace ValnoLia.Contract.BusinessGroups
{
	[Serializable]
	public
	class DiscountGroupDocument
	{
		#region properties
		public string           UserName        { get; set; }
		public DiscountGroupCollection DiscountGroups { get; private set; }
		[System.ComponentModel.Bindable(false)]
		public DiscountGroupCollection DeletedGroups { get; private set; }

		public bool IsChanged => DiscountGroups.IsChanged || DeletedGroups.Count > 0;
		#endregion

		#region methods
		internal
		DiscountGroupDocument()
		{
			DiscountGroups = 		new DiscountGroupCollection();
			DeletedGroups = 		new DiscountGroupCollection();
			UserName = 			string.Empty;
		}

		public void AcceptChanges()
		{
			// All is used only to visit each item; the lambda returns true so the loop never stops
			// early.
			DiscountGroups.All(item => { item.IsChanged = false; return true;});
			DeletedGroups.Clear();
		}
		#endregion
	}
}
