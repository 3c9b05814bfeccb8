/*
 * Lets the operator view and edit one user's permission overrides per action and per location,
 * shown against what the user's roles grant. Two trees share the work, and the radio buttons swap
 * which one drives. By Locations shows state icons on the action tree for the chosen location; by
 * Actions shows state icons on the location explorer for the chosen action. Every state is read
 * from and written to the PermissionsCache singleton, which calls back PermissionNodeLoad for
 * missing entries; edits go in through Update and are only persisted by SavePermissions.
 * _permissionsChanged tracks unsaved edits, and CancelUserChange puts a save prompt in front of
 * each user, view, selection, refresh and close change.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.Data;
using WirelessClient;
using wscommon;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.UIP.Locations;
using MelreVex.Wireless.Client.PermissionsEngine;
using MelreVex.Permissions.PermissionEntitys;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using MenuExtender;
using WW.Common.Data;
using ValnoLia.Documents.UI.Coordinator;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
	/// <summary>
	/// Implements IWirelessForm through CloseForm and TryCloseForm, so a host can ask the form to
	/// close with or without the save prompt.
	/// </summary>
	public class UserPermissionManager : WirelessBaseForm, IWirelessForm
	{
		#region Members
		/// <summary>
		/// Path segments of the most recent leaf matched by the search, split on the tree's
		/// backslash separator; index i holds the text of the level-i node on that path.
		/// </summary>
		private string[] happyPath;
		/// <summary>
		/// Placeholder shown in the search box; the click and lost-focus handlers compare the box
		/// text with it to tell the placeholder from real input.
		/// </summary>
		private const string searchTitle = "Start type permission name";
		/// <summary>
		/// Current search text, always compared lower-cased against node text and full paths.
		/// </summary>
		private string searchWorld = string.Empty;
		/// <summary>
		/// Action hierarchy currently shown; with AdminRoleHierarchy on, it is a pruned tree
		/// fetched apart from the cached one. Null until LoadActionTree has run with a user
		/// selected, and several loaders return early while it is null.
		/// </summary>
		private ActionNodeEntity _actionRootNode;
		/// <summary>
		/// Kept index-for-index with _cbUserList.Items, so the combo's SelectedIndex selects the
		/// UserEntity here.
		/// </summary>
		private ArrayList _userList;
		private UserEntity _curSelUser;
		/// <summary>
		/// Combo index of _curSelUser, -1 until the first selection; the selection handler uses it
		/// to ignore re-selection and to revert after a cancelled prompt.
		/// </summary>
		private int _curSelUserIndex;
		/// <summary>
		/// User name to preselect, matched by prefix against the combo entries; empty means no
		/// preselection.
		/// </summary>
		private String _curUser;
		/// <summary>
		/// When true, LoadUserList only lists rows with Active = 1.
		/// </summary>
		private readonly bool _activeEmployOnly = true;
        /// <summary>
        /// Invisible, fully expanded copy of the location explorer; GetLocationState,
        /// GetPermissionFromRole and GetSummaryPermission find a location in it by key and climb
        /// its Parent chain to reach ancestor locations.
        /// </summary>
        private ExplorerLocation _explorerLocationHidden;
        private bool _HiddenLoaded;
		/// <summary>
		/// Set by OnChangePermissions(false) after each edit and cleared when permissions are
		/// loaded or saved; CancelUserChange prompts only while it is true.
		/// </summary>
		private bool _permissionsChanged;
		/// <summary>
		/// Location tree control whose Tag carries the node picked by the explorer context menu
		/// until a menu item consumes it.
		/// </summary>
		private UltraTree _utLocationsTree;
		/// <summary>
		/// Radio button of the view currently laid out; compared with the sender to skip events
		/// raised while reverting a cancelled switch.
		/// </summary>
		private RadioButton _rbtnChecked;

		private System.Windows.Forms.Panel _panelBottom;
		private System.Windows.Forms.Button _btnRefresh;
		private System.Windows.Forms.Button _btnSave;
		private System.Windows.Forms.Button _btnClose;
		private System.Windows.Forms.Button _btnReset;
		private System.Windows.Forms.ImageList _ilActionType;
		private System.Windows.Forms.ImageList _ilInheritState;
		private System.Windows.Forms.Panel _panelInfo;
		private System.Windows.Forms.Label _lblInfo;
		private System.Windows.Forms.PictureBox _pbAccessEnable;
		private System.Windows.Forms.Panel _panelTop;
		private System.Windows.Forms.Panel _panelMiddle;
		private System.Windows.Forms.PictureBox _pbAccessInheritEnable;
		private System.Windows.Forms.PictureBox _pbAccessDisable;
		private System.Windows.Forms.PictureBox _pbAccessInheritDisable;
		private System.Windows.Forms.Label _lblAccessEnableInfo;
		private System.Windows.Forms.Label _lblAccessDisableInfo;
		private System.Windows.Forms.Label _lblAccessInheritEnableInfo;
		private System.Windows.Forms.Label _lblAccessInheritDisableInfo;
		private System.Windows.Forms.Label _lblModuleInfo;
		private System.Windows.Forms.Label _lblScreenGroupInfo;
		private System.Windows.Forms.Label _lblScreenInfo;
		private System.Windows.Forms.Label _lblActionInfo;
		private System.Windows.Forms.Panel _panelMiddleRight;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel _panelMiddleLeft;
		private System.Windows.Forms.PictureBox _pbEntity;
		private System.Windows.Forms.ComboBox _cbUserList;
		private System.Windows.Forms.RadioButton _rbtnByLocations;
		private UltraTree _utActionTree;
		private RadioButton _rbtnByActions;
		private MenuExtender.MenuExtender _meChangePermission;
		private System.Windows.Forms.MenuItem _miAllowExecution;
		private MenuItem _miAllowSubLevelExecution;
		private MenuItem _miDisallowExecution;
		private MenuItem _miInheritedFromRole;
		private System.Windows.Forms.ContextMenu _cmChangePermission;
		private ExplorerLocation _explorerLocation;
		private System.Windows.Forms.Label _lblDblClick;
		private System.Windows.Forms.Panel _panelMiddleTop;
		private System.Windows.Forms.ContextMenu _cmChangeExplorerPermission;
		private System.Windows.Forms.MenuItem _miExplorerAllowExecution;
		private System.Windows.Forms.MenuItem _miExplorerDisallowExecution;
		private System.Windows.Forms.MenuItem _miExplorerInheritedFromRole;
		private System.Windows.Forms.TextBox textSearchBox;
		private System.Windows.Forms.Label lblSearch;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Construtors
		/// <summary>
		/// Opens with no preselected user, so LoadUserList ends up selecting the first entry.
		/// </summary>
		public UserPermissionManager()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_permissionsChanged = false;
			_userList = new ArrayList();
			_curSelUserIndex = -1;
			_curUser = String.Empty;
	
			// The cache is a process-wide singleton, so entries held from an earlier use are
			// dropped before this form reads from it.
			PermissionsCache.Instance.Clear();

			textSearchBox.Text = searchTitle;

			_miAllowExecution.Text = GetLocalizedString("AccessEnable");
			_miExplorerAllowExecution.Text = GetLocalizedString("AccessEnable");

			_miDisallowExecution.Text = GetLocalizedString("AccessDisable");
			_miExplorerDisallowExecution.Text = GetLocalizedString("AccessDisable");

			_miInheritedFromRole.Text = GetLocalizedString("InheritedFromRole");
			_miAllowSubLevelExecution.Text = GetLocalizedString("AllowSubLevelExecution");
			_miExplorerInheritedFromRole.Text = GetLocalizedString("ExplorerInheritedFromRole");
		}
		
		/// <summary>
		/// The user name is matched as a prefix in the combo; passing activeOnly false also lists
		/// inactive users.
		/// </summary>
		public UserPermissionManager(string user, bool activeOnly=true)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_permissionsChanged = false;
			_userList = new ArrayList();
			_curSelUserIndex = -1;
			_curUser = user;

			PermissionsCache.Instance.Clear();

			textSearchBox.Text = searchTitle;

			_miAllowExecution.Text = GetLocalizedString("AccessEnable");
			_miExplorerAllowExecution.Text = GetLocalizedString("AccessEnable");

			_miDisallowExecution.Text = GetLocalizedString("AccessDisable");
			_miExplorerDisallowExecution.Text = GetLocalizedString("AccessDisable");

			_miInheritedFromRole.Text = GetLocalizedString("InheritedFromRole");
			_miAllowSubLevelExecution.Text = GetLocalizedString("AllowSubLevelExecution");
			_miExplorerInheritedFromRole.Text = GetLocalizedString("ExplorerInheritedFromRole");

			// A readonly field may still be assigned in a constructor; this overrides the
			// initializer's default of true.
			_activeEmployOnly = activeOnly;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns whether the form closed. With forceClose the save prompt is skipped and pending
		/// edits are left unsaved.
		/// </summary>
		public bool CloseForm(bool forceClose)
		{
			if (forceClose)
			{
				LowClose();
				return true;
			}
			else
			{
				bool result = TryCloseForm();
				if (result)
					LowClose();
				return result;
			}
		}

		/// <summary>
		/// The Closing and explorer handlers are removed before Close so that closing does not
		/// raise the save prompt a second time; the cache hook is released here in its stead.
		/// </summary>
		private void LowClose()
		{
			this.Closing -= new System.ComponentModel.CancelEventHandler(this.UserPermissionManager_Closing);
			PermissionsCache.Instance.PermissionNodeLoad -= new PermissionNodeLoadDelegate(this.PermissionNodeLoad);
			_explorerLocation.ScreenModeChanged -= new ScreenModeChangedHandler(this._explorerLocation_ScreenModeChanged);
			_explorerLocation.BeforeSelectedNodeChanged -= new BeforeSelectedNodeChangedHandler(_explorerLocation_BeforeSelectedNodeChanged);
			MdiParent = null;
			Close();
		}

		/// <summary>
		/// True when closing may go ahead: nothing was pending, or the user answered Yes and the
		/// save succeeded, or answered No. False on Cancel or a failed save.
		/// </summary>
		public bool TryCloseForm()
		{
			if(CancelUserChange())
				return false;
			return true;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPermissionManager));
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			this._cbUserList = new System.Windows.Forms.ComboBox();
			this._pbEntity = new System.Windows.Forms.PictureBox();
			this._panelBottom = new System.Windows.Forms.Panel();
			this._btnRefresh = new System.Windows.Forms.Button();
			this._btnReset = new System.Windows.Forms.Button();
			this._btnSave = new System.Windows.Forms.Button();
			this._btnClose = new System.Windows.Forms.Button();
			this._ilActionType = new System.Windows.Forms.ImageList(this.components);
			this._ilInheritState = new System.Windows.Forms.ImageList(this.components);
			this._panelInfo = new System.Windows.Forms.Panel();
			this._lblInfo = new System.Windows.Forms.Label();
			this._lblDblClick = new System.Windows.Forms.Label();
			this._pbAccessEnable = new System.Windows.Forms.PictureBox();
			this._lblAccessEnableInfo = new System.Windows.Forms.Label();
			this._pbAccessDisable = new System.Windows.Forms.PictureBox();
			this._lblAccessDisableInfo = new System.Windows.Forms.Label();
			this._pbAccessInheritEnable = new System.Windows.Forms.PictureBox();
			this._lblAccessInheritEnableInfo = new System.Windows.Forms.Label();
			this._pbAccessInheritDisable = new System.Windows.Forms.PictureBox();
			this._lblAccessInheritDisableInfo = new System.Windows.Forms.Label();
			this._lblModuleInfo = new System.Windows.Forms.Label();
			this._lblScreenGroupInfo = new System.Windows.Forms.Label();
			this._lblScreenInfo = new System.Windows.Forms.Label();
			this._lblActionInfo = new System.Windows.Forms.Label();
			this._panelTop = new System.Windows.Forms.Panel();
			this.textSearchBox = new System.Windows.Forms.TextBox();
			this.lblSearch = new System.Windows.Forms.Label();
			this._panelMiddle = new System.Windows.Forms.Panel();
			this._panelMiddleTop = new System.Windows.Forms.Panel();
			this._rbtnByLocations = new System.Windows.Forms.RadioButton();
			this._rbtnByActions = new System.Windows.Forms.RadioButton();
			this._panelMiddleLeft = new System.Windows.Forms.Panel();
			this._utActionTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this._panelMiddleRight = new System.Windows.Forms.Panel();
			this._explorerLocation = new MelreVex.Wireless.UIP.Locations.ExplorerLocation();
			this._cmChangePermission = new System.Windows.Forms.ContextMenu();
			this._miAllowExecution = new System.Windows.Forms.MenuItem();
			this._miAllowSubLevelExecution = new System.Windows.Forms.MenuItem();
			this._miDisallowExecution = new System.Windows.Forms.MenuItem();
			this._miInheritedFromRole = new System.Windows.Forms.MenuItem();
			this._cmChangeExplorerPermission = new System.Windows.Forms.ContextMenu();
			this._miExplorerAllowExecution = new System.Windows.Forms.MenuItem();
			this._miExplorerDisallowExecution = new System.Windows.Forms.MenuItem();
			this._miExplorerInheritedFromRole = new System.Windows.Forms.MenuItem();
			this._meChangePermission = new MenuExtender.MenuExtender(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbEntity)).BeginInit();
			this._panelBottom.SuspendLayout();
			this._panelInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessEnable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessDisable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessInheritEnable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessInheritDisable)).BeginInit();
			this._panelTop.SuspendLayout();
			this._panelMiddle.SuspendLayout();
			this._panelMiddleTop.SuspendLayout();
			this._panelMiddleLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._utActionTree)).BeginInit();
			this._panelMiddleRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// _cbUserList
			// 
			this._cbUserList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbUserList.Location = new System.Drawing.Point(32, 9);
			this._cbUserList.Name = "_cbUserList";
			this._cbUserList.Size = new System.Drawing.Size(432, 21);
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
			this._panelBottom.Controls.Add(this._btnRefresh);
			this._panelBottom.Controls.Add(this._btnReset);
			this._panelBottom.Controls.Add(this._btnSave);
			this._panelBottom.Controls.Add(this._btnClose);
			this._panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._panelBottom.Location = new System.Drawing.Point(0, 456);
			this._panelBottom.Name = "_panelBottom";
			this._panelBottom.Size = new System.Drawing.Size(742, 40);
			this._panelBottom.TabIndex = 1;
			// 
			// _btnRefresh
			// 
			this._btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnRefresh.BackColor = System.Drawing.SystemColors.Control;
			this._btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnRefresh.Location = new System.Drawing.Point(320, 10);
			this._btnRefresh.Name = "_btnRefresh";
			this._btnRefresh.Size = new System.Drawing.Size(96, 23);
			this._btnRefresh.TabIndex = 0;
			this._btnRefresh.Text = "[F5] Refresh";
			this._btnRefresh.UseVisualStyleBackColor = false;
			this._btnRefresh.Click += new System.EventHandler(this._btnRefresh_Click);
			// 
			// _btnReset
			// 
			this._btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnReset.BackColor = System.Drawing.SystemColors.Control;
			this._btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnReset.Location = new System.Drawing.Point(425, 10);
			this._btnReset.Name = "_btnReset";
			this._btnReset.Size = new System.Drawing.Size(96, 23);
			this._btnReset.TabIndex = 0;
			this._btnReset.Text = "Reset";
			this._btnReset.UseVisualStyleBackColor = false;
			this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
			// 
			// _btnSave
			// 
			this._btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnSave.BackColor = System.Drawing.SystemColors.Control;
			this._btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnSave.Location = new System.Drawing.Point(530, 10);
			this._btnSave.Name = "_btnSave";
			this._btnSave.Size = new System.Drawing.Size(96, 23);
			this._btnSave.TabIndex = 1;
			this._btnSave.Text = "Save";
			this._btnSave.UseVisualStyleBackColor = false;
			this._btnSave.Click += new System.EventHandler(this._btnSave_Click);
			// 
			// _btnClose
			// 
			this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnClose.BackColor = System.Drawing.SystemColors.Control;
			this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._btnClose.Location = new System.Drawing.Point(635, 10);
			this._btnClose.Name = "_btnClose";
			this._btnClose.Size = new System.Drawing.Size(96, 23);
			this._btnClose.TabIndex = 2;
			this._btnClose.Text = "Close";
			this._btnClose.UseVisualStyleBackColor = false;
			this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
			// 
			// _ilActionType
			// 
			this._ilActionType.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this._ilActionType.ImageSize = new System.Drawing.Size(16, 16);
			this._ilActionType.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _ilInheritState
			// 
			this._ilInheritState.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this._ilInheritState.ImageSize = new System.Drawing.Size(16, 16);
			this._ilInheritState.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _panelInfo
			// 
			this._panelInfo.BackColor = System.Drawing.SystemColors.Info;
			this._panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._panelInfo.Controls.Add(this._lblInfo);
			this._panelInfo.Controls.Add(this._lblDblClick);
			this._panelInfo.Controls.Add(this._pbAccessEnable);
			this._panelInfo.Controls.Add(this._lblAccessEnableInfo);
			this._panelInfo.Controls.Add(this._pbAccessDisable);
			this._panelInfo.Controls.Add(this._lblAccessDisableInfo);
			this._panelInfo.Controls.Add(this._pbAccessInheritEnable);
			this._panelInfo.Controls.Add(this._lblAccessInheritEnableInfo);
			this._panelInfo.Controls.Add(this._pbAccessInheritDisable);
			this._panelInfo.Controls.Add(this._lblAccessInheritDisableInfo);
			this._panelInfo.Controls.Add(this._lblModuleInfo);
			this._panelInfo.Controls.Add(this._lblScreenGroupInfo);
			this._panelInfo.Controls.Add(this._lblScreenInfo);
			this._panelInfo.Controls.Add(this._lblActionInfo);
			this._panelInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._panelInfo.Location = new System.Drawing.Point(0, 280);
			this._panelInfo.Name = "_panelInfo";
			this._panelInfo.Size = new System.Drawing.Size(376, 136);
			this._panelInfo.TabIndex = 0;
			// 
			// _lblInfo
			// 
			this._lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._lblInfo.Location = new System.Drawing.Point(0, 0);
			this._lblInfo.Name = "_lblInfo";
			this._lblInfo.Size = new System.Drawing.Size(72, 16);
			this._lblInfo.TabIndex = 0;
			this._lblInfo.Text = "Legend :";
			// 
			// _lblDblClick
			// 
			this._lblDblClick.Location = new System.Drawing.Point(24, 16);
			this._lblDblClick.Name = "_lblDblClick";
			this._lblDblClick.Size = new System.Drawing.Size(275, 16);
			this._lblDblClick.TabIndex = 8;
			this._lblDblClick.Text = "* double-click to change the state of a permission item";
			// 
			// _pbAccessEnable
			// 
			this._pbAccessEnable.Location = new System.Drawing.Point(8, 40);
			this._pbAccessEnable.Name = "_pbAccessEnable";
			this._pbAccessEnable.Size = new System.Drawing.Size(16, 16);
			this._pbAccessEnable.TabIndex = 0;
			this._pbAccessEnable.TabStop = false;
			// 
			// _lblAccessEnableInfo
			// 
			this._lblAccessEnableInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._lblAccessEnableInfo.Location = new System.Drawing.Point(24, 40);
			this._lblAccessEnableInfo.Name = "_lblAccessEnableInfo";
			this._lblAccessEnableInfo.Size = new System.Drawing.Size(120, 16);
			this._lblAccessEnableInfo.TabIndex = 1;
			this._lblAccessEnableInfo.Text = "- allow execution";
			// 
			// _pbAccessDisable
			// 
			this._pbAccessDisable.Location = new System.Drawing.Point(8, 88);
			this._pbAccessDisable.Name = "_pbAccessDisable";
			this._pbAccessDisable.Size = new System.Drawing.Size(16, 16);
			this._pbAccessDisable.TabIndex = 5;
			this._pbAccessDisable.TabStop = false;
			// 
			// _lblAccessDisableInfo
			// 
			this._lblAccessDisableInfo.Location = new System.Drawing.Point(24, 88);
			this._lblAccessDisableInfo.Name = "_lblAccessDisableInfo";
			this._lblAccessDisableInfo.Size = new System.Drawing.Size(120, 16);
			this._lblAccessDisableInfo.TabIndex = 3;
			this._lblAccessDisableInfo.Text = "- disallow execution";
			// 
			// _pbAccessInheritEnable
			// 
			this._pbAccessInheritEnable.Location = new System.Drawing.Point(8, 64);
			this._pbAccessInheritEnable.Name = "_pbAccessInheritEnable";
			this._pbAccessInheritEnable.Size = new System.Drawing.Size(16, 16);
			this._pbAccessInheritEnable.TabIndex = 1;
			this._pbAccessInheritEnable.TabStop = false;
			// 
			// _lblAccessInheritEnableInfo
			// 
			this._lblAccessInheritEnableInfo.Location = new System.Drawing.Point(24, 64);
			this._lblAccessInheritEnableInfo.Name = "_lblAccessInheritEnableInfo";
			this._lblAccessInheritEnableInfo.Size = new System.Drawing.Size(120, 16);
			this._lblAccessInheritEnableInfo.TabIndex = 2;
			this._lblAccessInheritEnableInfo.Text = "- inherited allow execution";
			// 
			// _pbAccessInheritDisable
			// 
			this._pbAccessInheritDisable.Location = new System.Drawing.Point(8, 112);
			this._pbAccessInheritDisable.Name = "_pbAccessInheritDisable";
			this._pbAccessInheritDisable.Size = new System.Drawing.Size(16, 16);
			this._pbAccessInheritDisable.TabIndex = 7;
			this._pbAccessInheritDisable.TabStop = false;
			// 
			// _lblAccessInheritDisableInfo
			// 
			this._lblAccessInheritDisableInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._lblAccessInheritDisableInfo.Location = new System.Drawing.Point(24, 112);
			this._lblAccessInheritDisableInfo.Name = "_lblAccessInheritDisableInfo";
			this._lblAccessInheritDisableInfo.Size = new System.Drawing.Size(120, 16);
			this._lblAccessInheritDisableInfo.TabIndex = 4;
			this._lblAccessInheritDisableInfo.Text = "- inherited disallow execution";
			// 
			// _lblModuleInfo
			// 
			this._lblModuleInfo.Location = new System.Drawing.Point(180, 40);
			this._lblModuleInfo.Name = "_lblModuleInfo";
			this._lblModuleInfo.Size = new System.Drawing.Size(70, 16);
			this._lblModuleInfo.TabIndex = 3;
			this._lblModuleInfo.Text = "      - Module";
			// 
			// _lblScreenGroupInfo
			// 
			this._lblScreenGroupInfo.Location = new System.Drawing.Point(180, 64);
			this._lblScreenGroupInfo.Name = "_lblScreenGroupInfo";
			this._lblScreenGroupInfo.Size = new System.Drawing.Size(100, 16);
			this._lblScreenGroupInfo.TabIndex = 3;
			this._lblScreenGroupInfo.Text = "      - Screen Group";
			// 
			// _lblScreenInfo
			// 
			this._lblScreenInfo.Location = new System.Drawing.Point(180, 88);
			this._lblScreenInfo.Name = "_lblScreenInfo";
			this._lblScreenInfo.Size = new System.Drawing.Size(100, 16);
			this._lblScreenInfo.TabIndex = 3;
			this._lblScreenInfo.Text = "      - Screen";
			// 
			// _lblActionInfo
			// 
			this._lblActionInfo.Location = new System.Drawing.Point(180, 112);
			this._lblActionInfo.Name = "_lblActionInfo";
			this._lblActionInfo.Size = new System.Drawing.Size(70, 16);
			this._lblActionInfo.TabIndex = 3;
			this._lblActionInfo.Text = "      - Action";
			// 
			// _panelTop
			// 
			this._panelTop.Controls.Add(this.textSearchBox);
			this._panelTop.Controls.Add(this.lblSearch);
			this._panelTop.Controls.Add(this._cbUserList);
			this._panelTop.Controls.Add(this._pbEntity);
			this._panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._panelTop.Location = new System.Drawing.Point(0, 0);
			this._panelTop.Name = "_panelTop";
			this._panelTop.Size = new System.Drawing.Size(742, 40);
			this._panelTop.TabIndex = 0;
			// 
			// textSearchBox
			// 
			this.textSearchBox.ForeColor = System.Drawing.Color.Gray;
			this.textSearchBox.Location = new System.Drawing.Point(530, 9);
			this.textSearchBox.Name = "textSearchBox";
			this.textSearchBox.Size = new System.Drawing.Size(200, 20);
			this.textSearchBox.TabIndex = 5;
			this.textSearchBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textSearchBox_MouseClick);
			this.textSearchBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textSearchBox_KeyPress);
			this.textSearchBox.LostFocus += new System.EventHandler(this.textSearchBox_LostFocus);
			// 
			// lblSearch
			// 
			this.lblSearch.AutoSize = true;
			this.lblSearch.Image = ((System.Drawing.Image)(resources.GetObject("lblSearch.Image")));
			this.lblSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSearch.Location = new System.Drawing.Point(470, 13);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(62, 13);
			this.lblSearch.TabIndex = 22;
			this.lblSearch.Text = "      Search:";
			// 
			// _panelMiddle
			// 
			this._panelMiddle.Controls.Add(this._panelMiddleTop);
			this._panelMiddle.Controls.Add(this._panelMiddleLeft);
			this._panelMiddle.Controls.Add(this.splitter1);
			this._panelMiddle.Controls.Add(this._panelMiddleRight);
			this._panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panelMiddle.Location = new System.Drawing.Point(0, 40);
			this._panelMiddle.Name = "_panelMiddle";
			this._panelMiddle.Size = new System.Drawing.Size(742, 416);
			this._panelMiddle.TabIndex = 1;
			// 
			// _panelMiddleTop
			// 
			this._panelMiddleTop.Controls.Add(this._rbtnByLocations);
			this._panelMiddleTop.Controls.Add(this._rbtnByActions);
			this._panelMiddleTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._panelMiddleTop.Location = new System.Drawing.Point(0, 0);
			this._panelMiddleTop.Name = "_panelMiddleTop";
			this._panelMiddleTop.Size = new System.Drawing.Size(362, 16);
			this._panelMiddleTop.TabIndex = 5;
			// 
			// _rbtnByLocations
			// 
			this._rbtnByLocations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._rbtnByLocations.Location = new System.Drawing.Point(8, 0);
			this._rbtnByLocations.Name = "_rbtnByLocations";
			this._rbtnByLocations.Size = new System.Drawing.Size(88, 16);
			this._rbtnByLocations.TabIndex = 0;
			this._rbtnByLocations.Text = "by Locations";
			this._rbtnByLocations.CheckedChanged += new System.EventHandler(this._rbtnByActions_CheckedChanged);
			// 
			// _rbtnByActions
			// 
			this._rbtnByActions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._rbtnByActions.Location = new System.Drawing.Point(96, 0);
			this._rbtnByActions.Name = "_rbtnByActions";
			this._rbtnByActions.Size = new System.Drawing.Size(104, 16);
			this._rbtnByActions.TabIndex = 1;
			this._rbtnByActions.Text = "by Actions";
			this._rbtnByActions.CheckedChanged += new System.EventHandler(this._rbtnByActions_CheckedChanged);
			// 
			// _panelMiddleLeft
			// 
			this._panelMiddleLeft.Controls.Add(this._utActionTree);
			this._panelMiddleLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panelMiddleLeft.Location = new System.Drawing.Point(0, 0);
			this._panelMiddleLeft.Name = "_panelMiddleLeft";
			this._panelMiddleLeft.Size = new System.Drawing.Size(362, 416);
			this._panelMiddleLeft.TabIndex = 3;
			// 
			// _utActionTree
			// 
			this._utActionTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._utActionTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
			this._utActionTree.FullRowSelect = true;
			this._utActionTree.HideSelection = false;
			this._utActionTree.Location = new System.Drawing.Point(0, 0);
			this._utActionTree.Name = "_utActionTree";
			this._utActionTree.Size = new System.Drawing.Size(362, 416);
			this._utActionTree.TabIndex = 2;
			this._utActionTree.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this._utActionTree.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this._utActionTree_AfterCollapse);
			this._utActionTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this._utActionTree_AfterExpand);
			this._utActionTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this._utActionTree_AfterSelect);
			this._utActionTree.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this._utActionTree_BeforeSelect);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(362, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 416);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// _panelMiddleRight
			// 
			this._panelMiddleRight.Controls.Add(this._explorerLocation);
			this._panelMiddleRight.Controls.Add(this._panelInfo);
			this._panelMiddleRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._panelMiddleRight.Location = new System.Drawing.Point(366, 0);
			this._panelMiddleRight.Name = "_panelMiddleRight";
			this._panelMiddleRight.Size = new System.Drawing.Size(376, 416);
			this._panelMiddleRight.TabIndex = 1;
			// 
			// _explorerLocation
			// 
			this._explorerLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._explorerLocation.ContextMenuShow = false;
			this._explorerLocation.FlatMode = true;
			this._explorerLocation.Location = new System.Drawing.Point(0, 0);
			this._explorerLocation.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.StateMode;
			this._explorerLocation.Name = "_explorerLocation";
            this._explorerLocation.SelectedOnly = MelreVex.Wireless.Business.LocationEntity.NONE;
			this._explorerLocation.ShowActiveOnly = true;
			this._explorerLocation.ShowToolBar = true;
			this._explorerLocation.Size = new System.Drawing.Size(376, 281);
			this._explorerLocation.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.StateFull;
			this._explorerLocation.TabIndex = 1;
            this._explorerLocation.ViewMask = MelreVex.Wireless.UIP.Locations.LocationExplorerViewType.All;
			this._explorerLocation.ScreenModeChanged += new MelreVex.Wireless.UIP.Locations.ScreenModeChangedHandler(this._explorerLocation_ScreenModeChanged);
			this._explorerLocation.SelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.SelectedNodeChangedHandler(this._explorerLocation_SelectedNodeChanged);
			this._explorerLocation.BeforeSelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.BeforeSelectedNodeChangedHandler(this._explorerLocation_BeforeSelectedNodeChanged);
			this._explorerLocation.StateChanged += new MelreVex.Wireless.UIP.Locations.StateChangedHandler(this._explorerLocation_StateChanged);
			this._explorerLocation.StateNodeAdded += new MelreVex.Wireless.UIP.Locations.StateNodeAddedHandler(this._explorerLocation_StateNodeAdded);
			// 
			// _cmChangePermission
			// 
			this._cmChangePermission.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._miAllowExecution,
            this._miAllowSubLevelExecution,
            this._miDisallowExecution,
            this._miInheritedFromRole});
			this._cmChangePermission.Popup += new System.EventHandler(this._cmChangePermission_Popup);
			// 
			// _miAllowExecution
			// 
			this._meChangePermission.SetExtEnable(this._miAllowExecution, true);
			this._meChangePermission.SetImageIndex(this._miAllowExecution, -1);
			this._miAllowExecution.Index = 0;
			this._miAllowExecution.OwnerDraw = true;
			this._miAllowExecution.RadioCheck = true;
			this._miAllowExecution.Text = "allow execution";
			this._miAllowExecution.Click += new System.EventHandler(this._miAllowExecution_Click);
			// 
			// _miAllowSubLevelExecution
			// 
			this._meChangePermission.SetExtEnable(this._miAllowSubLevelExecution, true);
			this._meChangePermission.SetImageIndex(this._miAllowSubLevelExecution, -1);
			this._miAllowSubLevelExecution.Index = 1;
			this._miAllowSubLevelExecution.OwnerDraw = true;
			this._miAllowSubLevelExecution.Text = "allow execution for all sub levels";
			this._miAllowSubLevelExecution.Click += new System.EventHandler(this._miAllowSubLevelExecution_Click);
			// 
			// _miDisallowExecution
			// 
			this._meChangePermission.SetExtEnable(this._miDisallowExecution, true);
			this._meChangePermission.SetImageIndex(this._miDisallowExecution, -1);
			this._miDisallowExecution.Index = 2;
			this._miDisallowExecution.OwnerDraw = true;
			this._miDisallowExecution.RadioCheck = true;
			this._miDisallowExecution.Text = "disallow execution";
			this._miDisallowExecution.Click += new System.EventHandler(this._miDisallowExecution_Click);
			// 
			// _miInheritedFromRole
			// 
			this._meChangePermission.SetExtEnable(this._miInheritedFromRole, true);
			this._meChangePermission.SetImageIndex(this._miInheritedFromRole, -1);
			this._miInheritedFromRole.Index = 3;
			this._miInheritedFromRole.OwnerDraw = true;
			this._miInheritedFromRole.Text = "inherit permission from role";
			this._miInheritedFromRole.Click += new System.EventHandler(this._miInheritedFromRole_Click);
			// 
			// _cmChangeExplorerPermission
			// 
			this._cmChangeExplorerPermission.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._miExplorerAllowExecution,
            this._miExplorerDisallowExecution,
            this._miExplorerInheritedFromRole});
			this._cmChangeExplorerPermission.Popup += new System.EventHandler(this._cmChangeExplorerPermission_Popup);
			// 
			// _miExplorerAllowExecution
			// 
			this._meChangePermission.SetExtEnable(this._miExplorerAllowExecution, true);
			this._meChangePermission.SetImageIndex(this._miExplorerAllowExecution, -1);
			this._miExplorerAllowExecution.Index = 0;
			this._miExplorerAllowExecution.OwnerDraw = true;
			this._miExplorerAllowExecution.Text = "allow execution";
			this._miExplorerAllowExecution.Click += new System.EventHandler(this._miExplorerAllowExecution_Click);
			// 
			// _miExplorerDisallowExecution
			// 
			this._meChangePermission.SetExtEnable(this._miExplorerDisallowExecution, true);
			this._meChangePermission.SetImageIndex(this._miExplorerDisallowExecution, -1);
			this._miExplorerDisallowExecution.Index = 1;
			this._miExplorerDisallowExecution.OwnerDraw = true;
			this._miExplorerDisallowExecution.Text = "disallow execution";
			this._miExplorerDisallowExecution.Click += new System.EventHandler(this._miExplorerDisallowExecution_Click);
			// 
			// _miExplorerInheritedFromRole
			// 
			this._meChangePermission.SetExtEnable(this._miExplorerInheritedFromRole, true);
			this._meChangePermission.SetImageIndex(this._miExplorerInheritedFromRole, -1);
			this._miExplorerInheritedFromRole.Index = 2;
			this._miExplorerInheritedFromRole.OwnerDraw = true;
			this._miExplorerInheritedFromRole.Text = "inherited from role";
			this._miExplorerInheritedFromRole.Click += new System.EventHandler(this._miExplorerInheritedFromRole_Click);
			// 
			// _meChangePermission
			// 
			this._meChangePermission.Font = null;
			this._meChangePermission.ImageList = this._ilInheritState;
			this._meChangePermission.SystemFont = true;
			// 
			// UserPermissionManager
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._btnClose;
			this.ClientSize = new System.Drawing.Size(742, 496);
			this.Controls.Add(this._panelMiddle);
			this.Controls.Add(this._panelTop);
			this.Controls.Add(this._panelBottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(500, 400);
			this.Name = "UserPermissionManager";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "User Overwrites Manager";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UserPermissionManager_Closing);
			this.Load += new System.EventHandler(this.UserPermissionManager_Load);
			this.Controls.SetChildIndex(this._panelBottom, 0);
			this.Controls.SetChildIndex(this._panelTop, 0);
			this.Controls.SetChildIndex(this._panelMiddle, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbEntity)).EndInit();
			this._panelBottom.ResumeLayout(false);
			this._panelInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._pbAccessEnable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessDisable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessInheritEnable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbAccessInheritDisable)).EndInit();
			this._panelTop.ResumeLayout(false);
			this._panelTop.PerformLayout();
			this._panelMiddle.ResumeLayout(false);
			this._panelMiddleTop.ResumeLayout(false);
			this._panelMiddleLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._utActionTree)).EndInit();
			this._panelMiddleRight.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		   

		/// <summary>
		/// Wired to KeyUp, so it runs after each key release; searching starts only once the box
		/// holds three or more characters.
		/// </summary>
		private void textSearchBox_KeyPress(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (textSearchBox.Text.Length >= 3)
				{
					//Deselect all nodes
					this._utActionTree.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Default;
					this._utActionTree.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Default;

					this._utActionTree.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
					this._utActionTree.SelectionBehavior = (Infragistics.Win.UltraWinTree.SelectionBehavior)1;
					this.Cursor = Cursors.WaitCursor;
					searchWorld = textSearchBox.Text;
					// Only the root's direct children are disabled; SetActiveNodeByName re-enables
					// those lying on a matching path.
					SetEnableStatusTree(_utActionTree.Nodes[0], false);
					SetActiveNodeByName(_utActionTree.Nodes[0]);
					_utActionTree.Refresh();
					this.Cursor = Cursors.Arrow;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, ResManager.GetString(ResourceMessage.DisplayMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
     
		/// <summary>
		/// Touches only the direct children of the given node, not deeper levels.
		/// </summary>
		private void SetEnableStatusTree(UltraTreeNode permissionsTree, bool status)
		{
			for (int i = 0; i <= permissionsTree.Nodes.Count - 1; i++)
			{
				permissionsTree.Nodes[i].Enabled = status;
			}
		}

		/// <summary>
		/// Clears the placeholder on the first click so typing starts from an empty box.
		/// </summary>
		private void textSearchBox_MouseClick(object sender, MouseEventArgs e)
		{
			if (textSearchBox.Text == searchTitle)
			{
				textSearchBox.ForeColor = Color.Black;
				textSearchBox.Text = string.Empty;
			}
		}

		/// <summary>
		/// An emptied box restores the placeholder and re-enables the root's children; nodes
		/// expanded or selected by an earlier search stay so.
		/// </summary>
		private void textSearchBox_LostFocus(object sender, EventArgs e)
		{
			if (textSearchBox.Text.Length == 0)
			{
				textSearchBox.ForeColor = Color.Gray;
				textSearchBox.Text = searchTitle;
				SetEnableStatusTree(_utActionTree.Nodes[0], true);
				//Deselect all nodes
				this._utActionTree.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Default;
				this._utActionTree.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Default;
			}
		}

		/// <summary>
		/// Visits leaves only, children in reverse order, and matches the search text anywhere in
		/// the leaf's full path, so a match in any ancestor's text also counts.
		/// </summary>
		private void SetActiveNodeByName(UltraTreeNode currentNode)
		{
			if (currentNode.Nodes.Count > 0)
			{
				for (int i = currentNode.Nodes.Count - 1; i >= 0; i--)
				{
					SetActiveNodeByName(currentNode.Nodes[i]);
				}
			}
			else
			{
				if (currentNode.FullPath.ToLower().Contains(searchWorld.ToLower()))
				{
					string[] split = { "\\" };
					// happyPath is overwritten for every matching leaf and read by
					// SetEnableAllNodes during the call that follows.
					happyPath = currentNode.FullPath.Split(split, StringSplitOptions.None);
					SetEnableNodes(currentNode);
				}
			}
		}
     
		/// <summary>
		/// Climbs from the matching leaf to its level-1 ancestor, from which SetEnableAllNodes
		/// walks back down along happyPath.
		/// </summary>
		private void SetEnableNodes(UltraTreeNode currentNode)
		{
			if (currentNode.Level == 1)
			{
				SetEnableAllNodes(currentNode);
			}
			else
			{
				SetEnableNodes(currentNode.Parent);
			}
		}

		/// <summary>
		/// Searching "inv" with path Home\Stock\Invoices\Print: at Stock (level 1) segment Invoices
		/// matches, so Stock is enabled and expanded; Invoices is enabled, expanded and selected;
		/// at Print no segment from level 3 on matches, so the walk stops there.
		/// </summary>
		private void SetEnableAllNodes(UltraTreeNode currentNode)
		{
			bool found = false;
			for (int i = currentNode.Level; i <= happyPath.Length - 1; i++)
			{
				found = happyPath[i].ToLower().Contains(searchWorld.ToLower());
				if (found) break;
			}

			if (!found) return;
			currentNode.Enabled = true;
			currentNode.Expanded = true;
			if (currentNode.Text.ToLower().Contains(searchWorld.ToLower()))
			{
				currentNode.Selected = true;
			}

			foreach (UltraTreeNode node in currentNode.Nodes)
			{
				// The child on the path is the one whose text equals the next segment; only that
				// one branch is followed.
				if (node.Text == happyPath[currentNode.Level + 1])
				{
					SetEnableAllNodes(node);
					return;
				}
			}
		}

		#region User permissions manager form

		/// <summary>
		/// Hooks the cache callback first, since every later state lookup may call it to fetch
		/// missing entries.
		/// </summary>
		private void UserPermissionManager_Load(object sender, EventArgs e)
		{
			PermissionsCache.Instance.PermissionNodeLoad += new PermissionNodeLoadDelegate(this.PermissionNodeLoad);

			LoadImages();

			// With no users in the client dataset the list is requested asynchronously and
			// OnLoadResponse builds the list and the action tree later; otherwise both are built
			// now.
			if (ApplicationClient.dataset.SYS_users?.Count == 0)
			{
				RequestMessage request = new RequestMessage("sp_execute", "sp_SelectUsers");
				request.addParameter("CurrentUserName", ApplicationClient.GetCurrentLoggedUser());
				request.addParameter("OnlyAvailableLocations", 1L);
				request.addReturnTable("SYS_users");
				base.SendRequest(new onResponseFunctionPointer(this.OnLoadResponse), request.ToString());
			}
			else
				LoadUserList();

			// Setting Checked raises _rbtnByActions_CheckedChanged, which lays out the locations
			// view; its load step returns early here because _actionRootNode is still null.
			_rbtnByLocations.Checked = true;
			_rbtnChecked = _rbtnByLocations;

			// Preselects the requested user; setting SelectedIndex raises the combo handler, which
			// makes that user current before the action tree is built.
			if (0 < _curUser.Length)
			{
				int index = _cbUserList.FindString(_curUser);
				if (-1 != index)
					_cbUserList.SelectedIndex = index;
			}

			LoadHiddenExplorer();
			LoadActionTree();

			// Context menus and double-click editing are wired only when this permission check
			// returns Accessible; otherwise no editing gesture is attached to either tree.
			if (ApplicationClient.ItemPermission("M909A002S003F001") == Accessible.Accessible)
			{
				_explorerLocation.TreeControl.ContextMenu = _cmChangeExplorerPermission;
				_utActionTree.ContextMenu = _cmChangePermission;
				_utActionTree.DoubleClick += new System.EventHandler(this._utActionTree_DoubleClick);
			}

			// OnChangePermissions replaces this title with the saved or unsaved one on its next
			// call.
			Text = ResManager.GetString(ResourceMessage.User_overwrites, _curUser);
		}

		/// <summary>
		/// Refresh content- F5 keypress
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (Keys.F5 == keyData)
			{
				if (CancelUserChange())
					return base.ProcessCmdKey(ref msg, keyData);
				
				PermissionsCache.Instance.Clear();
				if (_rbtnChecked == _rbtnByActions)
					LoadUserActionPermissions();
				else if (_rbtnChecked == _rbtnByLocations)
					LoadUserLocationPermissions();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion
		
		#region UserPermissionManager events

		/// <summary>
		/// Images are added in a fixed order because tree icons are looked up by (int)Type in
		/// _ilActionType and by (int)InheritState in _ilInheritState, while the legend and menus
		/// take fixed indices.
		/// </summary>
		private void LoadImages()
		{
			Assembly asm = typeof(PermissionEntity).Assembly;
			_ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Home.ico")));
			_ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.ModuleGroup.ico")));
			_ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Module.ico")));
			_ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.ScreenGroup.ico")));
			_ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Screen.ico")));
			_ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Action.ico")));

			_ilInheritState.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Mini_Yes.ico")));
			_ilInheritState.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Mini_No.ico")));
			_ilInheritState.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Mini_InheritYes.ico")));
			_ilInheritState.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Mini_InheritNo.ico")));

			_pbAccessEnable.Image = _ilInheritState.Images[0];
			_pbAccessDisable.Image = _ilInheritState.Images[1];
			_pbAccessInheritEnable.Image = _ilInheritState.Images[2];
			_pbAccessInheritDisable.Image = _ilInheritState.Images[3];

			_lblModuleInfo.ImageAlign = ContentAlignment.MiddleLeft;
			_lblModuleInfo.Image = _ilActionType.Images[2];

			_lblScreenGroupInfo.ImageAlign = ContentAlignment.MiddleLeft;
			_lblScreenGroupInfo.Image = _ilActionType.Images[3];

			_lblScreenInfo.ImageAlign = ContentAlignment.MiddleLeft;
			_lblScreenInfo.Image = _ilActionType.Images[4];

			_lblActionInfo.ImageAlign = ContentAlignment.MiddleLeft;
			_lblActionInfo.Image = _ilActionType.Images[5];

			_meChangePermission.SetImageIndex(_miAllowExecution, 0);
			_miAllowExecution.OwnerDraw = true;

			_meChangePermission.SetImageIndex(_miAllowSubLevelExecution, 0);
			_miAllowSubLevelExecution.OwnerDraw = true;

			_meChangePermission.SetImageIndex(_miDisallowExecution, 1);
			_miDisallowExecution.OwnerDraw = true;

			_meChangePermission.SetImageIndex(_miExplorerAllowExecution, 0);
			_miExplorerAllowExecution.OwnerDraw = true;

			_meChangePermission.SetImageIndex(_miExplorerDisallowExecution, 1);
			_miExplorerDisallowExecution.OwnerDraw = true;

			_btnSave.Image = Config.Pictograms.GetPictogram("save16") as Image;
			_btnReset.Image = Config.Pictograms.GetPictogram("reset_blue") as Image;
			_btnClose.Image = Config.Pictograms.GetPictogram("exit") as Image;
		}

		/// <summary>
		/// Rebuilds _userList and the combo items in the same order so their indexes match.
		/// </summary>
		private void LoadUserList()
		{
			this._userList.Clear();
			this._cbUserList.Items.Clear();
			DataView dv = new DataView(ApplicationClient.dataset.SYS_users);
			if (_activeEmployOnly)
				dv.RowFilter = "Active = 1";
			foreach (DataRowView dataRowView in dv)
			{
				DataRow drTemp = dataRowView.Row;
				UserEntity userEntity =
					new UserEntity
					{
						ID = (Guid)drTemp["ID_GUID"],
						Name = drTemp["username"].ToString(),
						RealName = drTemp["FullName"].ToString()
					};
				_userList.Add(userEntity);
			}

			foreach (UserEntity uTemp in _userList)
			{
				_cbUserList.Items.Add(uTemp.FullName);
			}
			if (_cbUserList.Items.Count > 0)
			{
				// FindString matches a case-insensitive prefix; setting SelectedIndex raises
				// SelectedIndexChanged, which makes that user current. With no match the first
				// user is taken.
				int index = _cbUserList.FindString(_curUser);
				_cbUserList.SelectedIndex = (-1 != index) ? index : 0;
			}
		}

		/// <summary>
		/// Runs when the asynchronous user request answers; a response rejected by TryResponse is
		/// ignored and any exception while merging is swallowed.
		/// </summary>
		private void OnLoadResponse(string response)
		{
			if (TryResponse(response))
			{
				try
				{
					// The table is emptied first so the merge leaves only the rows from this
					// response.
					ApplicationClient.dataset.SYS_users.Clear();
					ResponseMessage rMessage = ResponseMessage.RestoreObject(response);
					using (DataSet dsTmp = new DataSet())
					{
						dsTmp.ReadXml(new StringReader(rMessage.Data));
						CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, dsTmp);
					}
					LoadUserList();
					LoadActionTree();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The hidden explorer is built once; later calls only expand it again.
		/// </summary>
		private void LoadHiddenExplorer()
		{
			if (!_HiddenLoaded)
			{
				_explorerLocationHidden = new ExplorerLocation(_explorerLocation, true);
				_explorerLocationHidden.Visible = false;
				_explorerLocationHidden.Mode = TreeMode.StateMode;
				_explorerLocationHidden.ReSetStatusForAllNodes();
				_explorerLocationHidden.RefreshData(false);
				_explorerLocationHidden.TreeControl.ExpandAll(Infragistics.Win.UltraWinTree.ExpandAllType.Always);
				// Nodes added to the hidden tree go through the same handler as the visible one,
				// so the first node from either tree may set up _utLocationsTree.
				_explorerLocationHidden.StateNodeAdded += new StateNodeAddedHandler(_explorerLocation_StateNodeAdded);
				_explorerLocationHidden.Location = new Point(0, 0);
				_explorerLocationHidden.Size = new Size(248, 150);
				_explorerLocationHidden.Dock = DockStyle.Top;
				// It must be in the form's Controls to be laid out, but stays invisible.
				Controls.Add(_explorerLocationHidden);
				_explorerLocationHidden.TreeControl.ExpandAll();
                _HiddenLoaded = true;
			}
			else
			{
				_explorerLocationHidden.TreeControl.ExpandAll();
			}
		}

		/// <summary>
		/// Builds the action tree for the current user, using the cached action hierarchy unless
		/// AdminRoleHierarchy asks for a pruned fresh one, and records the root in the cache.
		/// </summary>
		private void LoadActionTree()
		{
			// The tree is the chosen user's: while the user list is on its way, OnLoadResponse
			// loads it once the list is there.
			if (null == _curSelUser)
				return;

			PermissionsCache permissionsCache = PermissionsCache.Instance;

			if (permissionsCache.ActionRootNode == null)
				permissionsCache.ActionRootNode = PermissionOperation.GetActionTree();
			_actionRootNode = permissionsCache.ActionRootNode;

			// Location 0 is used when the explorer has no selected node with a key.
			int locationID = 0;
			if (null != _explorerLocation && null != _explorerLocation.GetSelectedNode && null != _explorerLocation.GetSelectedNode.Key)
				locationID = Convert.ToInt32(_explorerLocation.GetSelectedNode.Key);

            // With role hierarchy on, the cached tree is bypassed and a fresh one is pruned to the
            // Guids returned for the logged-in user (not the user being edited) at the selected
            // location.
            if ((bool)Config.GetConfigurationParameter("Administration.AdminRoleHierarchy"))
			{
				_actionRootNode = PermissionOperation.GetActionTree();
				if (_actionRootNode.ChildList.Count > 0)
				{
					var userRoles = PermissionsRules.GetPermissionsCurentUserByStore(ApplicationClient.GetCurrentLoggedUser(), locationID);
					_actionRootNode = SetAvailabelActions(_actionRootNode, userRoles);
				}
			}
			_utActionTree.BeginUpdate();
			// The nodes are rebuilt from scratch, so earlier PermissionNodeEntity tags and icons
			// are dropped.
			_utActionTree.ResetNodes();
			if (null != _actionRootNode)
			{
				LoadActionNode2Collection(_utActionTree.Nodes, _actionRootNode);
				CommonUserRolePlayingEntity rolePlayingEntity =
					new CommonUserRolePlayingEntity
					{
						UserID = _curSelUser.ID,
						LocationID = locationID,
						ActionID = new Guid(_utActionTree.Nodes[0].Key),
						ActionType = _actionRootNode.Action.Type,
						ActionName = _actionRootNode.Action.Name,
						Actionable = _actionRootNode.Action.Actionable
					};
				// The root's entity is stored under the current user, location and root key so
				// lookups on the root find an entry.
				permissionsCache.Store(_curSelUser.ID, rolePlayingEntity.LocationID, _utActionTree.Nodes[0].Key, rolePlayingEntity);
				PermissionEntity permissionEntity = new PermissionEntity(_actionRootNode.Action.GUID, _actionRootNode.Action.Name, _actionRootNode.Action.Type, _actionRootNode.Action.Actionable, false);
				PermissionNodeEntity permissionNodeEntity = new PermissionNodeEntity(null, permissionEntity);
				// The root carries a PermissionNodeEntity with user access false, the same shape
				// SetPermissionsForNodeChild gives its children.
				_utActionTree.Nodes[0].Tag = permissionNodeEntity;
				// Selecting the root raises the select events; in the by-Actions view this reloads
				// the location icons.
				_utActionTree.Nodes[0].Selected = true;
				_utActionTree.Nodes[0].Expanded = true;
			}
			_utActionTree.EndUpdate();
		}

		/// <summary>
		/// Prunes in place, recursively. Children A (actionable, listed, has children), B
		/// (actionable, not listed), C (not actionable) and D (actionable, listed, leaf): A and C
		/// are pruned recursively, D is kept, and B is dropped with its whole subtree.
		/// </summary>
		private MelreVex.Permissions.PermissionEntitys.ActionNodeEntity SetAvailabelActions(MelreVex.Permissions.PermissionEntitys.ActionNodeEntity ActionRootNode, List<Guid> userRoles)
		{
			// Removals go to a clone so the reverse loop over the original list is undisturbed;
			// the clone replaces ChildList at the end.
			System.Collections.ArrayList nodeToRemove = ActionRootNode.ChildList.Clone() as System.Collections.ArrayList;
			for (int i = ActionRootNode.ChildList.Count - 1; i >= 0; i--)
			{
				var node = (MelreVex.Permissions.PermissionEntitys.ActionNodeEntity)ActionRootNode.ChildList[i];
				if (node.ChildList.Count > 0 && node.Action.Actionable && userRoles.Contains(node.Action.GUID))
				{
					ActionRootNode.ChildList[i] = SetAvailabelActions(node, userRoles);
				}
				else if (!(((MelreVex.Permissions.PermissionEntitys.ActionNodeEntity)(ActionRootNode.ChildList[i])).Action.Actionable))
				{
					ActionRootNode.ChildList[i] = SetAvailabelActions(node, userRoles);
				}
				else if (!userRoles.Contains(node.Action.GUID))
				{
					nodeToRemove.Remove(node);
				}
			}
			ActionRootNode.ChildList = nodeToRemove;
			return ActionRootNode;
		}

		/// <summary>
		/// Reuses an existing node found anywhere by its GUID key, so reloading into a populated
		/// tree neither duplicates nodes nor trips the unique-key rule. Each tag is reset to the
		/// ActionNodeEntity, which makes SetPermissionsForNodeChild compute permissions for it
		/// again.
		/// </summary>
		private void LoadActionNode2Collection(TreeNodesCollection nodes, ActionNodeEntity actionRootNode)
		{
			UltraTreeNode treeNode = _utActionTree.GetNodeByKey(actionRootNode.Action.GUID.ToString());
			if (null == treeNode)
				treeNode = nodes.Add(actionRootNode.Action.GUID.ToString(), actionRootNode.Action.Name);
			treeNode.Tag = actionRootNode;
			UpdateActionTreeNode(treeNode);
			foreach (ActionNodeEntity node in actionRootNode.ChildList)
				LoadActionNode2Collection(treeNode.Nodes, node);
		}

		/// <summary>
		/// Handles both radio buttons. Each switch raises one event for the button being unchecked
		/// and one for the button being checked; only the latter does any work.
		/// </summary>
		private void _rbtnByActions_CheckedChanged(object sender, EventArgs e)
		{
			// Also absorbs the event raised when a cancelled switch re-checks the previous button.
			if (!(sender is RadioButton && sender != _rbtnChecked))
				return;

			RadioButton rbtnCurrent = (RadioButton)sender;
			if (!rbtnCurrent.Checked)
				return;

			if (CancelUserChange())
			{
				// Re-checking the previous button raises this handler again, and that call returns
				// at the sender check above.
				_rbtnChecked.Checked = true;
				return;
			}

			if (rbtnCurrent == _rbtnByActions)
			{
				_rbtnChecked = _rbtnByActions;

				if (_panelMiddleRight.Controls.Contains(_utActionTree))
					_panelMiddleRight.Controls.Remove(_utActionTree);

				if (_panelMiddleLeft.Controls.Contains(_explorerLocation))
					_panelMiddleLeft.Controls.Remove(_explorerLocation);

				if (!_panelMiddleLeft.Controls.Contains(_utActionTree))
				{
					_panelMiddleLeft.Controls.Add(_utActionTree);
					// The 16-pixel offset leaves room for the radio strip in _panelMiddleTop.
					_utActionTree.Location = new Point(0, 16);
					_utActionTree.Size = new Size(_panelMiddleLeft.Size.Width, _panelMiddleLeft.Size.Height - 16);
				}

				if (!_panelMiddleRight.Controls.Contains(_explorerLocation))
				{
					_panelMiddleRight.Controls.Add(_explorerLocation);
					_explorerLocation.Location = new Point(0, 0);
					// The right panel also holds the legend docked at its bottom, so the tree gets
					// the panel height minus the legend's height, plus one.
					_explorerLocation.Size = new Size(_panelMiddleRight.Size.Width, _panelMiddleRight.Size.Height - _panelInfo.Size.Height + 1);
				}

				LoadUserActionPermissions();
			}
			else
			{
				_rbtnChecked = _rbtnByLocations;

				if (_panelMiddleRight.Controls.Contains(_explorerLocation))
					_panelMiddleRight.Controls.Remove(_explorerLocation);

				if (_panelMiddleLeft.Controls.Contains(_utActionTree))
					_panelMiddleLeft.Controls.Remove(_utActionTree);

				if (!_panelMiddleLeft.Controls.Contains(_explorerLocation))
				{
					_panelMiddleLeft.Controls.Add(_explorerLocation);
					_explorerLocation.Location = new Point(0, 16);
					_explorerLocation.Size = new Size(_panelMiddleLeft.Size.Width, _panelMiddleLeft.Size.Height - 16);
				}

				if (!_panelMiddleRight.Controls.Contains(_utActionTree))
				{
					_panelMiddleRight.Controls.Add(_utActionTree);
					_utActionTree.Location = new Point(0, 0);
					_utActionTree.Size = new Size(_panelMiddleRight.Size.Width, _panelMiddleRight.Size.Height - _panelInfo.Size.Height + 1);
				}

				// State icons left on locations by the by-Actions view are stripped, because in
				// this view location nodes carry no permission state.
				ClearLocationPermissions(_explorerLocation.TreeControl.Nodes);
				_explorerLocation.ReSetStatusForAllNodes();
				LoadUserLocationPermissions();
			}
		}
		
		/// <summary>
		/// Gives an action node its name and a single type icon, with no state icon; this is how
		/// action nodes look in the by-Actions view.
		/// </summary>
		private void UpdateActionTreeNode(UltraTreeNode node)
		{
			if (null == node.Tag)
				return;

			ActionDesignEntity actionDesignEntity = null;
			if (node.Tag is ActionNodeEntity)
				actionDesignEntity = ((ActionNodeEntity)node.Tag).Action;
			else if (node.Tag is PermissionNodeEntity)
				actionDesignEntity = ((PermissionNodeEntity)node.Tag).Permission;

			node.Text = actionDesignEntity.Name;
			node.LeftImages.Clear();
			node.LeftImages.Add(this._ilActionType.Images[(int)actionDesignEntity.Type]);
		}

		/// <summary>
		/// Cycles a location's state for the selected action in the by-Actions view: any inherited
		/// or undefined state goes to Allow, Allow to Disallow, and Disallow back to inherited. The
		/// inherited value follows the parent location: a parent in Allow or InheritedAllow gives
		/// InheritedAllow, anything else or no parent gives InheritedDisallow.
		/// </summary>
		private void _explorerLocation_StateChanged(UltraTreeNode treeNode)
		{
			if (!_rbtnByActions.Checked)
				return;

			PermissionNodeEntity PermissionNodeEntity = _utActionTree.SelectedNodes[0].Tag as PermissionNodeEntity;
			if (null == PermissionNodeEntity || !(PermissionNodeEntity.Permission.Actionable))
				return;

			_utLocationsTree = treeNode.Control;

			InheritState locationState = GetLocationState(treeNode);

			switch (locationState)
			{
				case InheritState.InheritedAllow:
				case InheritState.InheritedDisallow:
				case InheritState.UnDefined:
					locationState = InheritState.Allow;
					break;

				case InheritState.Allow:
					locationState = InheritState.Disallow;
					break;

				case InheritState.Disallow:
					if (treeNode.Parent != null)
					{
						InheritState parentState = GetLocationState(treeNode.Parent);
						if (parentState == InheritState.Allow || InheritState.InheritedAllow == parentState)
							locationState = InheritState.InheritedAllow;
						else
							locationState = InheritState.InheritedDisallow;			
					}
					else
						locationState = InheritState.InheritedDisallow;
					break;
			}

			UpdateLocationTreeNodeState(treeNode, locationState, true);
			OnChangePermissions(false);
		}

		/// <summary>
		/// The first node added sets up icon size, indent and padding of its tree. In the
		/// by-Actions view each new node also gets its state icon right away.
		/// </summary>
		private void _explorerLocation_StateNodeAdded(UltraTreeNode treeNode)
		{
			if (null == _utLocationsTree)
			{
				_utLocationsTree = treeNode.Control;
				_utLocationsTree.LeftImagesSize = new Size(16, 16);
				_utLocationsTree.Indent = 19;
				_utLocationsTree.ImagePadding = 3;
			}

			if (_rbtnByActions.Checked)
			{
				UpdateLocationTreeNodeState(treeNode, GetLocationState(treeNode), false);
				return;
			}
		}

		/// <summary>
		/// With bUpdate it writes the state for the selected action at this location into the
		/// cache, then redraws the icons. Inherited states clear the user override (IsUserAccess
		/// null) and mark the entry as role-derived; Allow and Disallow set the override to true or
		/// false.
		/// </summary>
		private void UpdateLocationTreeNodeState(UltraTreeNode treeNode, InheritState locationState, bool bUpdate)
		{
			if (null == treeNode)
				return;
			if (bUpdate)
			{
				PermissionNodeEntity permissionNodeEntity = (PermissionNodeEntity)_utActionTree.SelectedNodes[0].Tag;
				PermissionNodeEntity newPermissionNodeEntity = new PermissionNodeEntity(permissionNodeEntity.Parent, permissionNodeEntity);
				newPermissionNodeEntity.AccessState = locationState;

				CommonUserRolePlayingEntity commonUserRolePlayingEntity = CommonUserRolePlayingEntity.CreateFromPermissionNodeEntity(_curSelUser.ID, Convert.ToInt32(treeNode.Key), newPermissionNodeEntity);
				if ((InheritState.InheritedDisallow == locationState || InheritState.InheritedAllow == locationState))
				{
					commonUserRolePlayingEntity.IsUserAccess = null;
					commonUserRolePlayingEntity.IsRoleAccess = (InheritState.InheritedAllow == locationState) ? true : false;
					commonUserRolePlayingEntity.IsRolePlaying = true;
				}
				else if (InheritState.Allow == locationState)
					commonUserRolePlayingEntity.IsUserAccess = true;
				else if (InheritState.Disallow == locationState)
					commonUserRolePlayingEntity.IsUserAccess = false;

				PermissionsCache.Instance.Update(commonUserRolePlayingEntity);
			}

			// clean.
			Image image = null;
			// Keeps the location's own icon: with one image it is that icon, and with two the
			// first is an old state icon and the second is its own. The result is always the state
			// icon followed by the own icon.
			if (1 == treeNode.LeftImages.Count)
				image = (Image)treeNode.LeftImages[0];
			else if (2 == treeNode.LeftImages.Count)
				image = (Image)treeNode.LeftImages[1];

			treeNode.LeftImages.Clear();

			// An undefined state gets the fourth state image, the one the legend labels inherited
			// disallow, matching how UpdatePermissionTreeNode treats UnDefined.
			if (InheritState.UnDefined != locationState)
				treeNode.LeftImages.Add(_ilInheritState.Images[(int)locationState]);
			else if (InheritState.UnDefined == locationState)
				treeNode.LeftImages.Add(_ilInheritState.Images[3]);

			if (null != image) treeNode.LeftImages.Add(image);
		}

		/// <summary>
		/// Resolves the selected action's state at a location. First comes a user override at this
		/// location (Allow or Disallow), then one on the nearest ancestor in the hidden tree
		/// (InheritedAllow or InheritedDisallow). Failing both, it uses role entries, where a
		/// disallow wins over an allow.
		/// </summary>
		private InheritState GetLocationState(UltraTreeNode treeNode)
		{
			if (String.Empty == treeNode.Key)
				return InheritState.UnDefined;

			InheritState locationState = InheritState.UnDefined;
        
			int currentLocationId = Convert.ToInt32(treeNode.Key);
            
			string actionID = _utActionTree.SelectedNodes[0].Key;
			string parentActionID = String.Empty;
			if (null != _utActionTree.SelectedNodes[0].Parent)
				parentActionID = _utActionTree.SelectedNodes[0].Parent.Key;

			CommonUserRolePlayingEntity placedRole = null;
			ArrayList rolePlayingList = new ArrayList();
			PermissionsCache permissionsCache = PermissionsCache.Instance;
			// ReStore fills the list from the cache, which may call PermissionNodeLoad for entries
			// it does not yet hold.
			permissionsCache.ReStore(_curSelUser, currentLocationId, actionID, parentActionID, ref rolePlayingList);
			foreach (CommonUserRolePlayingEntity commonUserRolePlayingEntity in rolePlayingList)
			{
				// A non-actionable entry makes the whole location undefined, whatever the other
				// entries say.
				if ((null != commonUserRolePlayingEntity) && !commonUserRolePlayingEntity.Actionable)
					return InheritState.UnDefined;
                    
				if ((null != commonUserRolePlayingEntity) && (null != commonUserRolePlayingEntity.IsUserAccess) && (commonUserRolePlayingEntity.LocationID == currentLocationId))
				{
					locationState = (bool)commonUserRolePlayingEntity.IsUserAccess ? InheritState.Allow : InheritState.Disallow;
					break;
				}

				// Ancestors come from the hidden explorer so the walk does not depend on the
				// visible tree.
				UltraTreeNode node = _explorerLocationHidden.TreeControl.GetNodeByKey(treeNode.Key);
				if (null != node)
					node = node.Parent;

				while (null != node)
				{
					ArrayList rolePlaings = new ArrayList();
					int locationID = Convert.ToInt32(node.Key);
					if (permissionsCache.ReStore(_curSelUser, locationID, actionID, parentActionID, ref rolePlaings))
					{
						foreach (CommonUserRolePlayingEntity entity in rolePlaings)
						{
							if ((null != entity) && (null != entity.IsUserAccess) && (entity.LocationID == locationID))
							{
								locationState = (bool)entity.IsUserAccess ? InheritState.InheritedAllow : InheritState.InheritedDisallow;
								placedRole = entity;
								break;
							}
						}
					}
					if (null != placedRole)
						break;

					node = node.Parent;
				}
			}

			// Role pass. Entries [role allow here, role deny here] give InheritedAllow first, the
			// loop continues past the allow, and the deny sets InheritedDisallow and stops. Any
			// other entry resets the result and takes it from the nearest ancestor holding role
			// entries.
			if (InheritState.UnDefined == locationState)
			{
				foreach (CommonUserRolePlayingEntity commonUserRolePlayingEntity in rolePlayingList)
				{
					if ((null != commonUserRolePlayingEntity) && (commonUserRolePlayingEntity.IsRolePlaying) && (commonUserRolePlayingEntity.LocationID == currentLocationId))
					{
						InheritState locationState_Tmp = commonUserRolePlayingEntity.IsRoleAccess ? InheritState.InheritedAllow : InheritState.InheritedDisallow;
						if (InheritState.UnDefined == locationState)
							locationState = locationState_Tmp;
						if (InheritState.InheritedDisallow != locationState_Tmp)
							continue;
						locationState = locationState_Tmp;
						break;
					}

					locationState = InheritState.UnDefined;
					UltraTreeNode node = _explorerLocationHidden.TreeControl.GetNodeByKey(treeNode.Key);
					if (null != node)
						node = node.Parent;
					while (null != node)
					{
						ArrayList rolePlaings = new ArrayList();
						int locationID = Convert.ToInt32(node.Key);
						if (permissionsCache.ReStore(_curSelUser, locationID, actionID, parentActionID, ref rolePlaings))
						{
							foreach (CommonUserRolePlayingEntity entity in rolePlaings)
							{
								if ((null != entity) && (entity.IsRolePlaying) && (entity.LocationID == locationID))
								{
									InheritState locationState_Tmp = entity.IsRoleAccess ? InheritState.InheritedAllow : InheritState.InheritedDisallow;
									if (InheritState.UnDefined == locationState)
										locationState = locationState_Tmp;
									if (InheritState.InheritedDisallow == locationState_Tmp)
									{
										locationState = locationState_Tmp;
										break;
									}
								}
							}
						}
						if (InheritState.UnDefined != locationState)
							break;
						node = node.Parent;
					}
            
				}
			}

			return locationState;
		}

		/// <summary>
		/// In the by-Actions view, moving to another action with unsaved edits prompts first;
		/// Cancel or a failed save keeps the current action.
		/// </summary>
		private void _utActionTree_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			if (!_rbtnByActions.Checked)
				return;

			if (CancelUserChange())
				e.Cancel = true;
		}

		/// <summary>
		/// Recomputes every location's icon for the newly selected action, then marks the form
		/// clean, since what is shown now matches the cache.
		/// </summary>
		private void _utActionTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			if (!_rbtnByActions.Checked || (_utActionTree.SelectedNodes.Count == 0))
				return;

			_explorerLocation.TreeControl.BeginUpdate();
			try
			{
				SetLocationPermissions(_explorerLocation.TreeControl.Nodes);
			}
			finally
			{
				_explorerLocation.TreeControl.EndUpdate();
			}

			OnChangePermissions(true);
		}

		/// <summary>
		/// true marks the permissions saved and false marks them changed; the title shows which,
		/// with the selected user's name when there is one.
		/// </summary>
		private void OnChangePermissions(bool save)
		{
			string titleSaved, titleUnSaved;
			if (null != _curSelUser)
			{
				titleSaved = string.Format(GetLocalizedString("TitleSaved"), _curSelUser.Name);
				titleUnSaved = string.Format(GetLocalizedString("TitleUnSaved"), _curSelUser.Name);
			}
			else
				titleSaved = titleUnSaved = GetLocalizedString("Title");

			if (save)
			{
				_permissionsChanged = false;
				Text = titleSaved;
			}
			else
			{
				_permissionsChanged = true;
				Text = titleUnSaved;
			}
		}

		/// <summary>
		/// Switches the edited user after the save prompt, then reloads the current view for that
		/// user.
		/// </summary>
		private void _cbUserList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns at once on re-selecting the same index, which also absorbs the revert made
			// after a cancelled prompt.
			if (_cbUserList.SelectedIndex == _curSelUserIndex)
				return;

			if (CancelUserChange())
			{
				_cbUserList.SelectedIndex = _curSelUserIndex;
				return;
			}

			_curSelUser = (UserEntity)(_userList[_cbUserList.SelectedIndex]);
			_curSelUserIndex = _cbUserList.SelectedIndex;

			// Before the action tree exists there is nothing to reload; LoadActionTree later picks
			// up _curSelUser.
			if (null == _actionRootNode)
				return;
        
			// A fresh root tag keeps the previous user's computed root permission from carrying
			// over.
			PermissionEntity pe = new PermissionEntity(_actionRootNode.Action.GUID, _actionRootNode.Action.Name, _actionRootNode.Action.Type, _actionRootNode.Action.Actionable, false);
			PermissionNodeEntity pne = new PermissionNodeEntity(null, pe);
			_utActionTree.Nodes[0].Tag = pne;

			if (_rbtnChecked == _rbtnByActions)
				LoadUserActionPermissions();
			else if (_rbtnChecked == _rbtnByLocations)
				LoadUserLocationPermissions();

			OnChangePermissions(true);
		}

		/// <summary>
		/// Returns true when the caller should abort its change. Yes saves, No discards the cache's
		/// update history, Cancel aborts, and a failed save reports the error, resets and aborts.
		/// </summary>
		private bool CancelUserChange()
		{
			if (_permissionsChanged)
			{
				// Cleared before the dialog so each answer below sets the final value; Cancel
				// restores it.
				_permissionsChanged = false;
				DialogResult dialogResult = MessageBox.Show(this, ResManager.GetString(ResourceMessage.UserPermissionsManagerSaveQuestion), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if (DialogResult.Yes == dialogResult)
				{
					try
					{
						SavePermissions();
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						PermissionsCache.Instance.Clear();
						// _btnReset_Click ends by marking the form changed, so the flag is cleared
						// again after it.
						_btnReset_Click(null, null);
						_permissionsChanged = false;
						return true;
					}
				}
				else if (DialogResult.Cancel == dialogResult)
				{
					_permissionsChanged = true;
					return true;
				}
				// Reached after No and after a successful Yes.
				PermissionsCache.Instance.ClearUpdateHistory();
			}
			return false;
		}

		/// <summary>
		/// Persists the cache's pending updates for the current user. Exceptions propagate to the
		/// callers, which report them and reset.
		/// </summary>
		private void SavePermissions()
		{
			if (null == _curSelUser)
				return;

			PermissionsCache.Instance.Save();
			// When PermissionsOverload reports true after saving, the cache is cleared and the
			// view reset instead of reporting success.
			if (PermissionsCache.PermissionsOverload())
			{
				PermissionsCache.Instance.Clear();
				_btnReset_Click(null, null);
				_permissionsChanged = false;
				return;
			}
			// Tells the document coordinator to refresh its "PermissionStores" dictionary after a
			// successful save.
			ValnoLia.Documents.UI.Coordinator.Coordinator.UpdateDictionary("PermissionStores");
			OnChangePermissions(true);
			MessageBox.Show(this, ResManager.GetString(ResourceMessage.DisplayPermissionsMassegeSavedSuccessfully), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void _btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				SavePermissions();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				PermissionsCache.Instance.Clear();
				_btnReset_Click(null, null);
				_permissionsChanged = false;
			}
		}

		/// <summary>
		/// In the by-Locations view, moving to another location with unsaved edits prompts first;
		/// Cancel or a failed save keeps the current location.
		/// </summary>
		private void _explorerLocation_BeforeSelectedNodeChanged(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			if (_rbtnByActions.Checked)
				return;

			if (CancelUserChange())
				e.Cancel = true;
		}
		
		/// <summary>
		/// Reloads action permissions for the new location in the by-Locations view, once the
		/// action tree exists.
		/// </summary>
		private void _explorerLocation_SelectedNodeChanged(object sender, EventArgs e)
		{
			if (_rbtnByActions.Checked)
				return;

			if (null != _actionRootNode)
			{
				if ((bool)Config.GetConfigurationParameter("Administration.AdminRoleHierarchy"))
				{
					// With role hierarchy on, the available actions depend on the location, so the
					// tree is rebuilt first; the permission reload below runs either way.
					LoadActionTree();
				}
					LoadUserLocationPermissions();
			}
		}
		
		/// <summary>
		/// Offers to save pending edits; e is left untouched, so this handler never cancels the
		/// mode change.
		/// </summary>
		private void _explorerLocation_ScreenModeChanged(object sender, CancelEventArgs e)
		{
			CancelUserChange();
		}
		
		/// <summary>
		/// Shows a node in the by-Locations view: the state icon (for actionable permissions)
		/// followed by the type icon. An undefined state is stored back as InheritedDisallow before
		/// it is drawn. The tag must be a PermissionNodeEntity.
		/// </summary>
		private void UpdatePermissionTreeNode(UltraTreeNode node)
		{
			PermissionNodeEntity pne = (PermissionNodeEntity)node.Tag;
			node.Text = pne.Permission.Name;

			node.LeftImages.Clear();
			if (pne.Permission.Actionable)
			{
				if (InheritState.UnDefined == pne.AccessState)
					pne.AccessState = InheritState.InheritedDisallow;
				node.LeftImages.Add(this._ilInheritState.Images[(int)pne.AccessState]);
			}
			node.LeftImages.Add(this._ilActionType.Images[(int)pne.Permission.Type]);
		}

		/// <summary>
		/// Like the overload above, but also sets the state and writes it to the cache for the
		/// selected location; non-actionable nodes are only redrawn.
		/// </summary>
		private void UpdatePermissionTreeNode(UltraTreeNode node, InheritState state)
		{
			PermissionNodeEntity pne = (PermissionNodeEntity)node.Tag;
			node.Text = pne.Permission.Name;
        
			node.LeftImages.Clear();
			if (pne.Permission.Actionable)
			{
				pne.AccessState = InheritState.UnDefined == state ? InheritState.InheritedDisallow : state;
				CommonUserRolePlayingEntity commonUserRolePlayingEntity = CommonUserRolePlayingEntity.CreateFromPermissionNodeEntity(_curSelUser.ID, Convert.ToInt32(_explorerLocation.GetSelectedNode.Key), pne);
				if ((InheritState.InheritedDisallow == state || InheritState.InheritedAllow == state))
				{
					commonUserRolePlayingEntity.IsUserAccess = null;
					commonUserRolePlayingEntity.IsRolePlaying = true;
					commonUserRolePlayingEntity.IsRoleAccess = (InheritState.InheritedAllow == state) ? true : false;
				}
				else if (InheritState.Allow == state)
					commonUserRolePlayingEntity.IsUserAccess = true;
				else if (InheritState.Disallow == state)
					commonUserRolePlayingEntity.IsUserAccess = false;

				PermissionsCache.Instance.Update(commonUserRolePlayingEntity);
				node.LeftImages.Add(this._ilInheritState.Images[(int)pne.AccessState]);
			}
			node.LeftImages.Add(this._ilActionType.Images[(int)pne.Permission.Type]);
			node.Tag = pne;
		}

		/// <summary>
		/// In the by-Locations view, double-clicking an actionable node's text or icon cycles its
		/// state: inherited or undefined to Allow, Allow to Disallow, and Disallow to the
		/// role-derived state.
		/// </summary>
		private void _utActionTree_DoubleClick(object sender, System.EventArgs e)
		{
			Point location = _utActionTree.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
			UltraTreeNode selectedNode = _utActionTree.GetNodeFromPoint(location);

			if (!_rbtnByLocations.Checked || !isNodeTextUIElementClicked(selectedNode))
				return;

			// SetActiveActionNodeNewPermission reads its target from the tree's Tag, so the
			// clicked node is stored there and cleared in the finally block.
			_utActionTree.Tag = selectedNode;
			bool treeNodeState = selectedNode.Expanded;
			_utActionTree.BeginUpdate();
			try
			{
				PermissionNodeEntity pne = selectedNode.Tag as PermissionNodeEntity;
				if (null != pne && pne.Permission.Actionable)
				{
					
					InheritState inheritState = pne.AccessState;
					switch (inheritState)
					{
						case InheritState.InheritedDisallow:
						case InheritState.InheritedAllow:
						case InheritState.UnDefined:
							SetActiveActionNodeNewPermission(InheritState.Allow);
							break;
						case InheritState.Allow:
							SetActiveActionNodeNewPermission(InheritState.Disallow);
							break;
						case InheritState.Disallow:
							// GetPermissionFromRole returns only InheritedAllow or
							// InheritedDisallow.
							InheritState inState = GetPermissionFromRole(selectedNode, true);
							SetActiveActionNodeNewPermission(inState);
							break;
					}
				}
			}
			finally
			{
				selectedNode.Expanded = !treeNodeState;
				_utActionTree.EndUpdate();
				_utActionTree.Tag = null;
			}
		}
		/// <summary>
		/// True when the control's last entered UI element is node text or an image, so
		/// double-clicks on the expansion indicator or empty space are ignored.
		/// </summary>
		private bool isNodeTextUIElementClicked(UltraTreeNode node)
		{
			if (node == null)
				return false;

			UIElement lastUIEEntered = node.UIElement.ControlElement.LastElementEntered;

			if (lastUIEEntered == null)
				return false;

			if (typeof(NodeTextUIElement) ==
				lastUIEEntered.GetType() || typeof(ImageUIElement) ==
				lastUIEEntered.GetType())
				return true;
			return false;
		}

		/// <summary>
		/// Allowing a node allows every actionable ancestor up to the root, writing each to the
		/// cache. Allowing Print under Home\Stock\Invoices sets Invoices, Stock and Home to Allow
		/// where they are actionable.
		/// </summary>
		private void EnableParentPermission(UltraTreeNode node)
		{
			if (null == node.Parent)
				return;
			PermissionNodeEntity pne = node.Parent.Tag as PermissionNodeEntity;
			if (null != pne && pne.Permission.Actionable)
			{
				pne.AccessState = InheritState.Allow;
				UpdatePermissionTreeNode(node.Parent, pne.AccessState);
			}
			EnableParentPermission(node.Parent);
		}
        
		/// <summary>
		/// Gives every actionable descendant the same state, collapsed ones included, writing each
		/// to the cache.
		/// </summary>
		private void DisableChildPermission(UltraTreeNode parentNode, InheritState state)
		{
			foreach (UltraTreeNode node in parentNode.Nodes)
			{
				// Children still tagged with an ActionNodeEntity have no permission yet, so the
				// parent's children are loaded first; those without cache entries keep that tag
				// and are skipped below.
				if (node.Tag is ActionNodeEntity)
				{
					SetPermissionsForNodeChild(parentNode);
				}
				PermissionNodeEntity pne = node.Tag as PermissionNodeEntity;
				if (null != pne && pne.Permission.Actionable)
				{
					pne.AccessState = state;
					UpdatePermissionTreeNode(node, pne.AccessState);
				}
				DisableChildPermission(node, state);
			}
		}

		/// <summary>
		/// Same walk as DisableChildPermission, with Allow for every actionable descendant; used by
		/// the allow-for-all-sub-levels menu item.
		/// </summary>
		private void EnableChildPermission(UltraTreeNode parentNode)
		{
			foreach (UltraTreeNode node in parentNode.Nodes)
			{

				if (node.Tag is ActionNodeEntity)
				{
					SetPermissionsForNodeChild(parentNode);
				}
				PermissionNodeEntity pne = node.Tag as PermissionNodeEntity;
				if (null != pne && pne.Permission.Actionable)
				{
					pne.AccessState = InheritState.Allow;
					UpdatePermissionTreeNode(node, pne.AccessState);
				}
				EnableChildPermission(node);
			}
		}

		/// <summary>
		/// Shows only the items that change the clicked node's state, and only in the by-Locations
		/// view. The node is stored in the tree's Tag for the item handlers.
		/// </summary>
		private void _cmChangePermission_Popup(object sender, System.EventArgs e)
		{
			_miAllowExecution.Visible = false;
			_miAllowSubLevelExecution.Visible = false;
			_miDisallowExecution.Visible = false;
			_miInheritedFromRole.Visible = false;

			if (_rbtnByActions.Checked)
				return;
        
			Point clientMousePos = _utActionTree.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
			UltraTreeNode node = _utActionTree.GetNodeFromPoint(clientMousePos.X, clientMousePos.Y);

			if (null == node)
				return;

			PermissionNodeEntity pneSelected = (PermissionNodeEntity)node.Tag;
        
			// A non-actionable node has no state of its own, but Disallow and
			// allow-for-all-sub-levels still spread to its descendants and ancestors.
			if (!pneSelected.Permission.Actionable)
			{
				_miDisallowExecution.Visible = true;
				_miAllowSubLevelExecution.Visible = node.Nodes.Count > 0 ? true : false;
				_utActionTree.Tag = node;
				return;
			}

			switch (pneSelected.AccessState)
			{
				case InheritState.Allow:
					_miDisallowExecution.Visible = true;
					_miInheritedFromRole.Visible = true;
					break;
				case InheritState.Disallow:
					_miAllowExecution.Visible = true;
					_miAllowSubLevelExecution.Visible = node.Nodes.Count > 0 ? true : false;
					_miInheritedFromRole.Visible = true;
					break;
				default:
					_miAllowExecution.Visible = true;
					_miAllowSubLevelExecution.Visible = node.Nodes.Count > 0 ? true : false;
					_miDisallowExecution.Visible = true;
					break;
			}
			_utActionTree.Tag = node;
		}

		/// <summary>
		/// By-Actions counterpart for a location node: the items offered depend on that location's
		/// state for the selected action, and the node is stored in _utLocationsTree.Tag.
		/// </summary>
		private void _cmChangeExplorerPermission_Popup(object sender, System.EventArgs e)
		{
			_utLocationsTree = _explorerLocation.TreeControl;

			_miExplorerAllowExecution.Visible = false;
			_miExplorerDisallowExecution.Visible = false;
			_miExplorerInheritedFromRole.Visible = false;

			if (!_rbtnByActions.Checked)
				return;

			Point clientMousePos = _utLocationsTree.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
			UltraTreeNode node = _utLocationsTree.GetNodeFromPoint(clientMousePos.X, clientMousePos.Y);

			if (null == node)
				return;

			// Nothing is offered when the active action is not actionable; an active node without
			// a PermissionNodeEntity tag does not block the menu.
			PermissionNodeEntity pneSelected = _utActionTree.ActiveNode.Tag as PermissionNodeEntity;
			if (null != pneSelected && ! pneSelected.Permission.Actionable)
				return;

			InheritState InheritState = GetLocationState(node);

			if (InheritState == InheritState.Allow)
			{
				_miExplorerDisallowExecution.Visible = true;
				_miExplorerInheritedFromRole.Visible = true;
			}
			else if (InheritState.Disallow == InheritState)
			{
				_miExplorerAllowExecution.Visible = true;
				_miExplorerInheritedFromRole.Visible = true;
			}
			else
			{
				_miExplorerAllowExecution.Visible = true;
				_miExplorerDisallowExecution.Visible = true;
			}
			_utLocationsTree.Tag = node;
		}

		private void _miAllowExecution_Click(object sender, System.EventArgs e)
		{
			SetActiveActionNodeNewPermission(InheritState.Allow);

			_utActionTree.Tag = null;
		}

		/// <summary>
		/// Allows the stored node and its ancestors, then every actionable descendant.
		/// </summary>
		private void _miAllowSubLevelExecution_Click(object sender, System.EventArgs e)
		{
			SetActiveActionNodeNewPermission(InheritState.Allow);
			UltraTreeNode treeNode = _utActionTree.Tag as UltraTreeNode;
			if (null != treeNode)
			{
				EnableChildPermission(treeNode);

				OnChangePermissions(false);
			}
			_utActionTree.Tag = null;
		}

		private void _miDisallowExecution_Click(object sender, System.EventArgs e)
		{
			SetActiveActionNodeNewPermission(InheritState.Disallow);

			_utActionTree.Tag = null;
		}

		/// <summary>
		/// Replaces the node's state with what the roles give it at the selected location, which
		/// drops the user override.
		/// </summary>
		private void _miInheritedFromRole_Click(object sender, System.EventArgs e)
		{
			UltraTreeNode treeNode = _utActionTree.Tag as UltraTreeNode;
			if (null == treeNode)
				return;

			InheritState inheritState = GetPermissionFromRole(treeNode, true);
			SetActiveActionNodeNewPermission(inheritState);

			_utActionTree.Tag = null;
		}

		/// <summary>
		/// Applies a state to the action node stored in the tree's Tag, in the by-Locations view
		/// only. Allow spreads to ancestors, Disallow and InheritedDisallow to descendants, and
		/// InheritedAllow stays on the node. The state is stored only for actionable nodes, but the
		/// spreading runs either way.
		/// </summary>
		private void SetActiveActionNodeNewPermission(InheritState state)
		{
			if (_rbtnByActions.Checked)
				return;

			UltraTreeNode node = _utActionTree.Tag as UltraTreeNode;
			if (null == node)
				return;

			PermissionNodeEntity pne = node.Tag as PermissionNodeEntity;
			if (null == pne)
				return;

			if (pne.Permission.Actionable)
				pne.AccessState = state;

			if (InheritState.Allow == state)
				EnableParentPermission(node);
			else if (InheritState.Disallow == state || InheritState.InheritedDisallow == state)
				DisableChildPermission(node, state);

			UpdatePermissionTreeNode(node, state);
			OnChangePermissions(false);
		}
		#endregion

		/// <summary>
		/// Prompts through TryCloseForm and releases the cache callback only when the close goes
		/// ahead.
		/// </summary>
		private void UserPermissionManager_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !TryCloseForm();
			if (!e.Cancel)
				PermissionsCache.Instance.PermissionNodeLoad -= new PermissionNodeLoadDelegate(this.PermissionNodeLoad);
		}

		/// <summary>
		/// Full reload: clears the cache, rebuilds the user list and action tree, and keeps the
		/// selected user by name.
		/// </summary>
		public void _btnRefresh_Click(object sender, EventArgs e)
		{
			if (CancelUserChange())
				return;

			PermissionsCache.Instance.Clear();
			// Read before LoadUserList clears the items, so the same user can be selected again
			// afterwards.
			string userName = (string)_cbUserList.SelectedItem;
			LoadUserList();
			int index = _cbUserList.FindString(userName);
			if (-1 != index)
				_cbUserList.SelectedIndex = index;

			LoadHiddenExplorer();
			LoadActionTree();
		}

		/// <summary>
		/// Drops the cache's update history and reloads the current view.
		/// </summary>
		private void _btnReset_Click(object sender, EventArgs e)
		{
			Accessible puronKey = ApplicationClient.ItemPermission("M909A002S003F001");
			// Only ReadOnly and Forbidden stop the reset; any other value goes ahead as Accessible
			// does.
			if (Accessible.Accessible != puronKey)
			{
				if (Accessible.ReadOnly == puronKey)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.DisplayMessageReadOnlyAccess), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				else if (Accessible.Forbidden == puronKey)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.DisplayMessageForbiddenAccess), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
			PermissionsCache.Instance.ClearUpdateHistory();

			if (_rbtnChecked == _rbtnByActions)
				LoadUserActionPermissions();
			else if (_rbtnChecked == _rbtnByLocations)
				LoadUserLocationPermissions();

			// The form is left marked as changed after a reset.
			OnChangePermissions(false);
		}

		private void _btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void _miExplorerAllowExecution_Click(object sender, System.EventArgs e)
		{
			// Sets an explicit user override on the location chosen through the explorer menu.
			UpdateLocationTreeNodeState(_utLocationsTree.Tag as UltraTreeNode, InheritState.Allow, true);

			_utLocationsTree.Tag = null;
			OnChangePermissions(false);
		}

		private void _miExplorerDisallowExecution_Click(object sender, System.EventArgs e)
		{
			UpdateLocationTreeNodeState(_utLocationsTree.Tag as UltraTreeNode, InheritState.Disallow, true);
			_utLocationsTree.Tag = null;
			OnChangePermissions(false);
		}

		/// <summary>
		/// Replaces the location's state with what the roles give it for the selected action, which
		/// drops the user override.
		/// </summary>
		private void _miExplorerInheritedFromRole_Click(object sender, System.EventArgs e)
		{
			UltraTreeNode selectedNode = _utLocationsTree.Tag as UltraTreeNode;
			if (null == selectedNode)
				return;

			InheritState inheritState = GetPermissionFromRole(selectedNode, false);
			UpdateLocationTreeNodeState(_utLocationsTree.Tag as UltraTreeNode, inheritState, true);
			_utLocationsTree.Tag = null;
			OnChangePermissions(false);
		}

		/// <summary>
		/// Keeps the selection visible: with Home\Stock\Invoices selected, collapsing Stock finds
		/// Stock among Invoices' ancestors and selects it. Selecting it raises the usual select
		/// events.
		/// </summary>
		private void _utActionTree_AfterCollapse(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			UltraTreeNode checkNode = _utActionTree.SelectedNodes.Count != 0 ? _utActionTree.SelectedNodes[0].Parent : null;

			while (null != checkNode && checkNode != e.TreeNode)
				checkNode = checkNode.Parent;

			if (null != checkNode)
				e.TreeNode.Selected = true;
		}

		private void _utActionTree_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			// Permissions are loaded lazily, one level at a time, as nodes are expanded.
			SetPermissionsForNodeChild(e.TreeNode);
		}

		/// <summary>
		/// Gives each child not yet tagged with a PermissionNodeEntity its summary permission for
		/// the current user and the selected location, then descends into children that are
		/// expanded. Any exception ends the pass silently and leaves the remaining children as they
		/// were.
		/// </summary>
		private void SetPermissionsForNodeChild(UltraTreeNode parentNode)
		{
			try
			{
				if (_rbtnByLocations.Checked)
				{
					PermissionsCache permissionsCache = PermissionsCache.Instance;
					PermissionNodeEntity parentPNE = parentNode.Tag as PermissionNodeEntity;
					foreach (UltraTreeNode node in parentNode.Nodes)
					{
						// Already computed children are skipped; LoadActionNode2Collection resets
						// tags to force a recompute.
						if (node.Tag is PermissionNodeEntity) continue;
						ArrayList arrCommonUserRolePlaying = new ArrayList();
						permissionsCache.ReStore(_curSelUser, Convert.ToInt32(_explorerLocation.GetSelectedNode.Key), node.Key, parentNode.Key, ref arrCommonUserRolePlaying);
						// Children with no cache entries keep their ActionNodeEntity tag.
						if (0 >= arrCommonUserRolePlaying.Count)
							continue;

						PermissionNodeEntity pne = GetSummaryPermission(node.Key, arrCommonUserRolePlaying, parentPNE);

						node.Tag = pne;
						UpdatePermissionTreeNode(node);

						if (node.Expanded)
							SetPermissionsForNodeChild(node);
					}
				}
				else if (_rbtnByActions.Checked)
				{
					PermissionsCache permissionsCache = PermissionsCache.Instance;
					PermissionNodeEntity parentPNE = parentNode.Tag as PermissionNodeEntity;
					foreach (UltraTreeNode node in parentNode.Nodes)
					{
						if (node.Tag is PermissionNodeEntity) continue;
						ArrayList arrCommonUserRolePlaying = new ArrayList();
						permissionsCache.ReStore(_curSelUser, Convert.ToInt32(_explorerLocation.GetSelectedNode.Key), node.Key, parentNode.Key, ref arrCommonUserRolePlaying);
						if (0 >= arrCommonUserRolePlaying.Count)
							continue;

						PermissionNodeEntity pne = GetSummaryPermission(node.Key, arrCommonUserRolePlaying, parentPNE);

						node.Tag = pne;
						// In the by-Actions view the node only gets its type icon; its state is
						// shown on the location tree instead.
						UpdateActionTreeNode(node);

						if (node.Expanded)
							SetPermissionsForNodeChild(node);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Computes the role-derived state: with isAction the node is an action and the location is
		/// the selected one, otherwise the node is a location and the action is the selected one.
		/// The result is InheritedAllow or InheritedDisallow, and undefined becomes
		/// InheritedDisallow.
		/// </summary>
		private InheritState GetPermissionFromRole(UltraTreeNode node, bool isAction)
		{
			ArrayList arrCommonUserRolePlaying = new ArrayList();
			PermissionsCache permissionsCache = PermissionsCache.Instance;
			int locationID;
			string  currebtnod_ActionID, parentActionID = String.Empty;
			if (isAction)
			{
				currebtnod_ActionID = node.Key;
				if (null != node.Parent)
					parentActionID = node.Parent.Key;
				locationID = Convert.ToInt32(_explorerLocation.GetSelectedNode.Key);
			}
			else
			{
				locationID = Convert.ToInt32(node.Key);
				currebtnod_ActionID = _utActionTree.SelectedNodes[0].Key;
				if (null != _utActionTree.SelectedNodes[0].Parent)
					parentActionID = _utActionTree.SelectedNodes[0].Parent.Key;
			}

			// Entries for the location itself come from ReStoreOriginal, while the ancestor walk
			// below uses ReStore.
			permissionsCache.ReStoreOriginal(_curSelUser, locationID, currebtnod_ActionID, parentActionID, ref arrCommonUserRolePlaying);
			InheritState inheritState = InheritState.UnDefined;
			foreach (CommonUserRolePlayingEntity commonUserRolePlayingEntity in arrCommonUserRolePlaying)
			{
				if ((null != commonUserRolePlayingEntity) && (commonUserRolePlayingEntity.IsRolePlaying) && (commonUserRolePlayingEntity.LocationID == locationID))
				{
					InheritState iState_Tmp = commonUserRolePlayingEntity.IsRoleAccess ? InheritState.InheritedAllow : InheritState.InheritedDisallow;
					if (InheritState.UnDefined == inheritState)
						inheritState = iState_Tmp;
					if (InheritState.InheritedDisallow != iState_Tmp)
						continue;
					inheritState = iState_Tmp;
					break;
				}

				inheritState = InheritState.UnDefined;
				UltraTreeNode parentNode = _explorerLocationHidden.TreeControl.GetNodeByKey(isAction ? _explorerLocation.GetSelectedNode.Key : node.Key);
				if (null != parentNode)
					parentNode = parentNode.Parent;
				while (null != parentNode)
				{
					ArrayList rolePlaings = new ArrayList();
					int CurLocation = Convert.ToInt32(parentNode.Key);
					if (permissionsCache.ReStore(_curSelUser, CurLocation, currebtnod_ActionID, parentActionID, ref rolePlaings))
					{
						foreach (CommonUserRolePlayingEntity commonUserRolePlayingEntity1 in rolePlaings)
						{
							if ((null != commonUserRolePlayingEntity1) && (commonUserRolePlayingEntity1.IsRolePlaying) && (commonUserRolePlayingEntity1.LocationID == CurLocation))
							{
								InheritState iState_Tmp = commonUserRolePlayingEntity1.IsRoleAccess ? InheritState.InheritedAllow : InheritState.InheritedDisallow;
								if (InheritState.UnDefined == inheritState)
									inheritState = iState_Tmp;
								if (InheritState.InheritedDisallow == iState_Tmp)
								{
									inheritState = iState_Tmp;
									break;
								}
							}
						}
					}
					if (InheritState.UnDefined != inheritState)
						break;
					parentNode = parentNode.Parent;
				}
            
			}
			return (inheritState != InheritState.UnDefined) ? inheritState : InheritState.InheritedDisallow;
		}

		/// <summary>
		/// Resolves one action's permission at the selected location, in the same order as
		/// GetLocationState: user override here, user override on an ancestor, then role entries.
		/// The caller guarantees _array is not empty.
		/// </summary>
		private PermissionNodeEntity GetSummaryPermission(string _actionID, ArrayList _array, PermissionNodeEntity parent)
		{
			int currentLocation = Convert.ToInt32(_explorerLocation.GetSelectedNode.Key);
			InheritState inheritState = InheritState.UnDefined;
			CommonUserRolePlayingEntity placedRole = null;

			foreach (CommonUserRolePlayingEntity cursor in _array)
			{
				if ((null != cursor) && (null != cursor.IsUserAccess) && (cursor.LocationID == currentLocation))
				{
					inheritState = (bool)cursor.IsUserAccess ? InheritState.Allow : InheritState.Disallow;
					placedRole = cursor;
					break;
				}

				PermissionsCache permissionsCache = PermissionsCache.Instance;
				UltraTreeNode node = _explorerLocationHidden.TreeControl.GetNodeByKey(_explorerLocation.GetSelectedNode.Key);
				if (null != node)
					node = node.Parent;
				while (null != node)
				{
					ArrayList rolePlaings = new ArrayList();
					int locationID = Convert.ToInt32(node.Key);
					if (permissionsCache.ReStore(_curSelUser, locationID, _actionID, parent.Permission.GUID.ToString(), ref rolePlaings))
					{
						foreach (CommonUserRolePlayingEntity entity in rolePlaings)
						{
							if ((null != entity) && (null != entity.IsUserAccess) && (entity.LocationID == locationID))
							{
								inheritState = (bool)entity.IsUserAccess ? InheritState.InheritedAllow : InheritState.InheritedDisallow;
								placedRole = entity;
								break;
							}
						}
					}
					if (null != placedRole)
						break;
					
					node = node.Parent;
				}
			}

			if (InheritState.UnDefined == inheritState)
			{
				foreach (CommonUserRolePlayingEntity cursor in _array)
				{
					if ((null != cursor) && (cursor.IsRolePlaying) && (cursor.LocationID == currentLocation))
					{
						placedRole = cursor;
						InheritState iState_Tmp = cursor.IsRoleAccess ? InheritState.InheritedAllow : InheritState.InheritedDisallow;
						if (InheritState.UnDefined == inheritState)
							inheritState = iState_Tmp;
						if (InheritState.InheritedDisallow != iState_Tmp)
							continue;
						inheritState = iState_Tmp;
						break;
					}

					PermissionsCache permissionsCache = PermissionsCache.Instance;
					UltraTreeNode node = _explorerLocationHidden.TreeControl.GetNodeByKey(_explorerLocation.GetSelectedNode.Key);
					if (null != node)
						node = node.Parent;
					while (null != node)
					{
						ArrayList rolePlaings = new ArrayList();
						int locationID = Convert.ToInt32(node.Key);
						if (permissionsCache.ReStore(_curSelUser, locationID, _actionID, parent.Permission.GUID.ToString(), ref rolePlaings))
						{
							foreach (CommonUserRolePlayingEntity entity in rolePlaings)
							{
								if ((null != entity) && (entity.IsRolePlaying) && (entity.LocationID == locationID))
								{
									placedRole = cursor;
									InheritState iState_Tmp = entity.IsRoleAccess ? InheritState.InheritedAllow : InheritState.InheritedDisallow;
									if (InheritState.UnDefined == inheritState)
										inheritState = iState_Tmp;
									if (InheritState.InheritedDisallow == iState_Tmp)
									{
										inheritState = iState_Tmp;
										break;
									}
								}
							}
						}
						if (InheritState.UnDefined != inheritState)
							break;
						node = node.Parent;
					}
				}
			}
			
			// The resolved state travels with the PermissionEntity built from the entry that
			// decided it.
			if (InheritState.UnDefined != inheritState)
			{
				PermissionEntity pe = new PermissionEntity(placedRole.ActionID, placedRole.ActionName, placedRole.ActionType, placedRole.Actionable, placedRole.IsUserAccess);
				return new PermissionNodeEntity(parent, pe) { AccessState = inheritState };
			}
			
			// When nothing resolves, the first entry describes the action, and its user access is
			// kept only if it belongs to the selected location.
			CommonUserRolePlayingEntity cursorCUS = _array[0] as CommonUserRolePlayingEntity;
			object isUserAccess = null;
			if ((null != cursorCUS) && (null != cursorCUS.IsUserAccess) && (cursorCUS.LocationID == currentLocation))
				isUserAccess = cursorCUS.IsUserAccess;
			PermissionEntity pePerm = new PermissionEntity(cursorCUS.ActionID, cursorCUS.ActionName, cursorCUS.ActionType, cursorCUS.Actionable, isUserAccess);
			return new PermissionNodeEntity(parent, pePerm);
		}

		/// <summary>
		/// Needs a selected location, a user and the action tree. It redraws action nodes without
		/// state, then computes every location's icon for the selected action, and marks the form
		/// clean.
		/// </summary>
		private void LoadUserActionPermissions()
		{
			if (null == _explorerLocation.GetSelectedNode || null == _curSelUser || null == _actionRootNode)
				return;

			_utActionTree.BeginUpdate();
			try
			{
				UpdateActionNodes(_utActionTree.Nodes);
			}
			finally
			{
				_utActionTree.EndUpdate();
			}

			_explorerLocation.TreeControl.BeginUpdate();
			try
			{
				SetLocationPermissions(_explorerLocation.TreeControl.Nodes);
			}
			finally
			{
				_explorerLocation.TreeControl.EndUpdate();
			}
			OnChangePermissions(true);
		}

		/// <summary>
		/// Needs a selected location, a user and the action tree. Re-syncing the nodes resets their
		/// tags, so every expanded level is computed again from the cache; the form is then marked
		/// clean.
		/// </summary>
		private void LoadUserLocationPermissions()
		{
			if (null == _explorerLocation.GetSelectedNode || null == _curSelUser || null == _actionRootNode)
				return;
			
			LoadActionNode2Collection(_utActionTree.Nodes, _actionRootNode);
			PermissionEntity permissionEntity = new PermissionEntity(_actionRootNode.Action.GUID, _actionRootNode.Action.Name, _actionRootNode.Action.Type, _actionRootNode.Action.Actionable, false);
			PermissionNodeEntity permissinNodeEntity = new PermissionNodeEntity(null, permissionEntity);
			_utActionTree.Nodes[0].RootNode.Tag = permissinNodeEntity;
			_utActionTree.BeginUpdate();
			try
			{
				LoadPermissionTree(_utActionTree.Nodes[0].RootNode);
			}
			finally
			{
				_utActionTree.EndUpdate();
			}
			OnChangePermissions(true);
		}

		/// <summary>
		/// Descends only through expanded nodes; collapsed subtrees wait for AfterExpand. Nodes
		/// already filled by SetPermissionsForNodeChild's own recursion are skipped on the second
		/// visit by their tag.
		/// </summary>
		private void LoadPermissionTree(UltraTreeNode parentNode)
		{
			if (parentNode.Expanded)
				SetPermissionsForNodeChild(parentNode);
			foreach (UltraTreeNode node in parentNode.Nodes)
			{
				if (node.Expanded)
					LoadPermissionTree(node);
			}
		}
		
		private void UpdateActionNodes(TreeNodesCollection nodes)
		{
			foreach (UltraTreeNode node in nodes)
			{
				UpdateActionTreeNode(node);
				if (node.HasNodes)
					UpdateActionNodes(node.Nodes);
			}
		}
        
		/// <summary>
		/// Walks every location node, collapsed ones included, giving each its state icon for the
		/// selected action without writing to the cache.
		/// </summary>
		private void SetLocationPermissions(TreeNodesCollection nodes)
		{
			foreach (UltraTreeNode node in nodes)
			{
				UpdateLocationTreeNodeState(node, GetLocationState(node), false);
				if (node.HasNodes)
					SetLocationPermissions(node.Nodes);
			}
		}
        
		private void ClearLocationPermissions(TreeNodesCollection nodes)
		{
			foreach (UltraTreeNode node in nodes)
			{
				ClearPermissions(node);
				if (node.HasNodes)
					ClearLocationPermissions(node.Nodes);
			}
		}

		/// <summary>
		/// Removes a node's state icon and keeps its own icon, using the same one-or-two image rule
		/// as UpdateLocationTreeNodeState.
		/// </summary>
		private void ClearPermissions(UltraTreeNode treeNode)
		{
			Image image = null;
			if (1 == treeNode.LeftImages.Count)
				image = (Image)treeNode.LeftImages[0];
			else if (2 == treeNode.LeftImages.Count)
				image = (Image)treeNode.LeftImages[1];

			treeNode.LeftImages.Clear();

			if (null != image)
				treeNode.LeftImages.Add(image);
		}

		/// <summary>
		/// Callback the cache invokes to load entries for a user, a location and an action key. The
		/// key must parse as a Guid; on any exception it returns false and leaves _arr as it was.
		/// </summary>
		private bool PermissionNodeLoad(UserLocationEntity location, string _key, ref ArrayList _arr)
		{
			try
			{
				_arr = PermissionOperation.GetGeneralPermissionNode(location.User, new Guid(_key));
			}
			catch
			{
				return false;
			}
			return true;
		} 
		#endregion
	}
}
