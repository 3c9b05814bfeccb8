/*
 * Lets an operator pick a user in the combo box and a location in the explorer tree, then view and
 * change which role that user plays there. Each change of user or location builds a
 * UserLocationPlayingRolesEntity, asks PermissionOperation for the role states along the
 * location's ancestor chain, and shows one role-list node per state with a matching icon. Edits
 * change the entities held in node tags and raise the shared _permissionsChanged flag.
 * CancelChanges checks that flag before any user switch, node switch or close. Saving at the root
 * or at a node with children also clears the user's roles in every descendant, found through a
 * hidden, fully expanded copy of the explorer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;

using wscommon;
using WirelessClient;

using MelreVex.Permissions.PermissionEntitys;
using MelreVex.Wireless.UIP.Locations;

using Infragistics.Win.UltraWinTree;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
	/// <summary>
	/// Summary description for UserRoleStoreManager.
	/// </summary>
	public class UserRoleStoreManager : WirelessBaseForm, IWirelessForm
	{
		/// <summary>
		/// Filled in the same order as the combo box items, so a combo index is also an index into
		/// this list.
		/// </summary>
		private ArrayList _userList;
		/// <summary>
		/// Current user and location pair with its role states; null when no location node is
		/// selected.
		/// </summary>
		private UserLocationPlayingRolesEntity _curSelUserLocation;

		/// <summary>
		/// -1 until a user is chosen; UpdateCurSelEntity and SaveChanges use it to index _userList.
		/// </summary>
		private int _curSelUserIndex;

		/// <summary>
		/// Text passed to FindString to preselect a combo entry after the user list loads.
		/// </summary>
		private string _curUser;
		/// <summary>
		/// Dirty flag: set by OnChangePermissions(false), cleared by OnChangePermissions(true), and
		/// suspended or restored by CancelChanges.
		/// </summary>
		private bool _permissionsChanged;

		/// <summary>
		/// Tree control captured from the first StateNodeAdded event; later events leave it alone.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTree _utLocationsTree;
		/// <summary>
		/// Invisible copy of _explorerLocation, built once and kept fully expanded, so SaveChanges
		/// can reach every descendant of the selected node.
		/// </summary>
		private ExplorerLocation _explorerLocationHidden;
		private bool _HiddenLoaded;
		
		private System.Windows.Forms.Panel _panelTop;
		private System.Windows.Forms.ComboBox _cbUserList;
		private System.Windows.Forms.PictureBox _pbEntity;
		private System.Windows.Forms.Panel _panelBottom;
		private System.Windows.Forms.Button _btnSave;
		private System.Windows.Forms.Button _btnClose;
		private System.Windows.Forms.Panel _panelMiddle;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel _panelMiddleRight;
		private System.Windows.Forms.Panel _panelInfo;
		/// <summary>
		/// Icons indexed by casting an InheritState value to int; LoadImages fixes the order.
		/// </summary>
		private System.Windows.Forms.ImageList _ilInheritState;
		private System.Windows.Forms.PictureBox _pbAccessDisable;
		private System.Windows.Forms.Label _lblAccessDisableInfo;
		private System.Windows.Forms.Label _lblInfo;
		private System.Windows.Forms.PictureBox _pbAccessInheritEnable;
		private System.Windows.Forms.Label _lblAccessInheritEnableInfo;
		private System.Windows.Forms.PictureBox _pbAccessEnable;
		private System.Windows.Forms.Label _lblAccessEnableInfo;
		private ExplorerLocation _explorerLocation;
		private Infragistics.Win.UltraWinTree.UltraTree _tvRoleList;
		private MenuExtender.MenuExtender _meChangePermission;
		private System.Windows.Forms.ContextMenu _cmChangePermission;
		private System.Windows.Forms.MenuItem _miPlayRole;
		private System.Windows.Forms.MenuItem _miInheritedPlayRole;
		private System.Windows.Forms.MenuItem _miNotPlayRole;
		private System.Windows.Forms.MenuItem _miInheritedNotPlayRole;
		private System.Windows.Forms.PictureBox _pbAccessInheritDisable;
		private System.Windows.Forms.Label _lblAccessInheritDisableInfo;
		private System.Windows.Forms.Label _lblDblClick;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Role last clicked or changed in the role list; cleared whenever the list is rebuilt and
        /// used only in the save confirmation text.
        /// </summary>
        private RoleEntity _selectedRole;
        /// <summary>
        /// When true, LoadUserList keeps only rows with Active = 1.
        /// </summary>
        private readonly bool _activeEmployOnly = true;

        /// <summary>
        /// Same setup as the other constructor, but no user to preselect and the active-only filter
        /// left at true.
        /// </summary>
        public UserRoleStoreManager()
		{
			InitializeComponent();

			_userList = new ArrayList();
			_permissionsChanged = false;
			_curSelUserIndex = -1;
			_curUser = string.Empty;

			// Must follow InitializeComponent because it fills the image list, legend pictures and
			// menu items created there.
			LoadImages();

			// Localized texts replace the designer's literal menu captions.
			_miInheritedNotPlayRole.Text = GetLocalizedString("AccessInheritDisable");
			_miInheritedPlayRole.Text = GetLocalizedString("AccessInheritEnable");
			_miNotPlayRole.Text = GetLocalizedString("AccessDisable");
			_miPlayRole.Text = GetLocalizedString("AccessEnable");

		}

		/// <summary>
		/// Preselects the combo entry that FindString matches with user, and lets callers include
		/// inactive users by passing false.
		/// </summary>
		public UserRoleStoreManager(string user, bool activeOnly = true)
		{
			InitializeComponent();

			_userList = new ArrayList();
			_permissionsChanged = false;
			_curSelUserIndex = -1;
			_curUser = user;

			LoadImages();

			_miInheritedNotPlayRole.Text = GetLocalizedString("AccessInheritDisable");
			_miInheritedPlayRole.Text = GetLocalizedString("AccessInheritEnable");
			_miNotPlayRole.Text = GetLocalizedString("AccessDisable");
			_miPlayRole.Text = GetLocalizedString("AccessEnable");

		    _activeEmployOnly = activeOnly;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Privates Methods

		/// <summary>
		/// forceClose skips the unsaved-changes prompt; otherwise the prompt can veto closing and
		/// the method returns false.
		/// </summary>
		public bool CloseForm(bool forceClose)
		{
			if(forceClose)
			{
				LowClose();
				return true;
			}
			else
			{
				bool res = TryCloseForm();
				if(res) LowClose();
				return res;
			}
		}

		/// <summary>
		/// Both handlers are removed first so that Close and any selection change during teardown
		/// do not show the unsaved-changes prompt a second time.
		/// </summary>
		private void LowClose()
		{
			this.Closing -= new CancelEventHandler(UserRoleStoreManager_Closing);
			_explorerLocation.BeforeSelectedNodeChanged -= new BeforeSelectedNodeChangedHandler(_explorerLocation_BeforeSelectedNodeChanged);
			this.MdiParent = null;
			this.Close();
		}

		/// <summary>
		/// Returns true when closing may go on; note that answering Yes in the prompt saves before
		/// returning.
		/// </summary>
		public bool TryCloseForm()
		{
			if(CancelChanges())
				return false;
			else
				return true;
		}

		#endregion
		
		#region Designer generated code
		/// <summary>
		/// Besides layout, this wires the combo change, explorer before and after selection events,
		/// Save, Close, menu popup and clicks, Load and Closing; role-list mouse-down and
		/// double-click are attached later in Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserRoleStoreManager));
			this._panelTop = new System.Windows.Forms.Panel();
			this._cbUserList = new System.Windows.Forms.ComboBox();
			this._pbEntity = new System.Windows.Forms.PictureBox();
			this._panelBottom = new System.Windows.Forms.Panel();
			this._btnSave = new System.Windows.Forms.Button();
			this._btnClose = new System.Windows.Forms.Button();
			this._panelMiddle = new System.Windows.Forms.Panel();
			this._explorerLocation = new MelreVex.Wireless.UIP.Locations.ExplorerLocation(true);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this._panelMiddleRight = new System.Windows.Forms.Panel();
			this._tvRoleList = new Infragistics.Win.UltraWinTree.UltraTree();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet _tvRoleList_Override_Column_Set;
			this._panelInfo = new System.Windows.Forms.Panel();
			this._lblDblClick = new System.Windows.Forms.Label();
			this._pbAccessInheritDisable = new System.Windows.Forms.PictureBox();
			this._lblAccessInheritDisableInfo = new System.Windows.Forms.Label();
			this._pbAccessDisable = new System.Windows.Forms.PictureBox();
			this._lblAccessDisableInfo = new System.Windows.Forms.Label();
			this._lblInfo = new System.Windows.Forms.Label();
			this._pbAccessInheritEnable = new System.Windows.Forms.PictureBox();
			this._lblAccessInheritEnableInfo = new System.Windows.Forms.Label();
			this._pbAccessEnable = new System.Windows.Forms.PictureBox();
			this._lblAccessEnableInfo = new System.Windows.Forms.Label();
			this._cmChangePermission = new System.Windows.Forms.ContextMenu();
			this._miPlayRole = new System.Windows.Forms.MenuItem();
			this._miInheritedPlayRole = new System.Windows.Forms.MenuItem();
			this._miNotPlayRole = new System.Windows.Forms.MenuItem();
			this._miInheritedNotPlayRole = new System.Windows.Forms.MenuItem();
			this._ilInheritState = new System.Windows.Forms.ImageList(this.components);
			this._meChangePermission = new MenuExtender.MenuExtender(this.components);
			this._panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pbEntity)).BeginInit();
			this._panelBottom.SuspendLayout();
			this._panelMiddle.SuspendLayout();
			this._panelMiddleRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tvRoleList)).BeginInit();
			this._panelInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessInheritDisable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessDisable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessInheritEnable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessEnable)).BeginInit();
			this.SuspendLayout();
			// 
			// _panelTop
			// 
			this._panelTop.Controls.Add(this._cbUserList);
			this._panelTop.Controls.Add(this._pbEntity);
			this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._panelTop.Location = new System.Drawing.Point(0, 0);
			this._panelTop.Name = "_panelTop";
			this._panelTop.Size = new System.Drawing.Size(742, 40);
			this._panelTop.TabIndex = 0;
			// 
			// _cbUserList
			// 
			this._cbUserList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this._cbUserList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbUserList.Location = new System.Drawing.Point(32, 9);
			this._cbUserList.Name = "_cbUserList";
			this._cbUserList.Size = new System.Drawing.Size(702, 21);
			this._cbUserList.TabIndex = 0;
			this._cbUserList.SelectedIndexChanged += new System.EventHandler(this._cbUserList_SelectedIndexChanged);
			// 
			// _pbEntity
			// 
			this._pbEntity.Image = ((System.Drawing.Image)(resources.GetObject("_pbEntity.Image")));
			this._pbEntity.Location = new System.Drawing.Point(8, 11);
			this._pbEntity.Name = "_pbEntity";
			this._pbEntity.Size = new System.Drawing.Size(16, 16);
			this._pbEntity.TabIndex = 21;
			this._pbEntity.TabStop = false;
			// 
			// _panelBottom
			// 
			this._panelBottom.BackColor = System.Drawing.Color.White;
			this._panelBottom.Controls.Add(this._btnSave);
			this._panelBottom.Controls.Add(this._btnClose);
			this._panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._panelBottom.Location = new System.Drawing.Point(0, 456);
			this._panelBottom.Name = "_panelBottom";
			this._panelBottom.Size = new System.Drawing.Size(742, 40);
			this._panelBottom.TabIndex = 2;
			// 
			// _btnSave
			// 
			this._btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this._btnSave.BackColor = System.Drawing.SystemColors.Control;
			this._btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnSave.Location = new System.Drawing.Point(530, 10);
			this._btnSave.Name = "_btnSave";
			this._btnSave.Size = new System.Drawing.Size(96, 23);
			this._btnSave.TabIndex = 0;
			this._btnSave.Text = "Save";
			this._btnSave.UseVisualStyleBackColor = false;
			this._btnSave.Click += new System.EventHandler(this._btnSave_Click);
			// 
			// _btnClose
			// 
			this._btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this._btnClose.BackColor = System.Drawing.SystemColors.Control;
			this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnClose.Location = new System.Drawing.Point(635, 10);
			this._btnClose.Name = "_btnClose";
			this._btnClose.Size = new System.Drawing.Size(96, 23);
			this._btnClose.TabIndex = 1;
			this._btnClose.Text = "Close";
			this._btnClose.UseVisualStyleBackColor = false;
			this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
			// 
			// _panelMiddle
			// 
			this._panelMiddle.Controls.Add(this._explorerLocation);
			this._panelMiddle.Controls.Add(this.splitter1);
			this._panelMiddle.Controls.Add(this._panelMiddleRight);
			this._panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panelMiddle.Location = new System.Drawing.Point(0, 40);
			this._panelMiddle.Name = "_panelMiddle";
			this._panelMiddle.Size = new System.Drawing.Size(742, 416);
			this._panelMiddle.TabIndex = 1;
			// 
			// _explorerLocation
			// 
			this._explorerLocation.ContextMenuShow = false;
			this._explorerLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			this._explorerLocation.FlatMode = true;
			this._explorerLocation.Location = new System.Drawing.Point(0, 0);
			this._explorerLocation.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.Edition;
			this._explorerLocation.Name = "_explorerLocation";
			this._explorerLocation.SelectedOnly = MelreVex.Wireless.Business.LocationEntity.None;
			this._explorerLocation.ShowActiveOnly = true;
			this._explorerLocation.ShowToolBar = true;
			this._explorerLocation.Size = new System.Drawing.Size(370, 416);
			this._explorerLocation.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.None;
			this._explorerLocation.TabIndex = 0;
			this._explorerLocation.BeforeSelectedNodeChanged += new BeforeSelectedNodeChangedHandler(this._explorerLocation_BeforeSelectedNodeChanged);
			this._explorerLocation.SelectedNodeChanged += new SelectedNodeChangedHandler(this._explorerLocation_SelectedNodeChanged);
			this._explorerLocation.StateNodeAdded += new StateNodeAddedHandler(this._explorerLocation_StateNodeAdded);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(370, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 416);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// _panelMiddleRight
			// 
			this._panelMiddleRight.Controls.Add(this._tvRoleList);
			this._panelMiddleRight.Controls.Add(this._panelInfo);
			this._panelMiddleRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._panelMiddleRight.Location = new System.Drawing.Point(374, 0);
			this._panelMiddleRight.Name = "_panelMiddleRight";
			this._panelMiddleRight.Size = new System.Drawing.Size(368, 416);
			this._panelMiddleRight.TabIndex = 0;
			// 
			// _tvRoleList
			// 
			this._tvRoleList.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			_tvRoleList_Override_Column_Set = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			this._tvRoleList.ColumnSettings.RootColumnSet = _tvRoleList_Override_Column_Set;
			this._tvRoleList.FlatMode = true;
			this._tvRoleList.FullRowSelect = true;
			this._tvRoleList.HideSelection = false;
			this._tvRoleList.Location = new System.Drawing.Point(0, 0);
			this._tvRoleList.Name = "_tvRoleList";
			this._tvRoleList.ShowRootLines = false;
			this._tvRoleList.Size = new System.Drawing.Size(368, 281);
			this._tvRoleList.TabIndex = 0;
			// 
			// _panelInfo
			// 
			this._panelInfo.BackColor = System.Drawing.SystemColors.Info;
			this._panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._panelInfo.Controls.Add(this._lblDblClick);
			this._panelInfo.Controls.Add(this._pbAccessInheritDisable);
			this._panelInfo.Controls.Add(this._lblAccessInheritDisableInfo);
			this._panelInfo.Controls.Add(this._pbAccessDisable);
			this._panelInfo.Controls.Add(this._lblAccessDisableInfo);
			this._panelInfo.Controls.Add(this._lblInfo);
			this._panelInfo.Controls.Add(this._pbAccessInheritEnable);
			this._panelInfo.Controls.Add(this._lblAccessInheritEnableInfo);
			this._panelInfo.Controls.Add(this._pbAccessEnable);
			this._panelInfo.Controls.Add(this._lblAccessEnableInfo);
			this._panelInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._panelInfo.Location = new System.Drawing.Point(0, 280);
			this._panelInfo.Name = "_panelInfo";
			this._panelInfo.Size = new System.Drawing.Size(368, 136);
			this._panelInfo.TabIndex = 1;
			// 
			// _lblDblClick
			// 
			this._lblDblClick.Location = new System.Drawing.Point(24, 16);
			this._lblDblClick.Name = "_lblDblClick";
			this._lblDblClick.Size = new System.Drawing.Size(275, 16);
			this._lblDblClick.TabIndex = 18;
			this._lblDblClick.Text = "* double-click to change the state of a permission item";
			// 
			// _pbAccessInheritDisable
			// 
			this._pbAccessInheritDisable.Location = new System.Drawing.Point(8, 112);
			this._pbAccessInheritDisable.Name = "_pbAccessInheritDisable";
			this._pbAccessInheritDisable.Size = new System.Drawing.Size(16, 16);
			this._pbAccessInheritDisable.TabIndex = 17;
			this._pbAccessInheritDisable.TabStop = false;
			// 
			// _lblAccessInheritDisableInfo
			// 
			this._lblAccessInheritDisableInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Left);
			this._lblAccessInheritDisableInfo.Location = new System.Drawing.Point(24, 112);
			this._lblAccessInheritDisableInfo.Name = "_lblAccessInheritDisableInfo";
			this._lblAccessInheritDisableInfo.Size = new System.Drawing.Size(352, 16);
			this._lblAccessInheritDisableInfo.TabIndex = 16;
			this._lblAccessInheritDisableInfo.Text = "- inherited unassigned role";
			// 
			// _pbAccessDisable
			// 
			this._pbAccessDisable.Location = new System.Drawing.Point(8, 88);
			this._pbAccessDisable.Name = "_pbAccessDisable";
			this._pbAccessDisable.Size = new System.Drawing.Size(16, 16);
			this._pbAccessDisable.TabIndex = 15;
			this._pbAccessDisable.TabStop = false;
			// 
			// _lblAccessDisableInfo
			// 
			this._lblAccessDisableInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Left);
			this._lblAccessDisableInfo.Location = new System.Drawing.Point(24, 88);
			this._lblAccessDisableInfo.Name = "_lblAccessDisableInfo";
			this._lblAccessDisableInfo.Size = new System.Drawing.Size(352, 16);
			this._lblAccessDisableInfo.TabIndex = 3;
			this._lblAccessDisableInfo.Text = "- unassigned role";
			// 
			// _lblInfo
			// 
			this._lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this._lblInfo.Location = new System.Drawing.Point(0, 0);
			this._lblInfo.Name = "_lblInfo";
			this._lblInfo.Size = new System.Drawing.Size(72, 16);
			this._lblInfo.TabIndex = 0;
			this._lblInfo.Text = "Legend :";
			// 
			// _pbAccessInheritEnable
			// 
			this._pbAccessInheritEnable.Location = new System.Drawing.Point(8, 64);
			this._pbAccessInheritEnable.Name = "_pbAccessInheritEnable";
			this._pbAccessInheritEnable.Size = new System.Drawing.Size(16, 16);
			this._pbAccessInheritEnable.TabIndex = 10;
			this._pbAccessInheritEnable.TabStop = false;
			// 
			// _lblAccessInheritEnableInfo
			// 
			this._lblAccessInheritEnableInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Left);
			this._lblAccessInheritEnableInfo.Location = new System.Drawing.Point(24, 64);
			this._lblAccessInheritEnableInfo.Name = "_lblAccessInheritEnableInfo";
			this._lblAccessInheritEnableInfo.Size = new System.Drawing.Size(352, 16);
			this._lblAccessInheritEnableInfo.TabIndex = 2;
			this._lblAccessInheritEnableInfo.Text = "- inherited assigned role";
			// 
			// _pbAccessEnable
			// 
			this._pbAccessEnable.Location = new System.Drawing.Point(8, 40);
			this._pbAccessEnable.Name = "_pbAccessEnable";
			this._pbAccessEnable.Size = new System.Drawing.Size(16, 16);
			this._pbAccessEnable.TabIndex = 9;
			this._pbAccessEnable.TabStop = false;
			// 
			// _lblAccessEnableInfo
			// 
			this._lblAccessEnableInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.Left);
			this._lblAccessEnableInfo.Location = new System.Drawing.Point(24, 40);
			this._lblAccessEnableInfo.Name = "_lblAccessEnableInfo";
			this._lblAccessEnableInfo.Size = new System.Drawing.Size(352, 16);
			this._lblAccessEnableInfo.TabIndex = 1;
			this._lblAccessEnableInfo.Text = "- assigned role";
			// 
			// _cmChangePermission
			// 
			this._cmChangePermission.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._miPlayRole,
            this._miInheritedPlayRole,
            this._miNotPlayRole,
            this._miInheritedNotPlayRole});
			this._cmChangePermission.Popup += new System.EventHandler(this._cmChangePermission_Popup);
			// 
			// _miPlayRole
			// 
			this._meChangePermission.SetExtEnable(this._miPlayRole, true);
			this._meChangePermission.SetImageIndex(this._miPlayRole, -1);
			this._miPlayRole.Index = 0;
			this._miPlayRole.OwnerDraw = true;
			this._miPlayRole.Text = "assigned role";
			this._miPlayRole.Click += new System.EventHandler(this._miPlayRole_Click);
			// 
			// _miInheritedPlayRole
			// 
			this._meChangePermission.SetExtEnable(this._miInheritedPlayRole, true);
			this._meChangePermission.SetImageIndex(this._miInheritedPlayRole, -1);
			this._miInheritedPlayRole.Index = 1;
			this._miInheritedPlayRole.OwnerDraw = true;
			this._miInheritedPlayRole.Text = "inherited assigned role";
			this._miInheritedPlayRole.Click += new System.EventHandler(this._miInheritedPlayRole_Click);
			// 
			// _miNotPlayRole
			// 
			this._meChangePermission.SetExtEnable(this._miNotPlayRole, true);
			this._meChangePermission.SetImageIndex(this._miNotPlayRole, -1);
			this._miNotPlayRole.Index = 2;
			this._miNotPlayRole.OwnerDraw = true;
			this._miNotPlayRole.Text = "unassigned role";
			this._miNotPlayRole.Click += new System.EventHandler(this._miNotPlayRole_Click);
			// 
			// _miInheritedNotPlayRole
			// 
			this._meChangePermission.SetExtEnable(this._miInheritedNotPlayRole, true);
			this._meChangePermission.SetImageIndex(this._miInheritedNotPlayRole, -1);
			this._miInheritedNotPlayRole.Index = 3;
			this._miInheritedNotPlayRole.OwnerDraw = true;
			this._miInheritedNotPlayRole.Text = "inherited unassigned role";
			this._miInheritedNotPlayRole.Click += new System.EventHandler(this._miInheritedNotPlayRole_Click);
			// 
			// _ilInheritState
			// 
			this._ilInheritState.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this._ilInheritState.ImageSize = new System.Drawing.Size(16, 16);
			this._ilInheritState.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _meChangePermission
			// 
			this._meChangePermission.Font = null;
			this._meChangePermission.ImageList = this._ilInheritState;
			this._meChangePermission.SystemFont = true;
			// 
			// UserRoleStoreManager
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._btnClose;
			this.ClientSize = new System.Drawing.Size(742, 496);
			this.Controls.Add(this._panelMiddle);
			this.Controls.Add(this._panelBottom);
			this.Controls.Add(this._panelTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(500, 400);
			this.Name = "UserRoleStoreManager";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Role Assignment Manager";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UserRoleStoreManager_Closing);
			this.Load += new System.EventHandler(this.UserRoleStoreManager_Load);
			this._panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._pbEntity)).EndInit();
			this._panelBottom.ResumeLayout(false);
			this._panelMiddle.ResumeLayout(false);
			this._panelMiddleRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._tvRoleList)).EndInit();
			this._panelInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._pbAccessInheritDisable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessDisable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessInheritEnable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessEnable)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Others Methods

		private void UserRoleStoreManager_Load(object sender, System.EventArgs e)
		{
			// Saving is allowed for the super user, or for anyone when the session does not
			// authenticate through Active Directory.
			_btnSave.Enabled = (ApplicationClient.Instance.UserName == ApplicationConstants.SUPER_USER || 
				AuthenticationMode.ActiveDirectory != WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationMode);

			// Context menu, mouse-down selection and double-click editing are attached only when
			// this item permission returns Enable; without it the role list is display only.
			if(Accessible.Enable == ApplicationClient.ItemPermission("M909A002S002F001"))
			{
				_tvRoleList.ContextMenu = _cmChangePermission;
				_tvRoleList.MouseDown += new System.Windows.Forms.MouseEventHandler(_tvRoleList_MouseDown);
				_tvRoleList.DoubleClick += new System.EventHandler(_tvRoleList_DoubleClick);

			}

			// With no cached user rows, the list is requested asynchronously and OnLoadResponse
			// later calls LoadUserList, so the combo box stays empty until the reply arrives.
			if(ApplicationClient.dataset.SYS_users?.Count == 0)
			{
				RequestMessage message = new RequestMessage("sp_execute","sp_SelectUsers");
				message.addParameter("CurrentUserName",ApplicationClient.GetCurrentLoggedUser());
				message.addParameter("OnlyAvailableLocations",1L);
				message.addReturnTable("SYS_users");
				this.SendRequest(new onResponseFunctionPointer(OnLoadResponse),message.ToString());
			}
			else
				LoadUserList();

			// Select organization, it automatically display list or forest mode
			_explorerLocation.SelectOrganization();

			// Runs after SelectOrganization because the hidden explorer is constructed from the
			// visible one.
			LoadHiddenExplorer();
		}

		/// <summary>
		/// The add order fixes the indices: 0 yes, 1 no, 2 inherited yes, 3 inherited no, and 4 a
		/// second inherited no. Legend pictures and menu icons use the same indices, and role nodes
		/// pick their icon by casting their state to int.
		/// </summary>
		private void LoadImages()
		{
			System.Reflection.Assembly assemply = typeof(PermissionEntity).Assembly;

			_ilInheritState.Images.Add(new Icon(assemply.GetManifestResourceStream ("MelreVex.Permissions.PermissionEntitys.Images.Mini_Yes.ico")));
			_ilInheritState.Images.Add(new Icon(assemply.GetManifestResourceStream ("MelreVex.Permissions.PermissionEntitys.Images.Mini_No.ico")));
			_ilInheritState.Images.Add(new Icon(assemply.GetManifestResourceStream ("MelreVex.Permissions.PermissionEntitys.Images.Mini_InheritYes.ico")));
			_ilInheritState.Images.Add(new Icon(assemply.GetManifestResourceStream ("MelreVex.Permissions.PermissionEntitys.Images.Mini_InheritNo.ico")));
			_ilInheritState.Images.Add(new Icon(assemply.GetManifestResourceStream ("MelreVex.Permissions.PermissionEntitys.Images.Mini_InheritNo.ico")));

			_pbAccessEnable.Image = _ilInheritState.Images[0];
			_pbAccessInheritEnable.Image = _ilInheritState.Images[2];
			_pbAccessDisable.Image = _ilInheritState.Images[1];
			_pbAccessInheritDisable.Image = _ilInheritState.Images[3];

			_meChangePermission.SetImageIndex(_miPlayRole, 0);
			_miPlayRole.OwnerDraw = true;
			_meChangePermission.SetImageIndex(_miInheritedPlayRole, 2);
			_miInheritedPlayRole.OwnerDraw = true;
			_meChangePermission.SetImageIndex(_miNotPlayRole, 1);
			_miNotPlayRole.OwnerDraw = true;
			_meChangePermission.SetImageIndex(_miInheritedNotPlayRole, 3);
			_miInheritedNotPlayRole.OwnerDraw = true;

			_btnClose.Image = Config.Pictograms.GetPictogram("exit") as Image;
		}

		/// <summary>
		/// Rebuilds _userList and the combo items together so their indices stay aligned; each user
		/// comes from one filtered SYS_users row.
		/// </summary>
		private void LoadUserList()
		{
			_userList.Clear();
			_cbUserList.Items.Clear();
			
			DataView usersView = new DataView(ApplicationClient.dataset.SYS_users);
			if(_activeEmployOnly)
				usersView.RowFilter = "Active = 1";

			foreach(DataRowView drv in usersView)
			{
				DataRow dr = drv.Row;
				_userList.Add(new UserEntity()
					{
						ID = ((Guid)dr["ID_GUID"]),
						Name = dr["username"].ToString(),
						RealName = dr["FullName"].ToString(),
					});
			}

			foreach (UserEntity userEntity in _userList)
			{
				_cbUserList.Items.Add(userEntity.FullName);
			}
			
			// Setting SelectedIndex raises SelectedIndexChanged, which loads the role list.
			// FindString matches a prefix of the full-name text, and the first user is chosen when
			// nothing matches.
			if(_cbUserList.Items.Count > 0)
			{
				int index = _cbUserList.FindString(_curUser);
				if(index != -1)
				   _cbUserList.SelectedIndex = index;
				else
				   _cbUserList.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Handles the server reply to the user request; parse or merge errors are shown in a
		/// message box and leave the user list unchanged.
		/// </summary>
		private void OnLoadResponse(string response)
		{
			if(TryResponse(response))
			{
				try
				{

					ResponseMessage message = ResponseMessage.RestoreObject(response);

					using (var ds = new DataSet())
                    {
						ds.ReadXml(new System.IO.StringReader(message.Data));
						// Emptied before merging so the reply replaces the cached users instead of
						// adding to them.
						ApplicationClient.dataset.SYS_users.Clear();
						WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, ds);
                    }
						
					LoadUserList();
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}

		/// <summary>
		/// Built only on the first call; later calls just re-expand it. Full expansion makes every
		/// descendant node exist in its tree when SaveChanges walks it.
		/// </summary>
		private void LoadHiddenExplorer()
		{
			if(!_HiddenLoaded)
			{
				_explorerLocationHidden = new ExplorerLocation(_explorerLocation,true);
				_explorerLocationHidden.Visible = false;
				_explorerLocationHidden.Mode = TreeMode.Edition;
				_explorerLocationHidden.ReSetStatusForAllNodes();
				_explorerLocationHidden.RefreshData(false);
				_explorerLocationHidden.TreeControl.ExpandAll(ExpandAllType.Always);
				// Shares the visible explorer's handler, so whichever tree adds a state node first
				// is captured in _utLocationsTree.
				_explorerLocationHidden.StateNodeAdded += new StateNodeAddedHandler(_explorerLocation_StateNodeAdded);

				_explorerLocationHidden.Location = new System.Drawing.Point(0, 0);
				_explorerLocationHidden.Size = new System.Drawing.Size(248, 150);
				_explorerLocationHidden.Dock = System.Windows.Forms.DockStyle.Top;
				this.Controls.Add(_explorerLocationHidden);
				_explorerLocationHidden.TreeControl.ExpandAll();
				_HiddenLoaded = true;
			}
			else
			{
				_explorerLocationHidden.TreeControl.ExpandAll();
			}
		}
		
		/// <summary>
		/// Configures image size, indent and padding once, on the first tree that reports a state
		/// node.
		/// </summary>
		private void _explorerLocation_StateNodeAdded(UltraTreeNode treeNode)
		{
			// To know the state for all tree nodes
			if(_utLocationsTree == null)
			{
				_utLocationsTree = treeNode.Control;
				_utLocationsTree.LeftImagesSize = new System.Drawing.Size(16, 16);
				_utLocationsTree.Indent = 19;
				_utLocationsTree.ImagePadding = 3;

			}
		}
		
		/// <summary>
		/// Blocks the node change when the user cancels the prompt or a save leaves changes
		/// pending.
		/// </summary>
		private void _explorerLocation_BeforeSelectedNodeChanged(object sender,Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			if(CancelChanges()) e.Cancel = true;
		}

		private void _explorerLocation_SelectedNodeChanged(object sender,System.EventArgs e)
		{
			UpdateCurSelEntity();
		}

		/// <summary>
		/// The equality check also stops the re-entry caused by restoring the old index below,
		/// since that assignment raises this event again.
		/// </summary>
		private void _cbUserList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(_curSelUserIndex == _cbUserList.SelectedIndex) return;
			if(CancelChanges()) 
			{
				_cbUserList.SelectedIndex = _curSelUserIndex;
				return;
			}
			_curSelUserIndex = _cbUserList.SelectedIndex;

			UpdateCurSelEntity();
			// The newly loaded user starts clean, so the title shows the saved form and the dirty
			// flag is cleared.
			OnChangePermissions(true);
		}

		/// <summary>
		/// For example, with combo index 2 and a selected node keyed "15", the entity is built for
		/// _userList[2] at location 15. With no user chosen yet, the previous entity is kept.
		/// </summary>
		private void UpdateCurSelEntity()
		{
			if(_explorerLocation.GetSelectedNode == null)
				_curSelUserLocation = null;
			else
			{
				if(_curSelUserIndex < 0) return;
				_curSelUserLocation = new UserLocationPlayingRolesEntity ((UserEntity)_userList[_curSelUserIndex],Convert.ToInt32(_explorerLocation.GetSelectedNode.Key));
				LoadPlayingRoleList();
			}
		}
		
		/// <summary>	
		/// Load the playing state for all  roles. 
		/// </summary>
		private void LoadPlayingRoleList()
		{
			// Obtener la lista de nodos desde el primero hasta al actual.
			ArrayList locationList = new ArrayList();
			// In full screen mode the chain starts at the selected node's parent and climbs to the
			// root, nearest first; for root 1 > 5 > 15 selected this gives [5, 1]. Otherwise the
			// explorer supplies the list for the location ID.
			if(_explorerLocation.ScreenModeIsFull())
				GetLocationList(locationList,_explorerLocation.GetSelectedNode.Parent);
			else
				locationList = _explorerLocation.GetHierarchyLocationList(_curSelUserLocation.LocationID);

			// Obtener la lista de roles que esta jugando el usuario en ese tienda(o no los juega) 
			_curSelUserLocation.RolePlayingList = PermissionOperation.GetPlayingRoleList(_curSelUserLocation.User.ID,_curSelUserLocation.LocationID,locationList);

			// Colocar finalmente los roles
			UpdateRoleListView();
		}

		/// <summary>	
		/// Update the state of role list.
		/// </summary>
		private void UpdateRoleListView()
		{
			// Clearing first drops stale nodes and the remembered role; with no entity the list
			// stays empty.
			_tvRoleList.Nodes.Clear();
			_selectedRole = null;
			if(_curSelUserLocation == null) return;

			foreach(RolePlayingEntity rolePlayingEntity in _curSelUserLocation.RolePlayingList)
			{
				UltraTreeNode xn = _tvRoleList.Nodes.Add(rolePlayingEntity.Role.Name);
				// The tag holds the list entry itself, so later edits through the tag change
				// _curSelUserLocation.RolePlayingList.
				xn.LeftImages.Add (_ilInheritState.Images[(int)rolePlayingEntity.PlayingState]);
				xn.Tag = rolePlayingEntity;
			}
		}

		/// <summary> 
		/// To get the list of locations in a hierarchy.
		/// </summary>
		private void GetLocationList(ArrayList locationList, UltraTreeNode treeNode)
		{
			// Recursion ends above the root; each level adds its node key as an int before its
			// parent's.
			if(treeNode == null) return;
			locationList.Add(Convert.ToInt32(treeNode.Key));
			GetLocationList(locationList,treeNode.Parent);
		}


		/// <summary> 
		/// To change the state of selected row, anytime 
		/// that double click the mouse in the tvRoleList.
		/// </summary>
		private void _tvRoleList_DoubleClick(object sender, System.EventArgs e)
		{
			if(_tvRoleList.SelectedNodes.Count == 0) return;
			RolePlayingEntity rolePlayingEntity = (RolePlayingEntity)_tvRoleList.SelectedNodes[0].Tag;
			// The state is read before ClearAllRoles runs. Enable becomes Disable; Disable under
			// an inherited enable becomes InheritPartialDisable; any other state becomes Enable.
			// Example: with A Enable and B Disable under an inherited enable, double-clicking B
			// sets A to Disable and B to InheritPartialDisable.
			if (rolePlayingEntity.PlayingState == InheritState.Enable)
			{
				ClearAllRoles();
				SetActiveRoleNewState(InheritState.Disable);
			} 
			else if (InheritState.Disable == rolePlayingEntity.PlayingState
				&& InheritState.InheritEnable == rolePlayingEntity.PlayingInheritedState) 
			{
				ClearAllRoles();
				SetActiveRoleNewState(InheritState.InheritPartialDisable);
			} 
			else 
			{
				ClearAllRoles();
				SetActiveRoleNewState(InheritState.Enable);
			}
		}
		
		/// <summary> 
		/// To clear all role that has this location.
		/// </summary>
		private void ClearAllRoles()
		{
			// Each Enable or InheritEnable role drops to Disable and is marked changed, so after
			// the next state is set only the chosen role can be assigned; other states are left as
			// they are.
			foreach(UltraTreeNode xn in _tvRoleList.Nodes)
			{
				if (((RolePlayingEntity)xn.Tag).PlayingState == InheritState.InheritEnable
					|| ((RolePlayingEntity)xn.Tag).PlayingState == InheritState.Enable)
				{
					((RolePlayingEntity)xn.Tag).PlayingState = InheritState.Disable;
					((RolePlayingEntity)xn.Tag).IsChanged = true;
					
					xn.LeftImages.Clear();
					xn.LeftImages.Add (_ilInheritState.Images[(int)((RolePlayingEntity)xn.Tag).PlayingState]);
				}
			}
		}
		
		/// <summary> 
		/// To update the state of selected node.
		/// </summary>
		private void UpdateCurSelListViewItem()
		{
			// Redraws only the first selected node's icon from its current state.
			if(_tvRoleList.SelectedNodes.Count == 0) return;
			RolePlayingEntity rolePlayingEntity = (RolePlayingEntity)_tvRoleList.SelectedNodes[0].Tag;
			_tvRoleList.SelectedNodes[0].LeftImages.Clear();
			_tvRoleList.SelectedNodes[0].LeftImages.Add (_ilInheritState.Images[(int)rolePlayingEntity.PlayingState]);
		}



		/// <summary> 
		/// To check if user wants to undone a no-saved changes.
		/// <returns> True if to user wants cancel the operation.</returns>
		/// </summary> 
		private bool CancelChanges()
		{
			// No prompt when saving is disabled or nothing changed. The flag is cleared before
			// asking: No leaves it cleared and lets the caller proceed without saving, while
			// Cancel restores it and returns true.
			if(_btnSave.Enabled && _permissionsChanged)
			{
				_permissionsChanged = false;
				System.Windows.Forms.DialogResult result = MessageBox.Show(this, ResManager.GetString(ResourceMessage.QUESTION_WORK_IS_NOT_SAVED), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				if(DialogResult.Yes == result)
				{
					SaveChanges();
					// A save that stopped early leaves the edits pending.
					if(_curSelUserLocation != null && _curSelUserLocation.RolePlayingList.Exists(x => x.IsChanged))
					{
						_permissionsChanged = true;
						return true;
					}
				}
				else if(DialogResult.Cancel == result)
				{
					_permissionsChanged = true;
					return true;
				}
			}

			return false;
		}


		/// <summary> 
		/// To save the changes. This function update the state of the permission(roles) profile.
		/// </summary>
		private void SaveChanges()
		{
			// Without a current entity there is nothing to save, and neither the title nor the
			// flag changes.
			if(_curSelUserLocation == null) return;
			try
			{
				_curSelUserLocation.CurrentUserName = ApplicationClient.GetCurrentLoggedUser();

				// The saved entity uses the selected node's key and shares the current role list,
				// so IsChanged flags reset on either are seen by both.
				var storeId = Convert.ToInt32(_explorerLocation.GetSelectedNode.Key);
				var userLocPlayingRoles = new UserLocationPlayingRolesEntity((UserEntity)_userList[_curSelUserIndex], storeId)
				{
					RolePlayingList = _curSelUserLocation.RolePlayingList,
					CurrentUserName = ApplicationClient.GetCurrentLoggedUser()
				};

				List<int> roleIds = PermissionsRules.GetRoleName(userLocPlayingRoles);

				// When the hierarchy check is on and fails, the method returns silently with
				// IsChanged still set, which CancelChanges treats as a save that stopped early.
				if ((bool)Config.GetConfigurationParameter("Administration.AdminRoleHierarchy") 
						&& !PermissionsRules.CheckPermissionsCrossingByRole(userLocPlayingRoles.CurrentUserName, userLocPlayingRoles.User.Name, userLocPlayingRoles.LocationID , roleIds))
					return;



				// A root node or a node with children is saved as a cascade over its subtree; a
				// leaf is saved alone.
				if (_explorerLocation.GetSelectedNode.Level == 0 || _explorerLocation.GetSelectedNode.Nodes.Count > 0 )
				{
					// _selectedRole is set only by a mouse-down or a state change on the role
					// list. If this branch is reached without either, the assigned role is named.
					RoleEntity role = _selectedRole ?? _curSelUserLocation.RolePlayingList.Find(x => x.PlayingState == InheritState.Enable)?.Role;
					string message = "Please note that the role '" + (role != null ? role.Name : string.Empty) + "' will be applied to all stores and all previously stored values will be replaced for this user. Do you wish to proceed ?"; 
					
					// Choosing Cancel returns with the edits still pending.
					if(System.Windows.Forms.DialogResult.OK == MessageBox.Show(this, message, ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information))
					{
						// salvamos con el id del grupo raiz o el ultimo asignado
						PermissionOperation.SaveUserPlayingRolesInLocation(userLocPlayingRoles);

						_curSelUserLocation.RolePlayingList.ForEach(x =>
						{
							x.IsChanged = false;
						});

						// The node is looked up by key in the hidden tree, where every child is
						// already loaded. The leaf test only decides whether to recurse; each
						// child is cleared either way.
						foreach(UltraTreeNode node in _explorerLocationHidden.TreeControl.GetNodeByKey(_explorerLocation.GetSelectedNode.Key).Nodes)
						{
							if(node.Nodes.Count == 0)
								ClearRolesOnStoreAndSave(node);
							else
							{
								ClearRolesOnStoreAndSave(node);
								FindAndUpdateStore(node.Nodes);
							}
						}
					}
					else
						return;
				}
				else
				{
					// A leaf takes one role; for example role ids {3, 7} are rejected, the cache
					// is cleared, the states are reloaded and the form is marked clean.
					if (roleIds.Count > 1)
                    {
						MessageBox.Show(this, "More than 1 role selected", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						//Clear old cache
						PermissionsCache.Instance.Clear();
						//Reload data from dataBase
						LoadPlayingRoleList();
						_permissionsChanged = false;
						return;
					}

					PermissionOperation.SaveUserPlayingRolesInLocation(userLocPlayingRoles);

					_curSelUserLocation.RolePlayingList.ForEach(x =>
					{
						x.IsChanged = false;
					});

				}
				
			}
			catch(Exception ex) 
			{
				// On any failure the edits are dropped: the cache is cleared, states are reloaded
				// and the dirty flag is cleared.
				MessageBox.Show(this,ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

				//Clear old cache
				PermissionsCache.Instance.Clear();
				//Reload data from dataBase
				LoadPlayingRoleList();
				_permissionsChanged = false;
				return;
			}

			// Reached only after a completed save; it marks the form clean and restores the saved
			// title.
			OnChangePermissions(true); // Save the changes

			// Mensaje de exito
			MessageBox.Show(this, ResManager.GetString(ResourceMessage.INFORMATION_CHANGES_SAVED), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Reloads the selected location, which also replaces the role list that
			// ClearRolesOnStoreAndSave overwrote for the last descendant.
			UpdateCurSelEntity();
		}

		/// <summary>
		/// Depth-first and pre-order: each node is cleared before its children.
		/// </summary>
		private void FindAndUpdateStore(TreeNodesCollection nodes)
		{
			foreach(UltraTreeNode node in nodes)
			{
				if(node.Nodes.Count == 0)
					ClearRolesOnStoreAndSave(node);
				else
				{
					ClearRolesOnStoreAndSave(node);
					FindAndUpdateStore(node.Nodes);
				}
			}

		}

		/// <summary>
		/// For one descendant location it loads the role states using the ancestor chain from the
		/// hidden tree, turns Enable into Disable and Disable into InheritDisable, then saves under
		/// that node's key. This overwrites _curSelUserLocation.RolePlayingList and empties the
		/// role list view.
		/// </summary>
		private void ClearRolesOnStoreAndSave(UltraTreeNode node)
		{
			// Obtener la lista de nodos desde el primero hasta al actual.
			ArrayList locationList = new ArrayList();
			GetLocationList(locationList,node.Parent);

			// Obtener la lista de roles que esta jugando el usuario en ese tienda(o no los juega) 
			_curSelUserLocation.RolePlayingList = PermissionOperation.GetPlayingRoleList(_curSelUserLocation.User.ID,Convert.ToInt32(node.Key),locationList);

			_tvRoleList.Nodes.Clear();
			foreach(RolePlayingEntity role in _curSelUserLocation.RolePlayingList)
			{
				if(role.PlayingState == InheritState.Enable)
				{
					role.PlayingState = InheritState.Disable;
					role.IsChanged = true;
				}
				else if(role.PlayingState == InheritState.Disable)
				{
					role.PlayingState = InheritState.InheritDisable;
					role.IsChanged = true;
				}
			}
		   	
			PermissionOperation.SaveUserPlayingRolesInLocation(new UserLocationPlayingRolesEntity ((UserEntity)_userList[_curSelUserIndex],Convert.ToInt32(node.Key))
			{
				RolePlayingList = _curSelUserLocation.RolePlayingList,
				CurrentUserName = ApplicationClient.GetCurrentLoggedUser()
			});

			_curSelUserLocation.RolePlayingList.ForEach(x =>
			{
				x.IsChanged = false;
			});

		}

		/// <summary>
		/// save=true clears the flag and shows the saved title; false sets the flag and shows the
		/// unsaved title. The user's login name is formatted into the title, and a plain title is
		/// used when no entity exists.
		/// </summary>
		private void OnChangePermissions(bool save)
		{
			string saveTitle;
			string unSaveTitle;
			if(_curSelUserLocation != null)
			{
				saveTitle = string.Format(GetLocalizedString("TitleSaved"),_curSelUserLocation.User.Name);
				unSaveTitle =  string.Format(GetLocalizedString("TitleUnSaved"),_curSelUserLocation.User.Name);
			}
			else
			{
				saveTitle = unSaveTitle = GetLocalizedString("Title");
			}
			
			if(save)
			{
				_permissionsChanged = false;
				Text = saveTitle;
			}
			else
			{
				_permissionsChanged = true;
				Text = unSaveTitle;
			}
		}


		/// <summary> 
		/// Called before show the picture menu that has the options to change the 
		/// state of the selecte item. 
		/// </summary>

		private void _cmChangePermission_Popup(object sender, System.EventArgs e)
		{
			_miPlayRole.Visible = false;
			_miInheritedPlayRole.Visible = false;
			_miNotPlayRole.Visible = false;
			_miInheritedNotPlayRole.Visible = false;

			// Get node at mouse position 
			Point pt = _tvRoleList.PointToClient(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));
			UltraTreeNode xn = _tvRoleList.GetNodeFromPoint(pt);
			if(xn == null) return;
			RolePlayingEntity rolePlayingEntity = (RolePlayingEntity)xn.Tag;
			bool allowMArked = false;
			// Enable offers only unassigning, Disable only assigning, and any inherited state
			// both. Only the first two can add an inherited option below.
			switch (rolePlayingEntity.PlayingState)
			{
				case InheritState.Enable:
					allowMArked = true;
					_miNotPlayRole.Visible = true; // marcar el rol como no jugando

					break;

				case InheritState.Disable:
					allowMArked = true;
					_miPlayRole.Visible = true; // marcar el rol como  jugando

					break;

				default:
					_miPlayRole.Visible = true; // marcar el rol como jugando
					_miNotPlayRole.Visible = true; // marcar el rol como no jugando
					break;
			}

			// The root node does not do check
			if (_explorerLocation.GetSelectedNode.Parent == null) 
				allowMArked = false;

			// On a non-root location the inherited option follows the parent's state:
			// InheritEnable adds inherited assigned, while InheritDisable or InheritPartialDisable
			// adds inherited unassigned.
			if (allowMArked) 
			{
				if (rolePlayingEntity.PlayingInheritedState == InheritState.InheritEnable) 
				{
					// mostrar que ya este juega en la tienda matriz del nodo actual
					_miInheritedPlayRole.Visible = true;

				} 
				else if (rolePlayingEntity.PlayingInheritedState == InheritState.InheritDisable) 
				{
					// mostrar que no juega en la tienda matriz del nodo actual
					_miInheritedNotPlayRole.Visible = true;
				} 
				else if (rolePlayingEntity.PlayingInheritedState == InheritState.InheritPartialDisable) 
				{
					// mostrar que atleast la tienda matriz no juega
					_miInheritedNotPlayRole.Visible = true;
				}

			}
		}

		private void _btnSave_Click(object sender, System.EventArgs e)
		{
			SaveChanges();
		}

		/// <summary>
		/// Like the other menu handlers, it clears assigned roles first so that only the selected
		/// role is left with the chosen state.
		/// </summary>
		private void _miPlayRole_Click(object sender, System.EventArgs e)
		{
			ClearAllRoles();
			SetActiveRoleNewState(InheritState.Enable);
		}

		private void _miInheritedPlayRole_Click(object sender, System.EventArgs e)
		{
			ClearAllRoles();
			SetActiveRoleNewState(InheritState.InheritEnable);
		}

		private void _miNotPlayRole_Click(object sender, System.EventArgs e)
		{
			ClearAllRoles();
			SetActiveRoleNewState(InheritState.Disable);
		}

		private void _miInheritedNotPlayRole_Click(object sender, System.EventArgs e)
		{
			ClearAllRoles();
			SetActiveRoleNewState(InheritState.InheritDisable);
		}

		/// <summary>
		/// Does nothing without a selection; otherwise it records the role, stores and flags the
		/// new state, redraws the icon and marks the form unsaved.
		/// </summary>
		private void SetActiveRoleNewState(InheritState state)
		{
			if(_tvRoleList.SelectedNodes.Count == 0) return;

			RolePlayingEntity rolePlayingEntity = (RolePlayingEntity)_tvRoleList.SelectedNodes[0].Tag;
			_selectedRole = rolePlayingEntity.Role;
			rolePlayingEntity.PlayingState = state;
			rolePlayingEntity.IsChanged = true;

			UpdateCurSelListViewItem();
			OnChangePermissions(false);

		}


		private void _tvRoleList_MouseDown(object sender, MouseEventArgs e)
		{
			// Runs for any mouse button, so a right-click selects the node before the context menu
			// acts on the selection.
			UltraTreeNode xn = _tvRoleList.GetNodeFromPoint(e.X,e.Y);
			if(xn == null) return;
			if(_tvRoleList.SelectedNodes.Count == 0)
			{
				xn.Selected = true;
				_tvRoleList.ActiveNode = xn;
			}
			else if (xn != _tvRoleList.SelectedNodes[0])
			{
				xn.Selected = true;
				_tvRoleList.ActiveNode = xn;
			}
			// Reads the selection after the change above, so the clicked node's role is recorded.
			RolePlayingEntity rolePlayingEntity = (RolePlayingEntity)_tvRoleList.SelectedNodes[0].Tag;
			_selectedRole = rolePlayingEntity.Role;
		}

		#endregion

		private void UserRoleStoreManager_Closing(object sender, CancelEventArgs e)
		{
			// Closing is cancelled when the unsaved-changes prompt asks to stay.
			e.Cancel = !TryCloseForm();
		}

		private void _btnClose_Click(object sender, EventArgs e)
		{
			// Close raises Closing, so the unsaved-changes prompt still applies here.
			Close();
		}
	}
}
