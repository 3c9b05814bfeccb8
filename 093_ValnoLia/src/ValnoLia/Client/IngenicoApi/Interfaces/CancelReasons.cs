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
		CardApplicationBlocked
	}
}
