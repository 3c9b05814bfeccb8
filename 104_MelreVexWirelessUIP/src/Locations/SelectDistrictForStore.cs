/*
 * Modal dialog that lets the user pick a district for a store. The constructor that takes a tree
 * node keeps that node and limits the embedded ExplorerLocation to the company and district
 * levels. Selecting a DistrictNode enables Select. Select passes the kept node as a StoreNode,
 * with the chosen district, to MoveStore and then closes the dialog.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinTree;

	using MelreVex.Wireless.Client;
	using WirelessClient;

	public class SelectDistrictForStore : MelreVex.Wireless.Client.Common.Forms.ModalForm
	{
		#region Fields

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSelect;
		private System.ComponentModel.Container components = null;
		private ExplorerLocation explorerLocation2;
		private UltraTreeNode _treeNode;

		#endregion //Fields
		#region Constructor

		public SelectDistrictForStore()
		{
			InitializeComponent();
		}

		public SelectDistrictForStore(UltraTreeNode treeNode)
		{
			InitializeComponent();
			base.MdiParent = (ApplicationClient.Instance); 
			this._treeNode = treeNode;
			this.explorerLocation2.ViewMask = LocationExplorerViewType.Company | LocationExplorerViewType.Distinct;
		}

		#endregion // Constructors 
		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion // Dispose

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectDistrictForStore));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
			this.explorerLocation2 = new ExplorerLocation();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(384, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 24);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "Close";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnSelect.Enabled = false;
			this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSelect.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelect.Location = new System.Drawing.Point(280, 376);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(96, 24);
			this.btnSelect.TabIndex = 14;
			this.btnSelect.Text = "Select ";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// explorerLocation2
			// 
			this.explorerLocation2.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.explorerLocation2.ContextMenuShow = true;
			this.explorerLocation2.Location = new System.Drawing.Point(8, 8);
			this.explorerLocation2.Name = "explorerLocation2";
			this.explorerLocation2.ShowToolBar = true;
			this.explorerLocation2.Size = new System.Drawing.Size(472, 352);
			this.explorerLocation2.TabIndex = 15;
			this.explorerLocation2.SelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.SelectedNodeChangedHandler(this.explorerLocation1_SelectedNodeChanged);
			this.explorerLocation2.Load += new EventHandler(this.SelectDistrictForStore_Load);
			// 
			// SelectDistrictForStore
			// 
			this.AcceptButton = this.btnSelect;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(488, 406);
			this.Controls.Add(this.explorerLocation2);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnCancel);
			this.MinimumSize = new System.Drawing.Size(224, 144);
			this.Name = "SelectDistrictForStore";
			this.Text = "Select District For Store";
			this.Load += new System.EventHandler(this.SelectDistrictForStore_Load);
			this.ResumeLayout(false);

		}

		#endregion //Windows Form Designer generated code
		#region Events Handler

		private void explorerLocation1_SelectedNodeChanged(object sender, EventArgs e)
		{
			// With nothing selected, the button keeps its previous state.
			if (this.explorerLocation2.GetSelectedNode == null) return;
			this.btnSelect.Enabled = (this.explorerLocation2.GetSelectedNode) is DistrictNode;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close	();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// Either cast yields null when the node is not of that type.
			this.explorerLocation2.MoveStore((this._treeNode)as StoreNode, (this.explorerLocation2.GetSelectedNode) as DistrictNode);
			Close();
		}

		private void SelectDistrictForStore_Load(object sender, EventArgs e)
		{
			// Hides the toolbar and context menu that the designer turns on; this handler is
			// hooked to the Load events of both the form and the explorer.
			explorerLocation2.ShowToolBar = false;
			explorerLocation2.ContextMenuShow = false;
		}

		#endregion //Events Handler 
		#region Methods

		public UltraTreeNode SelectedParentTreeNode 
		{ 
			get{ return _treeNode;}
		}

		#endregion //public Methods
	}
}
