using System;

namespace MelreVex.Business.Entities.PurchaseOrder
{
	/// <summary>
	/// A line of a purchase order (po_OrderDetails).
	/// </summary>
	[Serializable]
	public class Po_OrderDetailsItem : BusinessBase.Entity
	{
		/// <summary>
		/// Whether the line's invoice description uses the CNCG id: the logged-in store's invoice
		/// format (ww_DBInfo.IsUseCNCGFormat), set at store logon.
		/// </summary>
		public static bool IsUseCNCGDescription { get; set; }
	}
}
