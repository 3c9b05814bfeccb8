/*
 * Declares the handler signature for the tree's before-select event arguments.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using Infragistics.Win.UltraWinTree;
	public delegate void BeforeSelectedNodeChangedHandler(object sender, BeforeSelectEventArgs e);
}
