using System;
using System.Windows.Forms;

namespace ValnoLia.Client.JalneLor.LoginScreen
{
	/// <summary>
	/// The RalbeLia home site, opened logged in: the site's address is given the base64 user name
	/// and password, the language and the store code in its query, as the JalneLor browser screen
	/// gives them (see WebBrowser.InitializeService).
	/// </summary>
	internal class frmLoginScreen : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.WebBrowser webBrowser;

		#endregion

		#region Constructors

		public frmLoginScreen()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Opens the site at url under the title given, logged in with userName and password (both
		/// already base64), in the language and for the store code given. The screen is a child of
		/// the main window when there is one.
		/// </summary>
		public static void OpenLoginScreen(string url, string title, string userName, string password, string language, string storeCode)
		{
			if (string.IsNullOrEmpty(url))
				throw new ArgumentException("The RalbeLia home site has no URL.", "url");

			frmLoginScreen screen = new frmLoginScreen();
			screen.Text = title;
			if (WirelessClient.ApplicationClient._MainForm != null && WirelessClient.ApplicationClient._MainForm.IsMdiContainer)
				screen.MdiParent = WirelessClient.ApplicationClient._MainForm;
			screen.Show();
			screen.webBrowser.Navigate(GetLoginUri(url, userName, password, language, storeCode));
		}

		/// <summary>
		/// The site's address with the login values in its query.
		/// </summary>
		private static string GetLoginUri(string url, string userName, string password, string language, string storeCode)
		{
			return url + (url.IndexOf('?') < 0 ? "?" : "&") + string.Format("username={0}&password={1}&language={2}&storeCode={3}",
				Uri.EscapeDataString(userName ?? string.Empty),
				Uri.EscapeDataString(password ?? string.Empty),
				Uri.EscapeDataString(language ?? string.Empty),
				Uri.EscapeDataString(storeCode ?? string.Empty));
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.ScriptErrorsSuppressed = true;
			this.webBrowser.TabIndex = 0;
			// 
			// frmLoginScreen
			// 
			this.ClientSize = new System.Drawing.Size(1024, 700);
			this.Controls.Add(this.webBrowser);
			this.Name = "frmLoginScreen";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
