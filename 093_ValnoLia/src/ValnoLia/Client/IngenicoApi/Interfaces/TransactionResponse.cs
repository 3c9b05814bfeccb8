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
		UnableToGoOnline
	}
}
