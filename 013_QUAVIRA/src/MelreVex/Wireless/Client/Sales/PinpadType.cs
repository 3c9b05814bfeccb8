namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Pin pad ids of the Ingenico RBA pin pads (the id an IngenicoPinPad is made with). The iSC250
	/// has the id IngenicoPinPad.InitUSB names it by; no caller gives the others, so they are the
	/// next free ones.
	/// </summary>
	public enum PinpadType
	{
		IngenicoIPP320Com = 1,
		KioskIpp350 = 2,
		IsmContactLess_SC250_USB = 6
	}
}
