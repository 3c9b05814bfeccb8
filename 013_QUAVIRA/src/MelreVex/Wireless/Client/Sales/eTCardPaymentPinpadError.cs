namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Status codes of the Moneris card terminal driver, in the same number space as
	/// <see cref="PinPadStatus"/> (AbstractPinPad.StatusID). Codes with a meaning of their own in
	/// PinPadStatus take its number: DeviceNotInit is NotInitialized, Ready is Free,
	/// ProcessingTransaction is Busy, OperationApproved is ProcessingComplete, SwipeCard is
	/// ReadyCardToProcess (6, the status the "insert card" text is shown with), Error and
	/// OperationOther are the processing-error and unknown-response codes 12 and 10, and
	/// CommunicationError is 19. Pairs the driver's status texts join share one number: the text
	/// set for ReadingCard is the Initializing one, for CardInserted the Ready one, for EnterPIN
	/// the RemoveCard one and for WaitingResponse the PleaseWait one; Ignore is SwipeCard, so an
	/// "insert card" prompt right after "swipe or insert" is dropped as a repeat. The remaining
	/// codes are not fixed by any caller and follow the base codes (26) in order from 27.
	/// </summary>
	public static class eTCardPaymentPinpadError
	{
		public const int DeviceNotInit			= PinPadStatus.NotInitialized;
		public const int ProcessingTransaction	= PinPadStatus.Busy;
		public const int OperationApproved		= PinPadStatus.ProcessingComplete;
		public const int Ready					= PinPadStatus.Free;
		public const int CardInserted			= Ready;
		public const int SwipeCard				= PinPadStatus.ReadyCardToProcess;
		public const int Ignore					= SwipeCard;
		public const int OperationOther			= 10;
		public const int Error					= 12;
		public const int CommunicationError		= PinPadStatus.CommunicationError;
		public const int Initializing			= 27;
		public const int ReadingCard			= Initializing;
		public const int RemoveCard				= 28;
		public const int EnterPIN				= RemoveCard;
		public const int PleaseWait				= 29;
		public const int WaitingResponse		= PleaseWait;
		public const int ApprovalAmount			= 30;
		public const int SelectAccount			= 31;
		public const int Cancelled				= 32;
		public const int EnterPinpadLanguage	= 33;
		public const int OperationDenied		= 34;
	}
}
