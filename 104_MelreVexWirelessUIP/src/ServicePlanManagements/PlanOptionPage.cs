/*
 * A Windows Forms user control that edits one service plan option. Assigning
 * SelectedServicePlanOption copies the option's values into the editors, or disables the whole
 * control when the option is null. CheckData validates the input: the short name, the full name
 * when a database flag is set, and that the plan option code is not taken by another option linked
 * to a plan of the same carrier. EndEdit then writes the editors back onto that same option
 * object. CheckPermissions and CheckProductCatalogRestrictions lock individual editors, and short
 * name edits are passed on through the NameChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using wscommon;


namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    /// <summary>
    /// Summary description for PlaneOptionPage.
    /// </summary>
    public class PlanOptionPage : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor viewStartDate;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor viewEndDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor viewIsDefaultOption;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor viewIsActive;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor viewFullName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor viewCarrier;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor viewShortName;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor viewMonthlyFee;
        private System.ComponentModel.Container components = null;
        private MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl referenceNumberControl1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPalnOptionCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        /// <summary>
        /// The option being edited. It is set only through SelectedServicePlanOption so that the
        /// editors are refreshed on each assignment.
        /// </summary>
        private MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOption _SelectedServicePlanOption;

        public PlanOptionPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Walks every group of the selected option's carrier, then every plan in each group, then
        /// every option link on each plan. It returns the first option whose code matches exactly,
        /// with a case-sensitive, untrimmed comparison. SelectedServicePlanOption must be non-null.
        /// An option that is not linked to any plan is never found.
        /// </summary>
        private ServicePlanOption GetPlanOptionByPlanOptionCode(string planOptionCode)
        {
            // A blank or whitespace-only code such as "   " returns null, so blank codes never
            // count as duplicates.
            if (planOptionCode.Trim().Length == 0)
                return null;
            foreach (ServicePlanGroup servicePlanGroup in SelectedServicePlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.ServicePlanGroups.Groups)
            {
                foreach (ServicePlan sp in servicePlanGroup.GroupServicePlans.ServicePlans)
                {
                    foreach (ServicePlanOpion2ServicePlan spop in sp.ServicePlanOptions)
                    {
                        if (spop.PlanOption.PlanOptionCode == planOptionCode)
                        {
                            return spop.PlanOption;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure. outMessage is written only when
        /// a check fails. For example, a short name of "  " fails the first check and returns the
        /// T3185 resource text.
        /// </summary>
        public bool CheckData(ref string outMessage)
        {
            if (viewShortName.Text.Trim() == string.Empty)
            {
                outMessage = MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.T3185);
                return false;
            }
            // Reads the first row of ww_DBInfo and casts the column to bool. The table must have a
            // row with a boolean value there. The full name is required only when that value is
            // true.
            if ((bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsGCICustomizationEnabled"])
            {
                if (viewFullName.Text.Trim() == string.Empty)
                {
                    outMessage = "Full name can not be empty.";
                    return false;
                }

            }
            // The code is read from edPalnOptionCode, which is hidden and holds whatever the
            // option was loaded with.
            ServicePlanOption spo = GetPlanOptionByPlanOptionCode(edPalnOptionCode.Text);
            // The comparison is by reference, so finding the selected option itself is not a
            // conflict. Only a different option with the same code fails.
            if (spo != null && spo != SelectedServicePlanOption)
            {
                outMessage = "This plan option code already exists.";
                return false;
            }
            return true;
        }


        /// <summary>
        /// Check all visual control on this page has read-only? IF true them let's set readonly for it
        /// </summary>
        /// <returns></returns>
        internal bool CheckPermissions()
        {
                //M008A005S001F008  Change Plan Options Set/Rem option tot plan
                if (((WirelessClient.ApplicationClient.ItemPermission("M008A005S001F008")) != Accessible.FullAccess))
                    {
                        // Without full access to the item, each editable field is locked. The
                        // text, date and numeric editors become read-only and the two checkboxes
                        // are disabled. The carrier, code and reference number controls are left
                        // untouched, and nothing is ever unlocked again here.
                        viewEndDate.ReadOnly = true;
                        viewFullName.ReadOnly = true;
                        viewIsActive.Enabled = false;
                        viewIsDefaultOption.Enabled = false;
                        viewMonthlyFee.ReadOnly = true;
                        viewShortName.ReadOnly = true;
                        viewStartDate.ReadOnly = true;
                    }

            // The method returns true in every case, whatever the permission result.
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if( disposing )
            {
                if(components != null)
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
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.viewStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.viewEndDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.referenceNumberControl1 = new MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl();
            this.viewIsDefaultOption = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.viewIsActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.viewCarrier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewShortName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewFullName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.viewMonthlyFee = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.edPalnOptionCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewShortName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMonthlyFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPalnOptionCode)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraLabel8);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this.viewStartDate);
            this.groupBox1.Controls.Add(this.viewEndDate);
            this.groupBox1.Location = new System.Drawing.Point(23, 135);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(342, 50);
            this.groupBox1.TabIndex = 155;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Expiration:";
            // 
            // ultraLabel8
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel8.Appearance = appearance7;
            this.ultraLabel8.Location = new System.Drawing.Point(166, 24);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel8.TabIndex = 177;
            this.ultraLabel8.Text = "End Date:";
            // 
            // ultraLabel7
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel7.Appearance = appearance8;
            this.ultraLabel7.Location = new System.Drawing.Point(3, 24);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(69, 14);
            this.ultraLabel7.TabIndex = 176;
            this.ultraLabel7.Text = "Start Date:";
            // 
            // viewStartDate
            // 

            this.viewStartDate.DateTime = new System.DateTime(2001, 9, 20, 0, 0, 0, 0);

            this.viewStartDate.Location = new System.Drawing.Point(74, 20);
            this.viewStartDate.Name = "viewStartDate";
            this.viewStartDate.Size = new System.Drawing.Size(88, 21);
            this.viewStartDate.TabIndex = 1;
            this.viewStartDate.Value = new System.DateTime(2001, 9, 20, 0, 0, 0, 0);
            this.viewStartDate.ValueChanged += new System.EventHandler(this.viewStartDate_ValueChanged);
            // 
            // viewEndDate
            // 

            this.viewEndDate.DateTime = new System.DateTime(2001, 9, 20, 0, 0, 0, 0);

            this.viewEndDate.Location = new System.Drawing.Point(248, 20);
            this.viewEndDate.Name = "viewEndDate";
            this.viewEndDate.Size = new System.Drawing.Size(88, 21);
            this.viewEndDate.TabIndex = 2;
            this.viewEndDate.Value = new System.DateTime(2001, 9, 20, 0, 0, 0, 0);
            this.viewEndDate.ValueChanged += new System.EventHandler(this.viewEndDate_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Location = new System.Drawing.Point(5, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel1.TabIndex = 165;
            this.ultraLabel1.Text = "Carrier:";
            this.ultraLabel1.Click += new System.EventHandler(this.ultraLabel1_Click);
            // 
            // ultraLabel2
            // 
            appearance4.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.Location = new System.Drawing.Point(5, 36);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel2.TabIndex = 166;
            this.ultraLabel2.Text = "Short Name:";
            // 
            // ultraLabel3
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.Location = new System.Drawing.Point(5, 60);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel3.TabIndex = 167;
            this.ultraLabel3.Text = "Full Name:";
            // 
            // ultraLabel4
            // 
            appearance6.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel4.Appearance = appearance6;
            this.ultraLabel4.Location = new System.Drawing.Point(5, 84);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel4.TabIndex = 168;
            this.ultraLabel4.Text = "Monthly Fee:";
            // 
            // referenceNumberControl1
            // 
            this.referenceNumberControl1.Location = new System.Drawing.Point(27, 106);
            this.referenceNumberControl1.Name = "referenceNumberControl1";
            this.referenceNumberControl1.ReferenceNumber = "";
            this.referenceNumberControl1.Size = new System.Drawing.Size(210, 22);
            this.referenceNumberControl1.TabIndex = 6;
            // 
            // viewIsDefaultOption
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            this.viewIsDefaultOption.Appearance = appearance1;
            this.viewIsDefaultOption.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.viewIsDefaultOption.Location = new System.Drawing.Point(220, 108);
            this.viewIsDefaultOption.Name = "viewIsDefaultOption";
            this.viewIsDefaultOption.Size = new System.Drawing.Size(238, 16);
            this.viewIsDefaultOption.TabIndex = 5;
            this.viewIsDefaultOption.Text = "Carrier Default Option";
            // 
            // viewIsActive
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.viewIsActive.Appearance = appearance2;
            this.viewIsActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.viewIsActive.Location = new System.Drawing.Point(220, 82);
            this.viewIsActive.Name = "viewIsActive";
            this.viewIsActive.Size = new System.Drawing.Size(238, 16);
            this.viewIsActive.TabIndex = 7;
            this.viewIsActive.Text = "Active Option";
            // 
            // viewCarrier
            // 
            this.viewCarrier.Location = new System.Drawing.Point(127, 8);
            this.viewCarrier.Name = "viewCarrier";
            this.viewCarrier.ReadOnly = true;
            this.viewCarrier.Size = new System.Drawing.Size(238, 21);
            this.viewCarrier.TabIndex = 1;
            this.viewCarrier.Text = "Carrier";
            // 
            // viewShortName
            // 
            this.viewShortName.Location = new System.Drawing.Point(127, 32);
            this.viewShortName.Name = "viewShortName";
            this.viewShortName.Size = new System.Drawing.Size(238, 21);
            this.viewShortName.TabIndex = 2;
            this.viewShortName.Text = "Short Name";
            this.viewShortName.ValueChanged += new System.EventHandler(this.viewShortName_ValueChanged);
            // 
            // viewFullName
            // 
            this.viewFullName.Location = new System.Drawing.Point(127, 55);
            this.viewFullName.Name = "viewFullName";
            this.viewFullName.Size = new System.Drawing.Size(238, 21);
            this.viewFullName.TabIndex = 3;
            this.viewFullName.Text = "Full Name";
            // 
            // ultraLabel9
            // 
            appearance9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ultraLabel9.Appearance = appearance9;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel9.Location = new System.Drawing.Point(390, 48);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(224, 46);
            this.ultraLabel9.TabIndex = 177;
            this.ultraLabel9.Text = "If marked \"Yes\" will be included with all plans from this carrier by default at t" +
                "he point of sale";
            this.ultraLabel9.Visible = false;
            // 
            // viewMonthlyFee
            // 
            this.viewMonthlyFee.FormatString = "$#####0.00";
            this.viewMonthlyFee.Location = new System.Drawing.Point(127, 80);
            this.viewMonthlyFee.MaskInput = "nnnnnn.nn";
            this.viewMonthlyFee.MaxValue = 10000000000L;
            this.viewMonthlyFee.MinValue = -10000000000L;
            this.viewMonthlyFee.Name = "viewMonthlyFee";
            this.viewMonthlyFee.Nullable = true;
            this.viewMonthlyFee.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.viewMonthlyFee.Size = new System.Drawing.Size(100, 21);
            this.viewMonthlyFee.TabIndex = 4;
            // 
            // edPalnOptionCode
            // 
            this.edPalnOptionCode.Location = new System.Drawing.Point(127, 130);
            this.edPalnOptionCode.MaxLength = 50;
            this.edPalnOptionCode.Name = "edPalnOptionCode";
            this.edPalnOptionCode.Size = new System.Drawing.Size(129, 21);
            this.edPalnOptionCode.TabIndex = 178;
            this.edPalnOptionCode.Visible = false;
            // 
            // ultraLabel5
            // 
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel5.Appearance = appearance10;
            this.ultraLabel5.Location = new System.Drawing.Point(5, 133);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(115, 14);
            this.ultraLabel5.TabIndex = 179;
            this.ultraLabel5.Text = "Plan Option Code:";
            this.ultraLabel5.Visible = false;
            // 
            // PlanOptionPage
            // 
            this.Controls.Add(this.edPalnOptionCode);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.viewMonthlyFee);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.viewFullName);
            this.Controls.Add(this.viewShortName);
            this.Controls.Add(this.viewCarrier);
            this.Controls.Add(this.viewIsActive);
            this.Controls.Add(this.referenceNumberControl1);
            this.Controls.Add(this.viewIsDefaultOption);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "PlanOptionPage";
            this.Size = new System.Drawing.Size(389, 223);
            this.Load += new System.EventHandler(this.PlanOptionPage_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewShortName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMonthlyFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPalnOptionCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The setter refreshes the editors on every assignment, even when the same option is
        /// assigned again.
        /// </summary>
        public MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOption SelectedServicePlanOption
        {
            get { return _SelectedServicePlanOption; }
            set 
                { 
                    _SelectedServicePlanOption = value;
                    OnSelectedServicePlanOptionChanged();
                }
        }

        private void OnSelectedServicePlanOptionChanged()
        {
            // A null option disables every child control. The editors keep whatever they showed
            // before.
            if (SelectedServicePlanOption == null)
            {
                this.Enabled = false;
                return;
            }
            this.Enabled = true;
                {
                    // The carrier is shown through its ToString result, in a read-only box.
                    viewCarrier.Text = SelectedServicePlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.ToString();
                    viewShortName.Text = SelectedServicePlanOption.ShortName;
                    viewFullName.Text = SelectedServicePlanOption.FullName;
                    viewIsActive.Checked = SelectedServicePlanOption.IsActive;
                    viewIsDefaultOption.Checked = SelectedServicePlanOption.CarrierDefault;
                    edPalnOptionCode.Text = SelectedServicePlanOption.PlanOptionCode;

                    // A date that is not specified is shown as an empty editor (null) rather than
                    // a default date.
                    if (SelectedServicePlanOption.EffectiveEndDateSpecified)
                        viewEndDate.Value = SelectedServicePlanOption.EffectiveEndDate;
                    else
                        viewEndDate.Value = null;

                    if (SelectedServicePlanOption.EffectiveStartDateSpecified)
                        viewStartDate.Value = SelectedServicePlanOption.EffectiveStartDate;
                    else
                        viewStartDate.Value = null;

                    // A fee that is not specified is shown as 0, not as an empty editor.
                    if (SelectedServicePlanOption.MonthlyFeeSpecified)
                        viewMonthlyFee.Value = SelectedServicePlanOption.MonthlyFee;
                    else
                        viewMonthlyFee.Value = 0m;
                    referenceNumberControl1.ReferenceNumber = SelectedServicePlanOption.ReferenceNumber.ToString();
                }
        }

        private void ultraLabel1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// SelectedServicePlanOption must be non-null. Values are written without validation, so
        /// CheckData is the place to reject bad input before calling this.
        /// </summary>
        public void EndEdit()
        {
            SelectedServicePlanOption.ShortName = viewShortName.Text;
            SelectedServicePlanOption.FullName = viewFullName.Text;
            SelectedServicePlanOption.IsActive = viewIsActive.Checked;
            SelectedServicePlanOption.CarrierDefault = viewIsDefaultOption.Checked;
            SelectedServicePlanOption.PlanOptionCode = edPalnOptionCode.Text;

            // Each Specified flag comes from whether the editor holds a value. The date itself is
            // written only when the flag is true, so clearing an editor leaves the previous date
            // on the option but marks it unspecified.
            SelectedServicePlanOption.EffectiveStartDateSpecified = viewStartDate.Value != null;
            if (SelectedServicePlanOption.EffectiveStartDateSpecified)
                SelectedServicePlanOption.EffectiveStartDate = (DateTime)viewStartDate.Value;

            SelectedServicePlanOption.EffectiveEndDateSpecified = viewEndDate.Value != null;
            if (SelectedServicePlanOption.EffectiveEndDateSpecified)
                SelectedServicePlanOption.EffectiveEndDate = (DateTime)viewEndDate.Value;

            // Both null and DBNull mean no fee, and the fee is then set to 0. Any other value goes
            // through Convert.ToDecimal; for example, a double 12.5 becomes 12.5m.
            SelectedServicePlanOption.MonthlyFeeSpecified = viewMonthlyFee.Value != null && !(viewMonthlyFee.Value is DBNull);
            if (SelectedServicePlanOption.MonthlyFeeSpecified)
            {
                SelectedServicePlanOption.MonthlyFee = Convert.ToDecimal(viewMonthlyFee.Value);
            }
            else
                SelectedServicePlanOption.MonthlyFee = 0;

            // This writes the same checkbox value already assigned a few lines above.
            SelectedServicePlanOption.IsActive = viewIsActive.Checked;
            SelectedServicePlanOption.ReferenceNumber = referenceNumberControl1.ReferenceNumber;
        }
        /// <summary>
        /// Returns the editor's raw Value, which is null when the field is empty, the same case
        /// EndEdit treats as an absent date.
        /// </summary>
        public object DateStart()
        {
            return viewStartDate.Value;
        }
        /// <summary>
        /// Returns the editor's raw Value in the same way as DateStart; null means no end date.
        /// </summary>
        public object DateEnd()
        {
            return viewEndDate.Value;
        }
        // Event NameChanged
        public event NameChangedHandler NameChanged;


        /// <summary>
        /// The event is raised only when at least one handler is attached.
        /// </summary>
        private void OnNameChanged(string name)
        {
            if (NameChanged != null)
            {
                NameChanged(name);
            }
        }

        private void viewStartDate_ValueChanged(object sender, EventArgs e)
        {

        }

        private void viewEndDate_ValueChanged(object sender, EventArgs e)
        {

        }

        void viewShortName_ValueChanged(object sender, System.EventArgs e)
        {
            // Passes the current short name text on to NameChanged subscribers each time the
            // editor's value changes.
            OnNameChanged(viewShortName.Text);
        }

        private void PlanOptionPage_Load(object sender, EventArgs e)
        {
            // The currency format is localized only when the hosting form derives from
            // LocalizationFormBase. Otherwise the designer format "$#####0.00" stays.
            if (this.FindForm() is ValnoLia.Localization.LocalizationFormBase lForm)
            {
                viewMonthlyFee.FormatString = lForm.GetLocalizationHelper().LocalizeCurFormat(viewMonthlyFee.FormatString);
            }
        }

        /// <summary>
        /// A field stays enabled only if its column name appears in the list, compared
        /// case-insensitively; for example, "PS_SERVICEPLANOPTIONS.SHORTNAME" keeps the short name
        /// editable. An empty list disables all seven editors. The default option checkbox and the
        /// code editor are not checked, and no editor is ever re-enabled here.
        /// </summary>
        public void CheckProductCatalogRestrictions(List<string> DealerManagedFields)
        {
            if (!DealerManagedFields.Contains("ps_ServicePlanOptions.CarrierID", StringComparer.InvariantCultureIgnoreCase))
                viewCarrier.Enabled = false;
            if (!DealerManagedFields.Contains("ps_ServicePlanOptions.ShortName", StringComparer.InvariantCultureIgnoreCase))
                viewShortName.Enabled = false;
            if (!DealerManagedFields.Contains("ps_ServicePlanOptions.FullName", StringComparer.InvariantCultureIgnoreCase))
                viewFullName.Enabled = false;
            if (!DealerManagedFields.Contains("ps_ServicePlanOptions.MonthlyFee", StringComparer.InvariantCultureIgnoreCase))
                viewMonthlyFee.Enabled = false;
            if (!DealerManagedFields.Contains("ps_ServicePlanOptions.EffectiveStartDate", StringComparer.InvariantCultureIgnoreCase))
                viewStartDate.Enabled = false;
            if (!DealerManagedFields.Contains("ps_ServicePlanOptions.EffectiveEndDate", StringComparer.InvariantCultureIgnoreCase))
                viewEndDate.Enabled = false;
            if (!DealerManagedFields.Contains("ps_ServicePlanOptions.Active", StringComparer.InvariantCultureIgnoreCase))
                viewIsActive.Enabled = false;

        }
    }
}
