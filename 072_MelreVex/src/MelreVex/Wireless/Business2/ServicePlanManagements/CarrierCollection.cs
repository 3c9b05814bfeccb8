/*
 * Builds a bindable list of carriers filled from ServicePlanManager.GetCarriers and linked to the
 * manager's CashCarriers list. It adds typed add, index and remove members and a filter for active
 * carriers. A nested comparer orders carriers by Identity.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using MelreVex.Collections;
using MelreVex.Wireless.UIP;
using ObjectBindingList = MelreVex.Collections.ObjectBindingList;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Represents a Carrier collection
	/// </summary>
	[Browsable(false)]
	[Serializable]
	[ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierProcesses,Enterprise")]
	[SuppressMessage("Microsoft.Usage", "CA2236: Call this type's non-serializing constructor from within its serialization constructor.")]
	public class CarrierCollection : ObjectBindingList
	{
		/// <summary>
		/// Carriers are added to the fresh ListBase first; only after that is OwnerListBase linked
		/// to CashCarriers.
		/// </summary>
		public CarrierCollection() : base(new ListBase())
		{
			AddRange(ServicePlanManager.Instance.GetCarriers());
		    ListBase.AssignListBase(ServicePlanManager.Instance.CashCarriers, OwnerListBase);
		}
		[SuppressMessage("Microsoft.Usage", "CA2236: Call this type's non-serializing constructor from within its serialization constructor.")]
		[Serializable]
		private class CarrierComparer : IComparer
		{
			/// <summary>
			/// Orders by the difference of the two identities: 3 and 7 give -4, so 3 comes first.
			/// An argument that is not a Carrier is given int.MaxValue.
			/// </summary>
			public int Compare(object x, object y)
			{
				int xId = int.MaxValue;
				int yId = int.MaxValue;

				if (x is Carrier)
					xId = ((Carrier)x).Identity;
				if (y is Carrier)
					yId = ((Carrier)y).Identity;

				return xId - yId;
			}
		}
		/// <summary>
		/// Returns list of all active carriers
		/// </summary>
		public Carrier[] AllActive
		{
			get
			{
				// Returns a new array on each read, in list order; with no active carriers the
				// array is empty.
				ArrayList activeCarriers = new ArrayList();
				foreach (Carrier item in this)
				{
					if (item.IsActive)
						activeCarriers.Add(item);
				}
				return (Carrier[])activeCarriers.ToArray(typeof (Carrier));
			}
		}
		/// <summary>
		/// Adds a new item to the collection
		/// </summary>
		public new int Add(Carrier carrier)
		{
			return base.Add(carrier);
		}
		public void AddRange(Carrier[] carriers)
		{
			for (int idx = 0; idx < carriers.Length; ++idx)
				this.Add(carriers[idx]);
		}

		public new Carrier this[int index]
		{
			get { return (Carrier)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// Removes an item from the collection
		/// </summary>
		public void Remove(Carrier carrier)
		{
			// A carrier not in the list is ignored rather than passed to the base Remove.
			if (!Contains(carrier))
				return;

			base.Remove(carrier);
		}

		public override string ToString()
		{
			return "Carriers";
		}
	}

}
