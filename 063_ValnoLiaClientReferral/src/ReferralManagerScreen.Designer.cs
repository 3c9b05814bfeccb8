using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
namespace ValnoLia.Client.Referral {
    partial class ReferralManagerScreen {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormBase_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.Misc.UltraButton buttonSave;
        public Infragistics.Win.Misc.UltraButton buttonSaveClose;
        public Infragistics.Win.Misc.UltraButton buttonClose;
        UltraLabel labelLine;
        Panel panelBottom;
        public UltraGrid gridReferrals;
        public System.Windows.Forms.TableLayoutPanel tableLayoutProgress;
        public System.Windows.Forms.Panel panelLoading;
        public Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public System.Windows.Forms.PictureBox pictureBox2;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar mainBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool deleteToolID = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool deleteToolPopupMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool actionDeleteTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinGrid.UltraGridBand gridReferrals_DisplayLayout_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn referrals_Id = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn referrals_Name = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance gridReferrals_DisplayLayout_Band0_Appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn referrals_IsLocked = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsLocked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn referrals_IsChanged = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsChanged");
            Infragistics.Win.UltraWinGrid.UltraGridColumn referrals_IsNew = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsNew");
            Infragistics.Win.Appearance gridReferrals_DisplayLayout_GroupByBox_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance gridReferrals_DisplayLayout_GroupByBox_BandLabelAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance gridReferrals_DisplayLayout_GroupByBox_PromptAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraLabel1_Appearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferralManagerScreen));
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.gridReferrals = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._FormBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.buttonClose = new Infragistics.Win.Misc.UltraButton();
            this.buttonSaveClose = new Infragistics.Win.Misc.UltraButton();
            this.buttonSave = new Infragistics.Win.Misc.UltraButton();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReferrals)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.tableLayoutProgress.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            mainBar.DockedColumn = 0;
            mainBar.DockedRow = 0;
            mainBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            mainBar.Text = "MainBar";
            mainBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            deleteToolID});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mainBar});
            deleteToolPopupMenu.SharedProps.Caption = "Delete";
            deleteToolPopupMenu.SharedProps.ToolTipText = "Delete selected referral";
            popupMenuTool.SharedProps.Caption = "PopupMenu";
            actionDeleteTool.InstanceProps.IsFirstInGroup = true;
            popupMenuTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            actionDeleteTool});
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            deleteToolPopupMenu,
            popupMenuTool});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            this.toolbarsManager.SetContextMenuUltra(this.gridReferrals, "PopupMenu");
            // 
            // gridReferrals
            // 
            this.gridReferrals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridReferrals.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            referrals_Id.Header.VisiblePosition = 0;
            referrals_Id.Hidden = true;
            gridReferrals_DisplayLayout_Band0_Appearance9.ImageHAlign = Infragistics.Win.HAlign.Left;
            gridReferrals_DisplayLayout_Band0_Appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            referrals_Name.CellAppearance = gridReferrals_DisplayLayout_Band0_Appearance9;
            referrals_Name.DefaultCellValue = "";
            referrals_Name.Header.Caption = "Referral";
            referrals_Name.Header.VisiblePosition = 1;
            referrals_Name.MaxLength = 50;
            referrals_Name.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            referrals_IsLocked.Header.VisiblePosition = 2;
            referrals_IsLocked.Hidden = true;
            referrals_IsChanged.Header.VisiblePosition = 3;
            referrals_IsChanged.Hidden = true;
            referrals_IsNew.Header.VisiblePosition = 4;
            referrals_IsNew.Hidden = true;
            gridReferrals_DisplayLayout_Band0.Columns.AddRange(new object[] {
            referrals_Id,
            referrals_Name,
            referrals_IsLocked,
            referrals_IsChanged,
            referrals_IsNew});
            gridReferrals_DisplayLayout_Band0.UseRowLayout = true;
            this.gridReferrals.DisplayLayout.BandsSerializer.Add(gridReferrals_DisplayLayout_Band0);
            this.gridReferrals.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridReferrals.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridReferrals_DisplayLayout_GroupByBox_Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            gridReferrals_DisplayLayout_GroupByBox_Appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            gridReferrals_DisplayLayout_GroupByBox_Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            gridReferrals_DisplayLayout_GroupByBox_Appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.gridReferrals.DisplayLayout.GroupByBox.Appearance = gridReferrals_DisplayLayout_GroupByBox_Appearance;
            gridReferrals_DisplayLayout_GroupByBox_BandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridReferrals.DisplayLayout.GroupByBox.BandLabelAppearance = gridReferrals_DisplayLayout_GroupByBox_BandLabelAppearance;
            this.gridReferrals.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gridReferrals_DisplayLayout_GroupByBox_PromptAppearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            gridReferrals_DisplayLayout_GroupByBox_PromptAppearance.BackColor2 = System.Drawing.SystemColors.Control;
            gridReferrals_DisplayLayout_GroupByBox_PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            gridReferrals_DisplayLayout_GroupByBox_PromptAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridReferrals.DisplayLayout.GroupByBox.PromptAppearance = gridReferrals_DisplayLayout_GroupByBox_PromptAppearance;
            this.gridReferrals.DisplayLayout.MaxColScrollRegions = 1;
            this.gridReferrals.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridReferrals.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridReferrals.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridReferrals.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridReferrals.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridReferrals.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridReferrals.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridReferrals.DisplayLayout.Override.RowSelectorStyle = Infragistics.Win.HeaderStyle.Standard;
            this.gridReferrals.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.gridReferrals.Location = new System.Drawing.Point(0, 24);
            this.gridReferrals.Name = "gridReferrals";
            this.gridReferrals.Size = new System.Drawing.Size(392, 413);
            this.gridReferrals.TabIndex = 0;
            this.gridReferrals.Text = "gridReferrals";
            // 
            // _FormBase_Toolbars_Dock_Area_Left
            // 
            this._FormBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._FormBase_Toolbars_Dock_Area_Left.Name = "_FormBase_Toolbars_Dock_Area_Left";
            this._FormBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 449);
            this._FormBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _FormBase_Toolbars_Dock_Area_Right
            // 
            this._FormBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(392, 24);
            this._FormBase_Toolbars_Dock_Area_Right.Name = "_FormBase_Toolbars_Dock_Area_Right";
            this._FormBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 449);
            this._FormBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _FormBase_Toolbars_Dock_Area_Top
            // 
            this._FormBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormBase_Toolbars_Dock_Area_Top.Name = "_FormBase_Toolbars_Dock_Area_Top";
            this._FormBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(392, 24);
            this._FormBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _FormBase_Toolbars_Dock_Area_Bottom
            // 
            this._FormBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 473);
            this._FormBase_Toolbars_Dock_Area_Bottom.Name = "_FormBase_Toolbars_Dock_Area_Bottom";
            this._FormBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(392, 0);
            this._FormBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 0);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(392, 2);
            this.labelLine.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(314, 7);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "&Close";
            // 
            // buttonSaveClose
            // 
            this.buttonSaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveClose.Location = new System.Drawing.Point(160, 7);
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size(148, 23);
            this.buttonSaveClose.TabIndex = 2;
            this.buttonSaveClose.Text = "S&ave && Close";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(68, 7);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(86, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "&Save";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonSaveClose);
            this.panelBottom.Controls.Add(this.buttonSave);
            this.panelBottom.Controls.Add(this.labelLine);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 437);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(392, 36);
            this.panelBottom.TabIndex = 8;
            // 
            // tableLayoutProgress
            // 
            this.tableLayoutProgress.ColumnCount = 3;
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.Controls.Add(this.panelLoading, 1, 1);
            this.tableLayoutProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutProgress.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            this.tableLayoutProgress.RowCount = 3;
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutProgress.Size = new System.Drawing.Size(392, 413);
            this.tableLayoutProgress.TabIndex = 13;
            // 
            // panelLoading
            // 
            this.panelLoading.Controls.Add(this.ultraLabel1);
            this.panelLoading.Controls.Add(this.pictureBox2);
            this.panelLoading.Location = new System.Drawing.Point(149, 154);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(94, 28);
            this.panelLoading.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            ultraLabel1_Appearance.FontData.Name = "Tahoma";
            ultraLabel1_Appearance.FontData.SizeInPoints = 8F;
            ultraLabel1_Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = ultraLabel1_Appearance;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel1.Location = new System.Drawing.Point(24, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(70, 28);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Loading ...";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // ReferralManagerScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 473);
            this.Controls.Add(this.tableLayoutProgress);
            this.Controls.Add(this.gridReferrals);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormBase_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(400, 500);
            this.Name = "ReferralManagerScreen";
            this.ShowInTaskbar = false;
            this.Text = "Customer Referral List";
            this.Load += new System.EventHandler(this.ReferralManagerScreen_Load);
            this.Shown += new System.EventHandler(this.ReferralManagerScreen_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReferrals)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.tableLayoutProgress.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
