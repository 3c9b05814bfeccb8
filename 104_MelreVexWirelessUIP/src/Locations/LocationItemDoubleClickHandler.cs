/*
 * Declares the handler signature for a double-clicked location item event.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	public delegate void LocationItemDoubleClickHandler(object sender, LocationItemDoubleClickEventArgs e);
	
}
