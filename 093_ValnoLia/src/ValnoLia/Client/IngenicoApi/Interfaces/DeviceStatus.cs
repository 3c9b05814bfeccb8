namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	/// <summary>
	/// Values are explicit because they are matched against numbers from the device; Undefined
	/// stays at 111.
	/// </summary>
	public enum DeviceStatus
	{
		Offline = 0,
		SlideCard = 1,
		TransactionType = 2,
		EnterPin = 3,
		Amount = 4,
		Processing = 5,
		ApprovedDeclined = 6,
		Error = 7,
		LoadingLr = 8,
		Loading = 9,
		SignatureCapture = 10,
		SignatureAvailable = 11,
		CardInputCapture = 12,
		CardInputDataAvailable = 13,
		SelectLanguage = 14,
		CardEntryMethodSelecting = 15,
		/// <summary>
		/// Status 3 of a health status (11.) reply, the one status that is passed on (IngenicoECR
		/// passes on the same 3).
		/// </summary>
		WaitingForApproval = 3,
		/// <summary>
		/// The device reports the transaction cancelled; no caller gives the number, so it takes
		/// the next free one.
		/// </summary>
		TransactionCanceled = 16,
		/// <summary>
		/// The device asks for the card to be inserted in the chip reader (next free number).
		/// </summary>
		InsertCard = 17,
		Undefined = 111
	}
}
