using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security;

namespace ValnoLia.Client.OidcClient
{
    /// <summary>
    /// The signed-in user's new password, typed twice, set through the server's identity service
    /// (ResetPasswordByOwner). The service's messages (the password rules it breaks) are shown and
    /// keep the form open; an empty reply closes it.
    /// </summary>
    public class ChangePasswordForm : Form
    {
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblConfirm;
        private TextBox txtConfirm;
        private Button btnOK;
        private Button btnCancel;

        public ChangePasswordForm()
        {
            InitializeComponent();
            UpdateOKButton();
        }

        private void UpdateOKButton()
        {
            btnOK.Enabled = txtPassword.Text.Length > 0 && txtPassword.Text == txtConfirm.Text;
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            UpdateOKButton();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text.Length == 0 || txtPassword.Text != txtConfirm.Text)
            {
                return;
            }

            List<string> messages;
            try
            {
                messages = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>()
                    .ServiceOperation(svc => svc.ResetPasswordByOwner(txtPassword.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var text = Client.Messages(messages);
            if (text != null)
            {
                Client.Show(this, text);
                txtPassword.Focus();
                return;
            }

            MessageBox.Show(this, "Your password has been changed.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblConfirm = new Label();
            this.txtConfirm = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // lblPassword
            //
            this.lblPassword.Location = new System.Drawing.Point(12, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(110, 17);
            this.lblPassword.Text = "New password:";
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(128, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(184, 20);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
            //
            // lblConfirm
            //
            this.lblConfirm.Location = new System.Drawing.Point(12, 43);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(110, 17);
            this.lblConfirm.Text = "Confirm password:";
            //
            // txtConfirm
            //
            this.txtConfirm.Location = new System.Drawing.Point(128, 40);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.Size = new System.Drawing.Size(184, 20);
            this.txtConfirm.TabIndex = 1;
            this.txtConfirm.UseSystemPasswordChar = true;
            this.txtConfirm.TextChanged += new EventHandler(this.txtPassword_TextChanged);
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(156, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            //
            // ChangePasswordForm
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 109);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
