/*
 * Shows the promotions web page in an embedded browser. When access is allowed, the constructor
 * reads the URL and Title properties and uses the title as the window caption. The Load handler
 * and the Refresh button both navigate to that URL. Any exception from navigation is written to
 * the application log instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using wscommon;
using WW;
using WW.Common;

namespace WirelessClient.Manage.Sales.Promotions
{
	public class PromotionsWindow : WirelessBaseForm
	{
		#region Members
		private string sURL = "";

		private System.Windows.Forms.Panel pnlControl;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.GroupBox groupBox1;
		private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser1;
		private System.ComponentModel.IContainer components;
		#endregion Members
	
		#region Constructors

		public PromotionsWindow(ApplicationClient applicationClient)
		{
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			base.Signature = "M010A032";

			if (base.isAccessAllowed() == Accessible.ACCESABLE)
			{
				InitializeComponent();

				sURL = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_PROMOTIONS,"URL");
				this.Text = applicationClient.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_PROMOTIONS,"Title");

				// The title is lowercased before comparing, so "Unavailable" or "UNAVAILABLE" also
				// fall back to the caption "Promotions".
				if("unavailable" == this.Text.ToLower())
					this.Text = "Promotions";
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PromotionsWindow));
			this.pnlControl = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.simpleWebBrowser1 = new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser();
			this.pnlControl.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControl
			// 
			this.pnlControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(182)), ((System.Byte)(158)));
			this.pnlControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.groupBox1});
			this.pnlControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlControl.Location = new System.Drawing.Point(5, 5);
			this.pnlControl.Name = "pnlControl";
			this.pnlControl.Size = new System.Drawing.Size(758, 48);
			this.pnlControl.TabIndex = 4;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnRefresh});
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(758, 48);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.BackColor = System.Drawing.Color.Gainsboro;
			this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefresh.Location = new System.Drawing.Point(672, 14);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(72, 24);
			this.btnRefresh.TabIndex = 0;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// simpleWebBrowser1
			// 
			this.simpleWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.simpleWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.simpleWebBrowser1.Location = new System.Drawing.Point(5, 53);
			this.simpleWebBrowser1.Name = "simpleWebBrowser1";
			this.simpleWebBrowser1.OnErrorText = "The service is currently unavailable ";
			this.simpleWebBrowser1.Size = new System.Drawing.Size(686, 515);
			this.simpleWebBrowser1.TabIndex = 5;
			// 
			// PromotionsWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(768, 573);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.simpleWebBrowser1,
																		  this.pnlControl});
			this.DockPadding.All = 5;
			this.Name = "PromotionsWindow";
			this.Load += new System.EventHandler(this.LongDistanceWindow_Load);
			this.pnlControl.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void LongDistanceWindow_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A navigation failure is logged and the window stays open; the Refresh button can
				// retry the same URL.
				simpleWebBrowser1.GoToURL(sURL);
			}
			catch(Exception e1)
			{
				ApplicationClient.WriteExceptionToLog(e1);
			}
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				simpleWebBrowser1.GoToURL(sURL);
			}
			catch(Exception e1)
			{
				ApplicationClient.WriteExceptionToLog(e1);
			}
		}

		#endregion Methods
	}
}
