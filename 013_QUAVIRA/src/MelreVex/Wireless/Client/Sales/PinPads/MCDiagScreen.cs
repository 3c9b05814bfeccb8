using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales.PinPads
{
	/// <summary>
	/// Shows the MasterCard EMV diagnostics page; the caller sets webBrowser.DocumentText.
	/// </summary>
	public class MCDiagScreen : Form
	{
		public WebBrowser webBrowser;

		public MCDiagScreen()
		{
			Text = "MasterCard EMV Diagnostics";
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			ClientSize = new Size(640, 420);
			webBrowser = new WebBrowser();
			webBrowser.Dock = DockStyle.Fill;
			Controls.Add(webBrowser);
		}
	}
}
