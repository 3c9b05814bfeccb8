using System;

namespace MelreVex.Wireless.Business.Entities.BillPayment
{
	/// <summary>
	/// A customer's bill (an account at a biller) with the payments made on it.
	/// </summary>
	[Serializable]
	public class BillEntity
	{
		private PaymentEntity[] _payments = new PaymentEntity[0];

		public int ID { get; set; }

		public int CustomerID { get; set; }

		public int BillerID { get; set; }

		/// <summary>
		/// The customer's account number at the biller.
		/// </summary>
		public string AccountNumber { get; set; }

		public string NameOnBill { get; set; }

		/// <summary>
		/// The name the customer gave the bill.
		/// </summary>
		public string FriendlyName { get; set; }

		/// <summary>
		/// The payments made on the bill; never null.
		/// </summary>
		public PaymentEntity[] Payments
		{
			get { return _payments; }
			set { _payments = value ?? new PaymentEntity[0]; }
		}
	}
}
