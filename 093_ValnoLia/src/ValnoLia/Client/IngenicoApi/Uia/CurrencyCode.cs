namespace ValnoLia.Client.IngenicoApi.Uia
{
	/// <summary>
	/// Prompt language/currency code of IngenicoPa.BeginEftTransaction; the swipe path passes
	/// 1033 for US dollars (en-US).
	/// </summary>
	public enum CurrencyCode
	{
		UsDollar = 1033
	}
}
