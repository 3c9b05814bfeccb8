namespace ValnoLia.Contract.ComissionReconciliation
{
	/// <summary>
	/// Asks for the reconciliation codes that match the filter; the result comes back through the
	/// filter owner's DataSource.
	/// </summary>
	public delegate void CRStartSearch(ComissionReconciliationCodesFilter filter);

	/// <summary>
	/// Sends the edited reconciliation codes and returns them as stored.
	/// </summary>
	public delegate ComissionReconciliationCodesSchema CRModify(ComissionReconciliationCodesSchema data);
}
