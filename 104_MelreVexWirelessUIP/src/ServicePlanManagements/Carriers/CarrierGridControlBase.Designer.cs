#pragma warning disable 1591

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
    partial class CarrierGridControlBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool lookupButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNew");
            Infragistics.Win.Appearance Appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance Appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
            Infragistics.Win.Appearance Appearance26 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarrierGridControlBase));
            Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance12 = new Infragistics.Win.Appearance();
            this.topToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.CarrierGridControlBase_Fill_Panel = new System.Windows.Forms.Panel();
            this.GridControl = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.topToolBar)).BeginInit();
            this.CarrierGridControlBase_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // topToolBar
            // 
            this.topToolBar.DesignerFlags = 1;
            this.topToolBar.DockWithinContainer = this;
            this.topToolBar.ImageListLarge = this.imageList1;
            this.topToolBar.ImageListSmall = this.imageList1;
            this.topToolBar.ShowFullMenusDelay = 500;
            this.topToolBar.ShowQuickCustomizeButton = false;
            this.topToolBar.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;

            UltraToolbar1.DockedColumn = 0;
            UltraToolbar1.DockedRow = 0;
            UltraToolbar1.Text = "UltraToolbar";
            UltraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool6,
            ButtonTool1,
            lookupButton});
            this.topToolBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar1});
            Appearance27.Image = "New.ico";
            ButtonTool5.SharedProps.AppearancesSmall.Appearance = Appearance27;
            ButtonTool5.SharedPropsInternal.Caption = "Add New";
            ButtonTool5.SharedPropsInternal.Category = "Common";
            ButtonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Appearance13.Image = "Delete.ico";
            ButtonTool2.SharedProps.AppearancesSmall.Appearance = Appearance13;
            ButtonTool2.SharedPropsInternal.Caption = "Delete";
            ButtonTool2.SharedPropsInternal.Category = "Common";
            ButtonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Appearance26.Image = "Open.ico";
            ButtonTool16.SharedProps.AppearancesSmall.Appearance = Appearance26;
            ButtonTool16.SharedPropsInternal.Caption = "Modify";
            ButtonTool16.SharedPropsInternal.Category = "Common";
            ButtonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.topToolBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool5,
            ButtonTool2,
            ButtonTool16});
            this.topToolBar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.topToolBar_ToolClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "New.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.ico");
            this.imageList1.Images.SetKeyName(2, "Open.ico");
            // 
            // CarrierGridControlBase_Fill_Panel
            // 
            this.CarrierGridControlBase_Fill_Panel.Controls.Add(this.GridControl);
            this.CarrierGridControlBase_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CarrierGridControlBase_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CarrierGridControlBase_Fill_Panel.Location = new System.Drawing.Point(0, 27);
            this.CarrierGridControlBase_Fill_Panel.Name = "CarrierGridControlBase_Fill_Panel";
            this.CarrierGridControlBase_Fill_Panel.Size = new System.Drawing.Size(538, 233);
            this.CarrierGridControlBase_Fill_Panel.TabIndex = 0;
            // 
            // GridControl
            // 
            this.GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl.Location = new System.Drawing.Point(0, 0);
            this.GridControl.Name = "GridControl";
            this.GridControl.Size = new System.Drawing.Size(538, 233);
            this.GridControl.TabIndex = 0;
            Appearance1.BackColor = System.Drawing.SystemColors.Window;
            Appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.GridControl.DisplayLayout.Appearance = Appearance1;
            this.GridControl.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridControl.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            Appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            Appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.GridControl.DisplayLayout.GroupByBox.Appearance = Appearance2;
            Appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.GridControl.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance3;
            this.GridControl.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            Appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            Appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.GridControl.DisplayLayout.GroupByBox.PromptAppearance = Appearance4;
            this.GridControl.DisplayLayout.MaxColScrollRegions = 1;
            this.GridControl.DisplayLayout.MaxRowScrollRegions = 1;
            Appearance5.BackColor = System.Drawing.SystemColors.Window;
            Appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GridControl.DisplayLayout.Override.ActiveCellAppearance = Appearance5;
            Appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            Appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.GridControl.DisplayLayout.Override.ActiveRowAppearance = Appearance6;
            this.GridControl.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridControl.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.GridControl.DisplayLayout.Override.CardAreaAppearance = Appearance7;
            Appearance8.BorderColor = System.Drawing.Color.Silver;
            Appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.GridControl.DisplayLayout.Override.CellAppearance = Appearance8;
            this.GridControl.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridControl.DisplayLayout.Override.CellPadding = 0;
            Appearance9.BackColor = System.Drawing.SystemColors.Control;
            Appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            Appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.GridControl.DisplayLayout.Override.GroupByRowAppearance = Appearance9;
            Appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.GridControl.DisplayLayout.Override.HeaderAppearance = Appearance10;
            this.GridControl.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridControl.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            Appearance11.BackColor = System.Drawing.SystemColors.Window;
            Appearance11.BorderColor = System.Drawing.Color.Silver;
            this.GridControl.DisplayLayout.Override.RowAppearance = Appearance11;
            this.GridControl.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.GridControl.DisplayLayout.Override.TemplateAddRowAppearance = Appearance12;
            this.GridControl.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridControl.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridControl.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridControl.InitializeTemplateAddRow += new Infragistics.Win.UltraWinGrid.InitializeTemplateAddRowEventHandler(this.GridControl_InitializeTemplateAddRow);
            this.GridControl.AfterCellActivate += new System.EventHandler(this.GridControl_AfterCellActivate);
            this.GridControl.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.GridControl_BeforeCellUpdate);
            this.GridControl.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridControl_AfterCellCancelUpdate);
            this.GridControl.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridControl_AfterCellListCloseUp);
            this.GridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridControl_KeyDown);
            this.GridControl.AfterRowActivate += new System.EventHandler(this.GridControl_AfterRowActivate);
            this.GridControl.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridControl_AfterCellUpdate);
            this.GridControl.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.GridControl_BeforeCellListDropDown);
            this.GridControl.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.GridControl_BeforeExitEditMode);
            // 
            // _CarrierGridControlBase_Toolbars_Dock_Area_Left
            // 
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left.Name = "_CarrierGridControlBase_Toolbars_Dock_Area_Left";
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 233);
            this._CarrierGridControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.topToolBar;
            // 
            // _CarrierGridControlBase_Toolbars_Dock_Area_Right
            // 
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(538, 27);
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right.Name = "_CarrierGridControlBase_Toolbars_Dock_Area_Right";
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 233);
            this._CarrierGridControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.topToolBar;
            // 
            // _CarrierGridControlBase_Toolbars_Dock_Area_Top
            // 
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top.Name = "_CarrierGridControlBase_Toolbars_Dock_Area_Top";
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(538, 27);
            this._CarrierGridControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.topToolBar;
            // 
            // _CarrierGridControlBase_Toolbars_Dock_Area_Bottom
            // 
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 260);
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom.Name = "_CarrierGridControlBase_Toolbars_Dock_Area_Bottom";
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(538, 0);
            this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.topToolBar;
            // 
            // CarrierGridControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CarrierGridControlBase_Fill_Panel);
            this.Controls.Add(this._CarrierGridControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CarrierGridControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CarrierGridControlBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CarrierGridControlBase_Toolbars_Dock_Area_Bottom);
            this.Name = "CarrierGridControlBase";
            this.Size = new System.Drawing.Size(538, 260);
            ((System.ComponentModel.ISupportInitialize)(this.topToolBar)).EndInit();
            this.CarrierGridControlBase_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel CarrierGridControlBase_Fill_Panel;
        public Infragistics.Win.UltraWinGrid.UltraGrid GridControl;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager topToolBar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierGridControlBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierGridControlBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierGridControlBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierGridControlBase_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageList1;


    }
}
#pragma warning restore 1591
