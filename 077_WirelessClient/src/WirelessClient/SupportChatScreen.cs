using System;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using WirelessClient.Manage;
using ServiceHelper = ValnoLia.Documents.UI.Service.ServiceHelper;

namespace WirelessClient
{
    /// <summary>
    /// The support chat: the chat page whose address the server's web configuration holds under
    /// SupportChatUrl. Without that address the user is told so and the window closes.
    /// </summary>
    public class SupportChatScreen : ChromiumWebBrowserForm
    {
        private const string SupportChatUrlParameter = "SupportChatUrl";

        public SupportChatScreen()
            : this(ServiceHelper.ReturnWebConfigParameter(SupportChatUrlParameter))
        {
        }

        private SupportChatScreen(string url)
            : base(url)
        {
            this.Name = "SupportChatScreen";
            this.Text = "Support Chat";
            this.Width = 480;
            this.Height = 640;
            this.StartPosition = FormStartPosition.CenterParent;
            IsConfigured = !string.IsNullOrEmpty(url);
        }

        private bool IsConfigured { get; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsConfigured)
            {
                MessageBox.Show(this, "Support chat url is not configured, please contact TechSupport.",
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                BeginInvoke(new Action(Close));
            }
        }
    }
}
