/*
 * Declares a mode-change handler whose CancelEventArgs lets a handler set Cancel.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System.ComponentModel;
	public delegate void ScreenModeChangedHandler(object sender, CancelEventArgs e);
}
