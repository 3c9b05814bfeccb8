namespace ValnoLia.Client.CRM.FilterScreen
{
    partial class ErrorSavePage
    {
        private System.ComponentModel.IContainer components = null;

        #region VGeneratorControl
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorSavePage));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.layoutPanel.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 3;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 269F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.layoutPanel.Controls.Add(this.ultraPictureBox1, 0, 1);
            this.layoutPanel.Controls.Add(this.panelMessage, 1, 1);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.RowCount = 3;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.layoutPanel.Size = new System.Drawing.Size(542, 331);
            this.layoutPanel.TabIndex = 0;
            // 
            // label
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.label.Appearance = appearance1;
            this.label.Dock = System.Windows.Forms.DockStyle.Top;
            this.label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(263, 20);
            this.label.TabIndex = 0;
            this.label.Text = "Saving the filter failed. ";
            // 
            // ultraPictureBox1
            // 
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraPictureBox1.Appearance = appearance2;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ultraPictureBox1.Location = new System.Drawing.Point(41, 78);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(24, 73);
            this.ultraPictureBox1.TabIndex = 1;
            // 
            // labelExplanation
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelExplanation.Appearance = appearance3;
            this.labelExplanation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExplanation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelExplanation.Location = new System.Drawing.Point(0, 20);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(263, 53);
            this.labelExplanation.TabIndex = 2;
            this.labelExplanation.Text = "Please press \'Back\' and try again.\r\nIf problem is not resolved call the administr" +
    "ator or service, please.";
            // 
            // panelMessage
            // 
            this.panelMessage.Controls.Add(this.labelExplanation);
            this.panelMessage.Controls.Add(this.label);
            this.panelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMessage.Location = new System.Drawing.Point(71, 78);
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.Size = new System.Drawing.Size(263, 73);
            this.panelMessage.TabIndex = 3;
            // 
            // ErrorSavePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Key = "ErrorSave";
            this.Name = "ErrorSavePage";
            this.Size = new System.Drawing.Size(542, 331);
            this.layoutPanel.ResumeLayout(false);
            this.panelMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private Infragistics.Win.Misc.UltraLabel label;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private System.Windows.Forms.Panel panelMessage;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
    }
}
