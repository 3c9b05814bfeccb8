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
		Undefined = 111
	}
}
