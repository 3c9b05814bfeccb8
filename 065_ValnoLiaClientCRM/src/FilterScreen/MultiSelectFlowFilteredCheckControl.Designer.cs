namespace ValnoLia.Client.CRM.FilterScreen
{
    partial class MultiSelectFlowFilteredCheckControl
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("You need to choose at \r\nleast one item from the list.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panelControls = new System.Windows.Forms.Panel();
            this.pictureBoxValidation = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.SuspendLayout();
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(251, 2);
            this.labelLine.TabIndex = 3;
            // 
            // checkEditorSelectAll
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Tahoma";
            this.checkEditorSelectAll.Appearance = appearance1;
            this.checkEditorSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkEditorSelectAll.Location = new System.Drawing.Point(0, 0);
            this.checkEditorSelectAll.Name = "checkEditorSelectAll";
            this.checkEditorSelectAll.Size = new System.Drawing.Size(251, 21);
            this.checkEditorSelectAll.TabIndex = 2;
            this.checkEditorSelectAll.Text = "All";
            this.checkEditorSelectAll.CheckedChanged += new System.EventHandler(this.checkEditorSelectAll_CheckedChanged);
            this.checkEditorSelectAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkEditorSelectAll_KeyDown);
            // 
            // panelControls
            // 
            this.panelControls.AutoScroll = true;
            this.panelControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControls.Location = new System.Drawing.Point(0, 23);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(251, 317);
            this.panelControls.TabIndex = 4;
            // 
            // pictureBoxValidation
            // 
            this.pictureBoxValidation.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxValidation.Location = new System.Drawing.Point(38, 1);
            this.pictureBoxValidation.Name = "pictureBoxValidation";
            this.pictureBoxValidation.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxValidation.TabIndex = 18;
            ultraToolTipInfo1.ToolTipText = "You need to choose at \r\nleast one item from the list.";
            this.toolTipManager.SetUltraToolTip(this.pictureBoxValidation, ultraToolTipInfo1);
            this.pictureBoxValidation.Visible = false;
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // MultiSelectFlowFilteredCheckControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxValidation);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.checkEditorSelectAll);
            this.Name = "MultiSelectFlowFilteredCheckControl";
            this.Size = new System.Drawing.Size(251, 340);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorSelectAll;
        private System.Windows.Forms.Panel panelControls;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidation;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
    }
}
