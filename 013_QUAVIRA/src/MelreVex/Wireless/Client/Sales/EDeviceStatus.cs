namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Status codes of the Ingenico UPP card terminal driver, in the number space of
	/// <see cref="PinPadStatus"/> (AbstractPinPad.StatusID). Codes with a meaning of their own
	/// there take its number: PINPAD_INIT is Initialized, PLEASE_WAIT is Busy, IDLE is Free,
	/// SWIPE_CARD_REQUEST is ReadyCardToProcess, INCORRECT_CARD is the wrong-card-info code 11,
	/// SIGNATURE_REQUEST is Wait4SignatureApprove and SIGNATURE_RECEIVED is PinPadSignatureEntered.
	/// The remaining codes are not fixed by any caller and follow the base codes (26) in order from
	/// 27.
	/// </summary>
	public static class EDeviceStatus
	{
		public const int PINPAD_INIT		= PinPadStatus.Initialized;
		public const int PLEASE_WAIT		= PinPadStatus.Busy;
		public const int IDLE				= PinPadStatus.Free;
		public const int SWIPE_CARD_REQUEST	= PinPadStatus.ReadyCardToProcess;
		public const int INCORRECT_CARD		= 11;
		public const int SIGNATURE_REQUEST	= PinPadStatus.Wait4SignatureApprove;
		public const int SIGNATURE_RECEIVED	= PinPadStatus.PinPadSignatureEntered;
		public const int REMOVE_CARD		= 27;
		public const int CANCELED			= 28;
		public const int SSN_RECEIVED		= 29;
	}
}
