/*
 * Declares a handler that receives a newly added state tree node.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using Infragistics.Win.UltraWinTree;
	public delegate void StateNodeAddedHandler(UltraTreeNode treeNode);
}
