using System.Windows.Forms;
using ValnoLia.Client.Branding;
using WirelessClient.Manage;

namespace WirelessClient
{
    /// <summary>
    /// The About window of a brand without its own About screen: the brand's About page (its
    /// AboutFormLink, when the brand has one) above the program's version.
    /// </summary>
    public class AboutScreenWeb : ChromiumWebBrowserForm
    {
        private readonly Label lblVersion;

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

            lblVersion = new Label
            {
                Dock = DockStyle.Bottom,
                Height = 24,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Text = $"Version {ApplicationClient.GetProductVersion()}"
            };
            this.Controls.Add(lblVersion);
        }
    }
}
