namespace MelreVex.Wireless.Client.Sales.Forms
{
	/// <summary>
	/// How the cashier takes a Moneris card payment: the card is presented on the PIN pad, or its
	/// number is keyed in by hand; Cancel when the question was dismissed.
	/// </summary>
	public enum MonerisCardPaymentWay
	{
		Manual = 0,
		CardPresent = 1,
		Cancel = 2
	}
}
