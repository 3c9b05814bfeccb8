using System.ComponentModel;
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

        /// <summary>
        /// When true, closing the window first asks ConfirmCloseMessage (Yes/No); No keeps it open.
        /// </summary>
        public bool ConfirmClose { get; set; }

        /// <summary>The question asked before closing when ConfirmClose is set.</summary>
        public string ConfirmCloseMessage { get; set; }

        /// <summary>
        /// A refused close is cancelled before the Closing handlers run, so callers that forget the
        /// window in Closing keep it while it stays open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (ConfirmClose && !e.Cancel &&
                MessageBox.Show(this, ConfirmCloseMessage ?? string.Empty, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            base.OnClosing(e);
        }
    }
}
