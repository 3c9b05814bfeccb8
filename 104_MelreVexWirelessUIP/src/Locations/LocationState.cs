/*
 * Lists the four node states; StoreImages gives each the same name.
 */
namespace MelreVex.Wireless.UIP.Locations
{
    public enum LocationState
    {
        InheritEnable = 0,
        OverrideEnable = 1,
        InheritDisable = 2,
        OverrideDisable = 3
    }
}
