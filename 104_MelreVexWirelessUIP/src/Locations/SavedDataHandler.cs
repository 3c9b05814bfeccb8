/*
 * Declares the handler signature raised after data is saved.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	public delegate void SavedDataHandler(object sender, EventArgs e);
}
