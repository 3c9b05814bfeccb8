using System;
using System.Windows.Forms;

namespace WirelessClient.Tools
{
	/// <summary>
	/// Supplies the HTML a FrmWebBrowser shows.
	/// </summary>
	public delegate string GetDocumentText();

	/// <summary>
	/// Form that shows an HTML document obtained through DocumentTextHandler when the form
	/// loads (for example a carrier's original data).
	/// </summary>
	public class FrmWebBrowser : Form
	{
		private System.ComponentModel.IContainer components = null;
		private WebBrowser webBrowser;

		public FrmWebBrowser()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Called on load; its text becomes the browser's document. Nothing is shown when it is
		/// not set.
		/// </summary>
		public GetDocumentText DocumentTextHandler { get; set; }

		private void FrmWebBrowser_Load(object sender, EventArgs e)
		{
			if (DocumentTextHandler != null)
			{
				webBrowser.DocumentText = DocumentTextHandler() ?? string.Empty;
			}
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
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(640, 420);
			this.webBrowser.TabIndex = 0;
			// 
			// FrmWebBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 420);
			this.Controls.Add(this.webBrowser);
			this.Name = "FrmWebBrowser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Web Browser";
			this.Load += new System.EventHandler(this.FrmWebBrowser_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
