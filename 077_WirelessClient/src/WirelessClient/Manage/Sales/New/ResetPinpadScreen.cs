using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.Manage.Sales.New
{
    /// <summary>
    /// Borderless notice shown while the tender resets a pin pad that did not answer; the tender
    /// opens it with Show, pumps messages while it polls the device and closes it.
    /// </summary>
    public class ResetPinpadScreen : Form
    {
        private Label lblMessage;

        public ResetPinpadScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.SuspendLayout();

            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMessage.Font = new Font(SystemFonts.DefaultFont.FontFamily, 10F, FontStyle.Bold);
            this.lblMessage.Text = "Resetting the pin pad. Please wait...";

            this.Controls.Add(this.lblMessage);
            this.ClientSize = new Size(320, 80);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "ResetPinpadScreen";
            this.Text = "Pin Pad";
            this.ResumeLayout(false);
        }
    }
}
