namespace ValnoLia.Client.CRM.FilterScreen
{
    partial class MultiSelectSalesPeopleLocationsControl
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("You need to choose at \r\nleast one store.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.tabPageGrid = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelTree = new System.Windows.Forms.Panel();
            this.tabPageTree = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.panelSelector = new System.Windows.Forms.Panel();
            this.radioButtonStores = new System.Windows.Forms.RadioButton();
            this.radioButtonHierarchy = new System.Windows.Forms.RadioButton();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.pictureBoxValidation = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tabPageGrid.SuspendLayout();
            this.tabPageTree.SuspendLayout();
            this.panelSelector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.panelTree);
            this.tabPageGrid.Location = new System.Drawing.Point(0, 0);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Size = new System.Drawing.Size(182, 144);
            // 
            // panelTree
            // 
            this.panelTree.AutoScroll = true;
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTree.Location = new System.Drawing.Point(0, 0);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(182, 144);
            this.panelTree.TabIndex = 0;
            // 
            // tabPageTree
            // 
            this.tabPageTree.Controls.Add(this.panelGrid);
            this.tabPageTree.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageTree.Name = "tabPageTree";
            this.tabPageTree.Size = new System.Drawing.Size(182, 144);
            // 
            // panelGrid
            // 
            this.panelGrid.AutoScroll = true;
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(182, 144);
            this.panelGrid.TabIndex = 1;
            // 
            // panelSelector
            // 
            this.panelSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelector.Controls.Add(this.radioButtonStores);
            this.panelSelector.Controls.Add(this.radioButtonHierarchy);
            this.panelSelector.Location = new System.Drawing.Point(56, 3);
            this.panelSelector.Name = "panelSelector";
            this.panelSelector.Size = new System.Drawing.Size(124, 16);
            this.panelSelector.TabIndex = 1;
            // 
            // radioButtonStores
            // 
            this.radioButtonStores.AutoSize = true;
            this.radioButtonStores.Dock = System.Windows.Forms.DockStyle.Right;
            this.radioButtonStores.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonStores.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonStores.Location = new System.Drawing.Point(8, 0);
            this.radioButtonStores.Name = "radioButtonStores";
            this.radioButtonStores.Size = new System.Drawing.Size(50, 16);
            this.radioButtonStores.TabIndex = 0;
            this.radioButtonStores.Text = "Stores";
            this.radioButtonStores.UseVisualStyleBackColor = false;
            this.radioButtonStores.CheckedChanged += new System.EventHandler(this.radioButtonStores_CheckedChanged);
            // 
            // radioButtonHierarchy
            // 
            this.radioButtonHierarchy.AutoSize = true;
            this.radioButtonHierarchy.Checked = true;
            this.radioButtonHierarchy.Dock = System.Windows.Forms.DockStyle.Right;
            this.radioButtonHierarchy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radioButtonHierarchy.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonHierarchy.Location = new System.Drawing.Point(58, 0);
            this.radioButtonHierarchy.Name = "radioButtonHierarchy";
            this.radioButtonHierarchy.Size = new System.Drawing.Size(66, 16);
            this.radioButtonHierarchy.TabIndex = 1;
            this.radioButtonHierarchy.TabStop = true;
            this.radioButtonHierarchy.Text = "Hierarchy";
            this.radioButtonHierarchy.UseVisualStyleBackColor = false;
            this.radioButtonHierarchy.CheckedChanged += new System.EventHandler(this.radioButtonHierarchy_CheckedChanged);
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(182, 2);
            this.labelLine.TabIndex = 3;
            // 
            // checkEditorSelectAll
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Tahoma";
            this.checkEditorSelectAll.Appearance = appearance1;
            this.checkEditorSelectAll.Checked = true;
            this.checkEditorSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEditorSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkEditorSelectAll.Location = new System.Drawing.Point(0, 0);
            this.checkEditorSelectAll.Name = "checkEditorSelectAll";
            this.checkEditorSelectAll.Size = new System.Drawing.Size(182, 21);
            this.checkEditorSelectAll.TabIndex = 2;
            this.checkEditorSelectAll.Text = "All";
            this.checkEditorSelectAll.CheckedChanged += new System.EventHandler(this.checkEditorSelectAll_CheckedChanged);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabSharedControlsPage);
            this.tabControl.Controls.Add(this.tabPageGrid);
            this.tabControl.Controls.Add(this.tabPageTree);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 23);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.tabSharedControlsPage;
            this.tabControl.Size = new System.Drawing.Size(182, 144);
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabControl.TabIndex = 5;
            this.tabControl.TabPadding = new System.Drawing.Size(0, 0);
            this.tabControl.TabPageMargins.Bottom = 0;
            this.tabControl.TabPageMargins.Left = 0;
            this.tabControl.TabPageMargins.Right = 0;
            this.tabControl.TabPageMargins.Top = 0;
            ultraTab1.TabPage = this.tabPageGrid;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.tabPageTree;
            ultraTab2.Text = "tab2";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // tabSharedControlsPage
            // 
            this.tabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.tabSharedControlsPage.Name = "tabSharedControlsPage";
            this.tabSharedControlsPage.Size = new System.Drawing.Size(182, 144);
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Default;
            // 
            // pictureBoxValidation
            // 
            this.pictureBoxValidation.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxValidation.Location = new System.Drawing.Point(38, 1);
            this.pictureBoxValidation.Name = "pictureBoxValidation";
            this.pictureBoxValidation.Size = new System.Drawing.Size(12, 16);
            this.pictureBoxValidation.TabIndex = 16;
            ultraToolTipInfo1.ToolTipText = "You need to choose at \r\nleast one store.";
            this.toolTipManager.SetUltraToolTip(this.pictureBoxValidation, ultraToolTipInfo1);
            this.pictureBoxValidation.Visible = false;
            // 
            // MultiSelectSalesPeopleLocationsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxValidation);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelSelector);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.checkEditorSelectAll);
            this.Name = "MultiSelectSalesPeopleLocationsControl";
            this.tabPageGrid.ResumeLayout(false);
            this.tabPageTree.ResumeLayout(false);
            this.panelSelector.ResumeLayout(false);
            this.panelSelector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorSelectAll;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabSharedControlsPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageGrid;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageTree;
        private System.Windows.Forms.Panel panelTree;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.Panel panelSelector;
        private System.Windows.Forms.RadioButton radioButtonHierarchy;
        private System.Windows.Forms.RadioButton radioButtonStores;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidation;
    }
}
