namespace ValnoLia.Client.Widgets.Core.Controls
{
    partial class WidgetRtf
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.rtf = new System.Windows.Forms.RichTextBox();
            this.panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel.ClientArea.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtf
            // 
            this.rtf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtf.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtf.ForeColor = System.Drawing.Color.Black;
            this.rtf.Location = new System.Drawing.Point(15, 6);
            this.rtf.Name = "rtf";
            this.rtf.Size = new System.Drawing.Size(401, 252);
            this.rtf.TabIndex = 0;
            this.rtf.Text = "";
            this.rtf.VisibleChanged += new System.EventHandler(this.rtf_VisibleChanged);
            // 
            // panel
            // 
            appearance1.BackColor = System.Drawing.Color.DarkGray;
            this.panel.Appearance = appearance1;
            // 
            // panel.ClientArea
            // 
            this.panel.ClientArea.Controls.Add(this.rtf);
            this.panel.Location = new System.Drawing.Point(4, 34);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(432, 264);
            this.panel.TabIndex = 1;
            // 
            // WidgetRtf
            // 
            this.Controls.Add(this.panel);
            this.Name = "WidgetRtf";
            this.Size = new System.Drawing.Size(441, 321);
            this.panel.ClientArea.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtf;
        private Infragistics.Win.Misc.UltraPanel panel;
    }
}
