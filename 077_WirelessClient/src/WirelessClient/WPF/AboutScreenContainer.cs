/*
 * Fixed-size dialog that hosts WPF content inside a WinForms form. Callers put a WPF control into
 * the public ElementHost, which fills the client area, and then show the form. Equal minimum and
 * maximum sizes keep the window from being resized.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.WPF
{
    /// <summary>
    /// Summary description for AboutScreenContainer.
    /// </summary>
    public class AboutScreenContainer : Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Public so callers can set its Child before showing the dialog.
        /// </summary>
        public System.Windows.Forms.Integration.ElementHost ElementHost;

        public AboutScreenContainer()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ElementHost
            // 
            this.ElementHost.AutoSize = true;
            this.ElementHost.Dock = DockStyle.Fill;
            this.ElementHost.Location = new Point(0, 0);
            this.ElementHost.Name = "ElementHost";
            this.ElementHost.Size = new Size(664, 422);
            this.ElementHost.TabIndex = 0;
            this.ElementHost.Child = null;
            // 
            // AboutScreenContainer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(664, 422);
            this.Controls.Add(this.ElementHost);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(680, 460);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(680, 460);
            this.Name = "AboutScreenContainer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
