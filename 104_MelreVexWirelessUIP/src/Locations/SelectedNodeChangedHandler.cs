/*
 * Declares the handler signature for a changed tree node selection.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	public delegate void SelectedNodeChangedHandler(object sender, EventArgs e);
}
