/*
 * Supplies the common base for the location tree's nodes and the menu item type they place in
 * their context menus. Nodes get their text, tag data and key from an ID, along with add and
 * delete permission checks and a lookup of the hosting ExplorerLocation. They also share one
 * cut-and-paste slot held in a static field. PublicMenuItem loads one shared image list whose
 * positions match its ImageType values.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;

	using Infragistics.Win.UltraWinTree;
	using wscommon;
	using System;

	#region class BaseNode

	public class BaseNode : Infragistics.Win.UltraWinTree.UltraTreeNode
	{
		public static bool AllowAddNode
		{
			// Asks for the permission on every read, and only Accessible.Full counts as allowed,
			// so a change shows the next time a menu is built.
			get { return WirelessClient.ApplicationClient.ItemPermission(signature_AddNode) == Accessible.Full; }
		}

		public static bool AllowDeleteNode
		{
			get { return WirelessClient.ApplicationClient.ItemPermission(signature_DeleteNode) == Accessible.Full; }
		}

		public static ExplorerLocation GetParent( UltraTreeNode node )
		{
			// Expects the node's tree to sit two levels below an ExplorerLocation. The cast throws
			// if the hierarchy differs, and a node with no tree fails before the cast.
			return (ExplorerLocation)(node.Control.Parent.Parent );
		}

		#region Constructor

		private BaseNode() : base()
		{
		}

		protected virtual void InitContextMenu()
		{
		}

		public void SetImage( StoreImages ImageIndex )
		{
		   LeftImages.Add (Util.Icons.Images[(int) ImageIndex]);
		}


		protected BaseNode( string Title, bool isCreateScore ) : this()
		{
			Text = Title;
			_isCreateScore = isCreateScore;
		}

		protected BaseNode( string Title, object Data, int ID, bool isCreateScore ) : this()
		{
			Text = Title;
			Tag = Data;
			Key = ID.ToString();
			_isCreateScore = isCreateScore; 
			// This virtual call runs before the derived constructor body. The overrides that check
			// Control return at once here, because the node has not yet been added to a tree.
			InitContextMenu();
		}

		#endregion
		#region Properties		
		
		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		#endregion

		#region Context Menu

		public virtual MenuItem[] GetContextMenuItems()
		{
			return (MenuItem[]) new ArrayList().ToArray(typeof (MenuItem));
		}


		protected virtual void ContextMenuFire()
		{   }

		#endregion
		/// <summary>
		/// Instance property over a static field, so every node reads and writes the same saved
		/// node. StoreNode sets it on cut, and DistrictNode clears it after a paste.
		/// </summary>
		public BaseNode CopyPasteSavedNode
        {
            get { return _CopyPasteNodeBase; }
            set { _CopyPasteNodeBase = value; }
        }
		
		protected bool _isCreateScore;
		private static BaseNode _CopyPasteNodeBase;
		private const string signature_AddNode="M026A001S001F002";
		private const string signature_DeleteNode="M026A001S001F003";
	}

	#endregion

	#region class PublicMenuItem

	public class PublicMenuItem : MenuItem
	{
		private static ImageList imageList;
		private int imageIndex;

		private void LoadImageList()
		{
			lock(this) 
			{
				if(imageList==null)
				{
					imageList = new ImageList();
					// If a resource fails to load, the exception is swallowed and the list keeps
					// only the images added before the failure.
					try
					{
						System.Reflection.Assembly wizardAssembly=System.Reflection.Assembly.GetExecutingAssembly();
						Bitmap emptyBitmap = new Bitmap(16, 16);
						// Position 0 is a blank bitmap, so ImageType.None shows no icon. The three
						// icons after it must stay in the Copy, Delete, Paste order of ImageType.
						imageList.Images.Add(emptyBitmap);
						imageList.Images.Add(new System.Drawing.Icon(wizardAssembly.GetManifestResourceStream("MelreVex.Wireless.UIP.Locations.Nodes.PopupMenuImages.Copy.ico")));
						imageList.Images.Add(new System.Drawing.Icon(wizardAssembly.GetManifestResourceStream("MelreVex.Wireless.UIP.Locations.Nodes.PopupMenuImages.Delete.ico")));
						imageList.Images.Add(new System.Drawing.Icon(wizardAssembly.GetManifestResourceStream("MelreVex.Wireless.UIP.Locations.Nodes.PopupMenuImages.Paste.ico")));
					}
					catch (Exception)
					{
					}
				}
			}
		}


		/// <summary>
		/// Create item  of popup menu
		/// </summary>
		/// <param name="Name"></param>
		/// <param name="Handler"></param>
		public PublicMenuItem( string Name, EventHandler Handler ) : base( Name, Handler)
		{
			LoadImageList();
		}

		public PublicMenuItem( string Name, ImageType imageType, EventHandler Handler ) : base( Name, Handler)
		{
			LoadImageList();
			imageIndex=(int)imageType;
		}
		public void OnPublicClick(EventArgs e)
		{
			base.OnClick (e);
		}

		public static ImageList SmallImageList
		{
			get
			{
				return imageList;
			}
		}

		public int ImageIndex
		{
			get
			{
				return imageIndex;
			} 
		}
		public enum ImageType : int
		{ 
			None	= 0,
			Copy	= 1,
			Delete	= 2,
			Paste	= 3
		}
	}


	#endregion
}
