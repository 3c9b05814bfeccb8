/*
 * Declares the handler signature for a created location item event.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	public delegate void LocationItemCreatedHandler (object sender, LocationItemCreatedEventArgs e);
}
