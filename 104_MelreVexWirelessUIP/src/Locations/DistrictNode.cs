/*
 * Tree node for a district, offering create-store, delete-district and paste-store entries, each
 * gated by permissions or state. Creating keeps a single CreatedLocationForm per node, and
 * deleting is refused while child nodes exist. Pasting hands the cut store from the shared slot to
 * the hosting ExplorerLocation, which moves it under this district.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinTree;
	using wscommon; 
	using MelreVex.Wireless.Business;
	using MelreVex.Wireless.Client;

	public class DistrictNode : BaseNode
	{
		/// <summary>
		/// Wraps the location item as the tag and uses its ID as the node key.
		/// </summary>
		public DistrictNode( LocationItem locationItem, bool isCreateScore ) : base( locationItem.DisplayName,new UltraTreeNodeTagObject(locationItem), locationItem.ID, isCreateScore )
		{
			SetImage( StoreImages.District );

		}

		protected override void InitContextMenu()
		{
			if( this.Control == null ) 
				return;
			_menuItems = new ArrayList();

			// Create needs both the flag given at construction and add permission.
			if ( _isCreateScore && AllowAddNode )
				_menuItems.Add( new PublicMenuItem( GetParent(this).GetLocalizedString("popupMenuCreateStore"), new System.EventHandler(menuItem_CreatedStore) ) );

			if( AllowDeleteNode )
				_menuItems.Add(new PublicMenuItem( GetParent(this).GetLocalizedString("popupMenuDeleteDistrict"), PublicMenuItem.ImageType.Delete, new System.EventHandler(menuItem_DeleteDistrict)));
			
            // Paste is offered only when a store has been cut and that store is not already a
            // child of this district.
            if (CopyPasteSavedNode != null && CopyPasteSavedNode.Parent != this )
				_menuItems.Add(new PublicMenuItem( GetParent(this).GetLocalizedString("popupMenuPasteStore"), PublicMenuItem.ImageType.Paste, new System.EventHandler(menuItem_PasteStore)));
		}

		private void menuItem_CreatedStore	( object sender, EventArgs e )
		{
			if ( !_isCreateScore )
			{
				MessageBox.Show
				( ResManager.GetString( ResourceMessage.WarningCreateScoreStructure ),
				  ResManager.GetString( ResourceMessage.DefaultMessageCaption ),
				  MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			else
			{
				// Reuses the form while it is still visible, so a second click brings it forward
				// instead of opening another one.
				if ((LastLocationForm != null) && (LastLocationForm.Visible))
				{
					LastLocationForm.BringToFront();
				}
				else
				{
					LastLocationForm = new CreatedLocationForm( this );
					LastLocationForm.Show();
				}
			}
		}

		private void menuItem_DeleteDistrict	( object sender, EventArgs e )
		{
			// Any child node blocks deletion, and the user gets an error instead of a
			// confirmation.
			if ( 0 < Nodes.Count )
			{
				MessageBox.Show( ResManager.GetString( ResourceMessage.CMessage_DeleteLocationNamedLocations, "Store" ),
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error );
				return;
			}
			if ( MessageBox.Show( string.Format( ResManager.GetString( ResourceMessage.CMessage_DeleteLocation, "District" )),
								 ResManager.GetString( ResourceMessage.DefaultMessageCaption ),
								 MessageBoxButtons.OKCancel,
								 MessageBoxIcon.Question ) == DialogResult.OK )
			{
				ExplorerLocation explorerLocation = Control.Parent.Parent as ExplorerLocation;
				if(explorerLocation != null)
				{
					explorerLocation.DeleteLocation(this);	
				}
			}
		}

		private void menuItem_PasteStore( object sender, EventArgs e )
		{
			if ( CopyPasteSavedNode == null )
				return;

            ExplorerLocation explorerLocation = Control.Parent.Parent as ExplorerLocation;
            if (explorerLocation != null)
			{
				explorerLocation.MoveStore( CopyPasteSavedNode as StoreNode, this );
			}

            // Cleared even when no ExplorerLocation is found, so one cut allows only one paste.
            CopyPasteSavedNode = null;
		}
		/// <summary>
		/// Rebuilt on every request once the node is in a tree, so permissions and the cut store
		/// are read as they stand.
		/// </summary>
		public override MenuItem[] GetContextMenuItems()
		{
			InitContextMenu();
			return (MenuItem[]) _menuItems.ToArray(typeof (MenuItem));
		}
       
		private ArrayList _menuItems;
		private CreatedLocationForm LastLocationForm=null;
	}
}
