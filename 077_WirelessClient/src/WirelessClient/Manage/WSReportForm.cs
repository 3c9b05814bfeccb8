using System;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace WirelessClient.Manage
{
    /// <summary>
    /// A window of one report of the web reporting service (the REPORTING external service) in a
    /// Chromium browser; setting Url loads the report page, whose title becomes the window's.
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
            _browser.TitleChanged += OnTitleChanged;
            this.Controls.Add(_browser);
        }

        private void OnTitleChanged(object sender, TitleChangedEventArgs e)
        {
            if (!e.Browser.IsDisposed && IsHandleCreated) Invoke(new Action(() => Text = e.Title));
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
