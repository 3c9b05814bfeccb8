using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security;

namespace WirelessClient.Manage.Admin.UserManagement
{
	/// <summary>
	/// Sets a new password for a user: the password is typed twice, and the identity service
	/// resets it. The service's messages (the password rules it breaks) are shown and keep the
	/// form open; an empty reply closes it.
	/// </summary>
	public class ResetPassword : WirelessBaseForm
	{
		private readonly string _userName;
		private Label lblUser;
		private Label lblPassword;
		private TextBox txtPassword;
		private Label lblConfirm;
		private TextBox txtConfirm;
		private Button btnOK;
		private Button btnCancel;

		public ResetPassword(ApplicationClient applicationClient, string userName)
			: base(applicationClient)
		{
			_userName = userName;
			InitializeComponent();
			lblUser.Text = string.Format("User: {0}", userName);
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
					.ServiceOperation(svc => svc.ResetPassword(txtPassword.Text, _userName));
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (messages != null && messages.Any())
			{
				MessageBox.Show(this, messages.Aggregate(string.Empty, (current, message) => current + message + "\n"),
					ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPassword.Focus();
				return;
			}

			MessageBox.Show(this, string.Format("The password of {0} has been reset.", _userName),
				ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.lblUser = new Label();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.lblConfirm = new Label();
			this.txtConfirm = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			//
			// lblUser
			//
			this.lblUser.Location = new System.Drawing.Point(12, 12);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(300, 17);
			//
			// lblPassword
			//
			this.lblPassword.Location = new System.Drawing.Point(12, 40);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(110, 17);
			this.lblPassword.Text = "New password:";
			//
			// txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(128, 37);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(184, 20);
			this.txtPassword.TabIndex = 0;
			this.txtPassword.UseSystemPasswordChar = true;
			this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
			//
			// lblConfirm
			//
			this.lblConfirm.Location = new System.Drawing.Point(12, 68);
			this.lblConfirm.Name = "lblConfirm";
			this.lblConfirm.Size = new System.Drawing.Size(110, 17);
			this.lblConfirm.Text = "Confirm password:";
			//
			// txtConfirm
			//
			this.txtConfirm.Location = new System.Drawing.Point(128, 65);
			this.txtConfirm.Name = "txtConfirm";
			this.txtConfirm.Size = new System.Drawing.Size(184, 20);
			this.txtConfirm.TabIndex = 1;
			this.txtConfirm.UseSystemPasswordChar = true;
			this.txtConfirm.TextChanged += new EventHandler(this.txtPassword_TextChanged);
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(156, 100);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "Reset";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(237, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			//
			// ResetPassword
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(324, 135);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblConfirm);
			this.Controls.Add(this.txtConfirm);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResetPassword";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Reset Password";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
