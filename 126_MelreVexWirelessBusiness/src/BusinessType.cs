namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Kinds of business in the address book (the ids of the BusinessTypes table).
	/// </summary>
	public enum BusinessType
	{
		VENDOR = 1,
		Vendor = VENDOR,
		COMPANY = 2,
		Manufacturer = COMPANY,
		MasterDealer = 4,
		Retailer = 5
	}
}
