/*
 * Hosts one browser control that fills the whole form, gives it a keyboard handler and loads the
 * URL passed to the constructor; each resize of the form refreshes the control.
 */
using System;

using CefSharp;

using ValnoLia.Client.Chromium.ChromiumControls;
using ValnoLia.Client.Chromium.Handler;
using ValnoLia.Documents.UI.Core;

namespace WirelessClient.Tools
{
    /// <summary>
    /// Form that hosts a chromium web browser.
    /// </summary>
    public class FrmChromiumWebBrowser : FormBase
    {
        private System.ComponentModel.IContainer components = null;

        public FrmChromiumWebBrowser(string url)
        {
            InitializeComponent();

            // The browser object is created inside InitializeComponent, so that call must come
            // before these two lines.
            ChromiumWebBrowser.KeyboardHandler = new WirelessKeyboardHandler();
            ChromiumWebBrowser.LoadUrl(url);
        }

        public WirelessChromiumWebBrowser ChromiumWebBrowser { get; private set; }

        private void OnSizeChanged(object sender, EventArgs eventArgs)
        {
            //Resize the chromium so it appears as expected by the user.
            ChromiumWebBrowser.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ChromiumWebBrowser = new WirelessChromiumWebBrowser();
            this.SuspendLayout();
            // 
            // ChromiumWebBrowser
            // 
            this.ChromiumWebBrowser.BackColor = System.Drawing.Color.White;
            this.ChromiumWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.ChromiumWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChromiumWebBrowser.Name = "chromiumWebBrowser";
            this.ChromiumWebBrowser.Size = new System.Drawing.Size(640, 420);
            this.ChromiumWebBrowser.TabIndex = 0;
            this.ChromiumWebBrowser.Text = "chromiumWebBrowser";
            // 
            // FrmChromiumWebBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.ChromiumWebBrowser);
            this.Name = "Web Browser";
            this.Text = "Web Browser";
            this.Controls.SetChildIndex(this.ChromiumWebBrowser, 0);
            this.ResumeLayout(false);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
        }
        #endregion
    }
}
