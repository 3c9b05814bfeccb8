namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Card type ids a card terminal driver reports in CardTypeID. The brand codes are the ones
	/// the PAX driver maps from the terminal's card names (VISA 1, MASTERCARD 2, DISCOVER 3,
	/// AMEX 4, JCB 5, DINERCLUB 7) and the Moneris driver's Debit (6); PinDebit and Gift follow
	/// them.
	/// </summary>
	public static class CardTypeEnum
	{
		public const int Visa		= 1;
		public const int MasterCard	= 2;
		public const int Discover	= 3;
		public const int Amex		= 4;
		public const int Jcb		= 5;
		public const int Debit		= 6;
		public const int DinersClub	= 7;
		public const int PinDebit	= 8;
		public const int Gift		= 9;
	}
}
