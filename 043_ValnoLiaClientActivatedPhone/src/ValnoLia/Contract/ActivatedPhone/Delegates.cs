namespace ValnoLia.Contract.ActivatedPhone
{
	/// <summary>
	/// Asks for the activated phone prices that match the filter; the result comes back through
	/// the filter owner's DataSource.
	/// </summary>
	public delegate void StartSearch(ActivatedPhoneFilter filter);

	/// <summary>
	/// Sends the changed activated phone rows to be stored.
	/// </summary>
	public delegate void Modify(ActivatedPhoneResultSchema.ActivatedPhoneResultTableDataTable table);

	/// <summary>
	/// Asks for the stores that match the filter; the result comes back through the filter
	/// owner's StoresList.
	/// </summary>
	public delegate void StartFilterLocation(StoreFilter filter);
}
