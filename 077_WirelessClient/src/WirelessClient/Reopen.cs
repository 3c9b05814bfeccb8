using System;
using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace WirelessClient
{
    /// <summary>
    /// Shown when the branding was changed on disk (the server's brand for the company differs from
    /// the one the client started with): the new brand shows only after the program is opened
    /// again, so the button restarts it.
    /// </summary>
    public class Reopen : Form
    {
        private Label lblMessage;
        private Button btnReopen;

        public Reopen()
        {
            InitializeComponent();
        }

        private void btnReopen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
            try
            {
                Application.Restart();
            }
            catch (Exception ex)
            {
                // Where the program cannot start itself again, the user reopens it by hand.
                ApplicationClient.WriteExceptionToLog(ex);
                MessageBox.Show("Please close the application and open it again.", ResManager.DefaultMessageCaption);
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnReopen = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(356, 48);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "The application's appearance has been updated. The application will be reopened to apply it.";
            // 
            // btnReopen
            // 
            this.btnReopen.Location = new System.Drawing.Point(293, 68);
            this.btnReopen.Name = "btnReopen";
            this.btnReopen.Size = new System.Drawing.Size(75, 23);
            this.btnReopen.TabIndex = 0;
            this.btnReopen.Text = "Reopen";
            this.btnReopen.Click += new EventHandler(this.btnReopen_Click);
            // 
            // Reopen
            // 
            this.AcceptButton = this.btnReopen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 103);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnReopen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Reopen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResManager.DefaultMessageCaption;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
