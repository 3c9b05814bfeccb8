namespace ValnoLia.Documents.UI.Core
{
    partial class ViewerBase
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ViewerBase";
            this.Size = new System.Drawing.Size(316, 208);
            this.Load += new System.EventHandler(this.ViewerBase_Load);
            this.ResumeLayout(false);
        }
    }
}
