namespace ValnoLia.Client.POSClosing.UI
{
    partial class ErrorTransactionViewer
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBarExport1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolBarExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBarExport2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolBarExport");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBarExport4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolBarExport");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook7 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList8 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorTransactionViewer));
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.tbmDiscount = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._tabDiscount_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabDiscount_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabDiscount_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabDiscount_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ErrorTransactionViewer_Fill_Panel = new System.Windows.Forms.Panel();
            this.dgHeaders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbmDiscount)).BeginInit();
            this.ErrorTransactionViewer_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHeaders)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbmDiscount
            // 
            this.tbmDiscount.DesignerFlags = 1;
            this.tbmDiscount.DockWithinContainer = this;
            this.tbmDiscount.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tbmDiscount.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(382, 231);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(198, 24);
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolBarExport1});
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar1.Text = "MainBar";
            this.tbmDiscount.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance44.Image = global::ValnoLia.Client.POSClosing.Properties.Resources.icon_exportexcel_16;
            toolBarExport2.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
            toolBarExport2.SharedPropsInternal.Caption = "Export to Excel";
            popupMenuTool1.SharedPropsInternal.Caption = "popup";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolBarExport4});
            this.tbmDiscount.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolBarExport2,
            popupMenuTool1});
            // 
            // _tabDiscount_Toolbars_Dock_Area_Top
            // 
            this._tabDiscount_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabDiscount_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._tabDiscount_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._tabDiscount_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabDiscount_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._tabDiscount_Toolbars_Dock_Area_Top.Name = "_tabDiscount_Toolbars_Dock_Area_Top";
            this._tabDiscount_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(623, 25);
            this._tabDiscount_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbmDiscount;
            // 
            // _tabDiscount_Toolbars_Dock_Area_Bottom
            // 
            this._tabDiscount_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabDiscount_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._tabDiscount_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._tabDiscount_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabDiscount_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 202);
            this._tabDiscount_Toolbars_Dock_Area_Bottom.Name = "_tabDiscount_Toolbars_Dock_Area_Bottom";
            this._tabDiscount_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(623, 0);
            this._tabDiscount_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbmDiscount;
            // 
            // _tabDiscount_Toolbars_Dock_Area_Left
            // 
            this._tabDiscount_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabDiscount_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._tabDiscount_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._tabDiscount_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabDiscount_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._tabDiscount_Toolbars_Dock_Area_Left.Name = "_tabDiscount_Toolbars_Dock_Area_Left";
            this._tabDiscount_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 177);
            this._tabDiscount_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbmDiscount;
            // 
            // _tabDiscount_Toolbars_Dock_Area_Right
            // 
            this._tabDiscount_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabDiscount_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._tabDiscount_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._tabDiscount_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabDiscount_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(623, 25);
            this._tabDiscount_Toolbars_Dock_Area_Right.Name = "_tabDiscount_Toolbars_Dock_Area_Right";
            this._tabDiscount_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 177);
            this._tabDiscount_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbmDiscount;
            // 
            // ErrorTransactionViewer_Fill_Panel
            // 
            this.ErrorTransactionViewer_Fill_Panel.Controls.Add(this.dgHeaders);
            this.ErrorTransactionViewer_Fill_Panel.Controls.Add(this.panel1);
            this.ErrorTransactionViewer_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ErrorTransactionViewer_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ErrorTransactionViewer_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.ErrorTransactionViewer_Fill_Panel.Name = "ErrorTransactionViewer_Fill_Panel";
            this.ErrorTransactionViewer_Fill_Panel.Size = new System.Drawing.Size(623, 177);
            this.ErrorTransactionViewer_Fill_Panel.TabIndex = 8;
            // 
            // dgHeaders
            // 
            this.dgHeaders.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance46.BackColor = System.Drawing.Color.White;
            appearance46.BorderColor = System.Drawing.Color.LightGray;
            appearance46.FontData.SizeInPoints = 8F;
            this.dgHeaders.DisplayLayout.Appearance = appearance46;
            appearance47.BackColor = System.Drawing.Color.SlateGray;
            appearance47.BackColor2 = System.Drawing.Color.Silver;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance47.BorderColor = System.Drawing.Color.SlateGray;
            appearance47.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance47.FontData.BoldAsString = "False";
            appearance47.FontData.SizeInPoints = 9.25F;
            appearance47.ForeColor = System.Drawing.Color.Black;
            appearance47.TextHAlignAsString = "Left";
            this.dgHeaders.DisplayLayout.CaptionAppearance = appearance47;
            this.dgHeaders.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgHeaders.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgHeaders.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgHeaders.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance48.BackColor = System.Drawing.Color.Gainsboro;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance48.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance48.ForeColor = System.Drawing.Color.Black;
            this.dgHeaders.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.dgHeaders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgHeaders.DisplayLayout.Override.NullText = "";
            appearance49.BackColor = System.Drawing.Color.AliceBlue;
            appearance49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgHeaders.DisplayLayout.Override.RowAlternateAppearance = appearance49;
            appearance50.BackColor = System.Drawing.Color.Ivory;
            appearance50.FontData.SizeInPoints = 8F;
            appearance50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgHeaders.DisplayLayout.Override.RowAppearance = appearance50;
            appearance51.ForeColor = System.Drawing.Color.White;
            this.dgHeaders.DisplayLayout.Override.RowSelectorAppearance = appearance51;
            this.dgHeaders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance52.BackColor = System.Drawing.Color.LightSlateGray;
            appearance52.ForeColor = System.Drawing.Color.White;
            this.dgHeaders.DisplayLayout.Override.SelectedRowAppearance = appearance52;
            this.dgHeaders.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgHeaders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgHeaders.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance54.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook7.Appearance = appearance54;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.ForeColor = System.Drawing.Color.Black;
            scrollBarLook7.ButtonAppearance = appearance55;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance56.ForeColor = System.Drawing.Color.White;
            scrollBarLook7.ThumbAppearance = appearance56;
            appearance57.BackColor = System.Drawing.SystemColors.Control;
            appearance57.ForeColor = System.Drawing.Color.White;
            scrollBarLook7.TrackAppearance = appearance57;
            this.dgHeaders.DisplayLayout.ScrollBarLook = scrollBarLook7;
            this.dgHeaders.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance58.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance58.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList8.Appearance = appearance58;
            valueList8.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            appearance59.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance59.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance59.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.Appearance = appearance59;
            valueListItem1.DataValue = "Y";
            valueListItem1.DisplayText = "Voided";
            valueListItem2.DataValue = "N";
            valueListItem2.DisplayText = "";
            valueList8.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.dgHeaders.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList8});
            this.dgHeaders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHeaders.Location = new System.Drawing.Point(0, 0);
            this.dgHeaders.Name = "dgHeaders";
            this.dgHeaders.Size = new System.Drawing.Size(623, 154);
            this.dgHeaders.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 154);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 23);
            this.panel1.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Records:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "122";
            // 
            // ErrorTransactionViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 202);
            this.Controls.Add(this.ErrorTransactionViewer_Fill_Panel);
            this.Controls.Add(this._tabDiscount_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._tabDiscount_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._tabDiscount_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._tabDiscount_Toolbars_Dock_Area_Bottom);
            this.Name = "ErrorTransactionViewer";
            this.Text = "ErrorTransactionViewer";
            this.Load += new System.EventHandler(this.ErrorTransactionViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbmDiscount)).EndInit();
            this.ErrorTransactionViewer_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHeaders)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbmDiscount;
        private System.Windows.Forms.Panel ErrorTransactionViewer_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _tabDiscount_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _tabDiscount_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _tabDiscount_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _tabDiscount_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgHeaders;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
