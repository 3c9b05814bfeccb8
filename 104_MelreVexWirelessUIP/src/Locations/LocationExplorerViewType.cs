namespace MelreVex.Wireless.UIP.Locations
{
	using System;

	/// <summary>
	/// Bit flags combined with |. All is 31, the sum 1+2+4+8+16 of the five levels.
	/// </summary>
	[Flags]
	public enum LocationExplorerViewType
	{
		Company = 1,
		Region = 2,
		Market = 4,
		Distinct = 8,
		Store = 16,
        All = 31
	}
}
