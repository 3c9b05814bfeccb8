using Infragistics.Win.Misc;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    partial class WidgetMyCommission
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetMyCommission));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.lbUserName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbMyCommissions = new Infragistics.Win.Misc.UltraLabel();
            this.lbTimeFrame = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbUserName
            // 
            this.lbUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.SizeInPoints = 12F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33))))); ;
            appearance1.TextHAlignAsString = "Center";
            this.lbUserName.Appearance = appearance1;
            this.lbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbUserName.Location = new System.Drawing.Point(0, 34);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(205, 23);
            this.lbUserName.TabIndex = 8;
            this.lbUserName.Text = "Sample User";
            this.lbUserName.Visible = false;
            // 
            // ultraPanel1
            // 
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.ultraPanel1.Appearance = appearance4;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbMyCommissions);
            this.ultraPanel1.Location = new System.Drawing.Point(39, 82);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(127, 56);
            this.ultraPanel1.TabIndex = 7;
            // 
            // lbMyCommissions
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.SizeInPoints = 18F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.lbMyCommissions.Appearance = appearance2;
            this.lbMyCommissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMyCommissions.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbMyCommissions.Location = new System.Drawing.Point(0, 0);
            this.lbMyCommissions.Name = "lbMyCommissions";
            this.lbMyCommissions.Size = new System.Drawing.Size(127, 56);
            this.lbMyCommissions.TabIndex = 0;
            this.lbMyCommissions.Text = "$0.00";
            this.lbMyCommissions.UseAppStyling = false;
            this.lbMyCommissions.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.lbMyCommissions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lbTimeFrame
            // 
            this.lbTimeFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.FontData.BoldAsString = "True";
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            appearance5.TextHAlignAsString = "Center";
            this.lbTimeFrame.Appearance = appearance5;
            this.lbTimeFrame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTimeFrame.Location = new System.Drawing.Point(6, 60);
            this.lbTimeFrame.Name = "lbTimeFrame";
            this.lbTimeFrame.Size = new System.Drawing.Size(192, 23);
            this.lbTimeFrame.TabIndex = 1;
            this.lbTimeFrame.Text = "From {0} To {1}";
            this.lbTimeFrame.Visible = false;
            // 
            // WidgetMyCommission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbUserName);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.lbTimeFrame);
            this.Name = "WidgetMyCommission";
            this.Size = new System.Drawing.Size(205, 175);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lbTimeFrame;
        private Infragistics.Win.Misc.UltraLabel lbMyCommissions;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel lbUserName;
    }
}
