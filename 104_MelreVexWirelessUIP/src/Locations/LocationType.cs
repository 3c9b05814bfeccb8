/*
 * Numbers the location levels from Region 1 through Organization 5.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;

	[Flags]
	public enum LocationType
	{
		Region = 1,
		Division = 2,
		District = 3,
		Store = 4,
		Organization = 5
	}

}
