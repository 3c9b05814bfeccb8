namespace ValnoLia.Client.CRM.MainScreen
{
    partial class CampaignProgressPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CampaignProgressPage));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.panelExplanation = new System.Windows.Forms.Panel();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            this.panelExplanation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutProgress
            // 
            this.tableLayoutProgress.ColumnCount = 3;
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.Controls.Add(this.pictureBoxProgress, 1, 1);
            this.tableLayoutProgress.Controls.Add(this.panelExplanation, 0, 2);
            this.tableLayoutProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutProgress.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutProgress.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            this.tableLayoutProgress.RowCount = 3;
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutProgress.Size = new System.Drawing.Size(705, 398);
            this.tableLayoutProgress.TabIndex = 2;
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxProgress.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxProgress.Image")));
            this.pictureBoxProgress.Location = new System.Drawing.Point(318, 148);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(68, 68);
            this.pictureBoxProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxProgress.TabIndex = 1;
            this.pictureBoxProgress.TabStop = false;
            // 
            // panelExplanation
            // 
            this.tableLayoutProgress.SetColumnSpan(this.panelExplanation, 3);
            this.panelExplanation.Controls.Add(this.labelExplanation);
            this.panelExplanation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelExplanation.Location = new System.Drawing.Point(3, 338);
            this.panelExplanation.Name = "panelExplanation";
            this.panelExplanation.Size = new System.Drawing.Size(699, 57);
            this.panelExplanation.TabIndex = 2;
            // 
            // labelExplanation
            // 
            appearance1.FontData.Name = "Tahoma";
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelExplanation.Appearance = appearance1;
            this.labelExplanation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExplanation.Location = new System.Drawing.Point(0, 0);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(699, 57);
            this.labelExplanation.TabIndex = 0;
            this.labelExplanation.Text = "The campaign is going to start. Please wait a minute or two.";
            // 
            // CampaignProgressPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutProgress);
            this.Key = "CampaignProgress";
            this.Name = "CampaignProgressPage";
            this.Size = new System.Drawing.Size(705, 398);
            this.tableLayoutProgress.ResumeLayout(false);
            this.tableLayoutProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            this.panelExplanation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutProgress;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.Panel panelExplanation;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
    }
}
