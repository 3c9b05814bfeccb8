/*
 * Declares a handler that receives the tree node whose state changed.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using Infragistics.Win.UltraWinTree;
	public delegate void StateChangedHandler(UltraTreeNode treeNode);
}
