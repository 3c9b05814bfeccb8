namespace ValnoLia.Client.CRM.FilterScreen
{
    internal partial class SaveFilterDebugForm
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

        /// <summary>
        /// Advanced designer support
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.gridSlip = new Infragistics.Win.UltraWinGrid.UltraGrid();

            ((System.ComponentModel.ISupportInitialize)(this.gridSlip)).BeginInit();
            this.SuspendLayout();

            this.gridSlip.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridSlip.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gridSlip.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridSlip.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.gridSlip.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridSlip.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.gridSlip.DisplayLayout.MaxColScrollRegions = 1;
            this.gridSlip.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridSlip.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridSlip.DisplayLayout.Override.CellPadding = 0;
            this.gridSlip.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridSlip.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridSlip.Location = new System.Drawing.Point(13, 13);
            this.gridSlip.Name = "gridSlip";
            this.gridSlip.Size = new System.Drawing.Size(699, 485);
            this.gridSlip.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 510);
            this.Controls.Add(this.gridSlip);
            this.Name = "SaveFilterDebugForm";
            this.Text = "SaveFilterDebugForm";
            ((System.ComponentModel.ISupportInitialize)(this.gridSlip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid gridSlip;
    }
}
