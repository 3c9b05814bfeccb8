/*
 * Indexes into Util.Icons; the order matches that list's ten resource names.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	public enum StoreImages
	{
		Organization,
		Region,
		Market,
		District,
		Store,
		Bin,
		InheritEnable,
		OverrideEnable,
		InheritDisable,
		OverrideDisable
	}
}
