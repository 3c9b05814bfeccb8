/*
 * Administers application users in an MDI form. The user rows are fetched from the server with
 * sp_SelectUsers into the shared ApplicationClient.dataset.SYS_users table, and the grid is bound
 * to a fresh copy of that table, so grid edits never touch the shared table. Every rebind fires
 * dgUsers_InitializeLayout, which captions, hides and locks columns, builds the lookup value lists
 * and, while "Show Active Only" is checked, deletes inactive rows from the copy. Buttons and
 * toolbar tools are enabled from permission signatures, and they open the account, reset, role and
 * permission screens. The only column users can change in place is Advance, which is unlocked by
 * the key and double-click handlers and saved one row per request by btnSave_Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using WirelessClient.CommonLibrary;
using WirelessClient.CommonLibrary.Permissions;
using wscommon;
using wscommon.UserAccessControl;
using System.IO;
using ClientLibraryLinker;
using MelreVex.Wireless.UIP;
using WirelessClient.NewProduct.ProductBulkUpdateScreens;
using ValnoLia.Documents.UI.Core;
using MelreVex.Wireless.Client;
using WW.Common.Data;
using MelreVex.Wireless.Client.PermissionsEngine;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Business2.Commissions;
using System.Globalization;
using ValnoLia.Documents.UI.Dictionaries;
using System.Text;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace WirelessClient.Manage.Admin.UserManagement
{
	/// <summary>
	/// Summary description for UserManager.
	/// </summary>
	public class UserManager : WirelessBaseForm
	{	
        /// <summary>
        /// Tracks the add button against its signature so CheckManagedItemsPermissions can set its
        /// Enabled state in one pass.
        /// </summary>
        ScreenFunctionPermissionManager sfpManager;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDeleteUser;
        private System.Windows.Forms.GroupBox gbxButtons;
        private Panel pnlBottom;
        private Panel pnlTop;
        private StatusBar sbrUsers;
        private System.Windows.Forms.Button btnResetPassword;
        private System.Windows.Forms.ImageList _ilToolBar;
        /// <summary>
        /// Always bound to a Copy() of the shared SYS_users table, never to the table itself; each
        /// new copy discards any unsaved Advance edits.
        /// </summary>
        internal Infragistics.Win.UltraWinGrid.UltraGrid dgUsers;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private Button btnSave;
        /// <summary>
        /// Read each time the grid layout initializes. When checked, inactive rows are removed from
        /// the grid's copy only, so unchecking it and rebinding brings them back.
        /// </summary>
        private CheckBox checkActiveOnly;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        //Define the unique signature for this function
        public const string signature_ModifyData = "M909A001S001F002";

        /// <summary>
        /// Counts the save responses still outstanding. btnSave_Click sets it to the number of
        /// modified rows, and onEditResponse decrements it once per reply.
        /// </summary>
        private int rowsCompleted = 0;

        /// <summary>
        /// Name of the user to select after the next reload. loadUsers sets it, and onLoadResponse
        /// reads it and then clears it.
        /// </summary>
        private string newUser = string.Empty;

		public UserManager(ApplicationClient applicationClient)
		{
			// The application client is stored and made the MDI parent before the permission
			// check, so isAccessAllowed can use it.
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;

            // The screen signature must be set before isAccessAllowed, since that call checks the
            // current Signature.
            Signature = "M909A001";
            // When access is not Permitted, the constructor stops here, before InitializeComponent
            // creates any control.
            if (this.isAccessAllowed() != Accessible.Permitted)
                return;

			InitializeComponent();

            // Built from the application's permission manager after the controls exist, because it
            // is handed the button itself.
            sfpManager = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            // The add button is enabled or disabled from the permission of its signature once
            // CheckManagedItemsPermissions runs.
            sfpManager.Add(new ItemSignature("M909A001S001F001"), btnAddUser, true);
            sfpManager.CheckManagedItemsPermissions();
            // The reset's signature has no ItemSignature form (its blocks are not M, A, S, F).
            btnResetPassword.Enabled = ApplicationClient.ItemPermission(PermissionManager.ResetPassword) == Accessible.Permitted;

            // Setting DataSource raises dgUsers_InitializeLayout, so the column layout and the
            // active-only filter are applied here for the first time.
            dgUsers.DataSource = ApplicationClient.dataset.SYS_users.Copy();
            // OnShown also runs when the grid's TabIndex changes, and it rebinds a fresh copy of
            // the shared table.
            dgUsers.TabIndexChanged += new EventHandler(OnShown);
            if (!PermissionManager.IsModificationAllowed())
                btnModify.Enabled = false;

            // These three columns are hidden only here, after the first bind;
            // dgUsers_InitializeLayout does not hide them.
            dgUsers.DisplayLayout.Bands[0].Columns["ExternalPOSId"].Hidden = true;
            dgUsers.DisplayLayout.Bands[0].Columns["ExternalPOSSyncStatusId"].Hidden = true;
            dgUsers.DisplayLayout.Bands[0].Columns["ExternalPOSSyncError"].Hidden = true;
        }

        // static method for check modify permission
        public static bool CanModify()
        {
            // Static wrapper used by the double-click and Enter-key handlers before they open the
            // modify screen.
            return PermissionManager.IsModificationAllowed();
        }

		// standard on-dispose proceadure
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

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManager));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(28202516);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarRoleManager");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarUserRoleStoresManager");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarUserPermissionsManager");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetValue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetAllPassword");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarRoleManager");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarUserRoleStoresManager");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarUserPermissionsManager");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetValue");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ultraPopupMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetValue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetAllPassword");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnResetPassword = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDeleteUser = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.checkActiveOnly = new System.Windows.Forms.CheckBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.dgUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.sbrUsers = new System.Windows.Forms.StatusBar();
            this._ilToolBar = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.gbxButtons.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsers)).BeginInit();
            this.sbrUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.btnSave);
            this.gbxButtons.Controls.Add(this.btnResetPassword);
            this.gbxButtons.Controls.Add(this.btnCancel);
            this.gbxButtons.Controls.Add(this.btnDeleteUser);
            this.gbxButtons.Controls.Add(this.btnModify);
            this.gbxButtons.Controls.Add(this.btnAddUser);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 0);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(884, 48);
            this.gbxButtons.TabIndex = 1;
            this.gbxButtons.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Enabled = false;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(278, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 24);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnResetPassword
            // 
            this.btnResetPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnResetPassword.Image = ((System.Drawing.Image)(resources.GetObject("btnResetPassword.Image")));
            this.btnResetPassword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResetPassword.Location = new System.Drawing.Point(638, 16);
            this.btnResetPassword.Name = "btnResetPassword";
            this.btnResetPassword.Size = new System.Drawing.Size(136, 24);
            this.btnResetPassword.TabIndex = 4;
            this.btnResetPassword.Text = "Reset Password";
            this.btnResetPassword.Click += new System.EventHandler(this.btnResetPassword_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(782, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDeleteUser
            // 
            this.btnDeleteUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDeleteUser.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteUser.Image")));
            this.btnDeleteUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteUser.Location = new System.Drawing.Point(278, 16);
            this.btnDeleteUser.Name = "btnDeleteUser";
            this.btnDeleteUser.Size = new System.Drawing.Size(104, 24);
            this.btnDeleteUser.TabIndex = 2;
            this.btnDeleteUser.Text = "Delete User";
            this.btnDeleteUser.Visible = false;
            this.btnDeleteUser.Click += new System.EventHandler(this.btnDeleteUser_Click);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModify.Location = new System.Drawing.Point(518, 16);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(112, 24);
            this.btnModify.TabIndex = 0;
            this.btnModify.Text = "Modify User";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnAddUser
            // 
            this.btnAddUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddUser.Image = ((System.Drawing.Image)(resources.GetObject("btnAddUser.Image")));
            this.btnAddUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddUser.Location = new System.Drawing.Point(390, 16);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(120, 24);
            this.btnAddUser.TabIndex = 1;
            this.btnAddUser.Text = "Create User";
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // checkActiveOnly
            // 
            this.checkActiveOnly.AutoSize = true;
            this.checkActiveOnly.Checked = true;
            this.checkActiveOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkActiveOnly.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkActiveOnly.Location = new System.Drawing.Point(774, 0);
            this.checkActiveOnly.Name = "checkActiveOnly";
            this.checkActiveOnly.Size = new System.Drawing.Size(110, 29);
            this.checkActiveOnly.TabIndex = 5;
            this.checkActiveOnly.Text = "Show Active Only";
            this.checkActiveOnly.UseVisualStyleBackColor = true;
            this.checkActiveOnly.CheckedChanged += new System.EventHandler(this.checkActiveOnly_CheckedChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.gbxButtons);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 288);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(884, 48);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.dgUsers);
            this.pnlTop.Controls.Add(this.sbrUsers);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 25);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(884, 263);
            this.pnlTop.TabIndex = 4;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.dgUsers, "ultraPopupMenu");
            // 
            // dgUsers
            // 
            this.dgUsers.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgUsers.DisplayLayout.Appearance = appearance1;
            this.dgUsers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlignAsString = "Left";
            this.dgUsers.DisplayLayout.CaptionAppearance = appearance2;
            this.dgUsers.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgUsers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgUsers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgUsers.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgUsers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.dgUsers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance3.BackColor = System.Drawing.Color.Gainsboro;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.dgUsers.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.dgUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgUsers.DisplayLayout.Override.NullText = "";
            appearance4.BackColor = System.Drawing.Color.AliceBlue;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgUsers.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Ivory;
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgUsers.DisplayLayout.Override.RowAppearance = appearance5;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.dgUsers.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.dgUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgUsers.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance7.BackColor = System.Drawing.Color.LightSlateGray;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgUsers.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.dgUsers.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgUsers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgUsers.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook2.Appearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.ForeColor = System.Drawing.Color.Black;
            scrollBarLook2.ButtonAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance14.ForeColor = System.Drawing.Color.White;
            scrollBarLook2.ThumbAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.ForeColor = System.Drawing.Color.White;
            scrollBarLook2.TrackAppearance = appearance15;
            this.dgUsers.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.dgUsers.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList1.Appearance = appearance17;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.Appearance = appearance22;
            valueListItem1.DataValue = "Y";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.dgUsers.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2});
            this.dgUsers.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgUsers.Location = new System.Drawing.Point(0, 0);
            this.dgUsers.Name = "dgUsers";
            this.dgUsers.Size = new System.Drawing.Size(884, 234);
            this.dgUsers.TabIndex = 4;
            this.dgUsers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgUsers_InitializeLayout);
            this.dgUsers.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dgUsers_AfterRowUpdate);
            this.dgUsers.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgUsers_AfterSelectChange);
            this.dgUsers.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.dgUsers_BeforeCellDeactivate);
            this.dgUsers.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgUsers_BeforeRowsDeleted);
            this.dgUsers.Click += new System.EventHandler(this.dgUsers_Click);
            this.dgUsers.DoubleClick += new System.EventHandler(this.dgUsers_DoubleClick);
            this.dgUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgUsers_KeyDown);
            this.dgUsers.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgUsers_PreviewKeyDown);
            // 
            // sbrUsers
            // 
            this.sbrUsers.Controls.Add(this.checkActiveOnly);
            this.sbrUsers.Location = new System.Drawing.Point(0, 234);
            this.sbrUsers.Name = "sbrUsers";
            this.sbrUsers.Size = new System.Drawing.Size(884, 29);
            this.sbrUsers.SizingGrip = false;
            this.sbrUsers.TabIndex = 1;
            // 
            // _ilToolBar
            // 
            this._ilToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._ilToolBar.ImageSize = new System.Drawing.Size(16, 16);
            this._ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(WirelessClient.WirelessBaseForm);
            this.ultraToolbarsManager1.ImageListSmall = this._ilToolBar;
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.MiniToolbar.ToolRowCount = 3;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool17,
            buttonTool18,
            buttonTool19});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.Color.WhiteSmoke;
            ultraToolbar2.Settings.Appearance = appearance9;
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar2.Text = "toolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance28.Image = 0;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            buttonTool4.SharedPropsInternal.Caption = "Role Manager";
            appearance29.Image = 1;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool5.SharedPropsInternal.Caption = "Role Assignment Manager";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance30.Image = 2;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool6.SharedPropsInternal.Caption = "User Overwrites Manager";
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool7.SharedPropsInternal.Caption = "Set Value";
            buttonTool7.SharedPropsInternal.Enabled = false;
            popupMenuTool1.SharedPropsInternal.Caption = "ultraPopupMenu";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8});
            buttonTool9.SharedPropsInternal.Caption = "Export";
            appearance31.Image = global::WirelessClient.Properties.Resources.ResetPassword;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonTool10.SharedPropsInternal.Caption = "Force change password";
            buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            popupMenuTool1,
            buttonTool9,
            buttonTool10});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 311);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(884, 25);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 311);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(884, 25);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 336);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(884, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // UserManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(884, 336);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(632, 298);
            this.Name = "UserManager";
            this.Text = "User Administrator";
            this.Load += new System.EventHandler(this.UserManager_Load);
            this.Shown += new System.EventHandler(this.OnShown);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.gbxButtons.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgUsers)).EndInit();
            this.sbrUsers.ResumeLayout(false);
            this.sbrUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Closes the form by disposing it, which also disposes the designer components.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Dispose(true);
        }

        /// <summary>
        /// Runs after the constructor has bound the grid, and immediately starts a reload from the
        /// server.
        /// </summary>
        private void UserManager_Load(object sender, System.EventArgs e)
        {
            // The three icons must be added in this order: the toolbar appearances in
            // InitializeComponent use image indexes 0, 1 and 2 for the role, role-store and
            // permission tools.
            _ilToolBar.Images.Add(MelreVex.Wireless.Client.Config.Pictograms.GetPictogram("rolepermission") as Icon);
            _ilToolBar.Images.Add(MelreVex.Wireless.Client.Config.Pictograms.GetPictogram("userrolestore") as Icon);
            _ilToolBar.Images.Add(MelreVex.Wireless.Client.Config.Pictograms.GetPictogram("userpermission") as Icon);
            // An empty name means that, once the response arrives, onLoadResponse selects the
            // first row.
            loadUsers("");

            if (ApplicationClient.ItemPermission("M909A001F001") != Accessible.Permitted)
                ultraToolbarsManager1.Toolbars[0].Tools["ResetAllPassword"].SharedProps.Enabled = false;          

            if (ApplicationClient.ItemPermission("M909A002S001") != Accessible.Permitted)
                ultraToolbarsManager1.Toolbars[0].Tools["toolbarRoleManager"].SharedProps.Enabled = false;

            if (ApplicationClient.ItemPermission("M909A002S002") != Accessible.Permitted)
                ultraToolbarsManager1.Toolbars[0].Tools["toolbarUserRoleStoresManager"].SharedProps.Enabled = false;

            if (ApplicationClient.ItemPermission("M909A002S003") != Accessible.Permitted)
                ultraToolbarsManager1.Toolbars[0].Tools["toolbarUserPermissionsManager"].SharedProps.Enabled = false;

            // The permissions tool is also disabled for anyone other than
            // ApplicationConstants.SUPER_USER whenever AuthenticationMode equals 2. The account
            // name is upper-cased before the comparison.
            if (!WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName.ToUpper().Equals(ApplicationConstants.SUPER_USER) && 2 == WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationMode)
                ultraToolbarsManager1.Toolbars[0].Tools["toolbarUserPermissionsManager"].SharedProps.Enabled = false;

            btnSave.Image = ImageHelper.GetImage32("Save").ToBitmap();
            ImageHelper.SetToolbarItemImage(ultraToolbarsManager1, "SetValue", "SetValue");
            ImageHelper.SetToolbarItemImage(ultraToolbarsManager1, "Export", "Export");
        }

        /// <summary>
        /// Loads asynchronously: the request is sent here and the grid is refreshed later in
        /// onLoadResponse. Pass a user name to have that row selected once the data arrives.
        /// </summary>
        public void loadUsers(string _newUser)
        {
            this.newUser = _newUser;

            RequestMessage loadDataMessage = new RequestMessage("sp_execute", "sp_SelectUsers");
            loadDataMessage.addParameter("CurrentUserName", ApplicationClient.GetCurrentLoggedUser());
            loadDataMessage.addParameter("OnlyAvailableLocations", 1L);
            // Names the returned table SYS_users so the merge in onLoadResponse fills the matching
            // table of the application dataset.
            loadDataMessage.addReturnTable("SYS_users");
            SendRequest(new onResponseFunctionPointer(onLoadResponse), loadDataMessage.ToString());
        }

        /// <summary>
        /// Callback for loadUsers. It replaces the shared SYS_users content, rebinds the grid and
        /// then chooses which row to activate.
        /// </summary>
        public void onLoadResponse(string response)
        {
            // On a failed response the data is left untouched, but the row selection below still
            // runs against the current grid.
            if (TryResponse(response))
            {
                try
                {
                    // Cleared first so the merge below does not keep rows that the server no
                    // longer returns.
                    ApplicationClient.dataset.SYS_users.Clear();

                    ResponseMessage usersMessage = ResponseMessage.RestoreObject(response);
                    using ( DataSet ds = new DataSet() )
                    {
                        ds.ReadXml(new StringReader( usersMessage.Data ));
                        // Merges the parsed tables into the application dataset by table name,
                        // filling SYS_users.
                        CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, ds);
                    }
                    // Marks the merged rows Unchanged, so the copies handed to the grid report
                    // only the user's later edits as Modified.
                    ApplicationClient.dataset.SYS_users.AcceptChanges();

                    SetGridData(); 
                }
                catch
                { }
            }
            if (!string.IsNullOrWhiteSpace(this.newUser))
            {
                foreach (UltraGridRow row in dgUsers.Rows)
                {
                    object username = row.Cells["username"].Value;
                    // string.Equals(object) matches only when the cell holds a string with exactly
                    // the same characters, so the comparison is case-sensitive.
                    if (this.newUser.Equals(username))
                    {
                        row.Activated = true;
                        row.Selected = true;
                        break;
                    }
                }
                // Cleared so that a later reload without a name falls back to selecting the first
                // row.
                this.newUser = string.Empty;
            }
            else
            {
                if (dgUsers.Rows.Count > 0)
                {
                    dgUsers.Rows[0].Activated = true;
                    dgUsers.Rows[0].Selected = true;
                }

            }


        }

        /// <summary>
        /// Opens the reset screen, non-modally, for the first selected row's username.
        /// </summary>
        private void btnResetPassword_Click(object sender, System.EventArgs e)
        {
            // Row selection is filled in by dgUsers_Click and dgUsers_DoubleClick when a cell
            // outside Advance is chosen.
            if (dgUsers.Selected.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectRow), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // get the selected row
                string username = (string)dgUsers.Selected.Rows[0].Cells["username"].Value;

                ResetPassword resetPasswordForm = new ResetPassword(applicationClient, username);
                resetPasswordForm.Visible = true;
            }
        }

        /// <summary>
        /// Opens the account screen in create mode. This form is passed in, and loadUsers is public
        /// and accepts a user name to select after a reload.
        /// </summary>
        private void btnAddUser_Click(object sender, System.EventArgs e)
        {
            UserAccountScreen f = new UserAccountScreen(this);
            f.Visible = true;
        }

        private void btnModify_Click(object sender, System.EventArgs e)
        {
            ModifyData();
        }

        /// <summary>
        /// Shared by the Modify button, double-click and the Enter key. It opens a non-modal
        /// account screen for the first selected grid row.
        /// </summary>
        private void ModifyData()
        {
            if (dgUsers.Selected.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectRow), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                UserAccountScreen f = new UserAccountScreen(this, dgUsers.Selected.Rows[0]);
                f.Visible = true; // non-modal
            }
        }

        /// <summary>
        /// The button starts hidden in the designer, so this handler runs only if something makes
        /// it visible.
        /// </summary>
        private void btnDeleteUser_Click(object sender, System.EventArgs e)
        {
            string username = Convert.ToString(dgUsers.Selected.Rows[0].Cells["username"].Value);

            if (dgUsers.Selected.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectRow), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.ConfirmDeletion, username)), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // The signed-in user cannot be deleted; the name is compared case-sensitively with the
            // communication manager's UserName.
            if (username.Equals(this.applicationClient.cltCommunicationManager.UserName))
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.CannotDeleteLoggedInUser), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            RequestMessage requestMessage = new RequestMessage("sp_execute", "spUserDelete");
            requestMessage.addParameter("username", username);

            // The button stays disabled while the delete request is pending, and onDeleteResponse
            // enables it again.
            if (this.SendRequest(new onResponseFunctionPointer(onDeleteResponse), requestMessage.ToString()))
            {
                this.btnDeleteUser.Enabled = false;
            }

        }

        /// <summary>
        /// Re-enables the delete button whether or not the request succeeded.
        /// </summary>
        private void onDeleteResponse(string response)
        {
            this.btnDeleteUser.Enabled = true;

            if (TryResponse(response))
            {
                try
                {
                    // On success the selected grid row is only marked inactive; it is not removed
                    // and no reload is done.
                    this.dgUsers.Selected.Rows[0].Cells["Active"].Value = false;

                    // The status-bar count is taken from the shared table's default view, not from
                    // the grid's filtered copy.
                    this.sbrUsers.Text = string.Format("{0}: {1}", GetLocalizedString("Records"), ApplicationClient.dataset.SYS_users.DefaultView.Count);
                }
                catch (Exception e)
                {
                    // A failure while updating the row or the status bar is logged, not shown to
                    // the user.
                    ApplicationClient.WriteExceptionToLog(e);
                }
            }
        }

        /// <summary>
        /// Raised on every bind (constructor, SetGridData, OnShown), so everything below is redone
        /// each time the data source changes.
        /// </summary>
        private void dgUsers_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["swipecarddata"].Hidden = true;
            e.Layout.Bands[0].Columns["userpassword"].Hidden = true;

            e.Layout.Bands[0].Columns["username"].Header.Caption = "User Login";
            e.Layout.Bands[0].Columns["username"].Width = 120;
            // Every visible column except Advance is made read-only, so Advance is the only value
            // that can reach btnSave_Click.
            e.Layout.Bands[0].Columns["username"].CellActivation = Activation.NoEdit;

            e.Layout.Bands[0].Columns["ID"].Header.Caption = "User ID";
            e.Layout.Bands[0].Columns["ID"].CellActivation = Activation.NoEdit;

            e.Layout.Bands[0].Columns["fullname"].Header.Caption = "Full User Name";
            e.Layout.Bands[0].Columns["fullname"].Width = 120;
            e.Layout.Bands[0].Columns["fullname"].CellActivation = Activation.NoEdit;

            e.Layout.Bands[0].Columns["role"].Header.Caption = "Title";
            e.Layout.Bands[0].Columns["role"].Width = 120;
            e.Layout.Bands[0].Columns["role"].CellActivation = Activation.NoEdit;

            e.Layout.Bands[0].Columns["default_store_id"].Header.Caption = "Default Store";

            e.Layout.Bands[0].Columns["default_store_id"].Width = 120;
            e.Layout.Bands[0].Columns["default_store_id"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["default_store_id"].CellActivation = Activation.NoEdit;

            e.Layout.Bands[0].Columns["Active"].Header.Caption = "Active";
            e.Layout.Bands[0].Columns["Active"].Width = 100;
            e.Layout.Bands[0].Columns["Active"].Style = ColumnStyle.CheckBox;
            e.Layout.Bands[0].Columns["Active"].CellActivation = Activation.NoEdit;

            e.Layout.Bands[0].Columns["ID_GUID"].Hidden = true;
            e.Layout.Bands[0].Columns["SaleCommissionProfileID"].Header.Caption = "Sale Commission Profiler";
            e.Layout.Bands[0].Columns["SaleCommissionProfileID"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["SaleCommissionProfileID"].CellActivation = Activation.NoEdit;

            e.Layout.Bands[0].Columns["home_store_id"].Header.Caption = "Home Store";
            e.Layout.Bands[0].Columns["home_store_id"].Width = 120;
            e.Layout.Bands[0].Columns["home_store_id"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["home_store_id"].CellActivation = Activation.NoEdit;            

            e.Layout.Bands[0].Columns["BusinessGroupID"].Header.Caption = "Business Group";
            e.Layout.Bands[0].Columns["BusinessGroupID"].Width = 120;
            e.Layout.Bands[0].Columns["BusinessGroupID"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["BusinessGroupID"].CellActivation = Activation.NoEdit;
            // Places Business Group directly after the Title (role) column in the visible order.
            e.Layout.Bands[0].Columns["BusinessGroupID"].Header.VisiblePosition = e.Layout.Bands[0].Columns["role"].Header.VisiblePosition + 1;
            e.Layout.Bands[0].Columns["Coup_DiscountsUsersGroupID"].Hidden = true;
            e.Layout.Bands[0].Columns["TMOPOSOperatorID"].Hidden = true;
            e.Layout.Bands[0].Columns["TMODealerCode"].Hidden = true;
            // Business-group ids are shown by name through a value list built from the Id and Name
            // columns.
            DataTable dt = Projects32Linker.GetBusinessGroups();
            ValueList vl = new ValueList();
            foreach (DataRow dr in dt.Rows)
            {
                ValueListItem item = new ValueListItem();
                item.DataValue = Convert.ToInt32(dr["Id"]);
                item.DisplayText = Convert.ToString(dr["Name"]);
                vl.ValueListItems.Add(item);
            }
            // The extra DBNull item gives empty values a display text instead of a blank cell.
            vl.ValueListItems.Add(DBNull.Value, ValueListHelper.NullElement.NullValue.DisplayName);
            e.Layout.Bands[0].Columns["BusinessGroupID"].ValueList = vl;

            e.Layout.Bands[0].Columns["EmploymentStatus"].Hidden = true;
            e.Layout.Bands[0].Columns["NormalHours"].Hidden = true;
            e.Layout.Bands[0].Columns["OvertimeHours"].Hidden = true;
            e.Layout.Bands[0].Columns["AdditionalHours"].Hidden = true;
            e.Layout.Bands[0].Columns["VocationDays"].Hidden = true;
            e.Layout.Bands[0].Columns["VocationDaysPaid"].Hidden = true;
            e.Layout.Bands[0].Columns["SickDays"].Hidden = true;
            e.Layout.Bands[0].Columns["SickDaysPaid"].Hidden = true;
            e.Layout.Bands[0].Columns["PersonalDays"].Hidden = true;
            e.Layout.Bands[0].Columns["PersonalDaysPaid"].Hidden = true;
            e.Layout.Bands[0].Columns["RegularRate"].Hidden = true;
            e.Layout.Bands[0].Columns["OvertimeRate"].Hidden = true;
            e.Layout.Bands[0].Columns["AvailableStores"].Hidden = true;
            e.Layout.Bands[0].Columns["EmployeedSince"].Hidden = true;
            e.Layout.Bands[0].Columns["FirstName"].Hidden = true;
            e.Layout.Bands[0].Columns["LastName"].Hidden = true;
            e.Layout.Bands[0].Columns["UserMI"].Hidden = true;
            e.Layout.Bands[0].Columns["UserSSN"].Hidden = true;
            e.Layout.Bands[0].Columns["UserDOB"].Hidden = true;
            e.Layout.Bands[0].Columns["Gender"].Hidden = true;
            e.Layout.Bands[0].Columns["DrLicenseNum"].Hidden = true;
            e.Layout.Bands[0].Columns["DrLicenseState"].Hidden = true;
            e.Layout.Bands[0].Columns["Address1"].Hidden = true;
            e.Layout.Bands[0].Columns["Address2"].Hidden = true;
            e.Layout.Bands[0].Columns["Zip"].Hidden = true;
            e.Layout.Bands[0].Columns["City"].Hidden = true;
            e.Layout.Bands[0].Columns["State"].Hidden = true;
            e.Layout.Bands[0].Columns["HomePhone"].Hidden = true;
            e.Layout.Bands[0].Columns["AdditionalPhone"].Hidden = true;
            e.Layout.Bands[0].Columns["email"].Hidden = true;
            // default_store_id is captioned and sized earlier but hidden here, so only Home Store
            // shows a store name.
            e.Layout.Bands[0].Columns["default_store_id"].Hidden = true;
            e.Layout.Bands[0].Columns["LanguageID"].Hidden = true;

            ValueList vlSaleCommissionProfile = new ValueList();
            // Commission profiles are listed by their "Identity" value, with no extra element
            // added; the DBNull item follows.
            ValueListHelper.FillValueListItemsCollection(vlSaleCommissionProfile.ValueListItems, SaleCommissionProfiler.GetAll(), ValueListHelper.AdditionalElementType.None, "Identity");
            vlSaleCommissionProfile.ValueListItems.Add(DBNull.Value, ValueListHelper.NullElement.NullValue.DisplayName);
            e.Layout.Bands[0].Columns["SaleCommissionProfileID"].ValueList = vlSaleCommissionProfile;

            // Reuses the first designer value list, which already holds a "Y" item, and appends
            // one item per location on every layout pass.
            ValueList vlStoresRegisters = dgUsers.DisplayLayout.ValueLists[0];
            List<DictionaryItem> clientLocationList = ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetLocationsListSimple();
            foreach ( DictionaryItem item in clientLocationList )
            {
                ValueListItem newElement = new ValueListItem();
                newElement.DataValue = Convert.ToInt32(item.ID);
                newElement.DisplayText = Convert.ToString(item.Name);
                vlStoresRegisters.ValueListItems.Add(newElement);
            }

            dgUsers.DisplayLayout.ValueLists.Add(vlStoresRegisters);
            // Both store columns resolve ids through the same first value list.
            e.Layout.Bands[0].Columns["default_store_id"].ValueList = dgUsers.DisplayLayout.ValueLists[0];
            e.Layout.Bands[0].Columns["home_store_id"].ValueList = dgUsers.DisplayLayout.ValueLists[0];

            // Advance starts locked. Key and double-click handlers switch its column to AllowEdit,
            // and dgUsers_BeforeCellDeactivate locks it again.
            e.Layout.Bands[0].Columns["Advance"].CellActivation = Activation.NoEdit;
            e.Layout.Bands[0].Columns["Advance"].CellClickAction = CellClickAction.Edit;
            e.Layout.Bands[0].Columns["Advance"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            // The mask allows up to nine integer digits and two fraction digits.
            e.Layout.Bands[0].Columns["Advance"].MaskInput = "{currency:9.2}";
            // Runs after binding, so the deletions affect only the grid's copy of the table.
            if (checkActiveOnly.Checked)
            {
                RemoveInActiveRows();
            }
            // The count is taken after any removal; for example, 40 users of whom 5 are inactive
            // show 35 while the box is checked.
            this.sbrUsers.Text = string.Format("{0}: {1}", GetLocalizedString("Records"), dgUsers.Rows.Count);
        }

        /// <summary>
        /// Outside Advance it blocks the Delete key and makes Enter or Tab leave edit mode. In
        /// Advance, Enter or Tab moves down to the next row's cell and starts editing it.
        /// </summary>
        private void dgUsers_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgUsers.ActiveCell == null || dgUsers.ActiveCell.Column.Key != "Advance")
            {
                // Swallowing Delete keeps the key from deleting grid rows.
                if (e.KeyCode == Keys.Delete)
                    e.Handled = true;
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    dgUsers.PerformAction(UltraGridAction.ExitEditMode);
                    e.Handled = true;
                }
            }

            if (dgUsers.ActiveCell != null && dgUsers.ActiveCell.Column.Key == "Advance")
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // On the last row nothing is done and the key is left unhandled.
                    if (dgUsers.ActiveCell.Row.Index != dgUsers.Rows.Count - 1)
                    {
                        dgUsers.PerformAction(UltraGridAction.BelowCell);
                        // DoEvents lets the grid finish moving to the cell below before the column
                        // is unlocked and edit mode begins.
                        Application.DoEvents();
                        dgUsers.ActiveCell.Column.CellActivation = Activation.AllowEdit;
                        Application.DoEvents();
                        dgUsers.PerformAction(UltraGridAction.EnterEditMode);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking an Advance cell starts editing it. Anywhere else, the handler selects
        /// the clicked cell's row and opens the modify screen when modification is allowed.
        /// </summary>
        private void dgUsers_DoubleClick(object sender, EventArgs e)
        {
            if (dgUsers.ActiveCell != null && dgUsers.ActiveCell.Column.Key == "Advance")
            {
                dgUsers.ActiveCell.Column.CellActivation = Activation.AllowEdit;
                Application.DoEvents();
                dgUsers.PerformAction(UltraGridAction.EnterEditMode);
                return;

            }

            if (dgUsers.Selected.Rows.Count == 0 && dgUsers.Selected.Cells.Count != 0)
            {
                // Makes sure ModifyData finds a selected row when only a cell was selected.
                dgUsers.Selected.Cells[0].Row.Selected = true;
            }

            if (UIHelperFunctions.isUltraGridRowClicked(dgUsers) && UserManager.CanModify())
            {
                this.ModifyData();
            }
        }

        private void dgUsers_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Silences the grid's confirmation so RemoveInActiveRows can delete rows without
            // prompting.
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Dispatches the toolbar and context-menu tools by key. The role, role-store and
        /// permission screens open as non-modal children of the main form.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "toolbarRoleManager":
                    new RolePermissionManager() { MdiParent = ApplicationClient.ApplicationMainForm }.Show();
                    break;


                case "ResetAllPassword":

                    if (MessageBox.Show(this, "All users will be forced to change their passwords!", ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                        == DialogResult.OK)
                    {
                        // Both values stay 0 when a parameter row is missing, in which case the
                        // timestamp is simply one day before now.
                        int passwordWarning = 0;
                        int passwordValidity = 0;

                        // The request text names the parameter table joined to its scope data and
                        // filters to the two password settings.
                        string sSql = @"[dbo].[csParameters] cs
                        INNER JOIN csScope2ParameterData csd ON csd.ParameterID_GUID = cs.ID_GUID
                        where ParameterName IN('Administration.PasswordWarning', 'Administration.PasswordValidity')";

                        RequestMessage msg = new RequestMessage("select", sSql);
                        try
                        {
                            // Sent synchronously. A non-zero status ends the handler silently, and
                            // any exception in the block below is ignored.
                            var response = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(msg.ToString(), null));
                            if (response.Status != 0)
                            {
                                return;
                            }

                            DataSet dts = new DataSet();
                            dts.ReadXml(new StringReader(response.Data));

                            foreach (DataRow Rows in dts.Tables[0].Rows)
                            {
                                if (Rows["ParameterName"].ToString() == "Administration.PasswordWarning")
                                {
                                    passwordWarning = Convert.ToInt32(Rows["ParameterValue"].ToString());
                                }
                                if (Rows["ParameterName"].ToString() == "Administration.PasswordValidity")
                                {
                                    passwordValidity = Convert.ToInt32(Rows["ParameterValue"].ToString());
                                }

                            }

                            // Timestamp = now + warning − validity − 1 days. For example, warning
                            // 7 and validity 90 give 84 days before now.
                            DateTime tempDate = DateTime.Now;
                            tempDate = tempDate.AddDays(passwordWarning);
                            tempDate = tempDate.AddDays(-1 * passwordValidity);
                            DateTime setupDateTime = tempDate.AddDays(-1);

                            // The computed timestamp is sent through
                            // security.spSet_SetupPasswordTS, and its response is not checked.
                            msg = new RequestMessage("sp_execute", "security.spSet_SetupPasswordTS");
                            msg.addParameter("SetupPasswordTS", setupDateTime);
                            TransportFacade.CallSendToServer(msg.ToString(), null);

                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;

                case "toolbarUserRoleStoresManager":
                    // Both per-user tools need a selected row; without one the click is ignored.
                    if (dgUsers.Selected.Rows.Count == 0)
                        return;
                    new UserRoleStoreManager(dgUsers.Selected.Rows[0].Cells["username"].Value.ToString(), checkActiveOnly.Checked) { MdiParent = ApplicationClient.ApplicationMainForm }.Show();
                    break;

                case "toolbarUserPermissionsManager":
                    if (dgUsers.Selected.Rows.Count == 0)
                        return;
                    new UserPermissionManager(dgUsers.Selected.Rows[0].Cells["username"].Value.ToString(), checkActiveOnly.Checked) { MdiParent = ApplicationClient.ApplicationMainForm }.Show();
                    break;
                case "SetValue":
                    // The dialog calls OnSetValueOKPressed when its OK button is pressed and is
                    // shown through DoModal.
                    UserManagerSetValue f = new UserManagerSetValue(new System.EventHandler(this.OnSetValueOKPressed));
                    f.MdiParent = ApplicationClient.ApplicationMainForm;
                    DoModal(f);
                    break;
                case "Export":
                    new GridHelper(dgUsers).Export("UserAdministrator");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enter outside Advance opens the modify screen. Enter on Advance is routed to
        /// dgUsers_KeyDown to move down a row, and any other key except Tab unlocks the cell and
        /// starts editing so typing goes straight into it.
        /// </summary>
        private void dgUsers_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((dgUsers.ActiveCell) == null || dgUsers.ActiveCell.Column.Key != "Advance")
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (UserManager.CanModify())
                    {
                        this.ModifyData();
                    }
                }
            }

            if ((dgUsers.ActiveCell != null) && dgUsers.ActiveCell.Column.Key == "Advance" && e.KeyCode == Keys.Return)
            {
                // Invoke from the UI thread runs dgUsers_KeyDown synchronously with a fresh Return
                // key event.
                KeyEventHandler evnt = new KeyEventHandler(dgUsers_KeyDown);
                this.Invoke(evnt, new object[] {
                    sender,
                    new KeyEventArgs(Keys.Return)});
            }

            if (dgUsers.ActiveCell != null && dgUsers.ActiveCell.Column.Key == "Advance" && e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab)
            {
                dgUsers.ActiveCell.Column.CellActivation = Activation.AllowEdit;
                dgUsers.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Clicking a cell outside Advance selects its whole row for the row-based buttons, while
        /// Advance cells stay cell-selected so Set Value can act on them.
        /// </summary>
        private void dgUsers_Click(object sender, EventArgs e)
        {
            if (dgUsers.Selected.Cells.Count != 0 && dgUsers.Selected.Cells[0].Column.Key != "Advance")
            {
                dgUsers.Selected.Cells[0].Row.Selected = true;
            }
        }

        /// <summary>
        /// Any committed row change, including the row.Update calls in OnSetValueOKPressed, enables
        /// Save.
        /// </summary>
        private void dgUsers_AfterRowUpdate(object sender, RowEventArgs e)
        {
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Sends one update per Modified row of the grid's copy, carrying only the Advance column.
        /// Rows deleted by the active-only filter are in the Deleted state and are not included.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Must be set before any request is sent, since onEditResponse counts it down to
                // zero.
                rowsCompleted = ((DataTable)dgUsers.DataSource).GetChanges(DataRowState.Modified).Rows.Count;
                foreach (DataRow row in ((DataTable)dgUsers.DataSource).GetChanges(DataRowState.Modified).Rows)
                {
                    UpdateMessage request = new UpdateMessage("Sys_Users");
                    if (row["Advance"] == null || DBNull.Value == row["Advance"])
                    {
                        request.setParameter("Advance", DBNull.Value);
                    }
                    else
                    {
                        // en-US formatting always writes a dot as the decimal separator; for
                        // example, 1234.5 is sent as "1234.5" whatever the local culture.
                        request.setParameter("Advance", Convert.ToDecimal(row["Advance"]).ToString(new CultureInfo("en-US")));
                    }
                    // Single quotes in the name are doubled, so O'Neil becomes 'O''Neil' in the
                    // where clause.
                    request.Where = string.Format("username = '{0}'", ((string)row["username"]).Replace("'", "''"));
                    SendRequest(new onResponseFunctionPointer(onEditResponse), request.ToString());
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        public void onResetAllPasswordsResponse(string response)
        {
        }

        /// <summary>
        /// Handles one save reply. Only the reply that brings the counter to zero, and succeeds,
        /// accepts the copy's changes, disables Save and reports success; for example, three rows
        /// count down 2, 1, 0.
        /// </summary>
        public void onEditResponse(string response)
        {
            rowsCompleted--;
            if (TryResponse(response) && rowsCompleted == 0)
            {
                ((DataTable)dgUsers.DataSource).AcceptChanges();
                btnSave.Enabled = false;
                MessageBox.Show("All changes were saved successfully!", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Locks the Advance column again when its cell loses focus, so it can only be edited
        /// through the unlocking handlers.
        /// </summary>
        private void dgUsers_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (dgUsers.ActiveCell.Column.Key == "Advance" && dgUsers.ActiveCell.Column.CellActivation != Activation.NoEdit)
            {
                dgUsers.ActiveCell.Column.CellActivation = Activation.NoEdit;
            }
        }

        /// <summary>
        /// Set Value is enabled only while at least one Advance cell is in the selection.
        /// </summary>
        private void dgUsers_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            bool isLimAdvance = false;
            foreach (UltraGridCell cell in dgUsers.Selected.Cells)
            {
                if (cell.Column.Key == "Advance")
                {
                    isLimAdvance = true;
                    break;
                }
            }
            this.ultraToolbarsManager1.Tools["SetValue"].SharedProps.Enabled = isLimAdvance;

        }

        /// <summary>
        /// Applies the dialog's mode to every selected Advance cell: SET, ADD and SUB with either a
        /// "$" amount or a "%" rate, or SetNull.
        /// </summary>
        private void OnSetValueOKPressed(object sender, EventArgs args)
        {
            UserManagerSetValue p = ((UserManagerSetValue)(sender));
            bool isNullIncrement = true;
            decimal increment = default(decimal);
            try
            {
                // Parsed with the current culture. If parsing fails, the SET, ADD and SUB modes
                // write DBNull into each cell.
                increment = Decimal.Parse(p.ValueToModify.ToString());
                isNullIncrement = false;
            }
            catch
            {
            }
            foreach (UltraGridCell cell1 in dgUsers.Selected.Cells)
            {
                if (cell1.Column.Key == "Advance")
                {
                    switch (p.SelectedMode)
                    {
                        case TypeIncrement.SET:
                            if (isNullIncrement)
                            {
                                cell1.Value = DBNull.Value;
                            }
                            else
                            {
                                if (p.UpdateMode == "$")
                                {
                                    cell1.Value = increment;
                                }
                                else if (p.UpdateMode == "%"
                                            && (cell1.Value is decimal))
                                {
                                    // A "%" SET replaces the value with that percentage of itself,
                                    // so 10 on 200 gives 20. Percentage modes skip cells whose
                                    // value is not a decimal.
                                    cell1.Value = ((decimal)cell1.Value) * (increment / 100);
                                }
                            }
                            break;
                        case TypeIncrement.ADD:
                            if (isNullIncrement)
                            {
                                cell1.Value = DBNull.Value;
                            }
                            else
                            {
                                if (p.UpdateMode == "$")
                                {
                                    // A "$" ADD treats an empty cell as zero, so adding 5 to an
                                    // empty cell gives 5.
                                    cell1.Value = ((cell1.Value is decimal) ? ((decimal)cell1.Value) : (Decimal.Zero)) + increment;
                                }
                                else if (p.UpdateMode == "%"
                                            && (cell1.Value is decimal))
                                {
                                    // A "%" ADD grows the value by the rate, so 10 on 200 gives
                                    // 220.
                                    cell1.Value = ((decimal)cell1.Value) * ((100 + increment) / 100);
                                }
                            }
                            break;
                        case TypeIncrement.SUB:
                            if (isNullIncrement)
                            {
                                cell1.Value = DBNull.Value;
                            }
                            else
                            {
                                if (p.UpdateMode == "$")
                                {
                                    // A "$" SUB never goes below zero, so subtracting 30 from 20
                                    // gives 0 instead of −10.
                                    cell1.Value = ((((cell1.Value is decimal) ? ((decimal)cell1.Value) : (Decimal.Zero)) - increment) > Decimal.Zero)
                                                    ? ((cell1.Value is decimal) ? ((decimal)cell1.Value) : (Decimal.Zero)) - increment
                                                    : Decimal.Zero;
                                }
                                else if (p.UpdateMode == "%"
                                            && (cell1.Value is decimal))
                                {
                                    // A "%" SUB is also floored at zero, so 150 on 200 gives 0
                                    // instead of −100.
                                    cell1.Value = (((decimal)cell1.Value) * ((100 - increment) / 100) > Decimal.Zero)
                                                    ? ((decimal)cell1.Value) * ((100 - increment) / 100)
                                                    : Decimal.Zero;
                                }
                            }
                            break;
                        case TypeIncrement.SetNull:
                            cell1.Value = DBNull.Value;
                            break;
                    }
                    // Commits the cell change to the bound DataRow, which marks it Modified and
                    // fires AfterRowUpdate to enable Save.
                    cell1.Row.Update();
                }
            }
        }

        /// <summary>
        /// Rebinding re-runs dgUsers_InitializeLayout, which applies or skips the active-only
        /// filter according to the new checkbox state.
        /// </summary>
        private void checkActiveOnly_CheckedChanged(object sender, EventArgs e)
        {
            SetGridData();
        }

        /// <summary>
        /// Binds a new copy of the shared table, which discards the previous copy together with any
        /// unsaved Advance edits and rows removed by the filter.
        /// </summary>
        public void SetGridData()
        {
            this.dgUsers.DataSource = ApplicationClient.dataset.SYS_users.Copy();
            dgUsers.Update();
        }

        /// <summary>
        /// Walks the rows from last to first, so each deletion cannot shift a row that has not been
        /// checked yet.
        /// </summary>
        public void RemoveInActiveRows()
        {
            for (int i = dgUsers.Rows.Count - 1; i >= 0; i--)
            {
                // Active values are matched through their text, so boolean false ("False")
                // matches, while an empty value stays in the grid.
                if (dgUsers.Rows[i].GetCellValue("Active").ToString().ToLower() == "false")
                {
                    dgUsers.Rows[i].Delete();
                }
            }
        }

        /// <summary>
        /// Wired to the form's Shown event and to the grid's TabIndexChanged; it rebinds exactly as
        /// SetGridData does.
        /// </summary>
        public void OnShown(object sender, EventArgs e)
        {
            this.dgUsers.DataSource = ApplicationClient.dataset.SYS_users.Copy();
            dgUsers.Update();
        }
    }
}
