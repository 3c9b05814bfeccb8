using System.Windows.Forms;
using CefSharp.WinForms;

namespace WirelessClient.Manage
{
    /// <summary>
    /// A window showing one web page of the product's web applications (reports overlay, dealer
    /// portal, PO app) in a Chromium browser; the caller builds the address with its token and
    /// sets size and MDI parent.
    /// </summary>
    public class ChromiumWebBrowserForm : Form
    {
        private readonly ChromiumWebBrowser _browser;

        public ChromiumWebBrowserForm(string url)
        {
            this.Name = "ChromiumWebBrowserForm";
            this.Text = string.Empty;
            this.StartPosition = FormStartPosition.CenterScreen;

            _browser = new ChromiumWebBrowser(url);
            _browser.Dock = DockStyle.Fill;
            this.Controls.Add(_browser);
        }

        /// <summary>The browser of the window.</summary>
        public ChromiumWebBrowser Browser
        {
            get { return _browser; }
        }
    }
}
