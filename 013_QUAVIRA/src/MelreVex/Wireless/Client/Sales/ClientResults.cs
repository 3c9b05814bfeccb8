namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Status codes of the Ingenico (RBA) card terminal driver, in the number space of
	/// <see cref="PinPadStatus"/> (AbstractPinPad.StatusID). TimeOut is 19, the code the driver's
	/// own note gives ("sends 19"), which is PinPadStatus.CommunicationError. Codes with a meaning
	/// of their own in PinPadStatus take its number (Successfull is ProcessingComplete, StatusReady
	/// is Free, the swipe request is ReadyCardToProcess, StatusCardApprove is CardInfoObtained,
	/// StatusWaiting is ReadyProcessing, StatusSigning is Wait4SignatureApprove, StatusSigned is
	/// PinPadSignatureEntered) and ResultError is the processing-error code 12. StatusSwipeRequest
	/// is another name of StatusCardSwipeRequest: the driver sets one and tests the other. The
	/// remaining codes are not fixed by any caller and follow the base codes (26) in order from 27.
	/// </summary>
	public static class ClientResults
	{
		public const int Successfull				= PinPadStatus.ProcessingComplete;
		public const int StatusReady				= PinPadStatus.Free;
		public const int StatusCardSwipeRequest		= PinPadStatus.ReadyCardToProcess;
		public const int StatusSwipeRequest			= StatusCardSwipeRequest;
		public const int StatusCardApprove			= PinPadStatus.CardInfoObtained;
		public const int StatusWaiting				= PinPadStatus.ReadyProcessing;
		public const int ResultError				= 12;
		public const int TimeOut					= PinPadStatus.CommunicationError;
		public const int StatusSigning				= PinPadStatus.Wait4SignatureApprove;
		public const int StatusSigned				= PinPadStatus.PinPadSignatureEntered;
		public const int StatusInitializing			= 27;
		public const int StatusInitializeFailed		= 28;
		public const int Cancelled					= 29;
		public const int CancelledByUser			= 30;
		public const int StatusRequestingCashBack	= 31;
	}
}
