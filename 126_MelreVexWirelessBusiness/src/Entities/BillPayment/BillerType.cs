namespace MelreVex.Wireless.Business.Entities.BillPayment
{
	/// <summary>
	/// The kind of a biller, which decides the notice shown after a payment. No caller fixes the
	/// numbers; they are the first free ones.
	/// </summary>
	public enum BillerType
	{
		/// <summary>A commercial biller: the customer should check the balance after paying.</summary>
		CommercialBiller = 1,

		/// <summary>A governmental biller: the customer returns with the receipt.</summary>
		GovernmentalBiller = 2
	}
}
