/*
 * A window filled by a browser control that shows pictures from a URL, attached as an MDI child of
 * the client application's main window.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Client.ProductCatalog.Vendor_Product_Catalog
{
	public class PhotoViewer : System.Windows.Forms.Form
	{
		private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser brouser;
		/// <summary>
		/// Required designer variable.
		/// </summary>				
		private System.ComponentModel.Container components = null;

		public PhotoViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Set after InitializeComponent, so the form opens inside the application's main
            // window.
            MdiParent = WirelessClient.ApplicationClient.Instance;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.brouser = new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser();
            this.SuspendLayout();
            // 
            // brouser
            // 
            this.brouser.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.brouser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brouser.Location = new System.Drawing.Point(0, 0);
            this.brouser.Name = "brouser";
            this.brouser.OnErrorText = "The service is currently unavailable ";
            this.brouser.Size = new System.Drawing.Size(312, 318);
            this.brouser.TabIndex = 0;
            this.brouser.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.IE45;
            // 
            // PhotoViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(312, 318);
            this.Controls.Add(this.brouser);
            this.Name = "PhotoViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pictures Viewer";
            this.ResumeLayout(false);

		}
		#endregion
		public void GoToUrl( string ulr )
		{					
			// The URL is passed to the browser unchanged.
			brouser.GoToURL( ulr );
		}
		public void SetHeader( string hedear )
		{
			// Rebuilt from the fixed prefix on each call, so repeated headers replace rather than
			// accumulate.
			this.Text = "Pictures Viewer - " + hedear;
		}
	}
}
