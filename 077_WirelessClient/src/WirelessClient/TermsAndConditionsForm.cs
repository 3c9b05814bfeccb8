using System.Windows.Forms;
using MelreVex.Wireless.Business;
using WirelessClient.Manage;

namespace WirelessClient
{
    /// <summary>
    /// Shows the licence agreement (the page at the user's last EULA link) and asks for it to be
    /// accepted: Accept closes with DialogResult.Yes, Decline (or closing the window) with No or
    /// Cancel, which the caller treats as refused.
    /// </summary>
    public class TermsAndConditionsForm : ChromiumWebBrowserForm
    {
        private readonly Panel pnlButtons;
        private readonly Button btnAccept;
        private readonly Button btnDecline;

        public TermsAndConditionsForm(UserLastEulaDto userLastEula)
            : base(userLastEula?.Link)
        {
            this.Name = "TermsAndConditionsForm";
            this.Text = "Terms and Conditions";
            this.Width = 900;
            this.Height = 700;

            btnAccept = new Button { Text = "Accept", DialogResult = DialogResult.Yes, Width = 90, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnDecline = new Button { Text = "Decline", DialogResult = DialogResult.No, Width = 90, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            btnDecline.Location = new System.Drawing.Point(pnlButtons.Width - btnDecline.Width - 12, 8);
            btnAccept.Location = new System.Drawing.Point(btnDecline.Left - btnAccept.Width - 8, 8);
            pnlButtons.Controls.Add(btnAccept);
            pnlButtons.Controls.Add(btnDecline);
            this.Controls.Add(pnlButtons);
            this.CancelButton = btnDecline;
        }
    }
}
