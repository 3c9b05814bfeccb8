using WirelessClient.Manage;

namespace WirelessClient
{
    /// <summary>
    /// The single-sign-on site's e-mail setup page (…/Manage/SetupEmailEmbedded), where the user's
    /// e-mail is changed; the caller gives the page's address in Url before showing the window.
    /// </summary>
    public class ChangeEmailForm : ChromiumWebBrowserForm
    {
        private string _url;

        public ChangeEmailForm()
            : base(null)
        {
            this.Name = "ChangeEmailForm";
            this.Text = "Change E-mail";
            this.Width = 800;
            this.Height = 600;
        }

        /// <summary>The address of the page; setting it loads the page.</summary>
        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                Browser.LoadUrl(value);
            }
        }
    }
}
