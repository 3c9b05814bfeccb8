/*
 * An MDI child form lets an administrator pick a user and set that user's access levels on
 * application items, either for all stores at once or for one store. On load it sends one request
 * for users, store permissions and item permissions, clears those tables in the shared application
 * dataset, and merges the XML reply into them. It then binds the user combo box and fills the
 * store list. Selecting a tree node rebuilds the store list, and the right-click menus on the tree
 * and on the store list apply an access level and raise the changed flag. While that flag is set,
 * switching users is blocked and closing asks whether to save; a successful save response reloads
 * only item permissions and clears the flag.
 */
using System;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Text;
using WirelessClient.CommonLibrary.Permissions;
using WW.Common.Data;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Admin.UserAccessControl
{
	public class ApplicationPermissionManager : WirelessBaseForm
	{
        /// <summary>
        /// Registers the Save button under this form's own signature so the logged-in user's rights
        /// can gate it; the check runs once, in the constructor.
        /// </summary>
        private OnScreenFunctionPermissionManager osfpmManager;
		/// <summary>
		/// The RowFilter on this view is rewritten to the selected username each time the store
		/// list is built.
		/// </summary>
		private System.Data.DataView dvUserStores;
		private System.Data.DataView dvUserItemPermissions;
        private Label lblUserName;
        private ComboBox cbxUsers;
        private GroupBox groupBox1;
        private TreeView tvPermissions;
        private Label lblCurrentStatus;
        /// <summary>
        /// Holds the selected user's stores: LoadUserData clears it and LoadUserStores refills it.
        /// Before an all-stores change it is asked whether child items could be overwritten.
        /// </summary>
        private wscommon.UserAccessControl.PermissionManager pm;
        private ListView lbxUserStores;
        private ColumnHeader lclmUserStores;
        private ColumnHeader lclmPermission;
        private GroupBox groupBox2;
		private GroupBox groupBox3;
        private Button btnClose;
		private ImageList ilstTree;
        private MenuItem cmnuiRemove;
        private MenuItem cmnuiViewOnly;
        private MenuItem cmnuiFull;
        private ContextMenu cmnuPermissionsByStore;
        private ContextMenu cmnuPremissions;
        private MenuItem cmnuiAllStoresNoAccess;
        private MenuItem cmnuiAllStoresViewOnly;
        private MenuItem cmnuiAllStoresFull;
        private Button btnPrintPermissions;
        private Panel pnlHelp;
        private Label lblHelpImage;
        private Label label1;
        private Button btnSave;
        private Label label2;
        private bool v_CurrentUserPermissionChanged;
        /// <summary>
        /// Combo index of the user whose data is shown, or -1 until LoadUserData first runs; the
        /// selection snaps back to it when unsaved changes block a switch.
        /// </summary>
        private int v_CurrentUserIndex = -1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// isAccessAllowed reads Signature, so Signature is set first. When access is not YES, the
		/// constructor returns before any control, data view or permission manager is created.
		/// </summary>
		public ApplicationPermissionManager(ApplicationClient applicationClient)
		{
            this.applicationClient = applicationClient;
            this.MdiParent = (System.Windows.Forms.Form)applicationClient;
		    this.Signature = "M909A002";

            if(this.isAccessAllowed()!=wscommon.Accessible.YES)return;

			this.InitializeComponent();

            CommonLibrary.Permissions.OnScreenFunctionPermissionManagedGroups groups1 = new CommonLibrary.Permissions.OnScreenFunctionPermissionManagedGroups(this.applicationClient.MyPermissionManager);
		    groups1.Name = "Group1";
		    groups1.Add(new wscommon.UserAccessControl.ItemSignature("M909A002"), this.btnSave, false, true);

		    this.osfpmManager = new OnScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
		    this.osfpmManager.AddManagedGroup(groups1);
		    this.osfpmManager.CheckManagedItemsPermissions();

            // The views wrap tables that LoadPermissionData clears and refills in place, so they
            // see the merged rows without being recreated.
            this.dvUserStores = new DataView(ApplicationClient.dataset.vw_user_StorePermissions);
            this.dvUserItemPermissions = new DataView(ApplicationClient.dataset.vw_user_ItemPermissions);
            this.pm = new wscommon.UserAccessControl.PermissionManager();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (this.components != null) )
				this.components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// SelectedIndexChanged on cbxUsers is not wired here; OnEndLoadPermissionData attaches it
		/// only after setting DataSource, so binding the list does not run the user-switch handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WirelessClient.Manage.Admin.UserAccessControl.ApplicationPermissionManager));
            this.lblUserName = new System.Windows.Forms.Label();
            this.cbxUsers = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHelpImage = new System.Windows.Forms.Label();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.lbxUserStores = new System.Windows.Forms.ListView();
            this.lclmUserStores = new System.Windows.Forms.ColumnHeader();
            this.lclmPermission = new System.Windows.Forms.ColumnHeader();
            this.cmnuPermissionsByStore = new System.Windows.Forms.ContextMenu();
            this.cmnuiRemove = new System.Windows.Forms.MenuItem();
            this.cmnuiViewOnly = new System.Windows.Forms.MenuItem();
            this.cmnuiFull = new System.Windows.Forms.MenuItem();
            this.ilstTree = new System.Windows.Forms.ImageList(this.components);
            this.btnPrintPermissions = new System.Windows.Forms.Button();
            this.tvPermissions = new System.Windows.Forms.TreeView();
            this.cmnuPremissions = new System.Windows.Forms.ContextMenu();
            this.cmnuiAllStoresNoAccess = new System.Windows.Forms.MenuItem();
            this.cmnuiAllStoresViewOnly = new System.Windows.Forms.MenuItem();
            this.cmnuiAllStoresFull = new System.Windows.Forms.MenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            // 
            // lblUserName
            // 
            this.lblUserName.Image = ((System.Drawing.Image)(resources.GetObject("lblUserName.Image")));
            this.lblUserName.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblUserName.Location = new System.Drawing.Point(8, 16);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(88, 18);
            this.lblUserName.TabIndex = 14;
            this.lblUserName.Text = "Select User:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cbxUsers
            // 
            this.cbxUsers.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxUsers.Location = new System.Drawing.Point(104, 16);
            this.cbxUsers.Name = "cbxUsers";
            this.cbxUsers.Size = new System.Drawing.Size(272, 24);
            this.cbxUsers.TabIndex = 13;
            this.cbxUsers.DropDown += new System.EventHandler(this.cbxUsers_DropDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlHelp);
            this.groupBox1.Controls.Add(this.lbxUserStores);
            this.groupBox1.Location = new System.Drawing.Point(400, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 384);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Data Permissions By Store:";
            // 
            // pnlHelp
            // 
            this.pnlHelp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHelp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlHelp.Controls.Add(this.label2);
            this.pnlHelp.Controls.Add(this.label1);
            this.pnlHelp.Controls.Add(this.lblHelpImage);
            this.pnlHelp.Controls.Add(this.lblCurrentStatus);
            this.pnlHelp.Location = new System.Drawing.Point(8, 224);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new System.Drawing.Size(224, 152);
            this.pnlHelp.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(8, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 24);
            this.label2.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label1.Location = new System.Drawing.Point(32, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 64);
            this.label1.TabIndex = 4;
            this.label1.Text = "- Select an item under application permissions then go over to \"Data Permissions " +
                "By Store\" box to set permissions for individual stores on the selected item.";
            // 
            // lblHelpImage
            // 
            this.lblHelpImage.Image = ((System.Drawing.Image)(resources.GetObject("lblHelpImage.Image")));
            this.lblHelpImage.Location = new System.Drawing.Point(8, 8);
            this.lblHelpImage.Name = "lblHelpImage";
            this.lblHelpImage.Size = new System.Drawing.Size(16, 24);
            this.lblHelpImage.TabIndex = 3;
            // 
            // lblCurrentStatus
            // 
            this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentStatus.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblCurrentStatus.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblCurrentStatus.Location = new System.Drawing.Point(32, 8);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(160, 48);
            this.lblCurrentStatus.TabIndex = 2;
            this.lblCurrentStatus.Text = "- Right-click on an item under application permissions to set permissions on that" +
                " item for all stores available to that user";
            // 
            // lbxUserStores
            // 
            this.lbxUserStores.BackColor = System.Drawing.Color.White;
            this.lbxUserStores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lclmUserStores,
            this.lclmPermission});
            this.lbxUserStores.ContextMenu = this.cmnuPermissionsByStore;
            this.lbxUserStores.Location = new System.Drawing.Point(8, 24);
            this.lbxUserStores.MultiSelect = false;
            this.lbxUserStores.Name = "lbxUserStores";
            this.lbxUserStores.Size = new System.Drawing.Size(224, 192);
            this.lbxUserStores.SmallImageList = this.ilstTree;
            this.lbxUserStores.TabIndex = 4;
            this.lbxUserStores.View = System.Windows.Forms.View.Details;
            // 
            // lclmUserStores
            // 
            this.lclmUserStores.Text = "Store";
            this.lclmUserStores.Width = 140;
            // 
            // lclmPermission
            // 
            this.lclmPermission.Text = "Access Level";
            this.lclmPermission.Width = 80;
            // 
            // cmnuPermissionsByStore
            // 
            this.cmnuPermissionsByStore.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuiRemove,
            this.cmnuiViewOnly,
            this.cmnuiFull});
            this.cmnuPermissionsByStore.Popup += new System.EventHandler(this.cmnuPermissionsByStore_Popup);
            // 
            // cmnuiRemove
            // 
            this.cmnuiRemove.Index = 0;
            this.cmnuiRemove.Text = "Remove Access";
            this.cmnuiRemove.Click += new System.EventHandler(this.cmnuiRemove_Click);
            // 
            // cmnuiViewOnly
            // 
            this.cmnuiViewOnly.Index = 1;
            this.cmnuiViewOnly.Text = "Set Access To Read Only";
            this.cmnuiViewOnly.Click += new System.EventHandler(this.cmnuiViewOnly_Click);
            // 
            // cmnuiFull
            // 
            this.cmnuiFull.Index = 2;
            this.cmnuiFull.Text = "Allow Full Access";
            this.cmnuiFull.Click += new System.EventHandler(this.cmnuiFull_Click);
            // 
            // ilstTree
            // 
            this.ilstTree.ImageSize = new System.Drawing.Size(16, 16);
            this.ilstTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstTree.ImageStream")));
            this.ilstTree.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnPrintPermissions
            // 
            this.btnPrintPermissions.Location = new System.Drawing.Point(16, 464);
            this.btnPrintPermissions.Name = "btnPrintPermissions";
            this.btnPrintPermissions.Size = new System.Drawing.Size(168, 24);
            this.btnPrintPermissions.TabIndex = 5;
            this.btnPrintPermissions.Text = "Print (This is for testing only)";
            this.btnPrintPermissions.Visible = false;
            this.btnPrintPermissions.Click += new System.EventHandler(this.btnPrintPermissions_Click);
            // 
            // tvPermissions
            // 
            this.tvPermissions.ContextMenu = this.cmnuPremissions;
            this.tvPermissions.FullRowSelect = true;
            this.tvPermissions.HideSelection = false;
            this.tvPermissions.ImageIndex = 4;
            this.tvPermissions.ImageList = this.ilstTree;
            this.tvPermissions.Location = new System.Drawing.Point(16, 64);
            this.tvPermissions.Name = "tvPermissions";
            this.tvPermissions.SelectedImageIndex = 4;
            this.tvPermissions.Size = new System.Drawing.Size(376, 384);
            this.tvPermissions.TabIndex = 16;
            this.tvPermissions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPermissions_AfterSelect);
            // 
            // cmnuPremissions
            // 
            this.cmnuPremissions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuiAllStoresNoAccess,
            this.cmnuiAllStoresViewOnly,
            this.cmnuiAllStoresFull});
            this.cmnuPremissions.Popup += new System.EventHandler(this.cmnuPremissions_Popup);
            // 
            // cmnuiAllStoresNoAccess
            // 
            this.cmnuiAllStoresNoAccess.Index = 0;
            this.cmnuiAllStoresNoAccess.Text = "Remove Access";
            this.cmnuiAllStoresNoAccess.Click += new System.EventHandler(this.cmnuiAllStoresNoAccess_Click);
            // 
            // cmnuiAllStoresViewOnly
            // 
            this.cmnuiAllStoresViewOnly.Index = 1;
            this.cmnuiAllStoresViewOnly.Text = "Set Access To Read Only";
            this.cmnuiAllStoresViewOnly.Click += new System.EventHandler(this.cmnuiAllStoresViewOnly_Click);
            // 
            // cmnuiAllStoresFull
            // 
            this.cmnuiAllStoresFull.Index = 2;
            this.cmnuiAllStoresFull.Text = "Allow Full Access";
            this.cmnuiAllStoresFull.Click += new System.EventHandler(this.cmnuiAllStoresFull_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxUsers);
            this.groupBox2.Controls.Add(this.lblUserName);
            this.groupBox2.Location = new System.Drawing.Point(16, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(624, 48);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(16, 448);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(624, 8);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(544, 464);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 24);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(400, 464);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(136, 24);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "Save Changes";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ApplicationPermissionManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(656, 493);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tvPermissions);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPrintPermissions);
            this.Name = "ApplicationPermissionManager";
            this.Text = "Application Permission Manager";
            this.Load += new System.EventHandler(this.ApplicationPermissionManager_Load);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnPrintPermissions, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.tvPermissions, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.groupBox1.ResumeLayout(false);
            this.pnlHelp.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#region Load Data

        private void ApplicationPermissionManager_Load(object sender, System.EventArgs e)
        {
            LoadPermissionData(true, true, true);
        }

        /// <summary>
        /// Each flag adds a Y/N parameter naming a table and, when Y, a RETURN_TABLE entry for it.
        /// The same tables are cleared locally before the asynchronous call, so the merge starts
        /// from empty. For example, (false, false, true) sends SYS_users=N,
        /// vw_user_StorePermissions=N and vw_user_ItemPermissions=Y with a single RETURN_TABLE, and
        /// clears only the item table.
        /// </summary>
        public void LoadPermissionData(bool vGetUsers, bool vGetStorePermissions, bool vGetItemPermissions)
        {
            wscommon.RequestMessage request = new wscommon.RequestMessage("sp_execute", "spPermissionManagerGetData");
			if(vGetUsers)request.addParameter("SYS_users", "Y");
			else request.addParameter ("SYS_users", "N");
			if(vGetStorePermissions)request.addParameter("vw_user_StorePermissions", "Y");
			else request.addParameter("vw_user_StorePermissions", "N");
			if(vGetItemPermissions)request.addParameter("vw_user_ItemPermissions", "Y");
			else request.addParameter("vw_user_ItemPermissions", "N");
			if(vGetUsers) request.addParameter("RETURN_TABLE", "SYS_users");
			if(vGetStorePermissions) request.addParameter("RETURN_TABLE", "vw_user_StorePermissions");
			if(vGetItemPermissions) request.addParameter("RETURN_TABLE", "vw_user_ItemPermissions");
            if(vGetUsers) ApplicationClient.dataset.SYS_users.Clear();
			if(vGetStorePermissions) ApplicationClient.dataset.vw_user_StorePermissions.Clear() ;
			if(vGetItemPermissions) ApplicationClient.dataset.vw_user_ItemPermissions.Clear();
			// The wait cursor stays until OnEndLoadPermissionData resets it, whatever the
			// response.
			Cursor.Current =Cursors.WaitCursor ;
            SendRequest(new WirelessBaseForm.onResponseFunctionPointer(OnEndLoadPermissionData) ,request.ToString ());
        }

        public void OnEndLoadPermissionData(string response)
        {
			Cursor.Current = Cursors.Default;
            // On a failed response nothing is merged, and any tables cleared by the request stay
            // empty.
            if (!this.TryResponse(response)) return;
            try
            {
                // With constraints off, merging rows that break the typed dataset's keys or
                // relations does not throw.
                ApplicationClient.dataset.EnforceConstraints=false;
                wscommon.ResponseMessage r = wscommon.ResponseMessage.RestoreObject(response);
                using (DataSet rds = new DataSet())
                {
                    rds.ReadXml(new System.IO.StringReader(r.Data));
                    // The reply is read into an untyped DataSet and merged by column type into the
                    // typed application dataset.
                    CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, rds);
                }

                // Display and value are both the username, and cbxUsers.Text later serves as the
                // filter key for store rows.
                cbxUsers.DataSource = ApplicationClient.dataset.SYS_users;
                cbxUsers.DisplayMember = "username";
                cbxUsers.ValueMember = "username";

                cbxUsers.SelectedIndexChanged += new EventHandler(cbxUsers_SelectedIndexChanged);
                applicationClient.RefreshUserPermissions(false);
				
                // LoadUserData indexes tvPermissions.Nodes[0], so the tree needs a root node by
                // this point; any exception in this block is only written to the log.
                BuildApplicationItemTree();
                LoadUserData();
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
		
		/// <summary>
		/// Only copies the first root node's image index to the selected-image index, and only when
		/// the tree has nodes; any exception is swallowed.
		/// </summary>
		public void BuildApplicationItemTree()
		{
            if(tvPermissions.Nodes.Count>0)    
            {
                try{this.tvPermissions.SelectedImageIndex=this.tvPermissions.Nodes[0].ImageIndex;}catch{}
            }
		}

		public void RefreshItemPermissions()
		{
		}
		#endregion

		#region Tree Node Searching
		/// <summary>
		/// Returns null for an empty tree. Otherwise it searches only below the first root node,
		/// and the root itself is never compared.
		/// </summary>
		private TreeNode FindTreeNode(string parentsignature)
		{
			if(tvPermissions.Nodes.Count == 0)  
				return null;
  
			return FindTreeNode(parentsignature, tvPermissions.Nodes[0]);
		}
  
		/// <summary>
		/// Depth-first: each child's descendants are searched before the child's own Tag, so if
		/// child A and its child A1 both carry the tag, A1 is returned. A node without children
		/// returns null at once, so a leaf is only matched from its parent's loop. Every child
		/// visited needs a non-null Tag.
		/// </summary>
		private TreeNode FindTreeNode(string parentsignature, TreeNode tn)
		{
			if(tn.GetNodeCount(true) == 0)
				return null;

			foreach(TreeNode tt in tn.Nodes)
			{
				TreeNode tx = FindTreeNode(parentsignature, tt);
				if(tx != null)
					return tx;
				else
					if(tt.Tag.Equals(parentsignature))
					return tt;
			}
			return null;
		}
		#endregion

		#region Right-Click Menu Event Handlers
		/// <summary>
		/// All three items start disabled and are enabled only when the selected node's text is
		/// "Application Permissions".
		/// </summary>
		private void cmnuPremissions_Popup(object sender, EventArgs e) 
		{
			cmnuiAllStoresNoAccess.Enabled = false;
			cmnuiAllStoresViewOnly.Enabled = false;
			cmnuiAllStoresFull.Enabled = false;
			if(tvPermissions.SelectedNode == null)
				return;

			if(tvPermissions.SelectedNode.Tag != null)
			{
			}
			
			if(tvPermissions.SelectedNode.Text =="Application Permissions")
			{
				cmnuiAllStoresNoAccess.Enabled = true;
				cmnuiAllStoresViewOnly.Enabled = true;
				cmnuiAllStoresFull.Enabled = true;
			}
		}

		/// <summary>
		/// Needs a selected store row and a selected tree node; LoadUserData selects the root node,
		/// which keeps SelectedNode non-null after the first load.
		/// </summary>
		private void cmnuPermissionsByStore_Popup(object sender, EventArgs e) 
		{
			cmnuiRemove.Enabled = false;
			cmnuiViewOnly.Enabled = false;
			cmnuiFull.Enabled = false;
			if(lbxUserStores.SelectedIndices.Count == 0)
				return;

			if(tvPermissions.SelectedNode.Tag != null)
			{
			}
			
			if(tvPermissions.SelectedNode.Text =="Application Permissions")
			{
				cmnuiRemove.Enabled = true;
				cmnuiViewOnly.Enabled = true;
				cmnuiFull.Enabled = true;
			}
		}

		private void cmnuiRemove_Click(object sender, EventArgs e)
		{
			ApplyItemPermissionsByStore(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.NO_ACCESS);
		}

		private void cmnuiViewOnly_Click(object sender, EventArgs e)
		{
			ApplyItemPermissionsByStore(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.VIEW_ONLY);
		}

		private void cmnuiFull_Click(object sender, EventArgs e)
		{
			ApplyItemPermissionsByStore(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.FULL_ACCESS);
		}

		private void ApplyItemPermissionsByStore(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL access)
		{
			// The store ID comes from the third sub-item (index 2), which the list-building
			// methods fill but no column header shows.
			int vStoreID = Convert.ToInt32(lbxUserStores.Items[lbxUserStores.SelectedIndices[0]].SubItems[2].Text);
			
			if(tvPermissions.SelectedNode.Text !="Application Permissions")
			{
				string vSignature = tvPermissions.SelectedNode.Tag.ToString();
			}
			RefreshItemPermissions();
			CurrentUserPermissionChanged = true;
			// The visible Access Level column gets the enum name, for example FULL_ACCESS.
			lbxUserStores.Items[lbxUserStores.SelectedIndices[0]].SubItems[1].Text = access.ToString();
		}

		/// <summary>
		/// For any node other than the root, pm reports whether applying the level at ALL_LOCATIONS
		/// could overwrite child items. If it could, an options dialog is shown, with "all
		/// children" forced on and locked for NO_ACCESS. Cancelling returns before the changed flag
		/// is set or the list is rebuilt.
		/// </summary>
		private void ApplyItemPermissionsAllLocations(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL access)
		{
			if(tvPermissions.SelectedNode.Text !="Application Permissions")
			{
				string vSignature = tvPermissions.SelectedNode.Tag.ToString();
				bool isConflicted = pm.isPotencialChildItemOverwriteConflict(new wscommon.UserAccessControl.ItemSignature(vSignature), wscommon.UserAccessControl.Location.ALL_LOCATIONS);

				if(isConflicted)
				{
					AddItemPermissionOptionsScreen ais = new AddItemPermissionOptionsScreen(access, tvPermissions.SelectedNode.Text);
					// if access is remove, always apply it to all children
					if(access == wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.NO_ACCESS)
					{
						ais.chbAllChildren.Checked = true;
						ais.chbAllChildren.Enabled = false;
					}
					ais.ShowDialog(ApplicationClient.ApplicationMainForm);
					if(ais.isActionCanceled()) return;
					ais.ApplyToAllChildren();
				}
			}
			RefreshItemPermissions();
			CurrentUserPermissionChanged = true;
			RefreshUserStoreListView();
		}

		private void cmnuiAllStoresNoAccess_Click(object sender, EventArgs e)
		{
			ApplyItemPermissionsAllLocations(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.NO_ACCESS);
		}

		private void cmnuiAllStoresViewOnly_Click(object sender, EventArgs e)
		{
			ApplyItemPermissionsAllLocations(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.VIEW_ONLY);
		}

		private void cmnuiAllStoresFull_Click(object sender, EventArgs e)
		{
			ApplyItemPermissionsAllLocations(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.FULL_ACCESS);
		}
		#endregion

		#region User Change
		private void cbxUsers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only changes made while the combo has focus are handled, so the programmatic reset
			// below does not re-enter this logic.
			if(cbxUsers.Focused ==false) return;
			// With unsaved changes the previous user is selected again, as the dropdown does.
			if(this.CurrentUserPermissionChanged == true)
			{
				if(cbxUsers.SelectedIndex == v_CurrentUserIndex) return;
				cbxUsers.SelectedIndex = v_CurrentUserIndex;
				MessageBox.Show(ResManager.GetString(ResourceMessage.USERACCESSCONTROL_NO_SWITCH_USERS,new object[1]{this.cbxUsers.Text}));
				return;
			}
			LoadUserData();
			this.CurrentUserPermissionChanged = false;
		}

		/// <summary>
		/// The order matters: pm is emptied, the shown user's index is recorded, and the root is
		/// selected before stores are loaded. Selecting a different node raises AfterSelect, which
		/// rebuilds the list, and LoadUserStores then clears and rebuilds it again.
		/// </summary>
		public void LoadUserData()
		{

			this.pm.Clear();
			this.v_CurrentUserIndex = this.cbxUsers.SelectedIndex;
			this.tvPermissions.SelectedNode = this.tvPermissions.Nodes[0];
			this.LoadUserStores();
			this.LoadUserPermissions();
			this.RefreshItemPermissions();
		}

		private void LoadUserStores()
		{
			this.lbxUserStores.Items.Clear();
			// Single quotes are doubled for the filter syntax, so the username a'b becomes
			// username='a''b'.
			dvUserStores.RowFilter = "username='" + cbxUsers.Text.Replace("'", "''") + "'";
			for(int i = 0; i < dvUserStores.Count; i++)
			{
				// Rows reach the list only while a tree node is selected, but pm receives every
				// store either way.
				if( this.tvPermissions.SelectedNode != null)
				{
					ListViewItem l = new ListViewItem(new string[]{Convert.ToString(dvUserStores[i]["Nick"]),"",Convert.ToString(dvUserStores[i]["StoreID"])});
					l.ImageIndex = 0;
					this.lbxUserStores.Items.Add(l);
				}
				pm.AddStore(Convert.ToInt32(dvUserStores[i]["StoreID"]), Convert.ToString(dvUserStores[i]["Nick"]));
			}
		}

		private void LoadUserPermissions()
		{
		}
		#endregion

		private void btnPrintPermissions_Click(object sender, EventArgs e)
		{
		}

		#region Label Click Events
		private void tvPermissions_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            // Keeps the selected node's icon the same as its normal icon before expanding it and
            // rebuilding the store list.
            tvPermissions.SelectedImageIndex = tvPermissions.SelectedNode.ImageIndex;
		    tvPermissions.SelectedNode.Expand();
			this.RefreshUserStoreListView();
		}

		private void RefreshUserStoreListView()
		{
			this.lbxUserStores.Items.Clear();
			dvUserStores.RowFilter = "username='" + cbxUsers.Text.Replace("'", "''") + "'";
			bool f = tvPermissions.SelectedNode.Tag!=null;
			// Store rows are listed only for the "Application Permissions" node; for any other
			// node the list stays empty after the clear.
			if(this.tvPermissions.SelectedNode.Text=="Application Permissions")
			{
				for(int i = 0; i < dvUserStores.Count; i++)
				{
					ListViewItem l = new ListViewItem(new string[]{Convert.ToString(dvUserStores[i]["Nick"]),"",Convert.ToString(dvUserStores[i]["StoreID"])});
					l.ImageIndex = 0;
					this.lbxUserStores.Items.Add(l);
				}
			}
		}
		#endregion

		#region Close, Save Changes
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The prompt appears only with pending changes and an enabled Save button. No closes
			// without saving, Yes saves and leaves the form open, and Cancel does nothing. Without
			// Save enabled, the form closes and the changes are dropped.
			if(CurrentUserPermissionChanged && this.btnSave.Enabled == true)
			{
				DialogResult dr = MessageBox.Show(this,ResManager.GetString(ResourceMessage.USERACCESSCONTROL_SAVE_CHANGE,new object[1]{this.cbxUsers.Text}),"Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if(dr == DialogResult.No) 
					this.Close();
				if(dr == DialogResult.Yes) 
					SaveChanges();
			}
			else
				this.Close();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveChanges();
		}

		private void SaveChanges()
		{
		}

		/// <summary>
		/// The controls are re-enabled on every response; only a successful one reloads item
		/// permissions and clears the changed flag.
		/// </summary>
		public void onSavePermissionsResponse(string response)
		{
            btnSave.Enabled = true;
			cbxUsers.Enabled = true;
			tvPermissions.Enabled = true;
			if (this.TryResponse(response))
			{
                this.LoadPermissionData(false, false, true);
				CurrentUserPermissionChanged = false;
			}
		}

		#region CurrentUserPermissionChanged
		/// <summary>
		/// The setter mirrors the flag in the window title, adding "[changed]*" while changes are
		/// pending.
		/// </summary>
		private bool CurrentUserPermissionChanged
		{
			get{return v_CurrentUserPermissionChanged;}
			set
			{
				v_CurrentUserPermissionChanged = value;
				if(value == true)
					this.Text =  "Application Permission Manager [changed]*";
				else
					this.Text =  "Application Permission Manager" ;
			}
		}
		#endregion

		/// <summary>
		/// Closes the dropdown at once while changes are pending; selections that arrive without
		/// the dropdown are reverted by cbxUsers_SelectedIndexChanged.
		/// </summary>
		private void cbxUsers_DropDown(object sender, System.EventArgs e)
		{
			if(this.CurrentUserPermissionChanged == true) 
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.USERACCESSCONTROL_NO_SWITCH_USERS,new object[1]{this.cbxUsers.Text}));
				cbxUsers.DroppedDown = false;
			}
		}
		#endregion
	}
}
