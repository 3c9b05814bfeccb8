using System;
using System.ComponentModel;

namespace MelreVex.Business.Entities.PurchaseOrder
{
	/// <summary>
	/// Holds the purchase orders a screen shows and edits: the list (<see cref="Collection"/>)
	/// its controls bind to and whose changes it saves. Each grid given to it is bound to a list
	/// of its entities (the orders, order lines, receivings or receiving lines), so that the grid
	/// has its columns and a data source before the screen loads its data.
	/// </summary>
	public class POController : Component
	{
		private readonly BusinessBase.FLCollection _collection = new BusinessBase.FLCollection(typeof(Po_OrderHeaderItem));
		private Infragistics.Win.UltraWinGrid.UltraGrid _grid;
		private Infragistics.Win.UltraWinGrid.UltraGrid _poDetailsGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid _receivingHeaderGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid _receivingDetailGrid;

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

		/// <summary>
		/// The grid of the purchase orders; setting it binds it to <see cref="Collection"/>.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid Grid
		{
			get { return _grid; }
			set { _grid = Bind(value, _collection); }
		}

		/// <summary>
		/// The grid of an order's lines; setting it binds it to an empty list of Po_OrderDetailsItem.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid PODetailsGrid
		{
			get { return _poDetailsGrid; }
			set { _poDetailsGrid = Bind(value, new BusinessBase.FLCollection(typeof(Po_OrderDetailsItem))); }
		}

		/// <summary>
		/// The grid of an order's receivings; setting it binds it to an empty list of
		/// In_ReceivingHeaderItem.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid ReceivindHeaderGrid
		{
			get { return _receivingHeaderGrid; }
			set { _receivingHeaderGrid = Bind(value, new BusinessBase.FLCollection(typeof(In_ReceivingHeaderItem))); }
		}

		/// <summary>
		/// The grid of a receiving's lines; setting it binds it to an empty list of
		/// In_ReceivingDetailsItem.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid ReceivingDetailGrid
		{
			get { return _receivingDetailGrid; }
			set { _receivingDetailGrid = Bind(value, new BusinessBase.FLCollection(typeof(In_ReceivingDetailsItem))); }
		}

		private static Infragistics.Win.UltraWinGrid.UltraGrid Bind(Infragistics.Win.UltraWinGrid.UltraGrid grid, BusinessBase.FLCollection list)
		{
			if (grid != null)
				grid.DataSource = list;
			return grid;
		}
	}
}
