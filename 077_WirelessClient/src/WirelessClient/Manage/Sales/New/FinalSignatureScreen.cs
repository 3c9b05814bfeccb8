using System;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Documents.Sales;

namespace WirelessClient.Manage.Sales.New
{
    /// <summary>
    /// Waits while the customer signs on the pin pad after the sale (the tender has asked the
    /// device with RequestAdditionalSignature). Closes with OK as soon as the pin pad reports the
    /// signature obtained; Cancel gives up the signature.
    /// </summary>
    public class FinalSignatureScreen : Form
    {
        private readonly IPinPadTerminal _pinPad;
        private Label lblMessage;
        private Button btnCancel;
        private Timer timerSignature;

        public FinalSignatureScreen(IPinPadTerminal pinPad)
        {
            _pinPad = pinPad;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnCancel = new Button();
            this.timerSignature = new Timer();
            this.SuspendLayout();

            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(296, 50);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMessage.Text = "Please ask the customer to sign on the pin pad.";

            this.btnCancel.Location = new Point(122, 70);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.timerSignature.Interval = 250;
            this.timerSignature.Tick += new EventHandler(this.timerSignature_Tick);

            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 106);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FinalSignatureScreen";
            this.Text = "Signature";
            this.Load += new EventHandler(this.FinalSignatureScreen_Load);
            this.FormClosed += new FormClosedEventHandler(this.FinalSignatureScreen_FormClosed);
            this.ResumeLayout(false);
        }

        private void FinalSignatureScreen_Load(object sender, EventArgs e)
        {
            timerSignature.Start();
        }

        private void FinalSignatureScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerSignature.Stop();
        }

        private void timerSignature_Tick(object sender, EventArgs e)
        {
            if (_pinPad != null && _pinPad.SignatureObtained && _pinPad.Signature != null)
            {
                timerSignature.Stop();
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
