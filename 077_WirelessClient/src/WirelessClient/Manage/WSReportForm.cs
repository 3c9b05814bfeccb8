using System.Windows.Forms;
using CefSharp.WinForms;

namespace WirelessClient.Manage
{
    /// <summary>
    /// A window of one report of the web reporting service (the REPORTING external service) in a
    /// Chromium browser; setting Url loads the report page.
    /// </summary>
    public class WSReportForm : Form
    {
        private readonly ChromiumWebBrowser _browser;
        private string _url;

        public WSReportForm()
        {
            this.Name = "WSReportForm";
            this.Text = string.Empty;
            this.StartPosition = FormStartPosition.CenterScreen;

            _browser = new ChromiumWebBrowser();
            _browser.Dock = DockStyle.Fill;
            this.Controls.Add(_browser);
        }

        /// <summary>The address of the report page; setting it loads the page.</summary>
        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                if (!string.IsNullOrEmpty(value))
                    _browser.LoadUrl(value);
            }
        }
    }
}
