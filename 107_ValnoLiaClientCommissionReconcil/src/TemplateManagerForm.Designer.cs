namespace ValnoLia.Client.CommissionReconciliationManager
{
    partial class TemplateManagerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateManagerForm));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierName");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedUser");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedTS");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsDefault");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDel = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ComboFilter");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAdd2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEdit2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefresh2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ComboFilter");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAdd4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEdit4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDel4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefresh4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            this.comboFilter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelCounter = new Infragistics.Win.Misc.UltraLabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.panelFill = new System.Windows.Forms.Panel();
            this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.panelImageContainer = new System.Windows.Forms.Panel();
            this.labelLoading = new Infragistics.Win.Misc.UltraLabel();
            this.pictureLoading = new System.Windows.Forms.PictureBox();
            this.gridTemplates = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._panelFill_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panelFill_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelFill_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelFill_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.comboFilter)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.tableLayoutProgress.SuspendLayout();
            this.panelImageContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // comboFilter
            // 
            this.comboFilter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.comboFilter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboFilter.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.comboFilter.Location = new System.Drawing.Point(3, 4);
            this.comboFilter.Name = "comboFilter";
            this.comboFilter.Size = new System.Drawing.Size(146, 21);
            this.comboFilter.TabIndex = 2;
            this.comboFilter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // labelCounter
            // 
            appearance1.FontData.Name = "Tahoma";
            appearance1.FontData.SizeInPoints = 8F;
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelCounter.Appearance = appearance1;
            this.labelCounter.Location = new System.Drawing.Point(153, 8);
            this.labelCounter.Name = "labelCounter";
            this.labelCounter.Size = new System.Drawing.Size(227, 14);
            this.labelCounter.TabIndex = 3;
            this.labelCounter.Text = "No filters";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelCounter);
            this.panelBottom.Controls.Add(this.comboFilter);
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 343);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(782, 30);
            this.panelBottom.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(614, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(695, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "&Cancel";
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.tableLayoutProgress);
            this.panelFill.Controls.Add(this.gridTemplates);
            this.panelFill.Controls.Add(this._panelFill_Toolbars_Dock_Area_Left);
            this.panelFill.Controls.Add(this._panelFill_Toolbars_Dock_Area_Right);
            this.panelFill.Controls.Add(this._panelFill_Toolbars_Dock_Area_Top);
            this.panelFill.Controls.Add(this._panelFill_Toolbars_Dock_Area_Bottom);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 0);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(782, 343);
            this.panelFill.TabIndex = 1;
            // 
            // tableLayoutProgress
            // 
            this.tableLayoutProgress.ColumnCount = 3;
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.Controls.Add(this.panelImageContainer, 1, 1);
            this.tableLayoutProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutProgress.Location = new System.Drawing.Point(0, 52);
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            this.tableLayoutProgress.RowCount = 3;
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.Size = new System.Drawing.Size(782, 291);
            this.tableLayoutProgress.TabIndex = 1;
            // 
            // panelImageContainer
            // 
            this.panelImageContainer.Controls.Add(this.labelLoading);
            this.panelImageContainer.Controls.Add(this.pictureLoading);
            this.panelImageContainer.Location = new System.Drawing.Point(344, 131);
            this.panelImageContainer.Name = "panelImageContainer";
            this.panelImageContainer.Size = new System.Drawing.Size(94, 28);
            this.panelImageContainer.TabIndex = 1;
            // 
            // labelLoading
            // 
            appearance2.FontData.Name = "Tahoma";
            appearance2.FontData.SizeInPoints = 8F;
            appearance2.TextVAlignAsString = "Middle";
            this.labelLoading.Appearance = appearance2;
            this.labelLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLoading.Location = new System.Drawing.Point(24, 0);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(70, 28);
            this.labelLoading.TabIndex = 1;
            this.labelLoading.Text = "Loading ...";
            // 
            // pictureLoading
            // 
            this.pictureLoading.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureLoading.Image")));
            this.pictureLoading.Location = new System.Drawing.Point(0, 0);
            this.pictureLoading.Name = "pictureLoading";
            this.pictureLoading.Size = new System.Drawing.Size(24, 28);
            this.pictureLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureLoading.TabIndex = 0;
            this.pictureLoading.TabStop = false;
            // 
            // gridTemplates
            // 
            this.toolbarsManager.SetContextMenuUltra(this.gridTemplates, "Popup");
            this.gridTemplates.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn1.Header.Caption = "ID";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(41, 0);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Template";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(212, 0);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn22.CellAppearance = appearance3;
            ultraGridColumn22.Header.Caption = "Carrier Name";
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(118, 0);
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Header.VisiblePosition = 3;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn25.CellAppearance = appearance4;
            ultraGridColumn25.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn25.Header.Caption = "Created Date";
            ultraGridColumn25.Header.VisiblePosition = 4;
            ultraGridColumn25.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn25.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(85, 0);
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn27.CellAppearance = appearance5;
            ultraGridColumn27.Header.Caption = "Created by";
            ultraGridColumn27.Header.VisiblePosition = 5;
            ultraGridColumn27.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn27.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn27.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn29.CellAppearance = appearance6;
            ultraGridColumn29.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn29.Header.Caption = "Modified Date";
            ultraGridColumn29.Header.VisiblePosition = 6;
            ultraGridColumn29.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn29.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(92, 0);
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn31.CellAppearance = appearance7;
            ultraGridColumn31.Header.Caption = "Modified by";
            ultraGridColumn31.Header.VisiblePosition = 7;
            ultraGridColumn31.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn31.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn31.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 0);
            ultraGridColumn31.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn32.Header.Caption = "IsDefault";
            ultraGridColumn32.Header.VisiblePosition = 8;
            ultraGridColumn32.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn25,
            ultraGridColumn27,
            ultraGridColumn29,
            ultraGridColumn31,
            ultraGridColumn32});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.gridTemplates.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridTemplates.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridTemplates.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.gridTemplates.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridTemplates.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.gridTemplates.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridTemplates.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            this.gridTemplates.DisplayLayout.MaxColScrollRegions = 1;
            this.gridTemplates.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridTemplates.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridTemplates.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridTemplates.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridTemplates.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.gridTemplates.DisplayLayout.Override.RowAlternateAppearance = appearance14;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.gridTemplates.DisplayLayout.Override.RowAppearance = appearance11;
            this.gridTemplates.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTemplates.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridTemplates.Location = new System.Drawing.Point(0, 52);
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.Size = new System.Drawing.Size(782, 291);
            this.gridTemplates.TabIndex = 0;
            this.gridTemplates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridTemplates_MouseDown);
            // 
            // _panelFill_Toolbars_Dock_Area_Left
            // 
            this._panelFill_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelFill_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panelFill_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panelFill_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelFill_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 52);
            this._panelFill_Toolbars_Dock_Area_Left.Name = "_panelFill_Toolbars_Dock_Area_Left";
            this._panelFill_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 291);
            this._panelFill_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this.panelFill;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            controlContainerTool1.ControlName = "comboFilter";
            controlContainerTool1.InstanceProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool1.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.InstanceProps.Width = 146;
            controlContainerTool2.ControlName = "labelCounter";
            controlContainerTool2.InstanceProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool2.InstanceProps.IsFirstInGroup = true;
            controlContainerTool2.InstanceProps.Width = 227;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolAdd,
            buttonToolEdit,
            buttonToolDel,
            buttonToolRefresh,
            controlContainerTool1,
            controlContainerTool2});
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar1.Text = "MainBar";
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonToolAdd2.SharedPropsInternal.Caption = "New";
            buttonToolAdd2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
            buttonToolEdit2.SharedPropsInternal.Caption = "Edit";
            buttonToolEdit2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F3;
            buttonToolDel2.SharedPropsInternal.Caption = "Delete";
            buttonToolDel2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
            buttonToolRefresh2.SharedPropsInternal.Caption = "Refresh";
            buttonToolRefresh2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F5;
            controlContainerTool7.ControlName = "comboFilter";
            controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool7.SharedPropsInternal.Width = 146;
            controlContainerTool8.ControlName = "labelCounter";
            controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool8.SharedPropsInternal.Width = 227;
            popupMenuTool1.SharedPropsInternal.Caption = "Popup";
            buttonToolEdit4.InstanceProps.IsFirstInGroup = true;
            buttonToolRefresh4.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolAdd4,
            buttonToolEdit4,
            buttonToolDel4,
            buttonToolRefresh4});
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolAdd2,
            buttonToolEdit2,
            buttonToolDel2,
            buttonToolRefresh2,
            controlContainerTool7,
            controlContainerTool8,
            popupMenuTool1});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _panelFill_Toolbars_Dock_Area_Right
            // 
            this._panelFill_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelFill_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panelFill_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panelFill_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelFill_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(782, 52);
            this._panelFill_Toolbars_Dock_Area_Right.Name = "_panelFill_Toolbars_Dock_Area_Right";
            this._panelFill_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 291);
            this._panelFill_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _panelFill_Toolbars_Dock_Area_Top
            // 
            this._panelFill_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelFill_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panelFill_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelFill_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelFill_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelFill_Toolbars_Dock_Area_Top.Name = "_panelFill_Toolbars_Dock_Area_Top";
            this._panelFill_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(782, 52);
            this._panelFill_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _panelFill_Toolbars_Dock_Area_Bottom
            // 
            this._panelFill_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelFill_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panelFill_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panelFill_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelFill_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 343);
            this._panelFill_Toolbars_Dock_Area_Bottom.Name = "_panelFill_Toolbars_Dock_Area_Bottom";
            this._panelFill_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(782, 0);
            this._panelFill_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // TemplateManagerForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(782, 373);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MinimumSize = new System.Drawing.Size(790, 400);
            this.Name = "TemplateManagerForm";
            this.Text = "Template Manager";
            this.Load += new System.EventHandler(this.TemplateManagerForm_Load);
            this.Shown += new System.EventHandler(this.TemplateManagerForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboFilter)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelFill.ResumeLayout(false);
            this.tableLayoutProgress.ResumeLayout(false);
            this.panelImageContainer.ResumeLayout(false);
            this.panelImageContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public System.Windows.Forms.Panel panelBottom;
        public Infragistics.Win.Misc.UltraButton buttonOK;
        public Infragistics.Win.Misc.UltraButton buttonCancel;
        public System.Windows.Forms.Panel panelFill;
        public Infragistics.Win.UltraWinGrid.UltraGrid gridTemplates;
        public System.Windows.Forms.TableLayoutPanel tableLayoutProgress;
        public System.Windows.Forms.Panel panelImageContainer;
        public System.Windows.Forms.PictureBox pictureLoading;
        public Infragistics.Win.Misc.UltraLabel labelLoading;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelFill_Toolbars_Dock_Area_Left;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelFill_Toolbars_Dock_Area_Right;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelFill_Toolbars_Dock_Area_Top;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelFill_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.Misc.UltraLabel labelCounter;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor comboFilter;

    }
}
