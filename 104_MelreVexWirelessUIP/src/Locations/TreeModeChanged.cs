/*
 * Declares the handler signature raised when the tree mode changes.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	public delegate void TreeModeChanged(object sender, EventArgs e);
}
