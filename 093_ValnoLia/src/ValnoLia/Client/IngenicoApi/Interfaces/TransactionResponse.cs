namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	/// <summary>
	/// Starts at 1, so a default zero value matches no response.
	/// </summary>
	public enum TransactionResponse
	{
		Approved = 1,
		Declined,
		BadPin,
		UnableToGoOnline,
		/// <summary>
		/// Approved by the host but held by the device: its confirmation flag is not "A".
		/// </summary>
		Held,
		/// <summary>
		/// The transaction was cancelled before a decision (next free number).
		/// </summary>
		Canceled,
		// Names the pin pad drivers use for the same responses.
		Cancelled = Canceled,
		Successful = Approved,
		Failed = Declined
	}
}
