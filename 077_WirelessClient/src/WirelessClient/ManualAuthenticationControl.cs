using System;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security.Manual.Messages;
using MelreVex.Wireless.Contract.Security.Messages;

namespace WirelessClient
{
    /// <summary>
    /// Sign-in by user name and password; builds the AuthorizeRequest (a ManualLogonRequest) the
    /// server's Authorize takes.
    /// </summary>
    public class ManualAuthenticationControl : AuthenticationControlBase
    {
        private Label lblUserName;
        private Label lblPassword;
        public TextBox txtUserName;
        public TextBox txtPassword;

        public ManualAuthenticationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The typed user name, never null.
        /// </summary>
        public string UserNameString
        {
            get { return txtUserName.Text ?? string.Empty; }
        }

        /// <summary>
        /// A user name is required; the password may be empty.
        /// </summary>
        public override bool IsDataValid
        {
            get { return UserNameString.Trim().Length > 0; }
        }

        protected override LogonRequestBase CreateLogonRequest(string clientIdentity)
        {
            ManualLogonRequest request = new wireless.contract.security.AuthorizeRequest(clientIdentity, txtUserName.Text);
            request.Password = txtPassword.Text;
            return request;
        }

        protected override void OnSecurityDataWrong()
        {
            MessageBoxEx.ShowWarning(FindForm(), ResManager.GetString(ResourceMessage.PASSWORD_IS_WRONG));
            txtPassword.Text = string.Empty;
            txtPassword.Focus();
        }

        private void InitializeComponent()
        {
            this.lblUserName = new Label();
            this.lblPassword = new Label();
            this.txtUserName = new TextBox();
            this.txtPassword = new TextBox();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(0, 8);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(130, 20);
            this.lblUserName.Text = "User name:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUserName.Location = new System.Drawing.Point(136, 8);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(250, 20);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.TextChanged += new EventHandler(this.Field_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(0, 40);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(130, 20);
            this.lblPassword.Text = "Password:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassword.Location = new System.Drawing.Point(136, 40);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(250, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TextChanged += new EventHandler(this.Field_TextChanged);
            this.txtPassword.KeyDown += new KeyEventHandler(this.LastField_KeyDown);
            // 
            // ManualAuthenticationControl
            // 
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Name = "ManualAuthenticationControl";
            this.Size = new System.Drawing.Size(397, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
