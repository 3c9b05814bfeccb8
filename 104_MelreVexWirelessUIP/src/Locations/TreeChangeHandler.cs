/*
 * Declares a handler that receives a location item and its tree node.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using Infragistics.Win.UltraWinTree;
	using MelreVex.Wireless.Business;
	public delegate void TreeChangeHandler(LocationItem item, UltraTreeNode treeNode);
}
