/*
 * Hosts an embedded browser for the long-distance service inside the MDI parent window. When
 * access is allowed, the constructor reads the account, password, primary, backup and
 * access-numbers addresses from the service's external-services properties into fields. The Load
 * handler and the server controls then navigate the browser to one of those addresses. Before
 * navigating, they queue a form post carrying the credentials whenever the AUTOLOGIN property is
 * exactly "Y". The two link labels clear that post data before navigating, and Print prints
 * whatever page the browser shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using wscommon;
using WW;
using WW.Common;

namespace WirelessClient.Manage.Sales.LongDistance
{
	public class LongDistanceWindow : WirelessBaseForm
	{
		#region Members
		/// <summary>
		/// These five fields keep their empty-string defaults when access is denied, because the
		/// constructor only fills them inside the access check.
		/// </summary>
		private string v_PrimaryServer = "";
		private string v_BackupServer = "";
		private string v_Account = "";
		private string v_Password = "";
		private string v_AccessNumbersURL = "";

		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.Panel pnlControl;
		private System.Windows.Forms.RadioButton rbtnServer1;
		private System.Windows.Forms.GroupBox gbxServers;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.RadioButton rbtnServer2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel lblViewAccessNumbers;
		private System.Windows.Forms.LinkLabel lblViewLDInstructions;
		private System.Windows.Forms.Button btbPrint;
		private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser1;
		private System.ComponentModel.IContainer components;
		#endregion Members
	
		#region Constructors

		public LongDistanceWindow(ApplicationClient applicationClient)
		{
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			base.Signature = "M010A010";

			// Unless access is ACCESABLE, InitializeComponent is skipped, so no child controls are
			// created and no service properties are read.
			if (base.isAccessAllowed() == Accessible.ACCESABLE)
			{
				InitializeComponent();

				// The label shows the ACCOUNT property after its caption, and the same value is
				// kept in v_Account for the autologin post body.
				this.lblAccount.Text = "Your Account # " + applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"ACCOUNT");
				this.v_PrimaryServer = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"STARTURL");
				this.v_BackupServer = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"SECONDSTARTURL");
				this.v_Account = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"ACCOUNT");
				this.v_Password = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"PASSWORD");
				this.v_AccessNumbersURL = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"ACCESSNUMBERSURL");
			}
		}

		#endregion Constructors

		#region Methods

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LongDistanceWindow));
			this.lblAccount = new System.Windows.Forms.Label();
			this.pnlControl = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblViewAccessNumbers = new System.Windows.Forms.LinkLabel();
			this.gbxServers = new System.Windows.Forms.GroupBox();
			this.rbtnServer2 = new System.Windows.Forms.RadioButton();
			this.rbtnServer1 = new System.Windows.Forms.RadioButton();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.simpleWebBrowser1 = new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser();
			this.lblViewLDInstructions = new System.Windows.Forms.LinkLabel();
			this.btbPrint = new System.Windows.Forms.Button();
			this.pnlControl.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbxServers.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblAccount
			// 
			this.lblAccount.BackColor = System.Drawing.Color.Transparent;
			this.lblAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAccount.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblAccount.Location = new System.Drawing.Point(8, 14);
			this.lblAccount.Name = "lblAccount";
			this.lblAccount.Size = new System.Drawing.Size(168, 34);
			this.lblAccount.TabIndex = 1;
			this.lblAccount.Text = "Your Account #";
			// 
			// pnlControl
			// 
			this.pnlControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(182)), ((System.Byte)(158)));
			this.pnlControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.groupBox1});
			this.pnlControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlControl.Location = new System.Drawing.Point(5, 5);
			this.pnlControl.Name = "pnlControl";
			this.pnlControl.Size = new System.Drawing.Size(686, 59);
			this.pnlControl.TabIndex = 4;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btbPrint,
																					this.lblViewLDInstructions,
																					this.lblViewAccessNumbers,
																					this.lblAccount,
																					this.gbxServers});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(686, 59);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// lblViewAccessNumbers
			// 
			this.lblViewAccessNumbers.Location = new System.Drawing.Point(240, 14);
			this.lblViewAccessNumbers.Name = "lblViewAccessNumbers";
			this.lblViewAccessNumbers.Size = new System.Drawing.Size(120, 16);
			this.lblViewAccessNumbers.TabIndex = 3;
			this.lblViewAccessNumbers.TabStop = true;
			this.lblViewAccessNumbers.Text = "View Access Numbers";
			this.lblViewAccessNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblViewAccessNumbers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblViewAccessNumbers_LinkClicked);
			// 
			// gbxServers
			// 
			this.gbxServers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
			this.gbxServers.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.rbtnServer2,
																					 this.rbtnServer1,
																					 this.btnRefresh});
			this.gbxServers.Location = new System.Drawing.Point(480, 6);
			this.gbxServers.Name = "gbxServers";
			this.gbxServers.Size = new System.Drawing.Size(200, 48);
			this.gbxServers.TabIndex = 2;
			this.gbxServers.TabStop = false;
			// 
			// rbtnServer2
			// 
			this.rbtnServer2.Location = new System.Drawing.Point(8, 32);
			this.rbtnServer2.Name = "rbtnServer2";
			this.rbtnServer2.Size = new System.Drawing.Size(104, 14);
			this.rbtnServer2.TabIndex = 2;
			this.rbtnServer2.Text = "Backup Server";
			this.rbtnServer2.CheckedChanged += new System.EventHandler(this.rbtnServer1_CheckedChanged);
			// 
			// rbtnServer1
			// 
			this.rbtnServer1.Checked = true;
			this.rbtnServer1.Location = new System.Drawing.Point(8, 10);
			this.rbtnServer1.Name = "rbtnServer1";
			this.rbtnServer1.Size = new System.Drawing.Size(104, 14);
			this.rbtnServer1.TabIndex = 1;
			this.rbtnServer1.TabStop = true;
			this.rbtnServer1.Text = "Primary Server";
			this.rbtnServer1.CheckedChanged += new System.EventHandler(this.rbtnServer1_CheckedChanged);
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefresh.Location = new System.Drawing.Point(120, 14);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(72, 24);
			this.btnRefresh.TabIndex = 0;
			this.btnRefresh.Text = "Connect";
			this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// simpleWebBrowser1
			// 
			this.simpleWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.simpleWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.simpleWebBrowser1.Location = new System.Drawing.Point(5, 64);
			this.simpleWebBrowser1.Name = "simpleWebBrowser1";
			this.simpleWebBrowser1.OnErrorText = "The service is currently unavailable ";
			this.simpleWebBrowser1.Size = new System.Drawing.Size(686, 504);
			this.simpleWebBrowser1.TabIndex = 5;
			this.simpleWebBrowser1.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.POPUP;
			// 
			// lblViewLDInstructions
			// 
			this.lblViewLDInstructions.Location = new System.Drawing.Point(240, 36);
			this.lblViewLDInstructions.Name = "lblViewLDInstructions";
			this.lblViewLDInstructions.Size = new System.Drawing.Size(120, 16);
			this.lblViewLDInstructions.TabIndex = 4;
			this.lblViewLDInstructions.TabStop = true;
			this.lblViewLDInstructions.Text = "View L.D. Instructions";
			this.lblViewLDInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblViewLDInstructions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblViewLDInstructions_LinkClicked);
			// 
			// btbPrint
			// 
			this.btbPrint.BackColor = System.Drawing.Color.Gainsboro;
			this.btbPrint.Image = ((System.Drawing.Image)(resources.GetObject("btbPrint.Image")));
			this.btbPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btbPrint.Location = new System.Drawing.Point(376, 20);
			this.btbPrint.Name = "btbPrint";
			this.btbPrint.Size = new System.Drawing.Size(80, 24);
			this.btbPrint.TabIndex = 5;
			this.btbPrint.Text = "Print";
			this.btbPrint.Click += new System.EventHandler(this.btbPrint_Click);
			// 
			// LongDistanceWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(696, 573);
			this.Controls.Add(this.simpleWebBrowser1);
			this.Controls.Add(this.pnlControl);
			this.DockPadding.All = 5;
			this.Name = "LongDistanceWindow";
			this.Text = "Long Distance PINs Manager";
			this.Load += new System.EventHandler(this.LongDistanceWindow_Load);
			this.Controls.SetChildIndex(this.pnlControl, 0);
			this.Controls.SetChildIndex(this.simpleWebBrowser1, 0);
			this.pnlControl.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.gbxServers.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void LongDistanceWindow_Load(object sender, System.EventArgs e)
		{
			// The service title from the external-services registry replaces the designer caption
			// "Long Distance PINs Manager".
			this.Text = applicationClient.workingWithExternalServices.getServiceTitle(ApplicationProtocol.SERVICE_LONGDISTANCE);

			// Hands the application client to the browser for the windows it opens, since
			// WindowMode is POPUP.
			this.simpleWebBrowser1.SetMDIParentFormForNewWindow(this.applicationClient);
			
			if(applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"AUTOLOGIN") == "Y")
			{
				// Each value is URL-encoded so characters like & or = cannot split fields. For
				// example, account "555 1" and password "a&b" give
				// Phone=555+1&Password=a%26b&Authorizeresale=Authorizeresale.
				simpleWebBrowser1.SetPostData("Phone=" + System.Web.HttpUtility.UrlEncode(v_Account) + "&Password=" + System.Web.HttpUtility.UrlEncode(v_Password) + "&Authorizeresale=Authorizeresale");
			}
			
			// The first page is always the primary server, which matches rbtnServer1 being checked
			// by default.
			simpleWebBrowser1.GoToURL(v_PrimaryServer);
		}

		/// <summary>
		/// Connect re-queues the autologin post when enabled, then reloads whichever server the
		/// radio buttons select.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			if(applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"AUTOLOGIN") == "Y")
			{
				simpleWebBrowser1.SetPostData("Phone=" + System.Web.HttpUtility.UrlEncode(v_Account) + "&Password=" + System.Web.HttpUtility.UrlEncode(v_Password) + "&Authorizeresale=Authorizeresale");
			}

			if(rbtnServer1.Checked)
				simpleWebBrowser1.GoToURL(v_PrimaryServer);
			else
				simpleWebBrowser1.GoToURL(v_BackupServer);
		}

		/// <summary>
		/// Both radio buttons raise this handler, so changing the selection navigates at once,
		/// using the same logic as btnRefresh_Click.
		/// </summary>
		private void rbtnServer1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_LONGDISTANCE,"AUTOLOGIN") == "Y")
			{
				simpleWebBrowser1.SetPostData("Phone=" + System.Web.HttpUtility.UrlEncode(v_Account) + "&Password=" + System.Web.HttpUtility.UrlEncode(v_Password) + "&Authorizeresale=Authorizeresale");
			}

			if(rbtnServer1.Checked)
				simpleWebBrowser1.GoToURL(v_PrimaryServer);
			else
				simpleWebBrowser1.GoToURL(v_BackupServer);
		}

		private void lblViewAccessNumbers_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Empty post data is set first so that credentials queued by autologin are not sent to
			// the access numbers page.
			simpleWebBrowser1.SetPostData("");
			simpleWebBrowser1.GoToURL(v_AccessNumbersURL);
		}

		private void btbPrint_Click(object sender, System.EventArgs e)
		{
			// Prints the page currently loaded in the browser, whichever address it came from.
			simpleWebBrowser1.Print();
		}

		private void lblViewLDInstructions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			simpleWebBrowser1.SetPostData("");
			// Unlike the other pages, this address is fixed in code rather than read from the
			// service properties.
			simpleWebBrowser1.GoToURL("http://www.vendor.example/ldinstructions.html");
		}

		#endregion Methods
	}
}
