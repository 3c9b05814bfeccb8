namespace ValnoLia.Client.Modules.OfferBookCategory
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class OfferBookCategoryViewer
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        public CellEventHandler gridCategories_AfterCellUpdate { get; set; }

        public RowEventHandler gridCategories_AfterRowInsert { get; set; }

        public BeforeCellUpdateEventHandler gridCategories_BeforeCellUpdate { get; set; }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool value = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool value2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool value3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn codeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.toolbarsManagerCategories = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.gridCategories = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.OfferBookCategory_Fill_Panel = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonSave = new Infragistics.Win.Misc.UltraButton();
            this.buttonSaveClose = new Infragistics.Win.Misc.UltraButton();
            this.buttonClose = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)this.toolbarsManagerCategories).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridCategories).BeginInit();
            this.OfferBookCategory_Fill_Panel.SuspendLayout();
            this.panelBottom.SuspendLayout();
            base.SuspendLayout();
            this.toolbarsManagerCategories.DesignerFlags = 1;
            this.toolbarsManagerCategories.DockWithinContainer = this;
            this.toolbarsManagerCategories.ShowFullMenusDelay = 500;
            ultraToolbar.DockedColumn = 0;
            ultraToolbar.DockedRow = 0;
            ultraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[]
            {
                value
            });
            ultraToolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar.Text = "MainBar";
            this.toolbarsManagerCategories.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[]
            {
                ultraToolbar
            });
            value2.SharedPropsInternal.Caption = "Delete";
            popupMenuTool.SharedPropsInternal.Caption = "popup";
            popupMenuTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[]
            {
                value3
            });
            this.toolbarsManagerCategories.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[]
            {
                value2,
                popupMenuTool
            });
            this.toolbarsManagerCategories.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerCategories_ToolClick);
            this.toolbarsManagerCategories.SetContextMenuUltra(this.gridCategories, "popup");
            this.gridCategories.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn.Header.VisiblePosition = 0;
            ultraGridColumn.Hidden = true;
            ultraGridColumn.Width = 42;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Header.Caption = "Category Name";
            ultraGridColumn2.MaxLength = 200;
            codeColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            codeColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            codeColumn.Header.Caption = "Category Code";
            codeColumn.Header.VisiblePosition = 1;
            codeColumn.MaxLength = 200;
            codeColumn.RowLayoutColumnInfo.OriginX = 0;
            codeColumn.RowLayoutColumnInfo.OriginY = 0;
            codeColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(60, 0);
            codeColumn.RowLayoutColumnInfo.SpanX = 2;
            codeColumn.RowLayoutColumnInfo.SpanY = 2;
            codeColumn.Width = 116;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            ultraGridBand.Columns.AddRange(new object[]
            {
                ultraGridColumn,
                ultraGridColumn2,
                codeColumn,
                ultraGridColumn3
            });
            this.gridCategories.DisplayLayout.BandsSerializer.Add(ultraGridBand);
            appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.gridCategories.DisplayLayout.GroupByBox.Appearance = appearance;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridCategories.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.gridCategories.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridCategories.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.gridCategories.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            this.gridCategories.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.gridCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCategories.Location = new System.Drawing.Point(0, 0);
            this.gridCategories.Name = "gridCategories";
            this.gridCategories.Size = new System.Drawing.Size(537, 300);
            this.gridCategories.TabIndex = 6;
            this.gridCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCategories_MouseDown);
            this.gridCategories.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridCategories_InitializeLayout);
            this.gridCategories.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridCategories_CellChange);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControlCategories_Toolbars_Dock_Area_Top";
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(537, 25);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerCategories;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 325);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(537, 0);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerCategories;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControlCategories_Toolbars_Dock_Area_Left";
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 300);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerCategories;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(537, 25);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControlCategories_Toolbars_Dock_Area_Right";
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 300);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerCategories;
            this.OfferBookCategory_Fill_Panel.Controls.Add(this.panelBottom);
            this.OfferBookCategory_Fill_Panel.Controls.Add(this.gridCategories);
            this.OfferBookCategory_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.OfferBookCategory_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OfferBookCategory_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.OfferBookCategory_Fill_Panel.Name = "OfferBookCategory_Fill_Panel";
            this.OfferBookCategory_Fill_Panel.Size = new System.Drawing.Size(537, 300);
            this.OfferBookCategory_Fill_Panel.TabIndex = 8;
            this.panelBottom.Controls.Add(this.buttonSave);
            this.panelBottom.Controls.Add(this.buttonSaveClose);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 265);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(537, 35);
            this.panelBottom.TabIndex = 5;
            this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSave.Location = new System.Drawing.Point(275, 6);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(86, 23);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "&Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonSaveClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSaveClose.Location = new System.Drawing.Point(367, 6);
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size(86, 23);
            this.buttonSaveClose.TabIndex = 1;
            this.buttonSaveClose.Text = "S&ave&&Close";
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSaveClose_Click);
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.Location = new System.Drawing.Point(459, 6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "&Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.OfferBookCategory_Fill_Panel);
            base.Controls.Add(this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left);
            base.Controls.Add(this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right);
            base.Controls.Add(this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top);
            base.Controls.Add(this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom);
            base.Name = "OfferBookCategory";
            base.Size = new System.Drawing.Size(537, 325);
            base.Load += new System.EventHandler(this.OfferBookCategoryViewer_Load);
            ((System.ComponentModel.ISupportInitialize)this.toolbarsManagerCategories).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridCategories).EndInit();
            this.OfferBookCategory_Fill_Panel.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void gridCategories_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["CategoryCode"].Header.VisiblePosition = 0;
            e.Layout.Bands[0].Columns["CategoryCode"].Header.Caption = "Category Code";
            e.Layout.Bands[0].Columns["CategoryName"].Header.VisiblePosition = 1;
            e.Layout.Bands[0].Columns["CategoryName"].Header.Caption = "Category Name";
            e.Layout.Bands[0].Columns["CategoryDescription"].Header.VisiblePosition = 2;
            e.Layout.Bands[0].Columns["CategoryDescription"].Header.Caption = "Category Description";
            e.Layout.Bands[0].Columns["CategoryDescription"].Hidden = true;
        }

        private System.ComponentModel.IContainer components;

        private UltraToolbarsManager toolbarsManagerCategories;

        private UltraGrid gridCategories;

        private Panel OfferBookCategory_Fill_Panel;

        private UltraToolbarsDockArea _ultraTabPageControlCategories_Toolbars_Dock_Area_Left;

        private UltraToolbarsDockArea _ultraTabPageControlCategories_Toolbars_Dock_Area_Right;

        private UltraToolbarsDockArea _ultraTabPageControlCategories_Toolbars_Dock_Area_Top;

        private UltraToolbarsDockArea _ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom;


        private Panel panelBottom;

        private Infragistics.Win.Misc.UltraButton buttonSave;

        private Infragistics.Win.Misc.UltraButton buttonSaveClose;

        private Infragistics.Win.Misc.UltraButton buttonClose;
    }
}
