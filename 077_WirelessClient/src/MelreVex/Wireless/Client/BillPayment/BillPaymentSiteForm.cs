/*
 * Shows an external bill-payment site in an embedded browser inside the main window and fills its
 * login form from stored credentials. The constructor works out the site URL, using the stored
 * site info first and the service's default URL as fallback. It also reads the credentials and
 * decides on auto-login, throws when no URL is available, and then starts navigation. Each
 * finished navigation before the first fill starts a 500 ms timer. The tick fills the fields,
 * submits the form when auto-login is on, enables the Auto-Fill button and sets isLoaded, so later
 * navigations do not fill again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using QUAVIRA.SimpleWebBrowser;

using WirelessClient;

using MelreVex.Wireless.Client.Exceptions;

namespace MelreVex.Wireless.Client.BillPayment
{
	public class BillPaymentSiteForm : WirelessClient.WirelessBaseForm
	{
		#region Field

		#region Constant
		public const string BillPaymentSiteServiceCode = "BILLPAYMENTSITE";
		private const string SiteModeTypePropertyName = "SITEMODETYPE";
		private const string LoginPropertyName = "LOGIN";
		private const string PasswordPropertyName = "PASSWORD";
		private const string BillPaymentSiteURLPropertyName = "SITEURL";
		private const string TitlePropertyName = "TITLE";

		#endregion

		#region Private field 
		private string _SiteModeType;
		private string _Login;
		private string _BillPaymentSiteURL;
		private string _Password;
		private string _Title;
		#endregion

		#region GUI
		private System.Windows.Forms.Panel pnlControl;
		private System.Windows.Forms.Button btnAutoFill;
		private System.Windows.Forms.Timer timer1;
		private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser1;
		#endregion

		private System.ComponentModel.IContainer components;
		private bool isLoaded;
		private bool isAutologin;
		#endregion

		#region Constructor
		public BillPaymentSiteForm()
		{
			// The default URL is read first so it can serve as the fallback when the stored
			// SiteURL is empty.
			_BillPaymentSiteURL = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(BillPaymentSiteServiceCode, "DEFAULTURL");
			isAutologin  = true;
			this.Signature = "M010A007";
			// When access is not Yes, the constructor returns here, before InitializeComponent, so
			// the form gets no controls and no navigation.
			if (this.isAccessAllowed() != global::wscommon.Accessible.Yes) 
			{
				return;
			}
			BillPaymentSiteInfo billPaymentSiteInfo = null;
			billPaymentSiteInfo = TransportFacade.CallDac("BillPayment.BillPaymentSiteInfoReader", ApplicationClient.Instance.UserDefaultStore ) as BillPaymentSiteInfo;

			if( billPaymentSiteInfo == null )
			{
				_BillPaymentSiteURL = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(BillPaymentSiteServiceCode, "DEFAULTURL").Trim();
				isAutologin = false;
			}
			else 
			{
				if(billPaymentSiteInfo != null )
				{
					_Login = billPaymentSiteInfo.UserID; 
					_Password = billPaymentSiteInfo.Password;
					_BillPaymentSiteURL = billPaymentSiteInfo.SiteURL != string.Empty ? billPaymentSiteInfo.SiteURL : _BillPaymentSiteURL;
					
					// Auto-login needs both values non-blank after trimming; a login of "  " still
					// gets filled in, but the form is not submitted.
					if(_Login.Trim() == string.Empty || _Password.Trim() == string.Empty)
					{
						isAutologin = false;
					}
				}
			}

			// An empty URL, or the literal value "Unavailable", shows a message and then throws
			// from the constructor, so whoever creates the form must handle
			// ServiceUnavailableException.
			if(_BillPaymentSiteURL == string.Empty || _BillPaymentSiteURL == "Unavailable")
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.NO_SERVICE_SETTINGS));
				throw new ServiceUnavailableException();
			}
			InitializeComponent();
			this.MdiParent = ApplicationClient.ApplicationMainForm;
			_Title = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(BillPaymentSiteServiceCode, TitlePropertyName);
			_SiteModeType = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(BillPaymentSiteServiceCode, SiteModeTypePropertyName);
			

			// An empty configured title keeps the caption set in InitializeComponent.
			this.Text = _Title == string.Empty ? this.Text : _Title;

			this.simpleWebBrowser1.GoToURL(this._BillPaymentSiteURL);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BillPaymentSiteForm));
			this.simpleWebBrowser1 = new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser();
			this.pnlControl = new System.Windows.Forms.Panel();
			this.btnAutoFill = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.pnlControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// simpleWebBrowser1
			// 
			this.simpleWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.simpleWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.simpleWebBrowser1.Location = new System.Drawing.Point(0, 35);
			this.simpleWebBrowser1.Name = "simpleWebBrowser1";
			this.simpleWebBrowser1.OnErrorText = "The service is currently unavailable ";
			this.simpleWebBrowser1.Size = new System.Drawing.Size(848, 507);
			this.simpleWebBrowser1.TabIndex = 7;
			this.simpleWebBrowser1.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.IE_HTML_MODE;
			this.simpleWebBrowser1.NavigationCompleteEvent += new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.onNavigationCompleteDelegate(this.simpleWebBrowser1_NavigationCompleteEvent);
			// 
			// pnlControl
			// 
			this.pnlControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.pnlControl.Controls.Add(this.btnAutoFill);
			this.pnlControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlControl.Location = new System.Drawing.Point(0, 0);
			this.pnlControl.Name = "pnlControl";
			this.pnlControl.Size = new System.Drawing.Size(848, 35);
			this.pnlControl.TabIndex = 6;
			this.pnlControl.Visible = false;
			// 
			// btnAutoFill
			// 
			this.btnAutoFill.Enabled = false;
			this.btnAutoFill.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoFill.Image")));
			this.btnAutoFill.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAutoFill.Location = new System.Drawing.Point(8, 6);
			this.btnAutoFill.Name = "btnAutoFill";
			this.btnAutoFill.Size = new System.Drawing.Size(101, 23);
			this.btnAutoFill.TabIndex = 0;
			this.btnAutoFill.Text = "Auto-Fill";
			this.btnAutoFill.Click += new System.EventHandler(this.btnAutoFill_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// BillPaymentSiteForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(848, 542);
			this.Controls.Add(this.simpleWebBrowser1);
			this.Controls.Add(this.pnlControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BillPaymentSiteForm";
			this.Text = "Bill Payment Service";
			this.pnlControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Manual re-fill that never submits the form; it also sets isLoaded, which stops any later
		/// timer start.
		/// </summary>
		private void btnAutoFill_Click(object sender, System.EventArgs e)
		{
			this.simpleWebBrowser1.Fill("userid", this._Login);
			this.simpleWebBrowser1.Fill("password", this._Password);
			this.simpleWebBrowser1.Fill("Site", this._SiteModeType);
			isLoaded = true;
		}
		#endregion

		private void simpleWebBrowser1_NavigationCompleteEvent()
		{
			// isLoaded stays false until the first fill, so only navigations before that point
			// schedule the timer.
			if(!isLoaded)
				timer1.Start();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is stopped first so that each start leads to exactly one fill.
			timer1.Stop();
			this.btnAutoFill.Enabled = true;

			this.simpleWebBrowser1.Fill("userid", this._Login);
			this.simpleWebBrowser1.Fill("password", this._Password);
			this.simpleWebBrowser1.Fill("Site", this._SiteModeType);
			if(isAutologin)
			{
				this.simpleWebBrowser1.SubmitForm("loginFrm");
			}

			isLoaded = true;
		}

		#region Helper method

		/// <summary>
		/// Checks if the value is empty or null
		/// </summary>
		/// <returns></returns>
		private static bool IsEmpty(string value)
		{
			if (value == null || value == string.Empty || value.Trim() == string.Empty)
				return true;
			else
				return false;
		}
		#endregion


	}
}
