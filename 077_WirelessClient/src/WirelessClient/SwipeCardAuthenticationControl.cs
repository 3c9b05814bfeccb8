using System;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security.Messages;
using MelreVex.Wireless.Contract.Security.SwipeCard.Messages;

namespace WirelessClient
{
    /// <summary>
    /// Sign-in by swiping the employee card; the reader types the card data into the box and
    /// ends it with Enter. Builds a SwipeCardLogonRequest.
    /// </summary>
    public class SwipeCardAuthenticationControl : AuthenticationControlBase
    {
        private Label lblSwipeCodeData;
        public TextBox txtSwipeCodeData;

        public SwipeCardAuthenticationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The swiped card data, never null.
        /// </summary>
        public string SwipeString
        {
            get { return txtSwipeCodeData.Text ?? string.Empty; }
        }

        public override bool IsDataValid
        {
            get { return SwipeString.Trim().Length > 0; }
        }

        protected override LogonRequestBase CreateLogonRequest(string clientIdentity)
        {
            return new SwipeCardLogonRequest(clientIdentity, SwipeString.Trim());
        }

        protected override void OnSecurityDataWrong()
        {
            MessageBoxEx.ShowWarning(FindForm(), ResManager.GetString(ResourceMessage.CODE_IS_WRONG));
            txtSwipeCodeData.Text = string.Empty;
            txtSwipeCodeData.Focus();
        }

        private void InitializeComponent()
        {
            this.lblSwipeCodeData = new Label();
            this.txtSwipeCodeData = new TextBox();
            this.SuspendLayout();
            // 
            // lblSwipeCodeData
            // 
            this.lblSwipeCodeData.Location = new System.Drawing.Point(0, 8);
            this.lblSwipeCodeData.Name = "lblSwipeCodeData";
            this.lblSwipeCodeData.Size = new System.Drawing.Size(130, 20);
            this.lblSwipeCodeData.Text = "Swipe card:";
            this.lblSwipeCodeData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSwipeCodeData
            // 
            this.txtSwipeCodeData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSwipeCodeData.Location = new System.Drawing.Point(136, 8);
            this.txtSwipeCodeData.Name = "txtSwipeCodeData";
            this.txtSwipeCodeData.PasswordChar = '*';
            this.txtSwipeCodeData.Size = new System.Drawing.Size(250, 20);
            this.txtSwipeCodeData.TabIndex = 0;
            this.txtSwipeCodeData.TextChanged += new EventHandler(this.Field_TextChanged);
            this.txtSwipeCodeData.KeyDown += new KeyEventHandler(this.LastField_KeyDown);
            // 
            // SwipeCardAuthenticationControl
            // 
            this.Controls.Add(this.lblSwipeCodeData);
            this.Controls.Add(this.txtSwipeCodeData);
            this.Name = "SwipeCardAuthenticationControl";
            this.Size = new System.Drawing.Size(397, 56);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
