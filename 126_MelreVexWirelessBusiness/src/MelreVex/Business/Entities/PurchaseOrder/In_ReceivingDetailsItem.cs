using System;

namespace MelreVex.Business.Entities.PurchaseOrder
{
	/// <summary>
	/// A line of a receiving (in_ReceivingDetails).
	/// </summary>
	[Serializable]
	public class In_ReceivingDetailsItem : BusinessBase.Entity
	{
		/// <summary>
		/// Whether the line's invoice description uses the CNCG id: the logged-in store's invoice
		/// format (ww_DBInfo.IsUseCNCGFormat), set at store logon.
		/// </summary>
		public static bool IsUseCNCGDescription { get; set; }
	}
}
