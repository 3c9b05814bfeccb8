/*
 * Hosts an external web service in an MDI child form, with a header label for the account number
 * and a Refresh button. The constructor sets the screen's signature and returns before
 * InitializeComponent when access is not allowed. On load, the form takes its title from the
 * service configuration. When auto-login is configured, it also sets post data built from the
 * stored account and password. It then navigates the embedded browser to the configured home page,
 * and Refresh repeats that navigation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using WW.Common.Data;


namespace WirelessClient.Manage.Sales.ZTel
{	
    public partial class ZTelResaleCenterScreen : WirelessClient.WirelessBaseForm 
    {
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.GroupBox groupBox1;
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ZTelResaleCenterScreen(ApplicationClient applicationClient)
        {

            this.applicationClient = applicationClient;
            MdiParent = applicationClient;

            // Set before the access check below runs.
            Signature = "M010A015";//1-0-15
            // On denial the constructor returns before InitializeComponent, so no controls are
            // created and the Load handler is never wired.
            if (isAccessAllowed() != wscommon.Accessible.ACCESS_ALLOW) return;  

            InitializeComponent();
        }
 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ZTelResaleCenterScreen));
            this.simpleWebBrowser1 = new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleWebBrowser1
            // 
            this.simpleWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.simpleWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleWebBrowser1.Location = new System.Drawing.Point(5, 53);
            this.simpleWebBrowser1.Name = "simpleWebBrowser1";
            this.simpleWebBrowser1.OnErrorText = "The service is currently unavailable ";
            this.simpleWebBrowser1.Size = new System.Drawing.Size(782, 603);
            this.simpleWebBrowser1.TabIndex = 8;
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlControl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox1});
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControl.Location = new System.Drawing.Point(5, 5);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(782, 48);
            this.pnlControl.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblAccount,
            this.btnRefresh});
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(782, 48);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // lblAccount
            // 
            this.lblAccount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAccount.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblAccount.Location = new System.Drawing.Point(16, 16);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(256, 22);
            this.lblAccount.TabIndex = 1;
            this.lblAccount.Text = "Your Account # 12345";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(688, 14);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 24);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ZTelResaleCenterScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(792, 661);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.simpleWebBrowser1,
            this.pnlControl});
            this.DockPadding.All = 5;
            this.Name = "ZTelResaleCenterScreen";
            this.Text = "ZTel Resale Center";
            this.Load += new System.EventHandler(this.ZTelResaleCenterScreen_Load);
            this.pnlControl.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void ZTelResaleCenterScreen_Load(object sender, System.EventArgs e)
        {
            this.Text = applicationClient.workingWithExternalServices.getServiceTitle(wscommon.ApplicationProtocol.SERVICE_ZTEL);
            // Makes new windows opened by the browser use the application as their MDI parent.
            simpleWebBrowser1.SetMDIParentFormForNewWindow(applicationClient);

            // Only the exact value Y enables auto-login; otherwise the label keeps its designer
            // text and no post data is set.
            if(applicationClient.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ZTEL,"AUTOLOGIN") == "Y")
            {
                string account = applicationClient.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ZTEL,"ACCOUNT");
                string password = applicationClient.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ZTEL,"PASSWORD");
                
                lblAccount.Text = "Your Account # "+account;

                // Both values are URL-encoded into a form body with fields txtName and
                // txtPassword, set before the navigation below.
                simpleWebBrowser1.SetPostData("txtName="+System.Web.HttpUtility.UrlEncode(account)+"&txtPassword="+System.Web.HttpUtility.UrlEncode(password));
            }


            simpleWebBrowser1.GoToURL(applicationClient.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ZTEL,"HOMEPAGEURL"));
        }


        /// <summary>
        /// Reads the home page URL from configuration again on each click; the post data set at
        /// load is left as it was.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            simpleWebBrowser1.GoToURL(applicationClient.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ZTEL,"HOMEPAGEURL"));
        }
    }
}
