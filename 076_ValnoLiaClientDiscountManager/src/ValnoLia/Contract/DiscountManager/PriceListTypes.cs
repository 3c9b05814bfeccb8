namespace ValnoLia.Contract.DiscountManager
{
	/// <summary>
	/// Where a price profile's prices apply (ProfileData.PriceListType): 0 all stores, 1 the
	/// current store only, as the profile form reads it.
	/// </summary>
	public enum PriceListTypes
	{
		AllStores = 0,
		CurrentStore = 1
	}
}
