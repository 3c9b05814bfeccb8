namespace MelreVex.Wireless.Client.Sales.PinPads
{
	/// <summary>
	/// The ids of the pin pad terminals (IPinPadTerminal.ID, the "PinPadID" the sale requests
	/// carry) that the tender treats in its own way. The driver without a device has id 0.
	/// </summary>
	public enum PinPadId
	{
		/// <summary>The Moneris 7800 (MonerisPinPad sets this id).</summary>
		Moneris = 2,
		/// <summary>
		/// The PAX terminal, reached over the network: the tender reconnects it before each
		/// payment, because its address may have changed in the equipment setup. No caller fixes
		/// its number; 3 is the next free one.
		/// </summary>
		Pax = 3,
		/// <summary>The QUAVONIX pin pad, which is the PAX terminal.</summary>
		QUAVONIXPinpad = Pax,
		/// <summary>
		/// The Ingenico terminal in UIA (user interaction application) mode. No caller fixes its
		/// number; 4 is the next free one.
		/// </summary>
		UserInteractionApp = 4
	}
}
