namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Pin pad ids of the Ingenico Lane pin pads (the id an UppIngenicoPinPad is made with). No
	/// caller gives the numbers, so they follow PinpadType's.
	/// </summary>
	public enum EPinPadModelID
	{
		SE_LANE_3000 = 4,
		SE_LANE_5000 = 5
	}
}
