using System.Windows.Forms;

namespace WirelessClient
{
    /// <summary>
    /// Told when the web POS cannot be opened because Google Chrome is not installed (no Chrome
    /// entry under the machine's Start Menu Internet clients).
    /// </summary>
    public class ChromeNotExistsError : Form
    {
        private Label lblMessage;
        private Button btnOK;

        public ChromeNotExistsError()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(356, 48);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "The POS opens in Google Chrome, which is not installed on this computer. Please install Google Chrome and try again.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(293, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // ChromeNotExistsError
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 103);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChromeNotExistsError";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Google Chrome is not installed";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
