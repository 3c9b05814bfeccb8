#pragma warning disable 1591

namespace ValnoLia.Client.CRM
{
    partial class CampaignViewerScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelFill;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridCampaigns;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CampaignViewerScreen_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CampaignViewerScreen_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CampaignViewerScreen_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CampaignViewerScreen_Toolbars_Dock_Area_Bottom;
        private ValnoLia.CRM.Contract.CRMFilters dataset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutProgress;
        private Infragistics.Win.Misc.UltraLabel labelCounter;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private Infragistics.Win.Misc.UltraLabel labelLoading;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CampaignViewerScreen));
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Jobs", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Template");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TemplateID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Filter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FilterID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status", -1, 23547251);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreateUser");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreateTS");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientIdentity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocationID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Jobs_JobLogs");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Jobs_JobLogs", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobID");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(23547251);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Resume");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("CounterContainer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Resume");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("CounterContainer");
            this.labelCounter = new Infragistics.Win.Misc.UltraLabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelFill = new System.Windows.Forms.Panel();
            this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.labelLoading = new Infragistics.Win.Misc.UltraLabel();
            this.gridCampaigns = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dataset = new ValnoLia.CRM.Contract.CRMFilters();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.tableLayoutProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCampaigns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCounter
            // 
            appearance23.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance23.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelCounter.Appearance = appearance23;
            this.labelCounter.BackColor = System.Drawing.Color.Transparent;
            this.labelCounter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCounter.Location = new System.Drawing.Point(370, 9);
            this.labelCounter.Name = "labelCounter";
            this.labelCounter.Size = new System.Drawing.Size(139, 15);
            this.labelCounter.TabIndex = 3;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelCounter);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 362);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(909, 27);
            this.panelBottom.TabIndex = 0;
            this.panelBottom.Visible = false;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.tableLayoutProgress);
            this.panelFill.Controls.Add(this.gridCampaigns);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 49);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(909, 313);
            this.panelFill.TabIndex = 1;
            // 
            // tableLayoutProgress
            // 
            this.tableLayoutProgress.ColumnCount = 3;
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutProgress.Controls.Add(this.pictureBoxProgress, 1, 1);
            this.tableLayoutProgress.Controls.Add(this.labelLoading, 2, 1);
            this.tableLayoutProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutProgress.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutProgress.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            this.tableLayoutProgress.RowCount = 3;
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutProgress.Size = new System.Drawing.Size(909, 313);
            this.tableLayoutProgress.TabIndex = 2;
            this.tableLayoutProgress.VisibleChanged += new System.EventHandler(this.tableLayoutProgress_VisibleChanged);
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxProgress.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxProgress.Image")));
            this.pictureBoxProgress.Location = new System.Drawing.Point(350, 112);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(34, 34);
            this.pictureBoxProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxProgress.TabIndex = 1;
            this.pictureBoxProgress.TabStop = false;
            // 
            // labelLoading
            // 
            appearance24.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance24.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelLoading.Appearance = appearance24;
            this.labelLoading.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLoading.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLoading.Location = new System.Drawing.Point(390, 112);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(190, 34);
            this.labelLoading.TabIndex = 2;
            this.labelLoading.Text = "Loading, please wait ...";
            // 
            // gridCampaigns
            // 
            this.gridCampaigns.DataMember = "Jobs";
            this.gridCampaigns.DataSource = this.dataset;
            this.gridCampaigns.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn19.Header.VisiblePosition = 1;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(166, 0);
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 3;
            ultraGridColumn21.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(214, 0);
            ultraGridColumn22.Header.VisiblePosition = 5;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(29, 0);
            ultraGridColumn23.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn23.Header.VisiblePosition = 4;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(181, 0);
            appearance65.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn24.CellAppearance = appearance65;
            ultraGridColumn24.Header.Caption = "Create User";
            ultraGridColumn24.Header.VisiblePosition = 6;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(145, 0);
            appearance66.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn25.CellAppearance = appearance66;
            ultraGridColumn25.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn25.Header.Caption = "Create Date";
            ultraGridColumn25.Header.VisiblePosition = 7;
            ultraGridColumn25.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(109, 0);
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn26.Header.VisiblePosition = 8;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 10;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 9;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn29.Header.VisiblePosition = 0;
            ultraGridColumn29.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(147, 0);
            ultraGridColumn30.Header.VisiblePosition = 1;
            ultraGridColumn30.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(462, 0);
            ultraGridColumn31.Header.VisiblePosition = 2;
            ultraGridColumn31.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31});
            ultraGridBand2.GroupHeadersVisible = false;
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.gridCampaigns.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridCampaigns.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridCampaigns.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance67.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance67.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance67.BorderColor = System.Drawing.SystemColors.Window;
            this.gridCampaigns.DisplayLayout.GroupByBox.Appearance = appearance67;
            appearance68.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridCampaigns.DisplayLayout.GroupByBox.BandLabelAppearance = appearance68;
            this.gridCampaigns.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance69.BackColor2 = System.Drawing.SystemColors.Control;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridCampaigns.DisplayLayout.GroupByBox.PromptAppearance = appearance69;
            this.gridCampaigns.DisplayLayout.MaxColScrollRegions = 1;
            this.gridCampaigns.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridCampaigns.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridCampaigns.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridCampaigns.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridCampaigns.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridCampaigns.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCampaigns.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridCampaigns.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridCampaigns.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.gridCampaigns.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridCampaigns.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCampaigns.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCampaigns.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DataValue;
            valueList1.Key = "Statuses";
            appearance70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            appearance70.Image = ((object)(resources.GetObject("appearance8.Image")));
            valueListItem1.Appearance = appearance70;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Pending";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "In Process";
            appearance71.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(67)))), ((int)(((byte)(1)))));
            valueListItem3.Appearance = appearance71;
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Successfully completed";
            valueListItem4.DataValue = 3;
            valueListItem4.DisplayText = "Stopped manually";
            appearance72.ForeColor = System.Drawing.Color.DarkRed;
            valueListItem5.Appearance = appearance72;
            valueListItem5.DataValue = 4;
            valueListItem5.DisplayText = "Stopped. SMTP server or store\'s email address are empty or wrong.";
            appearance73.ForeColor = System.Drawing.Color.DarkRed;
            valueListItem6.Appearance = appearance73;
            valueListItem6.DataValue = 5;
            valueListItem6.DisplayText = "Aborted by network error";
            appearance74.ForeColor = System.Drawing.Color.Maroon;
            valueListItem7.Appearance = appearance74;
            valueListItem7.DataValue = 6;
            valueListItem7.DisplayText = "Systerm error happened";
            appearance75.ForeColor = System.Drawing.Color.Maroon;
            valueListItem8.Appearance = appearance75;
            valueListItem8.DataValue = 7;
            valueListItem8.DisplayText = "Template or customer list is invalid or deleted";
            valueList1.ValueListItems.Add(valueListItem1);
            valueList1.ValueListItems.Add(valueListItem2);
            valueList1.ValueListItems.Add(valueListItem3);
            valueList1.ValueListItems.Add(valueListItem4);
            valueList1.ValueListItems.Add(valueListItem5);
            valueList1.ValueListItems.Add(valueListItem6);
            valueList1.ValueListItems.Add(valueListItem7);
            valueList1.ValueListItems.Add(valueListItem8);
            this.gridCampaigns.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.gridCampaigns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCampaigns.Location = new System.Drawing.Point(0, 0);
            this.gridCampaigns.Name = "gridCampaigns";
            this.gridCampaigns.Size = new System.Drawing.Size(909, 313);
            this.gridCampaigns.TabIndex = 0;
            this.gridCampaigns.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // dataset
            // 
            this.dataset.DataSetName = "CRMFilters";
            this.dataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "MainBar";
            buttonTool21.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.Control = this.labelCounter;
            controlContainerTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool21,
            controlContainerTool1});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool18.SharedProps.Caption = "Refresh";
            buttonTool18.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
            popupMenuTool1.SharedProps.Caption = "PopupMenu";
            buttonTool16.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16});
            buttonTool20.SharedProps.Caption = "Resume";
            buttonTool20.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F10;
            controlContainerTool2.Control = this.labelCounter;
            controlContainerTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            popupMenuTool1,
            buttonTool20,
            controlContainerTool2});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _CampaignViewerScreen_Toolbars_Dock_Area_Left
            // 
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 49);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left.Name = "_CampaignViewerScreen_Toolbars_Dock_Area_Left";
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 340);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _CampaignViewerScreen_Toolbars_Dock_Area_Right
            // 
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(909, 49);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right.Name = "_CampaignViewerScreen_Toolbars_Dock_Area_Right";
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 340);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _CampaignViewerScreen_Toolbars_Dock_Area_Top
            // 
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top.Name = "_CampaignViewerScreen_Toolbars_Dock_Area_Top";
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(909, 49);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _CampaignViewerScreen_Toolbars_Dock_Area_Bottom
            // 
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 389);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom.Name = "_CampaignViewerScreen_Toolbars_Dock_Area_Bottom";
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(909, 0);
            this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // CampaignViewerScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 389);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this._CampaignViewerScreen_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CampaignViewerScreen_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CampaignViewerScreen_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CampaignViewerScreen_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(925, 425);
            this.Name = "CampaignViewerScreen";
            this.Text = "Campaign Log";
            this.Load += new System.EventHandler(this.CampaignViewerScreen_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.tableLayoutProgress.ResumeLayout(false);
            this.tableLayoutProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCampaigns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

#pragma warning restore 1591
