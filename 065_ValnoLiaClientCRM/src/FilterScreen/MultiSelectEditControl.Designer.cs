namespace ValnoLia.Client.CRM.FilterScreen
{
    partial class MultiSelectEditControl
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("City");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("You need to enter valid ZIP.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gridFilter = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(182, 2);
            this.labelLine.TabIndex = 5;
            // 
            // checkEditorSelectAll
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Tahoma";
            this.checkEditorSelectAll.Appearance = appearance1;
            this.checkEditorSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkEditorSelectAll.Location = new System.Drawing.Point(0, 0);
            this.checkEditorSelectAll.Name = "checkEditorSelectAll";
            this.checkEditorSelectAll.Size = new System.Drawing.Size(182, 21);
            this.checkEditorSelectAll.TabIndex = 0;
            this.checkEditorSelectAll.Text = "All";
            this.checkEditorSelectAll.CheckedChanged += new System.EventHandler(this.checkEditorSelectAll_CheckedChanged);
            // 
            // gridFilter
            // 
            appearance2.BorderColor = System.Drawing.Color.Silver;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.gridFilter.DisplayLayout.Appearance = appearance2;
            this.gridFilter.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 182;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this.gridFilter.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridFilter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFilter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFilter.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFilter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.gridFilter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFilter.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.gridFilter.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFilter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.gridFilter.DisplayLayout.Override.AddRowAppearance = appearance6;
            this.gridFilter.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.gridFilter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gridFilter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridFilter.DisplayLayout.Override.DefaultRowHeight = 21;
            this.gridFilter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gridFilter.DisplayLayout.Override.TemplateAddRowAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.gridFilter.DisplayLayout.Override.TemplateAddRowPromptAppearance = appearance8;
            this.gridFilter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFilter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFilter.ExitEditModeOnLeave = false;
            this.gridFilter.Location = new System.Drawing.Point(0, 23);
            this.gridFilter.Name = "gridFilter";
            this.gridFilter.Size = new System.Drawing.Size(182, 144);
            this.gridFilter.TabIndex = 1;
            ultraToolTipInfo1.ToolTipText = "You need to enter valid ZIP.";
            this.toolTipManager.SetUltraToolTip(this.gridFilter, ultraToolTipInfo1);
            this.gridFilter.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.gridFilter.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFilter_AfterCellUpdate);
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
            this.toolTipManager.Enabled = false;
            // 
            // MultiSelectEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridFilter);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.checkEditorSelectAll);
            this.Name = "MultiSelectEditControl";
            this.Leave += new System.EventHandler(this.MultiSelectEditControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.gridFilter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorSelectAll;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFilter;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
    }
}
