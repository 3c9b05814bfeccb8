namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Which locations a store lookup returns by their active flag.
	/// </summary>
	public enum StoreStatus
	{
		All = 0,
		Active = 1,
		Inactive = 2
	}
}
