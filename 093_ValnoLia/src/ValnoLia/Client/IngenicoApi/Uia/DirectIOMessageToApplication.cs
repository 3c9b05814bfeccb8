namespace ValnoLia.Client.IngenicoApi.Uia
{
	/// <summary>
	/// EMV DirectIO messages the application answers with, and the sub-message numbers of the
	/// device's EMV message that answer them (33.04 authorization response, 33.05 the second AC).
	/// </summary>
	public enum DirectIOMessageToApplication
	{
		/// <summary>
		/// The EMV message that carries the host's authorization response (sub-message 4 in pData).
		/// </summary>
		msgEMVResponse = 33,
		/// <summary>
		/// Sub-message of the device's EMV message that acknowledges the clearing: the second AC.
		/// </summary>
		msgEMVClearingTransactionAcknowledged = 5
	}
}
