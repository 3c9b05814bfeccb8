namespace ValnoLia.Contract.ActivatedPhone
{
	/// <summary>
	/// A screen that searches and edits activated phone prices: it raises OnStartSearch and
	/// OnModify, and shows the result set into DataSource.
	/// </summary>
	public interface IActivatedPhoneFilter
	{
		ActivatedPhoneResultSchema DataSource { set; }

		event StartSearch OnStartSearch;

		event Modify OnModify;
	}
}
