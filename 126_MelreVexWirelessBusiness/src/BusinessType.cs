namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Kinds of business in the address book.
	/// </summary>
	public enum BusinessType
	{
		COMPANY,
		VENDOR,
		MasterDealer
	}
}
