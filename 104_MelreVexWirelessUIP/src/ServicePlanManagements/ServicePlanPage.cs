/*
 * Shows one service plan in editable Infragistics controls and writes the user's edits back to it.
 * Assigning SelectedServicePlan copies the plan's fields into the editors, or disables the whole
 * control when the plan is null. The host then calls CheckData to validate the name and EndEdit to
 * copy the control values back into the same plan object. CheckPermissions and
 * CheckProductCatalogRestrictions lock individual editors; loading another plan refreshes values
 * but does not re-enable those editors, so the locks persist. Name edits are raised through
 * NameChanged, and toggling Feature Only hides some sibling tabs in the hosting tab control.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;

	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinTabControl;

	using WirelessClient;
	using Client;
	using Business2.ServicePlanManagements;
	using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Linq;
    using UIP.ServicePlanManagements.Processes.Forms;

	/// <summary>
	/// Summary description for ServicePlanPage.
	/// </summary>
	public class ServicePlanPage : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor viewStartDate;
		public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor viewEndDate;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor viewIsUlimitedMinutes;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor viewCarrier;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor viewServicePlanGroup;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor viewNetwork;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor viewServicePlanName;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor viewIncludeMinutes;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor viewPlanDescription;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor viewServiceArea;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor viewActive;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor viewMonthlyFee;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Infragistics.Win.UltraWinEditors.UltraCheckEditor chFeatureOnly;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor viewMrcReporting;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private ReferenceNumberControl referenceNumberControl1;

        /// <summary>
        /// Service and parameter names passed to GetPropertyValue to read the carrier identifier
        /// that decides whether MRC Reporting is shown.
        /// </summary>
        private const string CarrierIdentifierServiceName = "CarrierIdentifier";
        private const string CarrierNameParameterName = "CarrierQUAVONIXId";


		public ServicePlanPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		    // Created here rather than in InitializeComponent, so it is sized, placed on the
		    // Monthly Fee row and added to Controls by hand below.
		    referenceNumberControl1 = new ReferenceNumberControl();

			viewMrcReporting.Enabled = false;
            // MRC Reporting and its label are visible only when the configured carrier identifier,
            // upper-cased, equals this exact value. The editor is disabled just above and nothing
            // in this control enables it, so it only displays the value.
            viewMrcReporting.Visible = ultraLabel11.Visible = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(CarrierIdentifierServiceName, CarrierNameParameterName).ToUpper().Equals("CARR.QUAVONIX.METROPCS");

            referenceNumberControl1.Location = new System.Drawing.Point(220, 102);
            referenceNumberControl1.Name = "referenceNumberControl1";
            referenceNumberControl1.ReferenceNumber = "";
            referenceNumberControl1.Size = new System.Drawing.Size(136, 22);
            referenceNumberControl1.TabIndex = 10;
            this.Controls.Add(referenceNumberControl1);  
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.viewStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.viewEndDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.viewIsUlimitedMinutes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.viewCarrier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewServicePlanGroup = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewNetwork = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewServicePlanName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewIncludeMinutes = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.viewPlanDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewServiceArea = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.viewMonthlyFee = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chFeatureOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.viewMrcReporting = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewIsUlimitedMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewIncludeMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPlanDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewServiceArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMonthlyFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chFeatureOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMrcReporting)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraLabel10);
            this.groupBox1.Controls.Add(this.ultraLabel9);
            this.groupBox1.Controls.Add(this.viewStartDate);
            this.groupBox1.Controls.Add(this.viewEndDate);
            this.groupBox1.Location = new System.Drawing.Point(6, 244);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 56);
            this.groupBox1.TabIndex = 136;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Expiration:";
            // 
            // ultraLabel10
            // 
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance13;
            this.ultraLabel10.Location = new System.Drawing.Point(178, 28);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel10.TabIndex = 169;
            this.ultraLabel10.Text = "End Date:";
            // 
            // ultraLabel9
            // 
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance1;
            this.ultraLabel9.Location = new System.Drawing.Point(14, 28);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel9.TabIndex = 168;
            this.ultraLabel9.Text = "Start Date:";
            // 
            // viewStartDate
            // 
            this.viewStartDate.DateTime = new System.DateTime(2001, 9, 20, 0, 0, 0, 0);
            this.viewStartDate.Location = new System.Drawing.Point(76, 24);
            this.viewStartDate.Name = "viewStartDate";
            this.viewStartDate.Size = new System.Drawing.Size(96, 21);
            this.viewStartDate.TabIndex = 1;
            this.viewStartDate.Value = new System.DateTime(2001, 9, 20, 0, 0, 0, 0);
            this.viewStartDate.ValueChanged += new System.EventHandler(this.viewStartDate_ValueChanged);
            // 
            // viewEndDate
            // 
            this.viewEndDate.DateTime = new System.DateTime(2001, 9, 20, 0, 0, 0, 0);
            this.viewEndDate.Location = new System.Drawing.Point(238, 24);
            this.viewEndDate.Name = "viewEndDate";
            this.viewEndDate.Size = new System.Drawing.Size(96, 21);
            this.viewEndDate.TabIndex = 2;
            this.viewEndDate.Value = new System.DateTime(2001, 9, 20, 0, 0, 0, 0);
            this.viewEndDate.ValueChanged += new System.EventHandler(this.viewEndDate_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Location = new System.Drawing.Point(70, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel1.TabIndex = 148;
            this.ultraLabel1.Text = "Carrier:";
            // 
            // ultraLabel2
            // 
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 36);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel2.TabIndex = 149;
            this.ultraLabel2.Text = "Plan Group Name:";
            // 
            // ultraLabel3
            // 
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance7;
            this.ultraLabel3.Location = new System.Drawing.Point(63, 60);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel3.TabIndex = 150;
            this.ultraLabel3.Text = "Network:";
            // 
            // ultraLabel4
            // 
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance9;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 84);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(104, 14);
            this.ultraLabel4.TabIndex = 152;
            this.ultraLabel4.Text = "Service Plan Name:";
            // 
            // ultraLabel5
            // 
            appearance11.TextHAlignAsString = "Right";
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance11;
            this.ultraLabel5.Location = new System.Drawing.Point(42, 108);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel5.TabIndex = 153;
            this.ultraLabel5.Text = "Monthly Fee:";
            // 
            // ultraLabel6
            // 
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance15;
            this.ultraLabel6.Location = new System.Drawing.Point(19, 132);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel6.TabIndex = 154;
            this.ultraLabel6.Text = "Included Minutes:";
            // 
            // ultraLabel7
            // 
            appearance17.TextHAlignAsString = "Right";
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance17;
            this.ultraLabel7.Location = new System.Drawing.Point(22, 154);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel7.TabIndex = 155;
            this.ultraLabel7.Text = "Plan Description:";
            // 
            // ultraLabel8
            // 
            appearance19.TextHAlignAsString = "Right";
            appearance19.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance19;
            this.ultraLabel8.Location = new System.Drawing.Point(40, 218);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel8.TabIndex = 156;
            this.ultraLabel8.Text = "Service Area:";
            // 
            // viewIsUlimitedMinutes
            // 
            this.viewIsUlimitedMinutes.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.viewIsUlimitedMinutes.Location = new System.Drawing.Point(224, 130);
            this.viewIsUlimitedMinutes.Name = "viewIsUlimitedMinutes";
            this.viewIsUlimitedMinutes.Size = new System.Drawing.Size(130, 16);
            this.viewIsUlimitedMinutes.TabIndex = 7;
            this.viewIsUlimitedMinutes.Text = "or Unlimited Minutes";
            this.viewIsUlimitedMinutes.CheckedChanged += new System.EventHandler(this.viewIsUlimitedMinutes_CheckedChanged);
            // 
            // viewCarrier
            // 
            this.viewCarrier.Location = new System.Drawing.Point(116, 6);
            this.viewCarrier.Name = "viewCarrier";
            this.viewCarrier.ReadOnly = true;
            this.viewCarrier.Size = new System.Drawing.Size(240, 21);
            this.viewCarrier.TabIndex = 1;
            this.viewCarrier.Text = "Carrier";
            // 
            // viewServicePlanGroup
            // 
            this.viewServicePlanGroup.Location = new System.Drawing.Point(116, 30);
            this.viewServicePlanGroup.Name = "viewServicePlanGroup";
            this.viewServicePlanGroup.ReadOnly = true;
            this.viewServicePlanGroup.Size = new System.Drawing.Size(240, 21);
            this.viewServicePlanGroup.TabIndex = 2;
            this.viewServicePlanGroup.Text = "Service Plan Group";
            // 
            // viewNetwork
            // 
            this.viewNetwork.Location = new System.Drawing.Point(116, 54);
            this.viewNetwork.Name = "viewNetwork";
            this.viewNetwork.Size = new System.Drawing.Size(240, 21);
            this.viewNetwork.TabIndex = 3;
            this.viewNetwork.Text = "Network";
            // 
            // viewServicePlanName
            // 
            this.viewServicePlanName.Location = new System.Drawing.Point(116, 78);
            this.viewServicePlanName.MaxLength = 200;
            this.viewServicePlanName.Name = "viewServicePlanName";
            this.viewServicePlanName.Size = new System.Drawing.Size(240, 21);
            this.viewServicePlanName.TabIndex = 4;
            this.viewServicePlanName.Text = "Name";
            this.viewServicePlanName.ValueChanged += new System.EventHandler(this.viewServicePlanName_ValueChanged);
            // 
            // viewIncludeMinutes
            // 
            this.viewIncludeMinutes.Location = new System.Drawing.Point(116, 126);
            this.viewIncludeMinutes.MaxValue = 99998;
            this.viewIncludeMinutes.Name = "viewIncludeMinutes";
            this.viewIncludeMinutes.Size = new System.Drawing.Size(72, 21);
            this.viewIncludeMinutes.TabIndex = 6;
            // 
            // viewPlanDescription
            // 
            this.viewPlanDescription.Location = new System.Drawing.Point(116, 150);
            this.viewPlanDescription.Multiline = true;
            this.viewPlanDescription.Name = "viewPlanDescription";
            this.viewPlanDescription.Size = new System.Drawing.Size(240, 60);
            this.viewPlanDescription.TabIndex = 8;
            this.viewPlanDescription.Text = "Description";
            // 
            // viewServiceArea
            // 
            this.viewServiceArea.Location = new System.Drawing.Point(116, 214);
            this.viewServiceArea.Name = "viewServiceArea";
            this.viewServiceArea.Size = new System.Drawing.Size(172, 21);
            this.viewServiceArea.TabIndex = 9;
            this.viewServiceArea.Text = "Service Area";
            // 
            // viewActive
            // 
            this.viewActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.viewActive.Location = new System.Drawing.Point(294, 216);
            this.viewActive.Name = "viewActive";
            this.viewActive.Size = new System.Drawing.Size(58, 18);
            this.viewActive.TabIndex = 10;
            this.viewActive.Text = "Active";
            // 
            // viewMonthlyFee
            // 
            this.viewMonthlyFee.FormatString = "$#####0.00";
            this.viewMonthlyFee.Location = new System.Drawing.Point(116, 102);
            this.viewMonthlyFee.MaskInput = "nnnnnn.nn";
            this.viewMonthlyFee.MaxValue = ((long)(10000000000));
            this.viewMonthlyFee.MinValue = ((long)(-10000000000));
            this.viewMonthlyFee.Name = "viewMonthlyFee";
            this.viewMonthlyFee.Nullable = true;
            this.viewMonthlyFee.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.viewMonthlyFee.Size = new System.Drawing.Size(72, 21);
            this.viewMonthlyFee.TabIndex = 5;
            // 
            // chFeatureOnly
            // 
            this.chFeatureOnly.Location = new System.Drawing.Point(358, 8);
            this.chFeatureOnly.Name = "chFeatureOnly";
            this.chFeatureOnly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chFeatureOnly.Size = new System.Drawing.Size(91, 16);
            this.chFeatureOnly.TabIndex = 157;
            this.chFeatureOnly.Text = "Feature Only";
            this.chFeatureOnly.CheckedChanged += new System.EventHandler(this.chFeatureOnly_CheckedChanged);
            // 
            // viewMrcReporting
            // 
            this.viewMrcReporting.FormatString = "$#####0.00";
            this.viewMrcReporting.Location = new System.Drawing.Point(294, 102);
            this.viewMrcReporting.MaskInput = "nnnnnn.nn";
            this.viewMrcReporting.MaxValue = ((long)(10000000000));
            this.viewMrcReporting.MinValue = ((long)(-10000000000));
            this.viewMrcReporting.Name = "viewMrcReporting";
            this.viewMrcReporting.Nullable = true;
            this.viewMrcReporting.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.viewMrcReporting.Size = new System.Drawing.Size(62, 21);
            this.viewMrcReporting.TabIndex = 158;
            // 
            // ultraLabel11
            // 
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance2;
            this.ultraLabel11.Location = new System.Drawing.Point(202, 108);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel11.TabIndex = 159;
            this.ultraLabel11.Text = "MRC Reporting:";
            // 
            // ServicePlanPage
            // 
            this.Controls.Add(this.viewMrcReporting);
            this.Controls.Add(this.ultraLabel11);
            this.Controls.Add(this.chFeatureOnly);
            this.Controls.Add(this.viewMonthlyFee);
            this.Controls.Add(this.viewActive);
            this.Controls.Add(this.viewServiceArea);
            this.Controls.Add(this.viewPlanDescription);
            this.Controls.Add(this.viewIncludeMinutes);
            this.Controls.Add(this.viewServicePlanName);
            this.Controls.Add(this.viewNetwork);
            this.Controls.Add(this.viewServicePlanGroup);
            this.Controls.Add(this.viewCarrier);
            this.Controls.Add(this.viewIsUlimitedMinutes);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "ServicePlanPage";
            this.Size = new System.Drawing.Size(452, 310);
            this.Load += new System.EventHandler(this.ServicePlanPage_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewIsUlimitedMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewIncludeMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPlanDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewServiceArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMonthlyFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chFeatureOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMrcReporting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion Component Designer generated code

		/// <summary>
		/// Makes the plan's editable fields read-only or disabled when the user lacks this
		/// permission item; Feature Only and the reference number control are not touched. The
		/// method returns true in both branches.
		/// </summary>
		internal bool CheckPermissions()
		{
			if (ApplicationClient.ItemPermission("M008A005S001F005") != wscommon.Accessible.Yes)
			{
				viewActive.Enabled = false;
				this.viewEndDate.ReadOnly = true;
				this.viewIncludeMinutes.ReadOnly = true;
				this.viewIsUlimitedMinutes.Enabled = false;
				this.viewMonthlyFee.ReadOnly = true;
				this.viewNetwork.ReadOnly = true;
				this.viewPlanDescription.ReadOnly = true;
				this.viewServiceArea.ReadOnly = true;
				this.viewServicePlanName.ReadOnly = true;
				this.viewStartDate.ReadOnly = true;
				this.viewMrcReporting.ReadOnly = true;
			}

			return true;
		}

        /// <summary>
        /// Disables each editor whose column name is absent from DealerManagedFields, compared
        /// case-insensitively. For example, a list holding only "ps_serviceplans.monthlyfee" keeps
        /// Monthly Fee and MRC Reporting as they are and disables the other listed editors. This
        /// method only ever disables editors and never enables one.
        /// </summary>
        public void CheckProductCatalogRestrictions(List<string> DealerManagedFields)
        {
            if (!DealerManagedFields.Contains("ps_ServicePlans.MonthlyFee", StringComparer.InvariantCultureIgnoreCase))
                viewMonthlyFee.Enabled = viewMrcReporting.Enabled = false;

            if (!DealerManagedFields.Contains("ps_ServicePlans.StartDate", StringComparer.InvariantCultureIgnoreCase))
                viewStartDate.Enabled = false;

            if (!DealerManagedFields.Contains("ps_ServicePlans.EndDate", StringComparer.InvariantCultureIgnoreCase))
                viewEndDate.Enabled = false;

            if (!DealerManagedFields.Contains("ps_ServicePlans.Active", StringComparer.InvariantCultureIgnoreCase))
                viewActive.Enabled = false;

            if (!DealerManagedFields.Contains("ps_ServicePlans.PlanDescription", StringComparer.InvariantCultureIgnoreCase))
                viewPlanDescription.Enabled = false;

            if (!DealerManagedFields.Contains("ps_ServicePlans.GroupID", StringComparer.InvariantCultureIgnoreCase))
                viewServicePlanGroup.Enabled = false;

            if (!DealerManagedFields.Contains("ps_ServicePlans.AirtimeMinutes", StringComparer.InvariantCultureIgnoreCase))
                viewIncludeMinutes.Enabled = viewIsUlimitedMinutes.Enabled = false;

            if (!DealerManagedFields.Contains("ps_ServicePlans.ServicePlanName", StringComparer.InvariantCultureIgnoreCase))
                viewServicePlanName.Enabled = false;
        }

		#region  DataBinding
		/// <summary>
		/// The plan currently bound to the editors; null leaves the control disabled.
		/// </summary>
		private ServicePlan _selectedServicePlan;
		public ServicePlan SelectedServicePlan
		{
			get
			{
				return _selectedServicePlan;
			}
			set
			{
				// This is a reference comparison, so assigning the same plan object again does not
				// reload the editors, and edits not yet saved by EndEdit stay on screen.
				if ( _selectedServicePlan != value )
				{
					_selectedServicePlan = value;
					OnSelectedServicePlanChanged();	
				}
			}
	
		}

		private void OnSelectedServicePlanChanged()
		{
			// A null plan disables the whole control but leaves the previous plan's values
			// showing.
			if ( SelectedServicePlan == null )
			{
				this.Enabled = false;
				return;
			}
			else
				this.Enabled = true;

			this.viewCarrier.Text				= SelectedServicePlan.OwnerServicePlanGroup.OwnerCarrier.Name;
			this.viewNetwork.Text				= SelectedServicePlan.Network;
			this.viewServicePlanName.Text		= SelectedServicePlan.ServicePlanName;
			// An unspecified fee is displayed as 0; because the editor then holds 0 rather than
			// null, a later EndEdit saves it as a specified fee of 0.
			if( SelectedServicePlan.MonthlyFeeSpecified )
				this.viewMonthlyFee.Value			= SelectedServicePlan.MonthlyFee;
			else
				this.viewMonthlyFee.Value			= (decimal)0;
			this.viewMrcReporting.Value = SelectedServicePlan.ReportingMonthlyFee;
			this.viewPlanDescription.Text		= SelectedServicePlan.PlanDescription;
			this.viewServiceArea.Text			= SelectedServicePlan.ServiceArea;
			this.viewServicePlanGroup.Text		= SelectedServicePlan.OwnerServicePlanGroup.Name;
			// A missing start date leaves the editor empty, and EndEdit maps that empty value back
			// to StartDateSpecified being false.
			if ( SelectedServicePlan.StartDateSpecified )
				this.viewStartDate.Value			= SelectedServicePlan.StartDate;
			else
				this.viewStartDate.Value			= null;
			if ( SelectedServicePlan.EndDateSpecified )
				this.viewEndDate.Value				= SelectedServicePlan.EndDate;
			else
				this.viewEndDate.Value				= null;
			this.viewActive.Checked				= SelectedServicePlan.IsActive;
			chFeatureOnly.Checked				= SelectedServicePlan.IsFeatureOnly;
			// Unspecified airtime minutes are treated as unlimited. Changing Checked raises
			// viewIsUlimitedMinutes_CheckedChanged, which enables or disables the minutes editor
			// to match.
			if (SelectedServicePlan.AirtimeMinutesSpecified == false)
			{
				this.viewIsUlimitedMinutes.Checked	= true;
				this.viewIncludeMinutes.Value = 0;
			}
			else
			{
				this.viewIsUlimitedMinutes.Checked	= false;
				// Clamped to the editor's MaxValue of 99998. For example, a plan with 150000
				// minutes shows 99998, and EndEdit would then save 99998.
				this.viewIncludeMinutes.Value		= Math.Min( SelectedServicePlan.AirtimeMinutes, 99998 );
			}
            referenceNumberControl1.ReferenceNumber = SelectedServicePlan.ReferenceNumber.ToString();
		}


		#endregion

		/// <summary>
		/// Checks only that the plan name is not blank after trimming. On failure it sets
		/// outMessage to the localized missing-name text and returns false; on success it leaves
		/// outMessage unchanged.
		/// </summary>
		public bool CheckData(ref string outMessage)
		{
			if(this.viewServicePlanName.Text.Trim() == String.Empty)
			{
				outMessage = Client.ResManager.GetString(ResourceMessage.nameMissing);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies editor values back into SelectedServicePlan, which must not be null. Each
		/// optional value sets its Specified flag from whether its editor holds a value, and the
		/// value itself is written only when that flag is true.
		/// </summary>
		public void EndEdit()
		{
			SelectedServicePlan.IsFeatureOnly			= this.chFeatureOnly.Checked;
			SelectedServicePlan.IsActive			= this.viewActive.Checked;
			SelectedServicePlan.Network				= this.viewNetwork.Text;
			SelectedServicePlan.ServiceArea			= this.viewServiceArea.Text;
			SelectedServicePlan.ServicePlanName		= this.viewServicePlanName.Text;
			SelectedServicePlan.PlanDescription		= this.viewPlanDescription.Text;
			// This flag is assigned again further down from the Unlimited check box, and that
			// later assignment decides the stored value.
			SelectedServicePlan.AirtimeMinutesSpecified = this.viewIncludeMinutes.Enabled;
			if ( SelectedServicePlan.AirtimeMinutesSpecified )
				SelectedServicePlan.AirtimeMinutes		= (int)this.viewIncludeMinutes.Value;
			SelectedServicePlan.EndDateSpecified		= this.viewEndDate.Value != null;
			if ( SelectedServicePlan.EndDateSpecified )
				SelectedServicePlan.EndDate				= (DateTime)this.viewEndDate.Value;
			SelectedServicePlan.StartDateSpecified		= this.viewStartDate.Value != null;
			if ( SelectedServicePlan.StartDateSpecified )
				SelectedServicePlan.StartDate			= (DateTime)this.viewStartDate.Value;
			// A null or DBNull monthly fee counts as unspecified. In that case both the monthly
			// fee and the MRC reporting fee are reset to 0, so the MRC value is kept only
			// alongside a specified monthly fee.
			SelectedServicePlan.MonthlyFeeSpecified		=  this.viewMonthlyFee.Value != null &&  !(viewMonthlyFee.Value is System.DBNull) ;
			if (SelectedServicePlan.MonthlyFeeSpecified)
			{
				SelectedServicePlan.MonthlyFee				= System.Convert.ToDecimal(viewMonthlyFee.Value);
				SelectedServicePlan.ReportingMonthlyFee				= System.Convert.ToDecimal(viewMrcReporting.Value);
			}
			else
			{
				SelectedServicePlan.MonthlyFee = 0;
				SelectedServicePlan.ReportingMonthlyFee = 0;
			}

			// When Unlimited is checked the flag becomes false and AirtimeMinutes keeps whatever
			// value it already had.
			SelectedServicePlan.AirtimeMinutesSpecified	= ! this.viewIsUlimitedMinutes.Checked;
			if ( SelectedServicePlan.AirtimeMinutesSpecified )
				SelectedServicePlan.AirtimeMinutes		= (int)this.viewIncludeMinutes.Value;
            SelectedServicePlan.ReferenceNumber = referenceNumberControl1.ReferenceNumber;
		}

		/// <summary>
		/// Returns the raw editor value, which is null when the date is cleared, so callers must
		/// handle null before casting it to DateTime.
		/// </summary>
		public object DateStart()
		{
			return viewStartDate.Value;
		}

		/// <summary>
		/// Same contract as DateStart, for the end-date editor.
		/// </summary>
		public object DateEnd()
		{
			return viewEndDate.Value;
		}

		#region Events

		private void viewStartDate_ValueChanged(object sender, System.EventArgs e)
		{
          
		}

		private void viewEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Keeps the minutes editor disabled while Unlimited is checked and enables it again when
		/// the box is cleared.
		/// </summary>
		private void viewIsUlimitedMinutes_CheckedChanged(object sender, System.EventArgs e)
		{
			viewIncludeMinutes.Enabled = ! this.viewIsUlimitedMinutes.Checked;
		}

		/// <summary>
		/// Relays every change of the name editor to NameChanged subscribers, including changes
		/// made while a plan is being loaded.
		/// </summary>
		private void viewServicePlanName_ValueChanged(object sender, System.EventArgs e)
		{
			OnNameChanged(this.viewServicePlanName.Text);
		}

		#endregion Events

		/// <summary>
		/// Raised with the current name text whenever the name editor changes.
		/// </summary>
		public event NameChangedHandler NameChanged;
		private void OnNameChanged(string name)
		{
			if (NameChanged != null)
				NameChanged(name);
		}

        private void chFeatureOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Looks for an UltraTabControl two levels up the parent chain; if the grandparent is
            // some other control, the tabs are left alone.
            UltraTabControl parent = (this.Parent.Parent as UltraTabControl);
            if (parent != null)
            {
                // Tabs at indices 2, 4 and 5 are hidden while Feature Only is checked and shown
                // again when it is cleared. Loading a plan also runs this through
                // chFeatureOnly.Checked.
                parent.Tabs[2].Visible = !this.chFeatureOnly.Checked;
                parent.Tabs[4].Visible = !this.chFeatureOnly.Checked;
                parent.Tabs[5].Visible = !this.chFeatureOnly.Checked;
            }
        }

	    private void ServicePlanPage_Load(object sender, EventArgs e)
	    {
	        // The monthly fee's currency format is localized only when the control sits on a
	        // localization form; MRC Reporting keeps its fixed designer format.
	        ValnoLia.Localization.LocalizationFormBase fb = this.FindForm() as ValnoLia.Localization.LocalizationFormBase;
	        if (fb != null)
	        {
	            viewMonthlyFee.FormatString = fb.GetLocalizationHelper().LocalizeCurFormat(viewMonthlyFee.FormatString);
	        }
	    }
	}
	/// <summary>
	/// Signature for NameChanged; the argument is the current text of the plan name editor.
	/// </summary>
	public delegate void NameChangedHandler(string name);
}
