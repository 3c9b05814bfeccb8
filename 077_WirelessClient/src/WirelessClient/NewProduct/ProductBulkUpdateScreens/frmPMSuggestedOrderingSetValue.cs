/*
 * A dialog that gathers one set of suggested-ordering values for a bulk update: minimum quantity,
 * supplier, either manual reorder and restock figures or sales-trend periods, and an ordering
 * schedule. A caller reads these through read-only properties after the dialog closes with OK. The
 * numeric properties strip mask underscores and return DBNull.Value when nothing was typed, so
 * callers must test for DBNull before converting. Load sets the defaults and uses a configuration
 * flag to either enable the sales-trend option or lock it and attach an explanatory tooltip. OK
 * checks the fields of the checked option, demands every value unless the constructor allowed
 * empty fields, and turns a weekly or monthly schedule whose value is 0 into type 0.
 */
namespace WirelessClient.NewProduct.ProductBulkUpdateScreens
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinMaskedEdit;
    using WirelessClient.NewProduct.InventoryLevelPages;
    using MelreVex.Wireless.Client;

    /// <summary>
    /// 
    /// </summary>
    public partial class frmPMSuggestedOrderingSetValue : WirelessBaseForm
    {
        /// <summary>
        /// 
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="AllowEmptyFields"></param>
        public frmPMSuggestedOrderingSetValue(bool AllowEmptyFields)
        {
            // InitializeComponent has to run before anything else here, because it creates every
            // control that the handlers and properties touch.
            InitializeComponent();

            // This overwrites the field's default of true. When true, btnOK_Click skips the check
            // that every value is filled, so blank fields reach the caller as DBNull.Value.
            _allowEmptyFields = AllowEmptyFields;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPMSuggestedOrderingSetValue_Load(object sender, EventArgs e)
        {
            // Index 0 is the "<Not defined>" entry, which is the only item without a DataValue.
            uceSupplier.SelectedIndex = 0;
            // -1 means no schedule type has been chosen. The ScheduleOrderingType property reports
            // it as DBNull.Value, which the full check in btnOK_Click rejects.
            this.inventoryLevelSheduleOrdering1.ScheduleOrderingType = -1;
            // The same flag is read three times and cast to bool each time, so the parameter must
            // hold a bool or the cast throws. When the flag is false, the sales-trend radio button
            // cannot be checked and the schedule control is read-only.
            this.rbCalculated.Enabled = (bool)Config.GetConfigurationParameter("SuggestedOrderSystem.AutoOrderPaiment");
            this.inventoryLevelSheduleOrdering1.ReadOnly = !(bool)Config.GetConfigurationParameter("SuggestedOrderSystem.AutoOrderPaiment");
            if ((bool)Config.GetConfigurationParameter("SuggestedOrderSystem.AutoOrderPaiment"))
            {
                 this.toolTip.RemoveAll(); 
            }
            else
            {
                // The same text goes on the sales-trend radio button, its labels and its three
                // editors, so hovering any of them explains why they cannot be used.
                string message = "This service is currently inactive in your system. Please call Northwind support line to activate the service.";
                
                this.toolTip.SetToolTip(rbCalculated, message);
                this.toolTip.SetToolTip(lblTrendPeriod, message);
                this.toolTip.SetToolTip(lblReoderPointCalc, message);
                this.toolTip.SetToolTip(lblRestockLevelCalc, message);
                this.toolTip.SetToolTip(ultraLabel1, message);
                this.toolTip.SetToolTip(ultraLabel2, message);
                this.toolTip.SetToolTip(ultraLabel3, message);

                this.toolTip.SetToolTip(uteReorderPointCalc, message);
                this.toolTip.SetToolTip(uteRestockLevelCalc, message);
                this.toolTip.SetToolTip(uteTrendPeriod, message);

                this.inventoryLevelSheduleOrdering1.EnableToolTip();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbManually_CheckedChanged(object sender, EventArgs e)
        {
            // One chained assignment ties the two red asterisks and both manual editors to this
            // radio button. Because CheckedChanged fires on the button being unchecked as well,
            // switching options disables this group.
            label1.Visible = label2.Visible = uteReorderPoint.Enabled = uteRestockLevel.Enabled = rbManually.Checked;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>    
        private void rbCalculated_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors rbManually_CheckedChanged for the three sales-trend editors and their
            // asterisks.
            label4.Visible = label5.Visible = label3.Visible = uteTrendPeriod.Enabled = uteReorderPointCalc.Enabled = uteRestockLevelCalc.Enabled = rbCalculated.Checked;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uteMinQuantity_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uceSupplier_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Assigning DBNull.Value empties each editor and the supplier combo.
            uteMinQuantity.Value = uteReorderPoint.Value = uteReorderPointCalc.Value = uteRestockLevel.Value = uteRestockLevelCalc.Value = uteTrendPeriod.Value = uceSupplier.Value = DBNull.Value;

            // With neither radio button checked, SOSCalcType returns DBNull.Value.
            rbCalculated.Checked = rbManually.Checked = false;

            // The editors are disabled explicitly because the CheckedChanged handlers do not fire
            // when a button was already unchecked.
            uteReorderPoint.Enabled = uteReorderPointCalc.Enabled = uteRestockLevel.Enabled = uteRestockLevelCalc.Enabled = uteTrendPeriod.Enabled = false;

            // This restores the unselected schedule state set on load, with the weekly and monthly
            // values back at 0.
            this.inventoryLevelSheduleOrdering1.ScheduleOrderingType = -1;
            this.inventoryLevelSheduleOrdering1.WeeklySchedule = 0;
            this.inventoryLevelSheduleOrdering1.MontlySchedule = 0;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The manual option requires both of its values even when empty fields are allowed.
            if (rbManually.Checked)
            {
                if (ReorderPoint == DBNull.Value || RestockLevel == DBNull.Value)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.Err_CommonFieldsAreObligatory), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    // Focus goes to the restock level first. For example, if both boxes are blank,
                    // the restock level box gets focus.
                    if (RestockLevel == DBNull.Value)
                    {
                        uteRestockLevel.Focus();
                    }
                    else
                    {
                        uteReorderPoint.Focus();
                    }

                    return;
                }
            }

            // The sales-trend option requires all three periods. Focus goes to the first empty one
            // in the order trend period, then restock, then reorder.
            if (rbCalculated.Checked)
            {
                if (ReorderPointPeriod == DBNull.Value || RestockLevelPeriod == DBNull.Value || SalesTrendPeriod == DBNull.Value)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.Err_CalculatedFieldsAreObligatory), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    if (SalesTrendPeriod == DBNull.Value)
                    {
                        uteTrendPeriod.Focus();
                    }
                    else if (RestockLevelPeriod == DBNull.Value)
                    {
                        this.uteRestockLevelCalc.Focus();
                    }
                    else
                    {
                        this.uteReorderPointCalc.Focus();
                    }

                    return;
                }
            }

            // In this mode only the checked option's fields were required above. Minimum quantity,
            // supplier, calculation type and schedule may still be DBNull.
            if (_allowEmptyFields)
            {                
                // A weekly type (1) with WeeklySchedule 0, or a monthly type (2) with
                // MontlySchedule 0, is turned into type 0. For example, choosing weekly with value
                // 0 leaves type 0. Type -1 is left alone, so the property still reports
                // DBNull.Value.
                switch (this.inventoryLevelSheduleOrdering1.ScheduleOrderingType)
                {
                    case 1://Weekly
                        if (this.inventoryLevelSheduleOrdering1.WeeklySchedule == 0)
                        {
                            this.inventoryLevelSheduleOrdering1.ScheduleOrderingType = 0;
                        }
                        break;
                    case 2://Montly
                        if (this.inventoryLevelSheduleOrdering1.MontlySchedule == 0)
                        {
                            this.inventoryLevelSheduleOrdering1.ScheduleOrderingType = 0;
                        }
                        break;
                }               

                // Setting DialogResult before Close makes the modal caller see OK.
                this.DialogResult = DialogResult.OK;
                this.Close();

                return;
            }

            // This is the full check. Every value must be present, a null or DBNull supplier
            // fails, no checked radio button fails through SOSCalcType, and a schedule type of -1
            // fails. The per-option tests repeat the earlier checks, which have already returned
            // if they failed.
            if ((rbManually.Checked && (ReorderPoint == DBNull.Value || RestockLevel == DBNull.Value)) || rbCalculated.Checked && (RestockLevelPeriod == DBNull.Value
                                     || SalesTrendPeriod == DBNull.Value || ReorderPointPeriod == DBNull.Value) || MinQuantity == DBNull.Value || Supplier == null || Supplier == DBNull.Value || SOSCalcType == DBNull.Value || ScheduleOrderingType == DBNull.Value)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.Err_ThereAreNotDefinedRequiredParmeters), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            // The same normalisation as in the empty-fields branch runs here, so after OK a caller
            // never sees type 1 or 2 paired with a schedule value of 0.
            switch (this.inventoryLevelSheduleOrdering1.ScheduleOrderingType)
            {
                case 1://Weekly
                    if (this.inventoryLevelSheduleOrdering1.WeeklySchedule == 0)
                    {
                        this.inventoryLevelSheduleOrdering1.ScheduleOrderingType = 0;
                    }
                    break;
                case 2://Montly
                    if (this.inventoryLevelSheduleOrdering1.MontlySchedule == 0)
                    {
                        this.inventoryLevelSheduleOrdering1.ScheduleOrderingType = 0;
                    }
                    break;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gbCommon_ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            // All three group boxes share this handler. Cancelling every expand or collapse keeps
            // them fixed in their designed state.
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.gbCommon = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.lblSupplier = new Infragistics.Win.Misc.UltraLabel();
            this.uceSupplier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uteMinQuantity = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblMinimumQuantity = new Infragistics.Win.Misc.UltraLabel();
            this.gbSOSParameters = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblReoderPointCalc = new Infragistics.Win.Misc.UltraLabel();
            this.lblRestockLevelCalc = new Infragistics.Win.Misc.UltraLabel();
            this.lblTrendPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.lblReorderPoint = new Infragistics.Win.Misc.UltraLabel();
            this.lblRestockLevel = new Infragistics.Win.Misc.UltraLabel();
            this.uteReorderPointCalc = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uteRestockLevelCalc = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uteTrendPeriod = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uteReorderPoint = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uteRestockLevel = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.rbCalculated = new System.Windows.Forms.RadioButton();
            this.rbManually = new System.Windows.Forms.RadioButton();
            this.gbScheduledOrdering = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.inventoryLevelSheduleOrdering1 = new WirelessClient.NewProduct.InventoryLevelPages.InventoryLevelSheduleOrdering();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnReset = new Infragistics.Win.Misc.UltraButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCommon)).BeginInit();
            this.gbCommon.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSOSParameters)).BeginInit();
            this.gbSOSParameters.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbScheduledOrdering)).BeginInit();
            this.gbScheduledOrdering.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(23, 410);
            this.btnAccept.Size = new System.Drawing.Size(10, 12);
            // 
            // gbCommon
            // 
            this.gbCommon.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.gbCommon.ExpandedSize = new System.Drawing.Size(0, 0);
            this.gbCommon.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this.gbCommon.Location = new System.Drawing.Point(3, 1);
            this.gbCommon.Name = "gbCommon";
            this.gbCommon.Size = new System.Drawing.Size(406, 76);
            this.gbCommon.SupportThemes = false;
            this.gbCommon.TabIndex = 1;
            this.gbCommon.Text = "General";
            this.gbCommon.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.gbCommon_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lblSupplier);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.uceSupplier);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.uteMinQuantity);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lblMinimumQuantity);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 16);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(400, 57);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // lblSupplier
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblSupplier.Appearance = appearance7;
            this.lblSupplier.Location = new System.Drawing.Point(3, 26);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(154, 18);
            this.lblSupplier.TabIndex = 4;
            this.lblSupplier.Text = "Supplier:";
            // 
            // uceSupplier
            // 
            this.uceSupplier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DisplayText = "<Not defined>";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Vendor";
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Warehouse";
            this.uceSupplier.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uceSupplier.Location = new System.Drawing.Point(163, 26);
            this.uceSupplier.Name = "uceSupplier";
            this.uceSupplier.Size = new System.Drawing.Size(158, 21);
            this.uceSupplier.TabIndex = 3;
            this.uceSupplier.ValueChanged += new System.EventHandler(this.uceSupplier_ValueChanged);
            // 
            // uteMinQuantity
            // 
            this.uteMinQuantity.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.NonNegativeInt32;
            this.uteMinQuantity.Location = new System.Drawing.Point(163, 0);
            this.uteMinQuantity.Name = "uteMinQuantity";
            this.uteMinQuantity.Size = new System.Drawing.Size(158, 20);
            this.uteMinQuantity.TabIndex = 2;
            this.uteMinQuantity.ValueChanged += new System.EventHandler(this.uteMinQuantity_ValueChanged);
            // 
            // lblMinimumQuantity
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblMinimumQuantity.Appearance = appearance1;
            this.lblMinimumQuantity.Location = new System.Drawing.Point(3, 3);
            this.lblMinimumQuantity.Name = "lblMinimumQuantity";
            this.lblMinimumQuantity.Size = new System.Drawing.Size(154, 18);
            this.lblMinimumQuantity.TabIndex = 1;
            this.lblMinimumQuantity.Text = "Minimum quantity:";
            // 
            // gbSOSParameters
            // 
            this.gbSOSParameters.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.gbSOSParameters.ExpandedSize = new System.Drawing.Size(330, 202);
            this.gbSOSParameters.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this.gbSOSParameters.Location = new System.Drawing.Point(3, 80);
            this.gbSOSParameters.Name = "gbSOSParameters";
            this.gbSOSParameters.Size = new System.Drawing.Size(406, 202);
            this.gbSOSParameters.SupportThemes = false;
            this.gbSOSParameters.TabIndex = 2;
            this.gbSOSParameters.Text = "Suggested Ordering System Parameters";
            this.gbSOSParameters.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.gbCommon_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel3);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel2);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraLabel1);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label5);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label4);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label3);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label2);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label1);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.lblReoderPointCalc);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.lblRestockLevelCalc);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.lblTrendPeriod);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.lblReorderPoint);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.lblRestockLevel);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.uteReorderPointCalc);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.uteRestockLevelCalc);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.uteTrendPeriod);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.uteReorderPoint);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.uteRestockLevel);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.rbCalculated);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.rbManually);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(3, 16);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(400, 183);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(287, 130);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(97, 20);
            this.ultraLabel3.TabIndex = 20;
            this.ultraLabel3.Text = "days of supplies";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(287, 158);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(97, 20);
            this.ultraLabel2.TabIndex = 19;
            this.ultraLabel2.Text = "days of supplies";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(287, 104);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(38, 20);
            this.ultraLabel1.TabIndex = 18;
            this.ultraLabel1.Text = "days";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(270, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "*";
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(270, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "*";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(270, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "*";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(270, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "*";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(270, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "*";
            this.label1.Visible = false;
            // 
            // lblReoderPointCalc
            // 
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblReoderPointCalc.Appearance = appearance6;
            this.lblReoderPointCalc.Location = new System.Drawing.Point(3, 130);
            this.lblReoderPointCalc.Name = "lblReoderPointCalc";
            this.lblReoderPointCalc.Size = new System.Drawing.Size(170, 21);
            this.lblReoderPointCalc.TabIndex = 12;
            this.lblReoderPointCalc.Text = "Reorder when falling:";
            // 
            // lblRestockLevelCalc
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblRestockLevelCalc.Appearance = appearance2;
            this.lblRestockLevelCalc.Location = new System.Drawing.Point(3, 153);
            this.lblRestockLevelCalc.Name = "lblRestockLevelCalc";
            this.lblRestockLevelCalc.Size = new System.Drawing.Size(170, 18);
            this.lblRestockLevelCalc.TabIndex = 11;
            this.lblRestockLevelCalc.Text = "Restock to:";
            // 
            // lblTrendPeriod
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblTrendPeriod.Appearance = appearance3;
            this.lblTrendPeriod.Location = new System.Drawing.Point(3, 103);
            this.lblTrendPeriod.Name = "lblTrendPeriod";
            this.lblTrendPeriod.Size = new System.Drawing.Size(170, 18);
            this.lblTrendPeriod.TabIndex = 10;
            this.lblTrendPeriod.Text = "Sales Trend Period:";
            // 
            // lblReorderPoint
            // 
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblReorderPoint.Appearance = appearance4;
            this.lblReorderPoint.Location = new System.Drawing.Point(3, 28);
            this.lblReorderPoint.Name = "lblReorderPoint";
            this.lblReorderPoint.Size = new System.Drawing.Size(170, 18);
            this.lblReorderPoint.TabIndex = 9;
            this.lblReorderPoint.Text = "Reorder Point:";
            // 
            // lblRestockLevel
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblRestockLevel.Appearance = appearance5;
            this.lblRestockLevel.Location = new System.Drawing.Point(3, 52);
            this.lblRestockLevel.Name = "lblRestockLevel";
            this.lblRestockLevel.Size = new System.Drawing.Size(170, 18);
            this.lblRestockLevel.TabIndex = 8;
            this.lblRestockLevel.Text = "Restock Level:";
            // 
            // uteReorderPointCalc
            // 
            this.uteReorderPointCalc.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.NonNegativeInt32;
            this.uteReorderPointCalc.Enabled = false;
            this.uteReorderPointCalc.Location = new System.Drawing.Point(179, 127);
            this.uteReorderPointCalc.Name = "uteReorderPointCalc";
            this.uteReorderPointCalc.Size = new System.Drawing.Size(83, 20);
            this.uteReorderPointCalc.TabIndex = 7;
            this.uteReorderPointCalc.ValueChanged += new System.EventHandler(this.uteMinQuantity_ValueChanged);
            // 
            // uteRestockLevelCalc
            // 
            this.uteRestockLevelCalc.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.NonNegativeInt32;
            this.uteRestockLevelCalc.Enabled = false;
            this.uteRestockLevelCalc.Location = new System.Drawing.Point(179, 153);
            this.uteRestockLevelCalc.Name = "uteRestockLevelCalc";
            this.uteRestockLevelCalc.Size = new System.Drawing.Size(83, 20);
            this.uteRestockLevelCalc.TabIndex = 6;
            this.uteRestockLevelCalc.ValueChanged += new System.EventHandler(this.uteMinQuantity_ValueChanged);
            // 
            // uteTrendPeriod
            // 
            this.uteTrendPeriod.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.NonNegativeInt32;
            this.uteTrendPeriod.Enabled = false;
            this.uteTrendPeriod.Location = new System.Drawing.Point(179, 101);
            this.uteTrendPeriod.Name = "uteTrendPeriod";
            this.uteTrendPeriod.Size = new System.Drawing.Size(83, 20);
            this.uteTrendPeriod.TabIndex = 5;
            this.uteTrendPeriod.ValueChanged += new System.EventHandler(this.uteMinQuantity_ValueChanged);
            // 
            // uteReorderPoint
            // 
            this.uteReorderPoint.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.NonNegativeInt32;
            this.uteReorderPoint.Enabled = false;
            this.uteReorderPoint.Location = new System.Drawing.Point(179, 24);
            this.uteReorderPoint.Name = "uteReorderPoint";
            this.uteReorderPoint.Size = new System.Drawing.Size(83, 20);
            this.uteReorderPoint.TabIndex = 4;
            this.uteReorderPoint.Leave += new System.EventHandler(this.uteRestockLevel_Leave);
            this.uteReorderPoint.ValueChanged += new System.EventHandler(this.uteMinQuantity_ValueChanged);
            // 
            // uteRestockLevel
            // 
            this.uteRestockLevel.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.NonNegativeInt32;
            this.uteRestockLevel.Enabled = false;
            this.uteRestockLevel.Location = new System.Drawing.Point(179, 50);
            this.uteRestockLevel.Name = "uteRestockLevel";
            this.uteRestockLevel.Size = new System.Drawing.Size(83, 20);
            this.uteRestockLevel.TabIndex = 3;
            this.uteRestockLevel.Leave += new System.EventHandler(this.uteRestockLevel_Leave);
            this.uteRestockLevel.ValueChanged += new System.EventHandler(this.uteMinQuantity_ValueChanged);
            // 
            // rbCalculated
            // 
            this.rbCalculated.AutoSize = true;
            this.rbCalculated.Location = new System.Drawing.Point(9, 78);
            this.rbCalculated.Name = "rbCalculated";
            this.rbCalculated.Size = new System.Drawing.Size(200, 17);
            this.rbCalculated.TabIndex = 1;
            this.rbCalculated.TabStop = true;
            this.rbCalculated.Text = "Use parameters based on sales trend";
            this.rbCalculated.UseVisualStyleBackColor = true;
            this.rbCalculated.CheckedChanged += new System.EventHandler(this.rbCalculated_CheckedChanged);
            // 
            // rbManually
            // 
            this.rbManually.AutoSize = true;
            this.rbManually.Location = new System.Drawing.Point(9, 3);
            this.rbManually.Name = "rbManually";
            this.rbManually.Size = new System.Drawing.Size(182, 17);
            this.rbManually.TabIndex = 0;
            this.rbManually.TabStop = true;
            this.rbManually.Text = "Use manually entered parameters";
            this.rbManually.UseVisualStyleBackColor = true;
            this.rbManually.CheckedChanged += new System.EventHandler(this.rbManually_CheckedChanged);
            // 
            // gbScheduledOrdering
            // 
            this.gbScheduledOrdering.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.gbScheduledOrdering.ExpandedSize = new System.Drawing.Size(0, 0);
            this.gbScheduledOrdering.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            this.gbScheduledOrdering.Location = new System.Drawing.Point(6, 285);
            this.gbScheduledOrdering.Name = "gbScheduledOrdering";
            this.gbScheduledOrdering.Size = new System.Drawing.Size(403, 208);
            this.gbScheduledOrdering.SupportThemes = false;
            this.gbScheduledOrdering.TabIndex = 3;
            this.gbScheduledOrdering.Text = "Scheduled Ordering";
            this.gbScheduledOrdering.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.gbCommon_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.inventoryLevelSheduleOrdering1);
            this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(3, 16);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(397, 189);
            this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
            // 
            // inventoryLevelSheduleOrdering1
            // 
            this.inventoryLevelSheduleOrdering1.Location = new System.Drawing.Point(6, 3);
            this.inventoryLevelSheduleOrdering1.MontlySchedule = 0;
            this.inventoryLevelSheduleOrdering1.Name = "inventoryLevelSheduleOrdering1";
            this.inventoryLevelSheduleOrdering1.ScheduleOrderingType = 0;
            this.inventoryLevelSheduleOrdering1.Size = new System.Drawing.Size(385, 183);
            this.inventoryLevelSheduleOrdering1.TabIndex = 1;
            this.inventoryLevelSheduleOrdering1.WeeklySchedule = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(331, 499);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(247, 499);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 26);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(5, 499);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(78, 26);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Clear";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmPMSuggestedOrderingSetValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 533);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbCommon);
            this.Controls.Add(this.gbScheduledOrdering);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbSOSParameters);
            this.MaximumSize = new System.Drawing.Size(420, 560);
            this.MinimumSize = new System.Drawing.Size(420, 560);
            this.Name = "frmPMSuggestedOrderingSetValue";
            this.ShowInTaskbar = false;
            this.Text = "Suggested Ordering Update Mode - Set Value";
            this.Load += new System.EventHandler(this.frmPMSuggestedOrderingSetValue_Load);
            this.Controls.SetChildIndex(this.gbSOSParameters, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.gbScheduledOrdering, 0);
            this.Controls.SetChildIndex(this.gbCommon, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCommon)).EndInit();
            this.gbCommon.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSOSParameters)).EndInit();
            this.gbSOSParameters.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbScheduledOrdering)).EndInit();
            this.gbScheduledOrdering.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The default is replaced in the constructor. When true, btnOK_Click accepts a dialog with
        /// unfilled values.
        /// </summary>
        private bool _allowEmptyFields = true;

        /// <summary>
        /// 
        /// </summary>
        public object ReorderPoint { get { return this.uteReorderPoint.Text.Replace("_", "") == string.Empty ? DBNull.Value : Convert.ToInt32(this.uteReorderPoint.Text.Replace("_", "")) as object; } }

        /// <summary>
        /// 
        /// </summary>
        public object RestockLevel { get { return this.uteRestockLevel.Text.Replace("_", "") == string.Empty ? DBNull.Value : Convert.ToInt32(this.uteRestockLevel.Text.Replace("_", "")) as object; } }

        /// <summary>
        /// 
        /// </summary>
        public object MinQuantity { get { return this.uteMinQuantity.Text.Replace("_", "") == string.Empty ? DBNull.Value : Convert.ToInt32(this.uteMinQuantity.Text.Replace("_", "")) as object; } }

        /// <summary>
        /// 
        /// </summary>
        public object Supplier { get { return this.uceSupplier.Value; } }

        /// <summary>
        /// 
        /// </summary>
        public object SOSCalcType { get { return this.rbManually.Checked ? 0 : this.rbCalculated.Checked ? 1 : DBNull.Value as object; } }

        /// <summary>
        /// 
        /// </summary>
        public object SalesTrendPeriod { get { return this.uteTrendPeriod.Text.Replace("_", "") == string.Empty ? DBNull.Value : Convert.ToInt32(this.uteTrendPeriod.Text.Replace("_", "")) as object; } }

        /// <summary>
        /// 
        /// </summary>
        public object ReorderPointPeriod { get { return this.uteReorderPointCalc.Text.Replace("_", "") == string.Empty ? DBNull.Value : Convert.ToInt32(this.uteReorderPointCalc.Text.Replace("_", "")) as object; } }

        /// <summary>
        /// 
        /// </summary>
        public object RestockLevelPeriod { get { return this.uteRestockLevelCalc.Text.Replace("_", "") == string.Empty ? DBNull.Value : Convert.ToInt32(this.uteRestockLevelCalc.Text.Replace("_", "")) as object; } }

        /// <summary>
        /// 
        /// </summary>
        public object ScheduleOrderingType { get { return this.inventoryLevelSheduleOrdering1.ScheduleOrderingType == -1 ? DBNull.Value : this.inventoryLevelSheduleOrdering1.ScheduleOrderingType as object; } }

        /// <summary>
        /// 
        /// </summary>
        public object WeeklySchedule { get { return this.inventoryLevelSheduleOrdering1.WeeklySchedule; } }

        /// <summary>
        /// 
        /// </summary>
        public object MontlySchedule { get { return this.inventoryLevelSheduleOrdering1.MontlySchedule; } }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uteRestockLevel_Leave(object sender, EventArgs e)
        {
            // Both manual editors share this Leave handler. It compares only when both hold a
            // number.
            if (this.RestockLevel == DBNull.Value || this.ReorderPoint == DBNull.Value)
            {
                return;
            }

            // A restock level below the reorder point is rejected. Equal values pass.
            if (Convert.ToInt32(this.RestockLevel) < Convert.ToInt32(this.ReorderPoint))
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.Err_RestockLevelMustBeCloseOrEqualToReorderPoint), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                // The box just left takes the other box's value. For example, with reorder 10 and
                // restock 5, leaving the restock box sets restock to 10, and leaving the reorder
                // box sets reorder to 5.
                if (sender == this.uteRestockLevel)
                {
                    this.uteRestockLevel.Value = this.uteReorderPoint.Value;
                }
                else
                {
                    this.uteReorderPoint.Value = this.uteRestockLevel.Value;
                }
            }
        }

        private UltraMaskedEdit uteReorderPointCalc;

        private UltraLabel lblReoderPointCalc;

        private UltraLabel lblRestockLevelCalc;

        private UltraLabel lblTrendPeriod;

        private UltraLabel lblReorderPoint;

        private UltraLabel lblRestockLevel;

        private UltraExpandableGroupBox gbScheduledOrdering;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;

        /// <summary>
        /// This holds the schedule state read by the ScheduleOrderingType, WeeklySchedule and
        /// MontlySchedule properties and changed by Load, Clear and OK.
        /// </summary>
        private InventoryLevelSheduleOrdering inventoryLevelSheduleOrdering1;

        private UltraButton btnCancel;

        private UltraButton btnOK;

        private UltraButton btnReset;

        /// <summary>
        /// label1 through label5 are the red asterisks. label1 and label2 follow the manual option,
        /// and label3 to label5 follow the sales-trend option.
        /// </summary>
        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label label1;

        private UltraLabel ultraLabel3;

        private UltraLabel ultraLabel2;

        /// <summary>
        /// ultraLabel1 to ultraLabel3 are the unit captions beside the sales-trend editors, and
        /// Load gives them tooltips when the service is off.
        /// </summary>
        private UltraLabel ultraLabel1;

        private UltraExpandableGroupBox gbCommon;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;

        private UltraExpandableGroupBox gbSOSParameters;

        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;

        private RadioButton rbCalculated;

        /// <summary>
        /// These two radio buttons share a panel, so checking one unchecks the other. SOSCalcType
        /// maps manual to 0 and sales trend to 1.
        /// </summary>
        private RadioButton rbManually;

        private UltraMaskedEdit uteMinQuantity;

        private UltraLabel lblMinimumQuantity;

        private UltraMaskedEdit uteReorderPoint;

        private UltraMaskedEdit uteRestockLevel;

        private UltraMaskedEdit uteRestockLevelCalc;

        private UltraMaskedEdit uteTrendPeriod;

        private UltraLabel lblSupplier;

        /// <summary>
        /// Its items are "&lt;Not defined&gt;", Vendor (0) and Warehouse (1), and the Supplier
        /// property returns the selected item's Value.
        /// </summary>
        private UltraComboEditor uceSupplier;

        #endregion

        /// <summary>
        /// This is created with the components container in InitializeComponent, so it is disposed
        /// with the form.
        /// </summary>
        private ToolTip toolTip;
    }
}
