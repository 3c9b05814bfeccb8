namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// The phone (ESN) of an activation line was exchanged.
	/// </summary>
	public delegate void OnESNExchangeCompleletedDelegate(long iLineNumber, int ID, string sESN, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID);

	/// <summary>
	/// A historical phone (ESN) record of an activation line was updated.
	/// </summary>
	public delegate void OnESNHistocialRecordUpdatedDelegate(long iLineNumber, int ID, string sESN, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID);

	/// <summary>
	/// The phone number of an activation line was changed.
	/// </summary>
	public delegate void OnCellPhoneExchangeCompleletedDelegate(long iLineNumber, int ID, string sPhoneNumber, object dtChangeDate, string sNotes, int StoreID);

	/// <summary>
	/// A historical phone number record of an activation line was updated.
	/// </summary>
	public delegate void OnCellPhoneHistocialRecordUpdatedDelegate(long iLineNumber, int ID, string sPhoneNumber, object dtChangeDate, string sNotes, int StoreID);

	/// <summary>
	/// The activation was processed; bStatus tells whether it succeeded.
	/// </summary>
	public delegate void OnActivationProcessedDelegate(bool bStatus);
}
