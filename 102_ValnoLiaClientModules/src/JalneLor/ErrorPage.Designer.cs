namespace ValnoLia.Client.Modules.JalneLor
{
   partial class ErrorPage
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorPage));
         this.labelMessageHeader = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
         this.labelMessageBody = new Infragistics.Win.Misc.UltraLabel();
         this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
         this.SuspendLayout();
         // 
         // labelMessageHeader
         // 
         this.labelMessageHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.labelMessageHeader.Location = new System.Drawing.Point(127, 78);
         this.labelMessageHeader.Name = "labelMessageHeader";
         this.labelMessageHeader.Size = new System.Drawing.Size(88, 15);
         this.labelMessageHeader.TabIndex = 0;
         this.labelMessageHeader.Text = "Error happens:";
         // 
         // ultraLabel1
         // 
         this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.ultraLabel1.Location = new System.Drawing.Point(333, 338);
         this.ultraLabel1.Name = "ultraLabel1";
         this.ultraLabel1.Size = new System.Drawing.Size(328, 38);
         this.ultraLabel1.TabIndex = 1;
         this.ultraLabel1.Text = "Press Retry to retry sending request to JalneLor Networks, or Prev to navigate to the previous page.";
         this.ultraLabel1.Visible = false;
         // 
         // ultraPictureBox1
         // 
         this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
         this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
         this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
         this.ultraPictureBox1.Location = new System.Drawing.Point(94, 68);
         this.ultraPictureBox1.Name = "ultraPictureBox1";
         this.ultraPictureBox1.Size = new System.Drawing.Size(29, 32);
         this.ultraPictureBox1.TabIndex = 2;
         // 
         // labelMessageBody
         // 
         this.labelMessageBody.Location = new System.Drawing.Point(222, 78);
         this.labelMessageBody.Name = "labelMessageBody";
         this.labelMessageBody.Size = new System.Drawing.Size(397, 49);
         this.labelMessageBody.TabIndex = 3;
         this.labelMessageBody.Text = "Msg";
         // 
         // labelExplanation
         // 
         this.labelExplanation.Location = new System.Drawing.Point(127, 133);
         this.labelExplanation.Name = "labelExplanation";
         this.labelExplanation.Size = new System.Drawing.Size(492, 72);
         this.labelExplanation.TabIndex = 4;
         this.labelExplanation.Text = resources.GetString("labelExplanation.Text");
         // 
         // ErrorPage
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.labelExplanation);
         this.Controls.Add(this.labelMessageBody);
         this.Controls.Add(this.ultraPictureBox1);
         this.Controls.Add(this.ultraLabel1);
         this.Controls.Add(this.labelMessageHeader);
         this.Name = "ErrorPage";
         this.Size = new System.Drawing.Size(700, 400);
         this.ResumeLayout(false);
      }

      private Infragistics.Win.Misc.UltraLabel labelMessageHeader;
      private Infragistics.Win.Misc.UltraLabel ultraLabel1;
      private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
      private Infragistics.Win.Misc.UltraLabel labelMessageBody;
      private Infragistics.Win.Misc.UltraLabel labelExplanation;
   }
}
