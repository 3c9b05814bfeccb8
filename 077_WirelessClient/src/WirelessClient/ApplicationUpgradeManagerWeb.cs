using System;
using System.Diagnostics;
using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace WirelessClient
{
    /// <summary>
    /// Offers the newer client version: the download opens the version's download address in the
    /// web browser and closes with DialogResult.OK. When upgrading is not allowed on this computer
    /// the download is disabled and the user is told to ask the administrator; closing gives
    /// DialogResult.Cancel.
    /// </summary>
    public class ApplicationUpgradeManagerWeb : Form
    {
        private readonly string _downloadUrl;

        private Label lblMessage;
        private Button btnDownload;
        private Button btnClose;

        public ApplicationUpgradeManagerWeb(Version currentVersion, Version newVersion, string downloadUrl, bool upgradeAllowed)
        {
            _downloadUrl = downloadUrl;
            InitializeComponent();

            lblMessage.Text = $"A new version of the application ({newVersion}) is available. This computer runs version {currentVersion}." +
                              Environment.NewLine + Environment.NewLine +
                              (upgradeAllowed
                                  ? "Press Download to get the new version, then install it."
                                  : "Upgrading is not allowed on this computer. Please contact your administrator.");
            btnDownload.Enabled = upgradeAllowed && !string.IsNullOrEmpty(downloadUrl);
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(_downloadUrl);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                MessageBox.Show(this, "Unable to open the download address: " + _downloadUrl,
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnDownload = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(396, 80);
            this.lblMessage.TabIndex = 2;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(252, 100);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 23);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(333, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            // 
            // ApplicationUpgradeManagerWeb
            // 
            this.AcceptButton = this.btnDownload;
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 135);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationUpgradeManagerWeb";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Application Upgrade";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
