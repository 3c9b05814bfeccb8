namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Status codes of a card terminal driver (AbstractPinPad.StatusID). The named codes fill
	/// 0 to 9 in the order a payment runs, then 19, 21 and 22; the codes between them (10 to 18,
	/// 20, 23 to 26) are used as plain numbers by the drivers' status texts.
	/// </summary>
	public static class PinPadStatus
	{
		public const int NotInitialized			= 0;
		public const int Disconnected			= 1;
		public const int Initialized			= 2;
		public const int Busy					= 3;
		public const int ProcessingComplete		= 4;
		public const int Free					= 5;
		public const int ReadyCardToProcess		= 6;
		public const int CardInfoObtained		= 7;
		public const int WrongSwipeString		= 8;
		public const int ReadyProcessing		= 9;
		public const int CommunicationError		= 19;
		public const int Wait4SignatureApprove	= 21;
		public const int PinPadSignatureEntered	= 22;
	}
}
