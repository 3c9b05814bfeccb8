/*
 * A user control that fills itself with a full location tree explorer, showing no toolbar or
 * context menu and with state marking switched on. Whenever the explorer reports that a node was
 * added or that a node's state changed, the node's tag object is set to OverrideEnable. The
 * constructor must run InitializeComponent before it copies icons, because that call creates the
 * explorer and loads imageList1.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics;
	using Infragistics.Shared;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win;

	using DaldeNo.Api;
	using MelreVex.Wireless.UIP.Locations;

	using MelreVex.Wireless.UIP.Properties;

	public class AllowbyLocationPage : System.Windows.Forms.UserControl
	{
		private MelreVex.Wireless.UIP.Locations.ExplorerLocation explorer;
		private System.ComponentModel.IContainer components;
		private System.Collections.Hashtable hash = new System.Collections.Hashtable();
		private System.Windows.Forms.ImageList imageList1;

		public AllowbyLocationPage()
		{
            // 
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// Images 0 and 1 are each appended twice, so the explorer's list gains four entries in
			// the order 0, 1, 0, 1 after whatever it already held.
			this.explorer.imageList1.Images.Add(this.imageList1.Images[0]);
			this.explorer.imageList1.Images.Add(this.imageList1.Images[1]);
			this.explorer.imageList1.Images.Add(this.imageList1.Images[0]);
			this.explorer.imageList1.Images.Add(this.imageList1.Images[1]);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AllowbyLocationPage));
            this.explorer = new MelreVex.Wireless.UIP.Locations.ExplorerLocation();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // explorer
            // 
            this.explorer.ContextMenuShow = false;
            this.explorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorer.FlatMode = false;
            this.explorer.Location = new System.Drawing.Point(0, 0);
            this.explorer.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.FullTree;
            this.explorer.Name = "explorer";
            this.explorer.ShowToolBar = false;
            this.explorer.Size = new System.Drawing.Size(600, 384);
            this.explorer.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.Stateable;
            this.explorer.TabIndex = 0;
            this.explorer.StateChanged += new MelreVex.Wireless.UIP.Locations.StateChangedHandler(this.explorer_StateChanged);
            this.explorer.StateNodeAdded += new MelreVex.Wireless.UIP.Locations.StateNodeAddedHandler(this.explorer_StateNodeAdded);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // AllowbyLocationPage
            // 
            this.Controls.Add(this.explorer);
            this.Name = "AllowbyLocationPage";
            this.Size = new System.Drawing.Size(600, 384);
            this.ResumeLayout(false);
		}
		#endregion

		private void explorer_StateNodeAdded(UltraTreeNode treeNode)
		{
			// The Tag is cast directly, so a Tag of another type throws InvalidCastException, and
			// a null Tag throws NullReferenceException on the next line.
			UltraTreeNodeTagObject nodeTag = (UltraTreeNodeTagObject)treeNode.Tag;
			nodeTag.Stateble = LocationState.OverrideEnable;
		}

		private void explorer_StateChanged(UltraTreeNode treeNode)
		{
			// Whatever state change the explorer reports, the tag's Stateble is set back to
			// OverrideEnable, the same as for newly added nodes.
			UltraTreeNodeTagObject nodeTag = (UltraTreeNodeTagObject)treeNode.Tag;
			nodeTag.Stateble = LocationState.OverrideEnable;
		}

		private void explorer_TreeChanged(UltraTreeNode treeNode)
		{
		}
	}
}
