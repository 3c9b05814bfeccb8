namespace MelreVex.Wireless.Client.PermissionsEngine
{
    partial class RolePermissionManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelreVex.Wireless.Client.PermissionsEngine.RolePermissionManager));
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarNewRole");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarEditRole");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarDeleteRole");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarCopyRole");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarReset");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarNewRole");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarEditRole");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarDeleteRole");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarCopyRole");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarReset");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._utPermissionsTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this._cmChangePermission = new System.Windows.Forms.ContextMenu();
            this._miAllowExecution = new System.Windows.Forms.MenuItem();
            this._miAllowSubLevelExecution = new System.Windows.Forms.MenuItem();
            this._miDisallowExecution = new System.Windows.Forms.MenuItem();
            this._cbRoleList = new System.Windows.Forms.ComboBox();
            this._ilActionType = new System.Windows.Forms.ImageList(this.components);
            this._ilToolBar = new System.Windows.Forms.ImageList(this.components);
            this._ilInheritState = new System.Windows.Forms.ImageList(this.components);
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnSave = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this._panelInfo = new System.Windows.Forms.Panel();
            this._lblDblClick = new System.Windows.Forms.Label();
            this._lblInfo = new System.Windows.Forms.Label();
            this._pbAccessDisable = new System.Windows.Forms.PictureBox();
            this._lblAccessDisableInfo = new System.Windows.Forms.Label();
            this._pbAccessEnable = new System.Windows.Forms.PictureBox();
            this._lblAccessEnableInfo = new System.Windows.Forms.Label();
            this._lblModuleInfo = new System.Windows.Forms.Label();
            this._lblScreenGroupInfo = new System.Windows.Forms.Label();
            this._lblScreenInfo = new System.Windows.Forms.Label();
            this._lblActionInfo = new System.Windows.Forms.Label();
            this._meChangePermission = new MenuExtender.MenuExtender(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.RolePermissionManager_Fill_Panel = new System.Windows.Forms.Panel();
            this._RolePermissionManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RolePermissionManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RolePermissionManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.textSearchBox = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._utPermissionsTree)).BeginInit();
            this._panelBottom.SuspendLayout();
            this._panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbAccessDisable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbAccessEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.RolePermissionManager_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // _utPermissionsTree
            // 
            this._utPermissionsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._utPermissionsTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this._utPermissionsTree.FlatMode = true;
            this._utPermissionsTree.FullRowSelect = true;
            this._utPermissionsTree.HideSelection = false;
            this._utPermissionsTree.Location = new System.Drawing.Point(0, 40);
            this._utPermissionsTree.Name = "_utPermissionsTree";
            this._utPermissionsTree.Size = new System.Drawing.Size(742, 306);
            this._utPermissionsTree.TabIndex = 1;
            this._utPermissionsTree.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _cmChangePermission
            // 
            this._cmChangePermission.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this._miAllowExecution,
            this._miAllowSubLevelExecution,
            this._miDisallowExecution});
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
            this._miAllowSubLevelExecution.RadioCheck = true;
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
            // _cbRoleList
            // 
            this._cbRoleList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._cbRoleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbRoleList.Location = new System.Drawing.Point(32, 9);
            this._cbRoleList.Name = "_cbRoleList";
            this._cbRoleList.Size = new System.Drawing.Size(702, 21);
            this._cbRoleList.TabIndex = 0;
            this._cbRoleList.SelectedIndexChanged += new System.EventHandler(this._cbRoleList_SelectedIndexChanged);
            // 
            // _ilActionType
            // 
            this._ilActionType.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._ilActionType.ImageSize = new System.Drawing.Size(16, 16);
            this._ilActionType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _ilToolBar
            // 
            this._ilToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._ilToolBar.ImageSize = new System.Drawing.Size(16, 16);
            this._ilToolBar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _ilInheritState
            // 
            this._ilInheritState.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._ilInheritState.ImageSize = new System.Drawing.Size(16, 16);
            this._ilInheritState.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _panelBottom
            // 
            this._panelBottom.BackColor = System.Drawing.Color.White;
            this._panelBottom.Controls.Add(this._btnSave);
            this._panelBottom.Controls.Add(this._btnClose);
            this._panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelBottom.Location = new System.Drawing.Point(0, 431);
            this._panelBottom.Name = "_panelBottom";
            this._panelBottom.Size = new System.Drawing.Size(742, 40);
            this._panelBottom.TabIndex = 3;
            // 
            // _btnSave
            // 
            this._btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSave.BackColor = System.Drawing.SystemColors.Control;
            this._btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnSave.Location = new System.Drawing.Point(530, 10);
            this._btnSave.Name = "_btnSave";
            this._btnSave.Size = new System.Drawing.Size(96, 23);
            this._btnSave.TabIndex = 5;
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
            this._btnClose.TabIndex = 6;
            this._btnClose.Text = "Close";
            this._btnClose.UseVisualStyleBackColor = false;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _panelInfo
            // 
            this._panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._panelInfo.BackColor = System.Drawing.SystemColors.Info;
            this._panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelInfo.Controls.Add(this._lblDblClick);
            this._panelInfo.Controls.Add(this._lblInfo);
            this._panelInfo.Controls.Add(this._pbAccessDisable);
            this._panelInfo.Controls.Add(this._lblAccessDisableInfo);
            this._panelInfo.Controls.Add(this._pbAccessEnable);
            this._panelInfo.Controls.Add(this._lblAccessEnableInfo);
            this._panelInfo.Controls.Add(this._lblModuleInfo);
            this._panelInfo.Controls.Add(this._lblScreenGroupInfo);
            this._panelInfo.Controls.Add(this._lblScreenInfo);
            this._panelInfo.Controls.Add(this._lblActionInfo);
            this._panelInfo.Location = new System.Drawing.Point(0, 345);
            this._panelInfo.Name = "_panelInfo";
            this._panelInfo.Size = new System.Drawing.Size(742, 88);
            this._panelInfo.TabIndex = 2;
            // 
            // _lblDblClick
            // 
            this._lblDblClick.Location = new System.Drawing.Point(24, 16);
            this._lblDblClick.Name = "_lblDblClick";
            this._lblDblClick.Size = new System.Drawing.Size(300, 16);
            this._lblDblClick.TabIndex = 2;
            this._lblDblClick.Text = "* double-click to change the state of a permission item";
            // 
            // _lblInfo
            // 
            this._lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._lblInfo.Location = new System.Drawing.Point(0, 0);
            this._lblInfo.Name = "_lblInfo";
            this._lblInfo.Size = new System.Drawing.Size(100, 16);
            this._lblInfo.TabIndex = 1;
            this._lblInfo.Text = "Legend :";
            // 
            // _pbAccessDisable
            // 
            this._pbAccessDisable.Location = new System.Drawing.Point(8, 64);
            this._pbAccessDisable.Name = "_pbAccessDisable";
            this._pbAccessDisable.Size = new System.Drawing.Size(16, 16);
            this._pbAccessDisable.TabIndex = 1;
            this._pbAccessDisable.TabStop = false;
            // 
            // _lblAccessDisableInfo
            // 
            this._lblAccessDisableInfo.Location = new System.Drawing.Point(24, 64);
            this._lblAccessDisableInfo.Name = "_lblAccessDisableInfo";
            this._lblAccessDisableInfo.Size = new System.Drawing.Size(120, 16);
            this._lblAccessDisableInfo.TabIndex = 0;
            this._lblAccessDisableInfo.Text = "- disallow execution";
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
            this._lblAccessEnableInfo.Location = new System.Drawing.Point(24, 40);
            this._lblAccessEnableInfo.Name = "_lblAccessEnableInfo";
            this._lblAccessEnableInfo.Size = new System.Drawing.Size(100, 16);
            this._lblAccessEnableInfo.TabIndex = 3;
            this._lblAccessEnableInfo.Text = "- allow execution";
            // 
            // _lblModuleInfo
            // 
            this._lblModuleInfo.Location = new System.Drawing.Point(140, 40);
            this._lblModuleInfo.Name = "_lblModuleInfo";
            this._lblModuleInfo.Size = new System.Drawing.Size(70, 16);
            this._lblModuleInfo.TabIndex = 3;
            this._lblModuleInfo.Text = "      - Module";
            // 
            // _lblScreenGroupInfo
            // 
            this._lblScreenGroupInfo.Location = new System.Drawing.Point(240, 40);
            this._lblScreenGroupInfo.Name = "_lblScreenGroupInfo";
            this._lblScreenGroupInfo.Size = new System.Drawing.Size(100, 16);
            this._lblScreenGroupInfo.TabIndex = 3;
            this._lblScreenGroupInfo.Text = "      - Screen Group";
            // 
            // _lblScreenInfo
            // 
            this._lblScreenInfo.Location = new System.Drawing.Point(240, 64);
            this._lblScreenInfo.Name = "_lblScreenInfo";
            this._lblScreenInfo.Size = new System.Drawing.Size(100, 16);
            this._lblScreenInfo.TabIndex = 3;
            this._lblScreenInfo.Text = "      - Screen";
            // 
            // _lblActionInfo
            // 
            this._lblActionInfo.Location = new System.Drawing.Point(140, 64);
            this._lblActionInfo.Name = "_lblActionInfo";
            this._lblActionInfo.Size = new System.Drawing.Size(70, 16);
            this._lblActionInfo.TabIndex = 3;
            this._lblActionInfo.Text = "      - Action";
            // 
            // _meChangePermission
            // 
            this._meChangePermission.Font = null;
            this._meChangePermission.ImageList = this._ilInheritState;
            this._meChangePermission.SystemFont = true;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(WirelessClient.WirelessBaseForm);
            this.ultraToolbarsManager1.ImageListSmall = this._ilToolBar;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            ultraToolbar1.Settings.Appearance = appearance1;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "toolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance2.Image = 0;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool6.SharedPropsInternal.Caption = "New Role";
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = 1;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool7.SharedPropsInternal.Caption = "Edit Role";
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = 2;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool8.SharedPropsInternal.Caption = "Delete Role";
            buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance5.Image = 3;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool9.SharedPropsInternal.Caption = "Copy Role";
            buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance6.Image = 4;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool10.SharedPropsInternal.Caption = "Reset";
            buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // RolePermissionManager_Fill_Panel
            // 
            this.RolePermissionManager_Fill_Panel.Controls.Add(this._panelInfo);
            this.RolePermissionManager_Fill_Panel.Controls.Add(this._panelBottom);
            this.RolePermissionManager_Fill_Panel.Controls.Add(this._cbRoleList);
            this.RolePermissionManager_Fill_Panel.Controls.Add(this._utPermissionsTree);
            this.RolePermissionManager_Fill_Panel.Controls.Add(this.pictureBox1);
            this.RolePermissionManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.RolePermissionManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RolePermissionManager_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.RolePermissionManager_Fill_Panel.Name = "RolePermissionManager_Fill_Panel";
            this.RolePermissionManager_Fill_Panel.Size = new System.Drawing.Size(742, 471);
            this.RolePermissionManager_Fill_Panel.TabIndex = 0;
            // 
            // _RolePermissionManager_Toolbars_Dock_Area_Left
            // 
            this._RolePermissionManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RolePermissionManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._RolePermissionManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._RolePermissionManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RolePermissionManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._RolePermissionManager_Toolbars_Dock_Area_Left.Name = "_RolePermissionManager_Toolbars_Dock_Area_Left";
            this._RolePermissionManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 471);
            this._RolePermissionManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _RolePermissionManager_Toolbars_Dock_Area_Right
            // 
            this._RolePermissionManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RolePermissionManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._RolePermissionManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._RolePermissionManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RolePermissionManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(742, 25);
            this._RolePermissionManager_Toolbars_Dock_Area_Right.Name = "_RolePermissionManager_Toolbars_Dock_Area_Right";
            this._RolePermissionManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 471);
            this._RolePermissionManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _RolePermissionManager_Toolbars_Dock_Area_Top
            // 
            this._RolePermissionManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RolePermissionManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._RolePermissionManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._RolePermissionManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RolePermissionManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._RolePermissionManager_Toolbars_Dock_Area_Top.Name = "_RolePermissionManager_Toolbars_Dock_Area_Top";
            this._RolePermissionManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(742, 25);
            this._RolePermissionManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _RolePermissionManager_Toolbars_Dock_Area_Bottom
            // 
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 496);
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom.Name = "_RolePermissionManager_Toolbars_Dock_Area_Bottom";
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(742, 0);
            this._RolePermissionManager_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // textSearchBox
            // 
            this.textSearchBox.ForeColor = System.Drawing.Color.Gray;
            this.textSearchBox.Location = new System.Drawing.Point(500, 4);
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
            this.lblSearch.Location = new System.Drawing.Point(435, 6);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(62, 13);
            this.lblSearch.TabIndex = 10;
            this.lblSearch.Text = "      Search:";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RolePermissionManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this._btnClose;
            this.ClientSize = new System.Drawing.Size(742, 496);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.textSearchBox);
            this.Controls.Add(this.RolePermissionManager_Fill_Panel);
            this.Controls.Add(this._RolePermissionManager_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._RolePermissionManager_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._RolePermissionManager_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._RolePermissionManager_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "RolePermissionManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Role Manager";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.RolePermissionManager_Closing);
            this.Load += new System.EventHandler(this.RolePermissionManager_Load);
            this.Controls.SetChildIndex(this._RolePermissionManager_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._RolePermissionManager_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._RolePermissionManager_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._RolePermissionManager_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.RolePermissionManager_Fill_Panel, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.textSearchBox, 0);
            this.Controls.SetChildIndex(this.lblSearch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._utPermissionsTree)).EndInit();
            this._panelBottom.ResumeLayout(false);
            this._panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pbAccessDisable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbAccessEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.RolePermissionManager_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
