/*
 * Tree node for a bin that builds its single delete menu entry on demand; the handler only shows a
 * message box.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	using System.Collections;
	using System.Windows.Forms;

	using wscommon;

	public class BinNode : BaseNode
	{
		public BinNode( bool isCreateScore ) : base( "BinNode", isCreateScore )
		{
			SetImage( StoreImages.Bin );
		}

		protected override void InitContextMenu()
		{
			_menuItems = new ArrayList();
			_menuItems.Add(new MenuItem("Delete Bin", new System.EventHandler(menuItem_DeleteBin)));
		}
		private void menuItem_DeleteBin	( object sender, EventArgs e )
		{
			MessageBox.Show("Deleting Bin");
		}

		public override MenuItem[] GetContextMenuItems()
		{
			// Built on first request, because the two-argument base constructor never calls
			// InitContextMenu.
			if( _menuItems == null )
				InitContextMenu();
			return (MenuItem[]) _menuItems.ToArray (typeof (MenuItem));
		}

		private ArrayList _menuItems;
	}
}
