/*
 * Function numbers for direct I/O calls. Each value is set explicitly, and the members are not
 * listed in numeric order.
 */
namespace ValnoLia.Client.IngenicoApi.Uia
{
	public enum DirectIoFunctions
	{
		/// <summary>
		/// Because this member is 0, default(DirectIoFunctions) and any unset field hold it.
		/// </summary>
		DioSendRawData = 0,
		DioClearLd = 48,
		DioClearScreen = 49,
		DioDeleteFile = 147,
		DioDeleteReceiptContents = 53,
		DioDeviceReset = 9,
		DioDisplayTextAt = 52,
		DioGetCheckbox = 18,
		DioGetRadio = 19,
		DioGetHealthStat = 13,
		DioSetUiaVariable = 161,
		DioGetUiaVariable = 162,
		DioRetrieveFile = 148,
		DioFileStatus = 149,
		DioRunFile = 146,
		DioSaveFile = 145,
		DioDeviceLightControl = 166,
		DioPositionTextCursor = 54,
		DioTmsTrigger = 239,
		DioActivate = 106,
		DioSmartcard = 103,
		DioUpdatePollState = 512
	}
}
