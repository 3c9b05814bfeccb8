using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace WirelessClient
{
    /// <summary>
    /// Shows the message the server signalled with the sign-in (the session's SignalMessage) until
    /// the user closes it.
    /// </summary>
    public class ServerMessageScreen : Form
    {
        private TextBox txtMessage;
        private Button btnOK;

        public ServerMessageScreen()
        {
            InitializeComponent();
        }

        /// <summary>The text shown.</summary>
        public string Message
        {
            get { return txtMessage.Text; }
            set { txtMessage.Text = value ?? string.Empty; }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.txtMessage = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMessage.Location = new System.Drawing.Point(12, 12);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(416, 180);
            this.txtMessage.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(353, 203);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // ServerMessageScreen
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 238);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerMessageScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResManager.DefaultMessageCaption;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
