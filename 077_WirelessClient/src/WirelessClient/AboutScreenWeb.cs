using System.Windows.Forms;
using ValnoLia.Client.Branding;
using WirelessClient.Manage;

namespace WirelessClient
{
    /// <summary>
    /// The About window of a brand without its own About screen: the brand's About page (its
    /// AboutFormLink, when the brand has one) above the program's version and an OK button that
    /// closes it, on Enter and Escape too, as the standard About screen's (AboutScreenControl).
    /// </summary>
    public class AboutScreenWeb : ChromiumWebBrowserForm
    {
        private readonly Label lblVersion;
        private readonly Button btnOK;

        public AboutScreenWeb()
            : base(BrandingManager.BrandModel?.AboutFormLink)
        {
            var applicationName = BrandingManager.BrandModel?.ApplicationName;

            this.Name = "AboutScreenWeb";
            this.Text = string.IsNullOrEmpty(applicationName) ? "About" : "About " + applicationName;
            this.Width = 640;
            this.Height = 480;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            lblVersion = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Text = $"Version {ApplicationClient.GetProductVersion()}"
            };
            btnOK = new Button { Name = "btnOK", Text = "OK", Dock = DockStyle.Right, Width = 75, DialogResult = DialogResult.OK };
            bottom.Controls.Add(lblVersion);
            bottom.Controls.Add(btnOK);
            this.Controls.Add(bottom);
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
        }
    }
}
