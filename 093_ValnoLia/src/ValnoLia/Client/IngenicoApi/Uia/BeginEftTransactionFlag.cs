namespace ValnoLia.Client.IngenicoApi.Uia
{
	/// <summary>
	/// PIN prompt of IngenicoPa.BeginEftTransaction; the debit PIN entry passes 1, as the swipe
	/// path does.
	/// </summary>
	public enum BeginEftTransactionFlag
	{
		Debit = 1
	}
}
