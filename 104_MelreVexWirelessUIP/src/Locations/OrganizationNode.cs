/*
 * Tree node for the organization root, created either from a location item or with the fixed title
 * "My Company". Its menu is rebuilt on each request and offers one create entry, which opens a
 * CreatedLocationForm for this node.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	using System.Windows.Forms;
	using System.Collections;

	using Infragistics.Win.UltraWinTree;
	using wscommon;
	using MelreVex.Wireless.Business;
	using MelreVex.Wireless.Client;

	public class OrganizationNode : BaseNode
	{
		public OrganizationNode( LocationItem locationItem, bool isCreateScore ) : base( locationItem.DisplayName, new UltraTreeNodeTagObject(locationItem), locationItem.ID, isCreateScore )
		{
			SetImage( StoreImages.Organization );
		}

		protected override void InitContextMenu()
		{
			if( this.Control == null ) 
				return;
			_menuItems = new ArrayList();
			// The entry appears only when the hosting ExplorerLocation's ViewMask has the value-8
			// bit set and adding is allowed.
			if( this.Control != null && ((int)((ExplorerLocation)(this.Control.Parent.Parent)).ViewMask & 8) > 0 && (AllowAddNode || AllowAddNode))
				_menuItems.Add(new PublicMenuItem( GetParent(this).GetLocalizedString("popupMenuCreateDivision"), new System.EventHandler(menuItem_CreateRegion)));
		}

		private void menuItem_CreateRegion( object sender, EventArgs e )
		{
			CreatedLocationForm LocationForm=new CreatedLocationForm( this );
			LocationForm.VisibleActiveStatus =false;
			LocationForm.Show();

		}

		/// <summary>
		/// Uses the two-argument base constructor, so no tag or key is set.
		/// </summary>
		public OrganizationNode( bool isCreateScore) : base( "My Company", isCreateScore)
		{
			SetImage( StoreImages.Organization );
		}
		public override MenuItem[] GetContextMenuItems()
		{
			InitContextMenu();
			return (MenuItem[]) _menuItems.ToArray(typeof (MenuItem));
		}
        
		private ArrayList _menuItems;
	}
}
