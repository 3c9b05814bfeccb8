namespace ValnoLia.Client.IngenicoApi.Uia
{
	/// <summary>
	/// DirectIO message numbers the card reader takes and raises for EMV: the EMV message (33) with
	/// its sub-message in pData (0 transaction initiation, 1 status, 2 first AC, 3 ARQC), the same
	/// numbering as the 33.xx EMV messages of the RBA protocol.
	/// </summary>
	public enum DirectIOMessageToDevice
	{
		msgEMV = 33,
		/// <summary>
		/// Sub-message (in pData) that resumes the EMV flow online after the PIN is taken; no
		/// caller gives its number, so it takes the next free one after the sub-messages 0 to 5.
		/// </summary>
		msgEMVContinueOnline = 6
	}
}
