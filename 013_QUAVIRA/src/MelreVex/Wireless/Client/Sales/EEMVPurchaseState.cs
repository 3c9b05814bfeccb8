namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// EMV purchase status codes of the UPP pin pad.
	/// </summary>
	public static class EEMVPurchaseState
	{
		/// <summary>
		/// The card declined at the second AC or the pad stopped answering: reported as the
		/// communication error, as IngenicoPinPad reports the same cases.
		/// </summary>
		public const int RejectedByCard		= PinPadStatus.CommunicationError;
		/// <summary>
		/// The device has returned the purchase; next free code after ClientResults'.
		/// </summary>
		public const int ReturnByDevice		= 32;
	}
}
