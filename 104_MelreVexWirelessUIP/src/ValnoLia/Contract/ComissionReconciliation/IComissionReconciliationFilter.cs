namespace ValnoLia.Contract.ComissionReconciliation
{
	/// <summary>
	/// A screen that shows the commission reconciliation codes of one plan: it raises OnStartSearch
	/// and OnModify, and receives the codes found in DataSource.
	/// </summary>
	public interface IComissionReconciliationFilter
	{
		ComissionReconciliationCodesSchema DataSource { set; }

		event CRModify OnModify;

		event CRStartSearch OnStartSearch;
	}
}
