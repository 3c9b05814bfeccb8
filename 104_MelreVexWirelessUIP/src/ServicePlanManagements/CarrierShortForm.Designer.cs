namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	partial class CarrierShortForm
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCarrierName;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chbCarrierIsActive;
		private System.Windows.Forms.GroupBox groupCarrierInformation;
		private MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl referenceNumberControl1;

		private System.ComponentModel.Container components = null;

		private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier _seletedCarrier = null;
		private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier[] _carriers = new MelreVex.Wireless.Business2.ServicePlanManagements.Carrier[0];

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if( components != null )
					components.Dispose();
				_carriers = null;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance c = new Infragistics.Win.Appearance();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtCarrierName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.chbCarrierIsActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.groupCarrierInformation = new System.Windows.Forms.GroupBox();
			this.referenceNumberControl1 = new MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl();
			((System.ComponentModel.ISupportInitialize)(this.txtCarrierName)).BeginInit();
			this.groupCarrierInformation.SuspendLayout();
			this.SuspendLayout();
			c.TextHAlign = Infragistics.Win.HAlign.Right;
			c.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel1.Appearance = c;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 26);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(38, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Name:";
			this.txtCarrierName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCarrierName.Location = new System.Drawing.Point(50, 22);
			this.txtCarrierName.Name = "txtCarrierName";
			this.txtCarrierName.Size = new System.Drawing.Size(550, 21);
			this.txtCarrierName.TabIndex = 1;
			this.chbCarrierIsActive.Location = new System.Drawing.Point(50, 50);
			this.chbCarrierIsActive.Name = "chbCarrierIsActive";
			this.chbCarrierIsActive.Size = new System.Drawing.Size(56, 14);
			this.chbCarrierIsActive.TabIndex = 2;
			this.chbCarrierIsActive.Text = "Active";
			this.groupCarrierInformation.Controls.Add(this.referenceNumberControl1);
			this.groupCarrierInformation.Controls.Add(this.txtCarrierName);
			this.groupCarrierInformation.Controls.Add(this.ultraLabel1);
			this.groupCarrierInformation.Controls.Add(this.chbCarrierIsActive);
			this.groupCarrierInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupCarrierInformation.Location = new System.Drawing.Point(0, 0);
			this.groupCarrierInformation.Name = "groupCarrierInformation";
			this.groupCarrierInformation.Size = new System.Drawing.Size(606, 78);
			this.groupCarrierInformation.TabIndex = 3;
			this.groupCarrierInformation.TabStop = false;
			this.groupCarrierInformation.Text = "Carrier Information";
			this.referenceNumberControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.referenceNumberControl1.Location = new System.Drawing.Point(122, 44);
			this.referenceNumberControl1.Name = "referenceNumberControl1";
			this.referenceNumberControl1.ReferenceNumber = "";
			this.referenceNumberControl1.Size = new System.Drawing.Size(478, 22);
			this.referenceNumberControl1.TabIndex = 3;
			this.Controls.Add(this.groupCarrierInformation);
			this.Name = "CarrierShortForm";
			this.Size = new System.Drawing.Size(606, 78);
			this.Load += new System.EventHandler(this.CarrierShortForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtCarrierName)).EndInit();
			this.groupCarrierInformation.ResumeLayout(false);
			this.groupCarrierInformation.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
