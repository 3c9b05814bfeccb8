namespace WirelessClient.Manage.Admin.UserManagement
{
    partial class MappingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NotesPopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool popupMenuToolButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grDealerCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.edDealerCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.edOperatorID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.MappingControl_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDealerCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDealerCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOperatorID)).BeginInit();
            this.MappingControl_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.panel1);
            this.ultraGroupBox1.Controls.Add(this.edDealerCode);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.edOperatorID);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(536, 262);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "TMO Dealer mapping";
            this.ultraGroupBox1.DoubleClick += new System.EventHandler(this.ultraGroupBox1_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.grDealerCodes);
            this.panel1.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Top);
            this.panel1.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom);
            this.panel1.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Left);
            this.panel1.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Right);
            this.panel1.Location = new System.Drawing.Point(6, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(524, 199);
            this.panel1.TabIndex = 4;
            // 
            // grDealerCodes
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grDealerCodes.DisplayLayout.Appearance = appearance3;
            this.grDealerCodes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grDealerCodes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.grDealerCodes.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grDealerCodes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.grDealerCodes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grDealerCodes.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.grDealerCodes.DisplayLayout.MaxColScrollRegions = 1;
            this.grDealerCodes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grDealerCodes.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grDealerCodes.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.grDealerCodes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grDealerCodes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.grDealerCodes.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grDealerCodes.DisplayLayout.Override.CellAppearance = appearance11;
            this.grDealerCodes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grDealerCodes.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.grDealerCodes.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.grDealerCodes.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.grDealerCodes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.grDealerCodes.DisplayLayout.Override.RowAppearance = appearance14;
            this.grDealerCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grDealerCodes.DisplayLayout.Override.RowSizingAutoMaxLines = 100;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grDealerCodes.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.grDealerCodes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grDealerCodes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grDealerCodes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grDealerCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDealerCodes.Location = new System.Drawing.Point(0, 27);
            this.grDealerCodes.Name = "grDealerCodes";
            this.grDealerCodes.Size = new System.Drawing.Size(524, 172);
            this.grDealerCodes.TabIndex = 5;
            this.grDealerCodes.Text = "ultraGrid1";
            this.grDealerCodes.InitializeTemplateAddRow += new Infragistics.Win.UltraWinGrid.InitializeTemplateAddRowEventHandler(this.grDealerCodes_InitializeTemplateAddRow);
            this.grDealerCodes.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.grDealerCodes_BeforeRowDeactivate);
            this.grDealerCodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDealerCodes_KeyDown);
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Top
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Top";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(524, 27);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 199);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(524, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Left
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Left";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 199);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Right
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(524, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Right";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 199);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // edDealerCode
            // 
            this.edDealerCode.Location = new System.Drawing.Point(403, 36);
            this.edDealerCode.MaxLength = 50;
            this.edDealerCode.Name = "edDealerCode";
            this.edDealerCode.Size = new System.Drawing.Size(199, 21);
            this.edDealerCode.TabIndex = 3;
            this.edDealerCode.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(403, 19);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(139, 23);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "TMO Dealer Code:";
            this.ultraLabel2.Visible = false;
            // 
            // edOperatorID
            // 
            this.edOperatorID.Location = new System.Drawing.Point(127, 21);
            this.edOperatorID.MaxLength = 50;
            this.edOperatorID.Name = "edOperatorID";
            this.edOperatorID.Size = new System.Drawing.Size(199, 21);
            this.edOperatorID.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(6, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(139, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "TMO POS Operator ID:";
            // 
            // MappingControl_Fill_Panel
            // 
            this.MappingControl_Fill_Panel.Controls.Add(this.ultraGroupBox1);
            this.MappingControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MappingControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MappingControl_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.MappingControl_Fill_Panel.Name = "MappingControl_Fill_Panel";
            this.MappingControl_Fill_Panel.Size = new System.Drawing.Size(542, 268);
            this.MappingControl_Fill_Panel.TabIndex = 0;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance18.Image = global::WirelessClient.Properties.Resources.Delete;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool2.SharedPropsInternal.Caption = "Delete";
            buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool1.SharedPropsInternal.Caption = "NotesPopupMenuTool1";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuToolButtonTool1});
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            popupMenuTool1});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // MappingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MappingControl_Fill_Panel);
            this.Name = "MappingControl";
            this.Size = new System.Drawing.Size(542, 268);
            this.Load += new System.EventHandler(this.MappingControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDealerCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDealerCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOperatorID)).EndInit();
            this.MappingControl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;


        private Infragistics.Win.UltraWinEditors.UltraTextEditor edOperatorID;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edDealerCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDealerCodes;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel MappingControl_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Right;



    }
}
