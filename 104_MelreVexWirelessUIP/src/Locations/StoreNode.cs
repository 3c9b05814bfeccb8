/*
 * Tree node for a store that greys its text when the store is inactive and offers a cut entry when
 * it sits under a district. Cutting puts the node into the slot shared by all nodes, and a
 * district's paste entry moves it from there.
 */
namespace MelreVex.Wireless.UIP.Locations
{
   using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinTree;

	using wscommon;
	using MelreVex.Wireless.Business;

	public class StoreNode : BaseNode
	{
		public StoreNode( LocationItem store, bool isCreateScore	) : 
				base( store.DisplayName, 
					new UltraTreeNodeTagObject(store),
					store.ID, isCreateScore )
		{
			SetImage(StoreImages.Store);
			ReloadNode(store.Active);
			
			// Shows the expander until an expand finds the node has no children.
			Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
		}


		private void ReloadNode(bool bActive)
		{
			if ( bActive )
				Override.NodeAppearance.ForeColor = SystemColors.ControlText;
			else
                Override.NodeAppearance.ForeColor = SystemColors.GrayText ;
		}
        public bool ActiveNode
        {
            // Write-only; it only recolours the text and does not change the stored item.
            set { ReloadNode(value); }
        }
		

		protected override void InitContextMenu()
		{
			if( this.Control == null ) return;
			_menuItems = new ArrayList();
			if( this.Parent is DistrictNode)
				_menuItems.Add(new PublicMenuItem( GetParent(this).GetLocalizedString("popupMenuCutStore"), PublicMenuItem.ImageType.Copy, new System.EventHandler(menuItems_CutStore)));
		}

		private void menuItems_CutStore(object sender, EventArgs e)
		{
            CopyPasteSavedNode = this;
		}

		public override MenuItem[] GetContextMenuItems()
		{
			if( _menuItems == null )
				InitContextMenu();
			return (MenuItem[]) _menuItems.ToArray (typeof (MenuItem));
		}

		private ArrayList _menuItems;
	}
}
