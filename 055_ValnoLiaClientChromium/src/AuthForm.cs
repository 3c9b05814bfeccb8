using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.Chromium
{
    /// <summary>
    /// Asks the user name and password a web site (host) requests for its sign-in. OK gives them
    /// in Username and Password; Cancel leaves the request unanswered.
    /// </summary>
    public class AuthForm : Form
    {
        private readonly TextBox _userName;
        private readonly TextBox _password;

        public AuthForm(string host)
        {
            Text = "Authentication Required";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 150);

            var hostLabel = new Label
            {
                AutoSize = false,
                Location = new Point(12, 9),
                Size = new Size(336, 20),
                Text = string.IsNullOrEmpty(host) ? "The site requires a user name and password." : string.Format("{0} requires a user name and password.", host)
            };
            var userLabel = new Label { AutoSize = true, Location = new Point(12, 42), Text = "User name:" };
            _userName = new TextBox { Location = new Point(100, 39), Size = new Size(248, 20) };
            var passwordLabel = new Label { AutoSize = true, Location = new Point(12, 72), Text = "Password:" };
            _password = new TextBox { Location = new Point(100, 69), Size = new Size(248, 20), UseSystemPasswordChar = true };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 110), Size = new Size(75, 25) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 110), Size = new Size(75, 25) };

            Controls.AddRange(new Control[] { hostLabel, userLabel, _userName, passwordLabel, _password, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string Username
        {
            get { return _userName.Text; }
        }

        public string Password
        {
            get { return _password.Text; }
        }
    }
}
