namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Connection status codes the UPP pin pad reports while it connects, taken from PinPadStatus.
	/// </summary>
	public static class EPinpadRequestStatus
	{
		public const int UAP_CONNECTING		= PinPadStatus.Initialized;
		public const int UAP_CONNECTED		= PinPadStatus.Free;
		public const int UAP_DISCONNECTED	= PinPadStatus.Disconnected;
		/// <summary>
		/// A message from the device failed its check value: a communication error.
		/// </summary>
		public const int UAP_CRC_ERROR_CODE	= PinPadStatus.CommunicationError;
	}
}
