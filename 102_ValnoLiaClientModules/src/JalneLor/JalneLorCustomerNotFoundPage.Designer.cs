namespace ValnoLia.Client.Modules.JalneLor
{
    partial class JalneLorCustomerNotFoundPage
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalneLorCustomerNotFoundPage));
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelNotFound = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // labelExplanation
            // 
            this.labelExplanation.Location = new System.Drawing.Point(182, 106);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(325, 70);
            this.labelExplanation.TabIndex = 5;
            this.labelExplanation.Text = "Customer that has phone (604) 555-1111 not found.\r\n\r\nPlease go back, check the phone and try again.";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(119, 74);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox1.TabIndex = 4;
            // 
            // labelNotFound
            // 
            this.labelNotFound.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelNotFound.Location = new System.Drawing.Point(182, 80);
            this.labelNotFound.Name = "labelNotFound";
            this.labelNotFound.Size = new System.Drawing.Size(251, 15);
            this.labelNotFound.TabIndex = 3;
            this.labelNotFound.Text = "Customer not found.";
            // 
            // JalneLorCustomerNotFoundPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.labelNotFound);
            this.Name = "JalneLorCustomerNotFoundPage";
            this.Size = new System.Drawing.Size(620, 405);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel labelExplanation;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel labelNotFound;
    }
}
