namespace MelreVex.Business
{
	/// <summary>
	/// System categories of ps_Products the accounting screens test for; the numbers are those of
	/// the dictionaries' SystemCategory.
	/// </summary>
	public enum Ps_ProductCategories
	{
		Deposit = 7
	}
}
