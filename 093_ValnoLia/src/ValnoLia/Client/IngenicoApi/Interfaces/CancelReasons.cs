namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	/// <summary>
	/// Reasons passed to TransactionCanceled; None is zero, the default value.
	/// </summary>
	public enum CancelReasons
	{
		None,
		UserAction,
		UnexpectedData,
		UnexpectedError,
		DeviceIsDisconnected,
		CardRemoved,
		CardBlocked,
		FallbackIsNotSupported,
		EmvCardNotAllowed,
		PinBypass,
		Back,
		RemoveCardFailed,
		SwipeIncomplete,
		EMVCardNotAccepted,
		FallbackNotSupported,
		CardRemovedPrematurely,
		CardApplicationBlocked,
		/// <summary>
		/// The device did not answer in time (next free number).
		/// </summary>
		Timeout,
		/// <summary>
		/// A message from the device failed its check value (next free number).
		/// </summary>
		CRCFailed,
		/// <summary>
		/// The card could not be read (next free number).
		/// </summary>
		CardError,
		// Names the pin pad drivers use for the same reasons.
		UserCancelled = UserAction,
		Cancel = UserAction,
		NotAEmvApplication = EmvCardNotAllowed,
		EMVCardNotapproved = EmvCardNotAllowed,
		NotSupportedEmvOnlyCard = FallbackIsNotSupported,
		FallBackNotAllowed = FallbackIsNotSupported,
		EMVFallbackNotSupported = FallbackNotSupported,
		CardApplicationIsBlocked = CardApplicationBlocked,
		RemoveCardPrematurely = CardRemovedPrematurely
	}
}
