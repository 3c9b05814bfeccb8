namespace ValnoLia.Client.IngenicoApi.Tetra
{
	/// <summary>
	/// Control bytes that frame a Tetra (UPP) message: STX, message, ETX, LRC; a lone ACK or NAK
	/// answers one.
	/// </summary>
	public static class Constants
	{
		public const byte STX = 0x02;
		public const byte ETX = 0x03;
		public const byte ACK = 0x06;
		public const byte NAK = 0x15;
	}
}
