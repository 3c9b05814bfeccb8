using ValnoLia.Documents.UI.Base;
using System.ComponentModel;
using System.Windows.Forms;
namespace ValnoLia.Client.CRM.MainScreen
{
    partial class TemplateListPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            if (disposing && (_container != null))
            {
                _container.Dispose();
                _container = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateListPage));
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Templates", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerType", -1, 19959469);   
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedTS");
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedBy");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TemplateType", -1, 13984516);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Size");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Thumbnail");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EditorVersion");
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(19959469);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(13984516);
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool tNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool tEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool tDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool tRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool tView = new Infragistics.Win.UltraWinToolbars.ButtonTool("View");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool countercontainertool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
            Infragistics.Win.UltraWinToolbars.ButtonTool button_tNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool button_tEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool button_tDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool button_tView = new Infragistics.Win.UltraWinToolbars.ButtonTool("View");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View");
            Infragistics.Win.UltraWinToolbars.ButtonTool trefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool objCounterControlContainerTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
            this.labelCounter = new Infragistics.Win.Misc.UltraLabel();
            this.crmFilters = new ValnoLia.CRM.Contract.CRMFilters();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.labelLoading = new Infragistics.Win.Misc.UltraLabel();
            this.gridTemplates = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._panelGrid_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panelGrid_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelGrid_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelGrid_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panelTop = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.crmFilters)).BeginInit();
            this.panelContent.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.tableLayoutProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCounter
            // 
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelCounter.Appearance = appearance1;
            this.labelCounter.BackColor = System.Drawing.Color.Transparent;
            this.labelCounter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCounter.Location = new System.Drawing.Point(293, 3);
            this.labelCounter.Name = "labelCounter";
            this.labelCounter.Size = new System.Drawing.Size(139, 15);
            this.labelCounter.TabIndex = 3;
            // 
            // crmFilters
            // 
            this.crmFilters.DataSetName = "CRMFilters";
            this.crmFilters.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelGrid);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 40);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(672, 413);
            this.panelContent.TabIndex = 3;
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGrid.Controls.Add(this.tableLayoutProgress);
            this.panelGrid.Controls.Add(this.gridTemplates);
            this.panelGrid.Controls.Add(this._panelGrid_Toolbars_Dock_Area_Left);
            this.panelGrid.Controls.Add(this._panelGrid_Toolbars_Dock_Area_Right);
            this.panelGrid.Controls.Add(this._panelGrid_Toolbars_Dock_Area_Top);
            this.panelGrid.Controls.Add(this._panelGrid_Toolbars_Dock_Area_Bottom);
            this.panelGrid.Location = new System.Drawing.Point(3, 6);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(666, 404);
            this.panelGrid.TabIndex = 0;
            // 
            // tableLayoutProgress
            // 
            this.tableLayoutProgress.ColumnCount = 3;
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutProgress.Controls.Add(this.labelCounter, 2, 0);
            this.tableLayoutProgress.Controls.Add(this.pictureBoxProgress, 1, 1);
            this.tableLayoutProgress.Controls.Add(this.labelLoading, 2, 1);
            this.tableLayoutProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutProgress.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutProgress.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            this.tableLayoutProgress.RowCount = 3;
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutProgress.Size = new System.Drawing.Size(666, 380);
            this.tableLayoutProgress.TabIndex = 1;
            this.tableLayoutProgress.VisibleChanged += new System.EventHandler(this.tableLayoutProgress_VisibleChanged);
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxProgress.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxProgress.Image")));
            this.pictureBoxProgress.Location = new System.Drawing.Point(253, 139);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(34, 34);
            this.pictureBoxProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxProgress.TabIndex = 1;
            this.pictureBoxProgress.TabStop = false;
            // 
            // labelLoading
            // 
            appearance77.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance77.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelLoading.Appearance = appearance77;
            this.labelLoading.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLoading.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLoading.Location = new System.Drawing.Point(293, 139);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(190, 34);
            this.labelLoading.TabIndex = 2;
            this.labelLoading.Text = "Loading, please wait ...";
            // 
            // gridTemplates
            // 
            this.toolbarsManager.SetContextMenuUltra(this.gridTemplates, "PopupMenu");
            this.gridTemplates.DataMember = "Templates";
            this.gridTemplates.DataSource = this.crmFilters;
            this.gridTemplates.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn15.Header.VisiblePosition = 0;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(44, 0);
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn16.Header.Caption = "Template";
            ultraGridColumn16.Header.VisiblePosition = 1;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(290, 0);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn17.Header.Caption = "Customer Type";
            ultraGridColumn17.Header.VisiblePosition = 2;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn19.CellAppearance = appearance11;
            ultraGridColumn19.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            ultraGridColumn19.Header.Caption = "Created Date";
            ultraGridColumn19.Header.VisiblePosition = 5;
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(81, 0);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            appearance84.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn20.CellAppearance = appearance84;
            ultraGridColumn20.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn20.Header.Caption = "Modified Date";
            ultraGridColumn20.Header.VisiblePosition = 6;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(93, 0);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn21.Header.Caption = "Created By";
            ultraGridColumn21.Header.VisiblePosition = 7;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn22.Header.VisiblePosition = 3;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(92, 0);
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Header.VisiblePosition = 4;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(50, 0);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Header.VisiblePosition = 8;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 9;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 10;
            ultraGridColumn25.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn18,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25});
            ultraGridBand2.UseRowLayout = true;
            this.gridTemplates.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            appearance78.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance78.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance78.BorderColor = System.Drawing.SystemColors.Window;
            this.gridTemplates.DisplayLayout.GroupByBox.Appearance = appearance78;
            appearance88.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridTemplates.DisplayLayout.GroupByBox.BandLabelAppearance = appearance88;
            this.gridTemplates.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance172.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance172.BackColor2 = System.Drawing.SystemColors.Control;
            appearance172.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance172.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridTemplates.DisplayLayout.GroupByBox.PromptAppearance = appearance172;
            this.gridTemplates.DisplayLayout.MaxColScrollRegions = 1;
            this.gridTemplates.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridTemplates.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridTemplates.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridTemplates.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridTemplates.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridTemplates.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridTemplates.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridTemplates.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridTemplates.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueList1.Key = "CustomerTypes";
            valueListItem1.DataValue = resources.GetObject("valueListItem1.DataValue");
            valueListItem1.DisplayText = "All Customers";
            valueListItem2.DataValue = "0";
            valueListItem2.DisplayText = "Activated";
            valueListItem3.DataValue = "1";
            valueListItem3.DisplayText = "Non-Activated";
            valueListItem4.DataValue = "2";
            valueListItem4.DisplayText = "Prospects";
            valueList1.ValueListItems.Add(valueListItem1);
            valueList1.ValueListItems.Add(valueListItem2);
            valueList1.ValueListItems.Add(valueListItem3);
            valueList1.ValueListItems.Add(valueListItem4);
            valueList2.Key = "TemplateTypes";
            valueListItem5.DataValue = 0;
            valueListItem5.DisplayText = "E-Mail";
            valueListItem7.DataValue = 1;
            valueListItem7.DisplayText = "SMS";
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = "Mail Merge";
            valueList2.ValueListItems.Add(valueListItem5);
            valueList2.ValueListItems.Add(valueListItem7);
            valueList2.ValueListItems.Add(valueListItem6);
            this.gridTemplates.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2});
            this.gridTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTemplates.Location = new System.Drawing.Point(0, 24);
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.Size = new System.Drawing.Size(666, 380);
            this.gridTemplates.TabIndex = 0;
            this.gridTemplates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridTemplates_MouseDown);
            this.gridTemplates.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridTemplates_MouseDoubleClick);
            // 
            // _panelGrid_Toolbars_Dock_Area_Left
            // 
            this._panelGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelGrid_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panelGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panelGrid_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelGrid_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._panelGrid_Toolbars_Dock_Area_Left.Name = "_panelGrid_Toolbars_Dock_Area_Left";
            this._panelGrid_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 380);
            this._panelGrid_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this.panelGrid;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "MainBar";
            tEdit.InstanceProps.IsFirstInGroup = true;
            tRefresh.InstanceProps.IsFirstInGroup = true;
            tView.InstanceProps.IsFirstInGroup = true;
            countercontainertool.Control = this.labelCounter;
            countercontainertool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tNew,
            tEdit,
            tDelete,
            tRefresh,
            tView,
            countercontainertool});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            button_tNew.SharedProps.Caption = "New";
            button_tNew.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F2;
            button_tNew.SharedProps.ToolTipText = "Create a new template";
            button_tEdit.SharedProps.Caption = "Edit";
            button_tEdit.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F3;
            button_tEdit.SharedProps.ToolTipText = "Edit selected template";
            button_tDelete.SharedProps.Caption = "Delete";
            button_tDelete.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
            button_tDelete.SharedProps.ToolTipText = "Delete the selected template";
            button_tView.SharedProps.Caption = "Preview Template";
            button_tView.SharedProps.ToolTipText = "Displays the preview of the selected template";
            button_tView.SharedProps.Visible = false;
            popupMenuTool1.SharedProps.Caption = "PopupMenu";
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool1,
            buttonTool4,
            buttonTool2,
            buttonTool3});
            trefresh.SharedProps.Caption = "Refresh";
            trefresh.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
            trefresh.SharedProps.ToolTipText = "Refresh the list of templates";
            objCounterControlContainerTool.Control = this.labelCounter;
            objCounterControlContainerTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[]
                {
                    button_tNew,
                    button_tEdit,
                    button_tDelete,
                    button_tView,
                    popupMenuTool1,
                    trefresh,
                    objCounterControlContainerTool
                });
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _panelGrid_Toolbars_Dock_Area_Right
            // 
            this._panelGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelGrid_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panelGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panelGrid_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelGrid_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(666, 24);
            this._panelGrid_Toolbars_Dock_Area_Right.Name = "_panelGrid_Toolbars_Dock_Area_Right";
            this._panelGrid_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 380);
            this._panelGrid_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _panelGrid_Toolbars_Dock_Area_Top
            // 
            this._panelGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelGrid_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panelGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelGrid_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelGrid_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelGrid_Toolbars_Dock_Area_Top.Name = "_panelGrid_Toolbars_Dock_Area_Top";
            this._panelGrid_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(666, 24);
            this._panelGrid_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _panelGrid_Toolbars_Dock_Area_Bottom
            // 
            this._panelGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelGrid_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panelGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panelGrid_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelGrid_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 404);
            this._panelGrid_Toolbars_Dock_Area_Bottom.Name = "_panelGrid_Toolbars_Dock_Area_Bottom";
            this._panelGrid_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(666, 0);
            this._panelGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(672, 40);
            this.panelTop.TabIndex = 0;
            this.panelTop.Visible = false;
            // 
            // TemplateListPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelTop);
            this.Key = "TemplateLists";
            this.Name = "TemplateListPage";
            this.Size = new System.Drawing.Size(672, 453);
            this.Load += new System.EventHandler(this.TemplateListPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.crmFilters)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            this.tableLayoutProgress.ResumeLayout(false);
            this.tableLayoutProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ValnoLia.CRM.Contract.CRMFilters crmFilters;
        private Panel panelContent;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridTemplates;
        private Panel panelTop;
        private Panel panelGrid;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelGrid_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelGrid_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelGrid_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelGrid_Toolbars_Dock_Area_Bottom;
        private TableLayoutPanel tableLayoutProgress;
        private PictureBox pictureBoxProgress;
        private Infragistics.Win.Misc.UltraLabel labelCounter;
        private Infragistics.Win.Misc.UltraLabel labelLoading;
    }
}
