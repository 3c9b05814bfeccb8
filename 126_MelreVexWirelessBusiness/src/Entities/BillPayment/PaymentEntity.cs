using System;

namespace MelreVex.Wireless.Business.Entities.BillPayment
{
	/// <summary>
	/// A payment made on a bill.
	/// </summary>
	[Serializable]
	public class PaymentEntity
	{
		public int ID { get; set; }

		public int BillID { get; set; }

		public int CustomerID { get; set; }

		public decimal Amount { get; set; }

		public DateTime DueDate { get; set; }

		/// <summary>
		/// The payment's current status as the payment history shows it.
		/// </summary>
		public string CurrentStatus4View { get; set; }
	}
}
