/*
 * Hosts an embedded Chromium browser in an MDI child form and points it at a configured web page,
 * passing a freshly requested access token in the query string. The constructor sets the MDI
 * parent, runs the designer layout, then builds and adds the browser. A static Instance property
 * holds the open form and is cleared when the form closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WirelessClient;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security;
using CefSharp;
using CefSharp.WinForms;
using ValnoLia.Client.Chromium.Handler;

namespace ValnoLia.Client.EmployeeScheduling
{
    public class ScheduleManagerWebForm : WirelessBaseForm
    {
        private IContainer components = null;
        #region Constructors

        public ScheduleManagerWebForm(ApplicationClient applicationClient)
        {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;

            InitializeComponent();
            // A new token is requested on each construction, so every opened form gets its own
            // token.
            var accessToken = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>().ServiceOperation(o => o.RequeshNewToken(), null);
            Instance = this;
            var tokenName = "?accessToken=";
            // The URL is built by plain concatenation: the configured base, then the token
            // parameter, then the platform parameter.
            ChromiumWebBrowser chromieBrowser = new ChromiumWebBrowser(ValnoLia.Documents.UI.Service.ServiceHelper.ReturnWebConfigParameter("ScheduleManagerWebUrl") + tokenName + accessToken + "&pos_platform=Wireles");
            this.Controls.Add(chromieBrowser);
            chromieBrowser.LifeSpanHandler = new WirelessLifeSpanHandler();

        }

       
        public static ScheduleManagerWebForm Instance { get; set; }
        #endregion Constructors

        #region Methods
        #region Event (Methods)


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion Event (Methods)

        #region Misc (Methods)
        #endregion Misc (Methods)
        #endregion Methods

        private void ScheduleManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the static reference so code checking Instance sees no open form.
            Instance = null;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(30, 383);
            // 
            // ScheduleManagerWebForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1482, 738);
            this.Name = "ScheduleManagerWebForm";
            this.Text = "Schedule Manager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScheduleManager_FormClosed);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

     
    }
}
