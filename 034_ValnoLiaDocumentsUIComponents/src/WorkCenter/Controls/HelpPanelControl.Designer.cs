namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls
{
    partial class HelpPanelControl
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
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpPanelControl));
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelBorderRight = new Infragistics.Win.Misc.UltraLabel();
            this.labelBorderLeft = new Infragistics.Win.Misc.UltraLabel();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(13, 33);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(330, 291);
            this.flowLayoutPanel.TabIndex = 12;
            // 
            // labelBorderRight
            // 
            this.labelBorderRight.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelBorderRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelBorderRight.Location = new System.Drawing.Point(344, 0);
            this.labelBorderRight.Name = "labelBorderRight";
            this.labelBorderRight.Size = new System.Drawing.Size(1, 326);
            this.labelBorderRight.TabIndex = 13;
            this.labelBorderRight.Visible = false;
            // 
            // labelBorderLeft
            // 
            this.labelBorderLeft.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelBorderLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelBorderLeft.Location = new System.Drawing.Point(0, 0);
            this.labelBorderLeft.Name = "labelBorderLeft";
            this.labelBorderLeft.Size = new System.Drawing.Size(1, 326);
            this.labelBorderLeft.TabIndex = 14;
            this.labelBorderLeft.Visible = false;
            // 
            // labelCaption
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(78)))), ((int)(((byte)(121)))));
            appearance4.FontData.BoldAsString = "False";
            appearance4.FontData.Name = "Tahoma";
            appearance4.FontData.SizeInPoints = 8F;
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.TextVAlignAsString = "Middle";
            this.labelCaption.Appearance = appearance4;
            this.labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCaption.BackColorInternal = System.Drawing.Color.Orange;
            this.labelCaption.ImageSize = new System.Drawing.Size(20, 20);
            this.labelCaption.Location = new System.Drawing.Point(8, 1);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Padding = new System.Drawing.Size(5, 0);
            this.labelCaption.Size = new System.Drawing.Size(327, 30);
            this.labelCaption.TabIndex = 15;
            this.labelCaption.Text = "Help Center";
            // 
            // HelpPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.labelBorderLeft);
            this.Controls.Add(this.labelBorderRight);
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "HelpPanelControl";
            this.Size = new System.Drawing.Size(345, 326);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields

        System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        Infragistics.Win.Misc.UltraLabel labelBorderRight;
        Infragistics.Win.Misc.UltraLabel labelBorderLeft;
        Infragistics.Win.Misc.UltraLabel labelCaption;

        #endregion
    }
}
