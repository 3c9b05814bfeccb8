using System;

namespace MelreVex.Wireless.Business.Entities.BillPayment
{
	/// <summary>
	/// A biller a bill payment is made to, as the bill payment service finds or adds it.
	/// </summary>
	[Serializable]
	public class BillerEntity
	{
		public int ID { get; set; }

		public string Name { get; set; }

		public BillerType Type { get; set; }

		/// <summary>
		/// The industry the biller belongs to, as the biller list shows it.
		/// </summary>
		public string Industry { get; set; }
	}
}
