using System;
using System.ComponentModel;

namespace MelreVex.Business.Entities.PurchaseOrder
{
	/// <summary>
	/// Holds the purchase orders a screen shows and edits: the list (<see cref="Collection"/>)
	/// its controls bind to and whose changes it saves.
	/// </summary>
	public class POController : Component
	{
		private readonly BusinessBase.FLCollection _collection = new BusinessBase.FLCollection(typeof(Po_OrderHeaderItem));

		/// <summary>
		/// A controller owned by the given container, disposed with it.
		/// </summary>
		public POController(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>
		/// The purchase orders (Po_OrderHeaderItem).
		/// </summary>
		public BusinessBase.FLCollection Collection
		{
			get { return _collection; }
		}
	}
}
