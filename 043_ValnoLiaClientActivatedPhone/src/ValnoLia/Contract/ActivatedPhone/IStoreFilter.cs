namespace ValnoLia.Contract.ActivatedPhone
{
	/// <summary>
	/// A screen that narrows its store list: it raises OnStartFilterLocation and takes the stores
	/// found into StoresList.
	/// </summary>
	public interface IStoreFilter
	{
		StoreResultSchema StoresList { set; }

		event StartFilterLocation OnStartFilterLocation;
	}
}
