using System;

namespace MelreVex.Wireless.Business.Entities.BillPayment
{
	/// <summary>
	/// The receipt data of a bill payment, as the bill payment service answers for a payment of a
	/// biller.
	/// </summary>
	[Serializable]
	public class PaymentReceiptInfo
	{
		public int PaymentID { get; set; }

		public int BillerID { get; set; }
	}
}
