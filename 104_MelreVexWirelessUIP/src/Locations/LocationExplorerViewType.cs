namespace MelreVex.Wireless.UIP.Locations
{
	using System;

	/// <summary>
	/// Bit flags combined with |. All is 31, the sum 1+2+4+8+16 of the five levels.
	/// </summary>
	[Flags]
	public enum LocationExplorerViewType
	{
		None = 0,
		Company = 1,
		Region = 2,
		/// <summary>The first level under the company (RegionNode), which locations call a division.</summary>
		Division = Region,
		Market = 4,
		Distinct = 8,
		District = Distinct,
		Store = 16,
        All = 31,
		ALL = All,
		/// <summary>Every level, as ExplorerLocation shows by default.</summary>
		Default = All,
		/// <summary>Every level that carries properties (all of them).</summary>
		Properties = All
	}
}
