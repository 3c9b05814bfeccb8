namespace ValnoLia.Contract.ComissionReconciliation.ProfileManager
{
	/// <summary>
	/// Whether a commission profile is paid out or collected; the new profile form offers
	/// 0 Payable and 1 Receivable.
	/// </summary>
	public enum ProfileType
	{
		Payable = 0,
		Receivable = 1
	}
}
