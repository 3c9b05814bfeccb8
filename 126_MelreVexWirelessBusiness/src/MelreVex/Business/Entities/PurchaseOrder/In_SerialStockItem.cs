using System;
using MelreVex.Wireless.Business;

namespace MelreVex.Business.Entities.PurchaseOrder
{
	/// <summary>
	/// A serial received on a receiving line (in_SerialStock).
	/// </summary>
	[Serializable]
	public class In_SerialStockItem : BusinessBase.Entity
	{
		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The order line the serial came in on. A query for the serials of a receiving line
		/// gives the line's ID negated.
		/// </summary>
		public int OrderDetailsId
		{
			get { return EntityValue.As<int>(GetValue("OrderDetailsId")); }
			set { SetValue("OrderDetailsId", value); }
		}

		public int ProductID
		{
			get { return EntityValue.As<int>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		/// <summary>
		/// The serial number.
		/// </summary>
		public string Serial1
		{
			get { return (string)GetValue("Serial1"); }
			set { SetValue("Serial1", value); }
		}

		/// <summary>
		/// The store that holds the serial.
		/// </summary>
		public int StoreID
		{
			get { return EntityValue.As<int>(GetValue("StoreID")); }
			set { SetValue("StoreID", value); }
		}
	}
}
