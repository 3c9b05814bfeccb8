/*
 * Tree node for a region, offering create and delete entries under add and delete permission. The
 * menu is cached on first build once the node is in a tree. Create opens a new CreatedLocationForm
 * each time. Delete is refused while any child exists; otherwise it asks for confirmation before
 * the hosting ExplorerLocation removes the node.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using wscommon; 
	using MelreVex.Wireless.Business;
	using MelreVex.Wireless.Client;
	using Infragistics.Win.UltraWinTree;

	public class RegionNode : BaseNode
	{
		public RegionNode( LocationItem locationItem, bool isCreateScore	) : base( locationItem.DisplayName, new UltraTreeNodeTagObject(locationItem), locationItem.ID, isCreateScore)
		{
			SetImage( StoreImages.Region );
		}

		protected override void InitContextMenu()
		{
			if( this.Control == null ) 
				return;
			
			_menuItems = new ArrayList();

			if( AllowAddNode )
				_menuItems.Add(new PublicMenuItem( GetParent(this).GetLocalizedString("popupMenuCreateRegion"), new System.EventHandler(menuItem_CreateMarket)));

			if( AllowDeleteNode )
				_menuItems.Add(new PublicMenuItem( GetParent(this).GetLocalizedString("popupMenuDeleteDivision"), PublicMenuItem.ImageType.Delete, new System.EventHandler(menuItem_DeleteRegion)));

		}

		private void menuItem_CreateMarket( object sender, EventArgs e )
		{
			CreatedLocationForm LocationForm=new CreatedLocationForm( this );
			LocationForm.VisibleActiveStatus =false;
			LocationForm.Show();
		}

		private void menuItem_DeleteRegion	( object sender, EventArgs e )
		{
			// Any child node blocks deletion, so children must be removed before their parent.
			if ( 0 < Nodes.Count )
			{
				MessageBox.Show( ResManager.GetString( ResourceMessage.CMessage_DeleteLocationNamedLocations, "Region" ),
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error );
				return;
			}
			if ( MessageBox.Show( ResManager.GetString( ResourceMessage.CMessage_DeleteLocation, "Division" ),
				ResManager.DefaultMessageCaption,
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question ) == DialogResult.OK )
			{
				// With the as-cast and null check, a node not hosted in an ExplorerLocation stays
				// in place after confirmation.
				ExplorerLocation explorerLocation = Control.Parent.Parent as ExplorerLocation;
				if(explorerLocation != null)
				{
					explorerLocation.DeleteLocation(this);	
				}
			}
		}

		

		public override MenuItem[] GetContextMenuItems()
		{
			// Cached, so later permission changes do not alter this node's menu.
			if(_menuItems== null)InitContextMenu();
			return (MenuItem[]) _menuItems.ToArray(typeof (MenuItem));
		}
       
		private ArrayList _menuItems;
	}
}
