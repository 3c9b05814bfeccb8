namespace ValnoLia.Client.IngenicoApi.Tetra
{
	/// <summary>
	/// Transaction status passed to SetStatus; the RBA API passes 6 when it waits for the card.
	/// </summary>
	public enum TransactionStatus
	{
		WaitForCard = 6
	}
}
