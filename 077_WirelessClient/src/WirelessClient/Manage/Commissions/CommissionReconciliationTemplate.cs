/*
 * Drives a three-tab wizard that picks or creates a reconciliation template: the template names a
 * spreadsheet sheet, row range, header row and column count, which column holds each mapped field,
 * commission item matching values and commission type columns, and the rules for marking records
 * Received or Not Received. Choosing a template in the combo, or switching to "Create new", runs
 * OnSelectedTemplateChanged, which copies the template into the editors, the option helpers and
 * the CRTemplate dataset tables behind the two grids. Save or Select runs TemplateModify, which
 * validates every input, copies the controls back through ControlToTemplate, then creates or
 * updates the template and calls SendTemplate to raise MyEvent and close the form. ScreenMode
 * decides which permission signature governs editing, and column positions are shown as letters A
 * to Z through GetParametrPosition and SetParametrPosition.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using MelreVex.Wireless.Contracts;
using System.Data;
using UIP = MelreVex.Wireless.UIP;

namespace WirelessClient.Manage.Commissions
{
    /// <summary>
    /// An MDI child form built on WirelessBaseForm, whose btnAccept and dataset_internal members
    /// InitializeComponent also touches.
    /// </summary>
    public class CommissionReconciliationTemplate : WirelessBaseForm
    {

        #region public method
        /// <summary>
        /// Signature of MyEvent: the template name and the template's Identity.
        /// </summary>
        public delegate void MyForm2Handler(string strTemplateName, int iTemplateValue); 
        /// <summary>
        /// Raised only by SendTemplate, just before the form closes, with the name and Identity of
        /// the template that was saved or selected; when no handler is attached nothing is raised
        /// and the form still closes.
        /// </summary>
        public event MyForm2Handler MyEvent; 
        #endregion

        /// <summary>
        /// Permission signature checked through ApplicationClient.ItemPermission for creating a
        /// template; a result of 0 counts as allowed everywhere in this form.
        /// </summary>
        public const string signatureCreate = "M014A005S001F001";
        /// <summary>
        /// Permission signature for modifying an existing template, checked with the same rule that
        /// only a result of 0 allows it.
        /// </summary>
        public const string signatureModify = "M014A005S001F002";

        private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabControl Templates;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.RadioButton rbn_ZeroPayment;
		private System.Windows.Forms.RadioButton rbn_NegativeZeroPayment;
		private System.Windows.Forms.RadioButton rbn_NeverNotReceived;
		private System.Windows.Forms.RadioButton rbn_NegativePayment;
		private System.Windows.Forms.RadioButton rbn_OverPayment;
		private System.Windows.Forms.RadioButton rbn_UnderPayment;
		private System.Windows.Forms.RadioButton rbn_NeverReceived;
		private System.Windows.Forms.RadioButton rbn_AnyPositivePayment;
		private System.Windows.Forms.RadioButton rbn_ExactPayment;
		private System.Windows.Forms.RadioButton rbn_Edit;
        private System.Windows.Forms.RadioButton rbn_New;
		private WW.Controls.DropDownBox cbo_TemplateName;
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.RadioButton rbn_OverExactPayment;
		private System.Windows.Forms.GroupBox groupBox5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtColumnCount;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_Header;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_LastRow;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_FirstRow;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_SheetName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

		private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_AccountName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_Phone;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_ESN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_SIM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_ReferenceID;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_Note;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgCommissionItemMathchingConstraints;
        private Infragistics.Win.Misc.UltraLabel label15;

        /// <summary>
        /// Typed dataset that holds the working copy of the two setting lists; its
        /// CommissionItemSetting and CommissionTypeSetting tables are the DataSource of the two
        /// grids, are filled from the selected template and are read back by ControlToTemplate and
        /// TemplateModify.
        /// </summary>
        private CRTemplate crTemplate1;
        private Infragistics.Win.Misc.UltraButton btn_save2;
        private Infragistics.Win.Misc.UltraButton btn_back2;
        private Infragistics.Win.Misc.UltraButton btn_next2;
        private Infragistics.Win.Misc.UltraButton btn_back3;
        private Infragistics.Win.Misc.UltraButton btn_save3;
        private Infragistics.Win.Misc.UltraButton btn_next1;
        private Infragistics.Win.Misc.UltraButton btn_Select1;
		private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgCommissionTypeMatchingConstraints;
        private Infragistics.Win.Misc.UltraButton btnAddCommissionType;
        private Infragistics.Win.Misc.UltraButton btnDeleteCommissionType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewTemplates;
        private System.Windows.Forms.TextBox txt_TemplateName1;
        /// <summary>
        /// Name for a new template; enabled only while rbn_New is checked and required by
        /// TemplateModify only in CreateNew mode.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_TemplateName;
        /// <summary>
        /// Template Identity passed to the constructor; when greater than 0, Load preselects the
        /// matching entry in viewTemplates.
        /// </summary>
        private int iTemplateValue;
        /// <summary>
        /// Pairs each of the six Received radio buttons with a ReceivedStatusRuleType value in the
        /// constructor; OnSelectedTemplateChanged passes the template's status in through SetData
        /// and ControlToTemplate reads it back through GetCurrentData.
        /// </summary>
        private MelreVex.Wireless.UIP.OptionSetHelper _receivedOptionController;
        /// <summary>
        /// Checkbox that feeds IsViewFieldIndexInLetterMode; InitializeComponent leaves it hidden.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor viewInputFieldIndexInLetter;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelCommissionSettings;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_RecordType;
        /// <summary>
        /// Same role as _receivedOptionController, for the four Not Received radio buttons and
        /// NotReceivedStatusRuleType.
        /// </summary>
        private MelreVex.Wireless.UIP.OptionSetHelper _notReceivedOptionController;

        #region Screen Mode Handle
        /// <summary>
        /// CreateNew is chosen while rbn_New is checked; ViewEdit covers selecting an existing
        /// template and is the mode Load sets.
        /// </summary>
        public enum ScreenModeType
        {
            CreateNew = 1,
            ViewEdit = 2,
        }
        /// <summary>
        /// Holds the enum default of 0, which matches neither member, until Load or one of the
        /// radio button handlers assigns the mode.
        /// </summary>
        private ScreenModeType _screenModeType;

        /// <summary>
        /// The setter calls OnScreenModeChanged on every assignment, even when the value does not
        /// change, so setting the same mode again re-applies the permission state to all controls.
        /// </summary>
        private ScreenModeType ScreenMode
        {
            get
            {
                return this._screenModeType;
            }
            set
            {
                this._screenModeType = value;

                this.OnScreenModeChanged();
            }
        }

        /// <summary>
        /// Makes the edit controls follow the permission for the current mode: the create signature
        /// in CreateNew, the modify signature in ViewEdit. It touches the twelve file and field
        /// editors, the six state buttons, all ten rule radio buttons, both grids and the
        /// add/delete buttons, but not txt_TemplateName or the navigation buttons.
        /// </summary>
        private void OnScreenModeChanged()
        {
            string signature = String.Empty;

            switch (this.ScreenMode)
            {
                case ScreenModeType.CreateNew:
                    signature = signatureCreate;
                    break;
                case ScreenModeType.ViewEdit:
                    signature = signatureModify;
                    break;
            }

            // ItemPermission returning 0 means allowed; any other value leaves every listed
            // control read-only or disabled.
            bool hasEditPermission = ApplicationClient.ItemPermission(signature) == 0;

            this.txt_AccountName.ReadOnly = !hasEditPermission;
            this.txt_ESN.ReadOnly = !hasEditPermission;
            this.txt_FirstRow.ReadOnly = !hasEditPermission;
            this.txt_Header.ReadOnly = !hasEditPermission;
            this.txt_LastRow.ReadOnly = !hasEditPermission;
            this.txt_Note.ReadOnly = !hasEditPermission;
            this.txt_Phone.ReadOnly = !hasEditPermission;
            this.txt_RecordType.ReadOnly = !hasEditPermission;
            this.txt_ReferenceID.ReadOnly = !hasEditPermission;
            this.txt_SheetName.ReadOnly = !hasEditPermission;
            this.txt_SIM.ReadOnly = !hasEditPermission;
            this.txtColumnCount.ReadOnly = !hasEditPermission;

            // Only these six editors carry a state button (added to ButtonsLeft in
            // InitializeComponent); txt_Note and the input file detail editors have none, so they
            // only get ReadOnly above.
            UIP.UltraTextBoxHelper.SetStateEnabled(this.txt_RecordType, hasEditPermission);
            UIP.UltraTextBoxHelper.SetStateEnabled(this.txt_ReferenceID, hasEditPermission);
            UIP.UltraTextBoxHelper.SetStateEnabled(this.txt_ESN, hasEditPermission);
            UIP.UltraTextBoxHelper.SetStateEnabled(this.txt_SIM, hasEditPermission);
            UIP.UltraTextBoxHelper.SetStateEnabled(this.txt_Phone, hasEditPermission);
            UIP.UltraTextBoxHelper.SetStateEnabled(this.txt_AccountName, hasEditPermission);
            
            // One chained assignment enables or disables all ten matching-rule radio buttons
            // together.
            rbn_UnderPayment.Enabled = rbn_ZeroPayment.Enabled = rbn_OverPayment.Enabled = rbn_NeverReceived.Enabled = rbn_NeverNotReceived.Enabled = rbn_NegativeZeroPayment.Enabled = rbn_NegativePayment.Enabled = rbn_ExactPayment.Enabled = rbn_AnyPositivePayment.Enabled = rbn_OverExactPayment.Enabled = hasEditPermission;

            this.dgCommissionItemMathchingConstraints.Enabled = hasEditPermission;

            this.dgCommissionTypeMatchingConstraints.Enabled = hasEditPermission;
            this.btnAddCommissionType.Enabled = hasEditPermission;
            // This can keep Delete disabled or switch it off, but never switch it on; whether a
            // row choice allows deleting is decided by the two grid selection handlers.
            this.btnDeleteCommissionType.Enabled = hasEditPermission && this.btnDeleteCommissionType.Enabled;
        }
        #endregion
        #region template
        /// <summary>
        /// Blank template created with -1, used for CreateNew and whenever no combo item is
        /// selected; the same instance lives for the whole form, and ControlToTemplate and
        /// TemplateModify fill it before CreateNew stores it.
        /// </summary>
        private MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplate _SelectedReconciliationTemplate = new MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplate(-1);
        /// <summary>
        /// Re-evaluated on every read: in ViewEdit with a combo selection it returns the template
        /// object held as that item's DataValue, otherwise the blank instance. Writes through it
        /// therefore go straight into whichever object is current at that moment.
        /// </summary>
        private MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplate SelectedReconciliationTemplate
        {
            get
            {
                if (this.ScreenMode != ScreenModeType.CreateNew && this.viewTemplates.SelectedItem != null)
                {
                    return (MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplate)this.viewTemplates.SelectedItem.DataValue;
                }
                return this._SelectedReconciliationTemplate;
            }
        }

        /// <summary>
        /// Copies the current template into the controls and rebuilds both dataset tables.
        /// Column-bearing fields go through GetParametrPosition, so a stored "3" shows as "C",
        /// while values outside "1" to "26" show unchanged. Every such field must be non-null,
        /// because GetParametrPosition calls ToUpper on it.
        /// </summary>
        private void OnSelectedTemplateChanged()
        {
            this.txt_SheetName.Text = this.SelectedReconciliationTemplate.SheetName;
            this.txt_FirstRow.Text = this.SelectedReconciliationTemplate.FirstRow;
            this.txt_LastRow.Text = this.SelectedReconciliationTemplate.LastRow;
            this.txt_Header.Text = this.SelectedReconciliationTemplate.HeaderRow;
            this.txtColumnCount.Text = this.SelectedReconciliationTemplate.ColumnCount;
            
            // SetWithStateButton receives both the letter and the template's Is... flag, which
            // becomes the state of the editor's left button.
            UIP.UltraTextBoxHelper.SetWithStateButton(txt_RecordType, GetParametrPosition(this.SelectedReconciliationTemplate.RecordType), this.SelectedReconciliationTemplate.IsRecordType);
            UIP.UltraTextBoxHelper.SetWithStateButton(txt_AccountName, GetParametrPosition(this.SelectedReconciliationTemplate.AccountName), this.SelectedReconciliationTemplate.IsAccountName);
            UIP.UltraTextBoxHelper.SetWithStateButton(txt_Phone, GetParametrPosition(this.SelectedReconciliationTemplate.PhoneNumber), this.SelectedReconciliationTemplate.IsPhoneNumber);
            UIP.UltraTextBoxHelper.SetWithStateButton(txt_ESN, GetParametrPosition(this.SelectedReconciliationTemplate.ESN), this.SelectedReconciliationTemplate.IsESN);
            UIP.UltraTextBoxHelper.SetWithStateButton(txt_SIM, GetParametrPosition(this.SelectedReconciliationTemplate.SIM), this.SelectedReconciliationTemplate.IsSIM);
            UIP.UltraTextBoxHelper.SetWithStateButton(txt_ReferenceID, GetParametrPosition(this.SelectedReconciliationTemplate.ReferenceID), this.SelectedReconciliationTemplate.IsReferenceID);
            // Note has no state button, so only its text is set.
            this.txt_Note.Text =  GetParametrPosition(this.SelectedReconciliationTemplate.Note);
            
            // The option helper works with ints, so the enum is cast; the matching radio button is
            // found by the value paired in the constructor.
            this._receivedOptionController.SetData((int)this.SelectedReconciliationTemplate.ReceivedStatus);
            this._notReceivedOptionController.SetData((int)this.SelectedReconciliationTemplate.NotReceivedStatus);

            try
            {
                // BeginLoadData suspends notifications, index upkeep and constraints on the
                // DataTable while all rows are replaced; the finally block guarantees EndLoadData
                // runs even if reading a template item throws.
                this.crTemplate1.CommissionItemSetting.BeginLoadData();
                // Clearing first drops the rows of the previously shown template, so the grid
                // shows only the current template's items.
                this.crTemplate1.CommissionItemSetting.Rows.Clear();
                // One grid row per commission item setting: the item ID, IsCheck as the matching
                // flag and Description as the field value.
                foreach (MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplateCommissionItem item in this.SelectedReconciliationTemplate.CommissionsSettings)
                {
                    CRTemplate.CommissionItemSettingRow row = this.crTemplate1.CommissionItemSetting.NewCommissionItemSettingRow();
                    row.CommissionItemID = item.CommissionItem.ID;
                    row.IsMathing = item.IsCheck;
                    row.Value = item.Description;
                    this.crTemplate1.CommissionItemSetting.Rows.Add(row);
                }
            }
            finally
            {
                this.crTemplate1.CommissionItemSetting.EndLoadData();
            }

            try
            {
                this.crTemplate1.CommissionTypeSetting.BeginLoadData();
                this.crTemplate1.CommissionTypeSetting.Rows.Clear();
                foreach (MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplateCommissionType item in this.SelectedReconciliationTemplate.CommissionTypesSettings)
                {
                    CRTemplate.CommissionTypeSettingRow row = this.crTemplate1.CommissionTypeSetting.NewCommissionTypeSettingRow();
                    // The row keeps the setting's own Identity so that deleting it later can pass
                    // that ID to HardRemove; rows added through the Add button carry -1 instead.
                    row.ID = item.Identity;
                    row.CommissionTypeID = item.Commission.Identity;
                    // The stored column number is shown as a letter, for example "5" becomes "E".
                    row.ColumnIndex = GetParametrPosition(item.CollNumber);
                    this.crTemplate1.CommissionTypeSetting.Rows.Add(row);
                }
            }
            finally
            {
                this.crTemplate1.CommissionTypeSetting.EndLoadData();
            }
        }
        #endregion
        #region Constructor & Destructor
        /// <summary>
        /// InitializeComponent must run before the option helpers are built, because they are given
        /// the radio buttons it creates; MdiParent makes the form open as a child of the
        /// application client window.
        /// </summary>
        public CommissionReconciliationTemplate(ApplicationClient applicationClient, int iRealTemplateValue)
        {
            this.iTemplateValue = iRealTemplateValue;
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;

            InitializeComponent();
            #region Init OptionControllers
            this._receivedOptionController = new UIP.OptionSetHelper();
            // Six Received buttons are mapped here; the rule value of whichever button is checked
            // is what ControlToTemplate stores in ReceivedStatus.
            this._receivedOptionController.SetOptionToValue(this.rbn_ExactPayment, MelreVex.Wireless.Contracts.CommissionTools.ReceivedStatusRuleType.Exact);
            this._receivedOptionController.SetOptionToValue(this.rbn_OverPayment, MelreVex.Wireless.Contracts.CommissionTools.ReceivedStatusRuleType.Over);
            this._receivedOptionController.SetOptionToValue(this.rbn_UnderPayment, MelreVex.Wireless.Contracts.CommissionTools.ReceivedStatusRuleType.Under);
            this._receivedOptionController.SetOptionToValue(this.rbn_AnyPositivePayment, MelreVex.Wireless.Contracts.CommissionTools.ReceivedStatusRuleType.AnyPositive);
            this._receivedOptionController.SetOptionToValue(this.rbn_OverExactPayment, MelreVex.Wireless.Contracts.CommissionTools.ReceivedStatusRuleType.OverExact);
            this._receivedOptionController.SetOptionToValue(this.rbn_NeverReceived, MelreVex.Wireless.Contracts.CommissionTools.ReceivedStatusRuleType.Never);
            
            this._notReceivedOptionController = new UIP.OptionSetHelper();
            // Four Not Received buttons are mapped here, feeding NotReceivedStatus in the same
            // way.
            this._notReceivedOptionController.SetOptionToValue(this.rbn_NegativePayment, MelreVex.Wireless.Contracts.CommissionTools.NotReceivedStatusRuleType.Negative);
            this._notReceivedOptionController.SetOptionToValue(this.rbn_ZeroPayment, MelreVex.Wireless.Contracts.CommissionTools.NotReceivedStatusRuleType.Zero);
            this._notReceivedOptionController.SetOptionToValue(this.rbn_NegativeZeroPayment, MelreVex.Wireless.Contracts.CommissionTools.NotReceivedStatusRuleType.NegativeZero);
            this._notReceivedOptionController.SetOptionToValue(this.rbn_NeverNotReceived, MelreVex.Wireless.Contracts.CommissionTools.NotReceivedStatusRuleType.Never);
            #endregion
        }

        /// <summary>
        /// Disposes the component container when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CommissionReconciliationTemplate));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CommissionTypeSetting", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeID", -1, ((object)(25076907)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColumnIndex");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(25076907);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CommissionItemSetting", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemID", -1, ((object)(25053094)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsMathing");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(25053094);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton1 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton2 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton3 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton4 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton5 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton6 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.Templates = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txt_TemplateName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.viewTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbo_TemplateName = new WW.Controls.DropDownBox();
            this.rbn_Edit = new System.Windows.Forms.RadioButton();
            this.txt_TemplateName1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbn_New = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btn_Select1 = new Infragistics.Win.Misc.UltraButton();
            this.btn_next1 = new Infragistics.Win.Misc.UltraButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelCommissionSettings = new System.Windows.Forms.Panel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.dgCommissionTypeMatchingConstraints = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.crTemplate1 = new CRTemplate();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteCommissionType = new Infragistics.Win.Misc.UltraButton();
            this.btnAddCommissionType = new Infragistics.Win.Misc.UltraButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.dgCommissionItemMathchingConstraints = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.txt_Note = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txt_ReferenceID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txt_SIM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txt_ESN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txt_Phone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txt_AccountName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txt_RecordType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtColumnCount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txt_Header = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txt_LastRow = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txt_FirstRow = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txt_SheetName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.viewInputFieldIndexInLetter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btn_next2 = new Infragistics.Win.Misc.UltraButton();
            this.btn_back2 = new Infragistics.Win.Misc.UltraButton();
            this.btn_save2 = new Infragistics.Win.Misc.UltraButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbn_ZeroPayment = new System.Windows.Forms.RadioButton();
            this.rbn_NegativeZeroPayment = new System.Windows.Forms.RadioButton();
            this.rbn_NeverNotReceived = new System.Windows.Forms.RadioButton();
            this.rbn_NegativePayment = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbn_OverExactPayment = new System.Windows.Forms.RadioButton();
            this.rbn_OverPayment = new System.Windows.Forms.RadioButton();
            this.rbn_UnderPayment = new System.Windows.Forms.RadioButton();
            this.rbn_NeverReceived = new System.Windows.Forms.RadioButton();
            this.rbn_AnyPositivePayment = new System.Windows.Forms.RadioButton();
            this.rbn_ExactPayment = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_back3 = new Infragistics.Win.Misc.UltraButton();
            this.btn_save3 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.Templates.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TemplateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTemplates)).BeginInit();
            this.panel7.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelCommissionSettings.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCommissionTypeMatchingConstraints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crTemplate1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCommissionItemMathchingConstraints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ReferenceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SIM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ESN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AccountName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RecordType)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtColumnCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LastRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FirstRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetName)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            // 
            // Templates
            // 
            this.Templates.Controls.Add(this.tabPage1);
            this.Templates.Controls.Add(this.tabPage2);
            this.Templates.Controls.Add(this.tabPage3);
            this.Templates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Templates.Location = new System.Drawing.Point(0, 0);
            this.Templates.Name = "Templates";
            this.Templates.SelectedIndex = 0;
            this.Templates.Size = new System.Drawing.Size(504, 550);
            this.Templates.TabIndex = 0;
            this.Templates.SelectedIndexChanged += new System.EventHandler(this.Templates_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(496, 524);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Templates";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txt_TemplateName);
            this.groupBox6.Controls.Add(this.viewTemplates);
            this.groupBox6.Controls.Add(this.cbo_TemplateName);
            this.groupBox6.Controls.Add(this.rbn_Edit);
            this.groupBox6.Controls.Add(this.txt_TemplateName1);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.rbn_New);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(496, 484);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            // 
            // txt_TemplateName
            // 
            this.txt_TemplateName.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.txt_TemplateName.Enabled = false;
            this.txt_TemplateName.Location = new System.Drawing.Point(144, 118);
            this.txt_TemplateName.Name = "txt_TemplateName";
            this.txt_TemplateName.Size = new System.Drawing.Size(280, 21);
            this.txt_TemplateName.TabIndex = 8;
            // 
            // viewTemplates
            // 
            this.viewTemplates.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.viewTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewTemplates.Location = new System.Drawing.Point(144, 70);
            this.viewTemplates.Name = "viewTemplates";
            this.viewTemplates.Size = new System.Drawing.Size(280, 21);
            this.viewTemplates.TabIndex = 7;
            this.viewTemplates.Text = null;
            this.viewTemplates.SelectionChanged += new System.EventHandler(this.viewTemplates_SelectionChanged);
            // 
            // cbo_TemplateName
            // 
            this.cbo_TemplateName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_TemplateName.Location = new System.Drawing.Point(264, 24);
            this.cbo_TemplateName.Name = "cbo_TemplateName";
            this.cbo_TemplateName.SelectedKey = 0;
            this.cbo_TemplateName.Size = new System.Drawing.Size(192, 21);
            this.cbo_TemplateName.TabIndex = 6;
            this.cbo_TemplateName.Visible = false;
            // 
            // rbn_Edit
            // 
            this.rbn_Edit.Checked = true;
            this.rbn_Edit.Location = new System.Drawing.Point(32, 48);
            this.rbn_Edit.Name = "rbn_Edit";
            this.rbn_Edit.Size = new System.Drawing.Size(216, 16);
            this.rbn_Edit.TabIndex = 0;
            this.rbn_Edit.TabStop = true;
            this.rbn_Edit.Text = "Select exists MasterDealer template";
            this.rbn_Edit.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // txt_TemplateName1
            // 
            this.txt_TemplateName1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_TemplateName1.Location = new System.Drawing.Point(144, 232);
            this.txt_TemplateName1.Name = "txt_TemplateName1";
            this.txt_TemplateName1.Size = new System.Drawing.Size(280, 20);
            this.txt_TemplateName1.TabIndex = 5;
            this.txt_TemplateName1.Text = "";
            this.txt_TemplateName1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Template Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbn_New
            // 
            this.rbn_New.Location = new System.Drawing.Point(32, 96);
            this.rbn_New.Name = "rbn_New";
            this.rbn_New.Size = new System.Drawing.Size(136, 16);
            this.rbn_New.TabIndex = 1;
            this.rbn_New.Text = "Create new template";
            this.rbn_New.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btn_Select1);
            this.panel7.Controls.Add(this.btn_next1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 484);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(496, 40);
            this.panel7.TabIndex = 6;
            // 
            // btn_Select1
            // 
            this.btn_Select1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.btn_Select1.Appearance = appearance1;
            this.btn_Select1.Location = new System.Drawing.Point(320, 8);
            this.btn_Select1.Name = "btn_Select1";
            this.btn_Select1.Size = new System.Drawing.Size(80, 24);
            this.btn_Select1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_Select1.TabIndex = 10;
            this.btn_Select1.Text = "Select";
            this.btn_Select1.Click += new System.EventHandler(this.btn_Select1_Click);
            // 
            // btn_next1
            // 
            this.btn_next1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.btn_next1.Appearance = appearance2;
            this.btn_next1.Location = new System.Drawing.Point(408, 8);
            this.btn_next1.Name = "btn_next1";
            this.btn_next1.Size = new System.Drawing.Size(80, 24);
            this.btn_next1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_next1.TabIndex = 9;
            this.btn_next1.Text = "Next";
            this.btn_next1.Click += new System.EventHandler(this.btn_next1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(496, 524);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Input File Settings";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panelCommissionSettings);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txt_Note);
            this.groupBox1.Controls.Add(this.ultraLabel12);
            this.groupBox1.Controls.Add(this.ultraLabel11);
            this.groupBox1.Controls.Add(this.txt_ReferenceID);
            this.groupBox1.Controls.Add(this.ultraLabel10);
            this.groupBox1.Controls.Add(this.txt_SIM);
            this.groupBox1.Controls.Add(this.ultraLabel9);
            this.groupBox1.Controls.Add(this.txt_ESN);
            this.groupBox1.Controls.Add(this.ultraLabel8);
            this.groupBox1.Controls.Add(this.txt_Phone);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this.txt_AccountName);
            this.groupBox1.Controls.Add(this.txt_RecordType);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Location = new System.Drawing.Point(0, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(496, 384);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Map fields from input file";
            // 
            // panelCommissionSettings
            // 
            this.panelCommissionSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelCommissionSettings.Controls.Add(this.groupBox13);
            this.panelCommissionSettings.Controls.Add(this.splitter1);
            this.panelCommissionSettings.Controls.Add(this.groupBox12);
            this.panelCommissionSettings.Location = new System.Drawing.Point(166, 18);
            this.panelCommissionSettings.Name = "panelCommissionSettings";
            this.panelCommissionSettings.Size = new System.Drawing.Size(326, 360);
            this.panelCommissionSettings.TabIndex = 39;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.dgCommissionTypeMatchingConstraints);
            this.groupBox13.Controls.Add(this.panel1);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox13.Location = new System.Drawing.Point(0, 160);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(326, 200);
            this.groupBox13.TabIndex = 37;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Commission Type";
            // 
            // dgCommissionTypeMatchingConstraints
            // 
            this.dgCommissionTypeMatchingConstraints.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.dgCommissionTypeMatchingConstraints.DataSource = this.crTemplate1.CommissionTypeSetting;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.AddNewBox.Appearance = appearance3;
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.AddNewBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.AddNewBox.ButtonAppearance = appearance4;
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.AddNewBox.Prompt = " ";
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.AddNewBox.Style = Infragistics.Win.UltraWinGrid.AddNewBoxStyle.Compact;
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.AutoFitColumns = true;
            ultraGridBand1.AddButtonCaption = "Add";
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Commission Name";
            ultraGridColumn1.Width = 228;
            ultraGridColumn2.MaxLength = 2;
            ultraGridColumn2.Header.Caption = "Field Index";
            ultraGridColumn2.Width = 90;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 50;
            ultraGridBand1.Columns.Add(ultraGridColumn1);
            ultraGridBand1.Columns.Add(ultraGridColumn2);
            ultraGridBand1.Columns.Add(ultraGridColumn3);
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            ultraGridBand1.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.Etched;
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            valueList2.Key = "CommissionTypes";
            this.dgCommissionTypeMatchingConstraints.DisplayLayout.ValueLists.Add(valueList2);
            this.dgCommissionTypeMatchingConstraints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCommissionTypeMatchingConstraints.Location = new System.Drawing.Point(3, 16);
            this.dgCommissionTypeMatchingConstraints.Name = "dgCommissionTypeMatchingConstraints";
            this.dgCommissionTypeMatchingConstraints.Size = new System.Drawing.Size(320, 149);
            this.dgCommissionTypeMatchingConstraints.TabIndex = 2;
            this.dgCommissionTypeMatchingConstraints.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgCommissionTypeMatchingConstraints_AfterSelectChange);
            this.dgCommissionTypeMatchingConstraints.AfterCellActivate += new System.EventHandler(this.dgCommissionTypeMatchingConstraints_AfterCellActivate);
            // 
            // crTemplate1
            // 
            this.crTemplate1.DataSetName = "CRTemplate";
            this.crTemplate1.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeleteCommissionType);
            this.panel1.Controls.Add(this.btnAddCommissionType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 32);
            this.panel1.TabIndex = 0;
            // 
            // btnDeleteCommissionType
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.btnDeleteCommissionType.Appearance = appearance5;
            this.btnDeleteCommissionType.Enabled = false;
            this.btnDeleteCommissionType.Location = new System.Drawing.Point(86, 2);
            this.btnDeleteCommissionType.Name = "btnDeleteCommissionType";
            this.btnDeleteCommissionType.Size = new System.Drawing.Size(75, 24);
            this.btnDeleteCommissionType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnDeleteCommissionType.TabIndex = 1;
            this.btnDeleteCommissionType.Text = "Delete";
            this.btnDeleteCommissionType.Click += new System.EventHandler(this.btnDeleteCommissionType_Click);
            // 
            // btnAddCommissionType
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.btnAddCommissionType.Appearance = appearance6;
            this.btnAddCommissionType.Location = new System.Drawing.Point(6, 2);
            this.btnAddCommissionType.Name = "btnAddCommissionType";
            this.btnAddCommissionType.Size = new System.Drawing.Size(75, 24);
            this.btnAddCommissionType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnAddCommissionType.TabIndex = 0;
            this.btnAddCommissionType.Text = "Add";
            this.btnAddCommissionType.Click += new System.EventHandler(this.btnAddCommissionType_Click);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 156);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(326, 4);
            this.splitter1.TabIndex = 37;
            this.splitter1.TabStop = false;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.dgCommissionItemMathchingConstraints);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox12.Location = new System.Drawing.Point(0, 0);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(326, 156);
            this.groupBox12.TabIndex = 36;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Commission Item";
            // 
            // dgCommissionItemMathchingConstraints
            // 
            this.dgCommissionItemMathchingConstraints.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
            this.dgCommissionItemMathchingConstraints.DataSource = this.crTemplate1.CommissionItemSetting;
            this.dgCommissionItemMathchingConstraints.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.Header.Caption = "Commission Item Name";
            ultraGridColumn12.Header.VisiblePosition = 1;
            ultraGridColumn12.Width = 142;
            ultraGridColumn13.Header.Caption = "Maching";
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn13.Width = 25;
            ultraGridColumn14.Header.Caption = "Field Value";
            ultraGridColumn14.Width = 151;
            ultraGridBand5.Columns.Add(ultraGridColumn12);
            ultraGridBand5.Columns.Add(ultraGridColumn13);
            ultraGridBand5.Columns.Add(ultraGridColumn14);
            this.dgCommissionItemMathchingConstraints.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgCommissionItemMathchingConstraints.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            valueList4.Key = "CommissionItems";
            this.dgCommissionItemMathchingConstraints.DisplayLayout.ValueLists.Add(valueList4);
            this.dgCommissionItemMathchingConstraints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCommissionItemMathchingConstraints.Location = new System.Drawing.Point(3, 16);
            this.dgCommissionItemMathchingConstraints.Name = "dgCommissionItemMathchingConstraints";
            this.dgCommissionItemMathchingConstraints.Size = new System.Drawing.Size(320, 137);
            this.dgCommissionItemMathchingConstraints.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.label15.Appearance = appearance7;
            this.label15.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label15.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.label15.Location = new System.Drawing.Point(12, 242);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 132);
            this.label15.TabIndex = 38;
            this.label15.Text = "When you set SIM and ESN to the same field in the file, commission reconciliation " +
                "manager will try to match by either of those fields.";
            // 
            // txt_Note
            // 
            this.txt_Note.Location = new System.Drawing.Point(100, 168);
            this.txt_Note.MaxLength = 2;
            this.txt_Note.Name = "txt_Note";
            this.txt_Note.Size = new System.Drawing.Size(62, 21);
            this.txt_Note.TabIndex = 35;
            // 
            // ultraLabel12
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel12.Appearance = appearance8;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(66, 172);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel12.TabIndex = 34;
            this.ultraLabel12.Text = "Note:";
            // 
            // ultraLabel11
            // 
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel11.Appearance = appearance9;
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(14, 150);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel11.TabIndex = 33;
            this.ultraLabel11.Text = "Plan/Opt Code:";
            // 
            // txt_ReferenceID
            // 
            this.txt_ReferenceID.ButtonsLeft.Add(stateEditorButton1);
            this.txt_ReferenceID.Location = new System.Drawing.Point(100, 146);
            this.txt_ReferenceID.MaxLength = 2;
            this.txt_ReferenceID.Name = "txt_ReferenceID";
            this.txt_ReferenceID.Size = new System.Drawing.Size(62, 21);
            this.txt_ReferenceID.TabIndex = 32;
            // 
            // ultraLabel10
            // 
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel10.Appearance = appearance10;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(70, 128);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel10.TabIndex = 31;
            this.ultraLabel10.Text = "SIM:";
            // 
            // txt_SIM
            // 
            this.txt_SIM.ButtonsLeft.Add(stateEditorButton2);
            this.txt_SIM.Location = new System.Drawing.Point(100, 124);
            this.txt_SIM.MaxLength = 2;
            this.txt_SIM.Name = "txt_SIM";
            this.txt_SIM.Size = new System.Drawing.Size(62, 21);
            this.txt_SIM.TabIndex = 30;
            // 
            // ultraLabel9
            // 
            appearance11.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel9.Appearance = appearance11;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(66, 106);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel9.TabIndex = 29;
            this.ultraLabel9.Text = "ESN:";
            // 
            // txt_ESN
            // 
            this.txt_ESN.ButtonsLeft.Add(stateEditorButton3);
            this.txt_ESN.Location = new System.Drawing.Point(100, 102);
            this.txt_ESN.MaxLength = 2;
            this.txt_ESN.Name = "txt_ESN";
            this.txt_ESN.Size = new System.Drawing.Size(62, 21);
            this.txt_ESN.TabIndex = 28;
            // 
            // ultraLabel8
            // 
            appearance12.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel8.Appearance = appearance12;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(14, 84);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel8.TabIndex = 27;
            this.ultraLabel8.Text = "Phone Number:";
            // 
            // txt_Phone
            // 
            this.txt_Phone.ButtonsLeft.Add(stateEditorButton4);
            this.txt_Phone.Location = new System.Drawing.Point(100, 80);
            this.txt_Phone.MaxLength = 2;
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.Size = new System.Drawing.Size(62, 21);
            this.txt_Phone.TabIndex = 26;
            // 
            // ultraLabel7
            // 
            appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel7.Appearance = appearance13;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(7, 62);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel7.TabIndex = 25;
            this.ultraLabel7.Text = "Customer Name:";
            // 
            // txt_AccountName
            // 
            this.txt_AccountName.ButtonsLeft.Add(stateEditorButton5);
            this.txt_AccountName.Location = new System.Drawing.Point(100, 58);
            this.txt_AccountName.MaxLength = 2;
            this.txt_AccountName.Name = "txt_AccountName";
            this.txt_AccountName.Size = new System.Drawing.Size(62, 21);
            this.txt_AccountName.TabIndex = 24;
            // 
            // txt_RecordType
            // 
            this.txt_RecordType.ButtonsLeft.Add(stateEditorButton6);
            this.txt_RecordType.Location = new System.Drawing.Point(100, 36);
            this.txt_RecordType.MaxLength = 2;
            this.txt_RecordType.Name = "txt_RecordType";
            this.txt_RecordType.Size = new System.Drawing.Size(62, 21);
            this.txt_RecordType.TabIndex = 23;
            // 
            // ultraLabel6
            // 
            appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel6.Appearance = appearance14;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(2, 40);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel6.TabIndex = 22;
            this.ultraLabel6.Text = "Commission Item:";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label17.Location = new System.Drawing.Point(96, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 16);
            this.label17.TabIndex = 21;
            this.label17.Text = "Field Index";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtColumnCount);
            this.groupBox5.Controls.Add(this.txt_Header);
            this.groupBox5.Controls.Add(this.txt_LastRow);
            this.groupBox5.Controls.Add(this.txt_FirstRow);
            this.groupBox5.Controls.Add(this.txt_SheetName);
            this.groupBox5.Controls.Add(this.ultraLabel5);
            this.groupBox5.Controls.Add(this.ultraLabel4);
            this.groupBox5.Controls.Add(this.ultraLabel3);
            this.groupBox5.Controls.Add(this.ultraLabel2);
            this.groupBox5.Controls.Add(this.ultraLabel1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(496, 96);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Input File Details";
            // 
            // txtColumnCount
            // 
            this.txtColumnCount.Location = new System.Drawing.Point(290, 62);
            this.txtColumnCount.MaxLength = 2;
            this.txtColumnCount.Name = "txtColumnCount";
            this.txtColumnCount.Size = new System.Drawing.Size(88, 21);
            this.txtColumnCount.TabIndex = 19;
            // 
            // txt_Header
            // 
            this.txt_Header.Location = new System.Drawing.Point(290, 40);
            this.txt_Header.Name = "txt_Header";
            this.txt_Header.Size = new System.Drawing.Size(88, 21);
            this.txt_Header.TabIndex = 18;
            // 
            // txt_LastRow
            // 
            this.txt_LastRow.Location = new System.Drawing.Point(84, 62);
            this.txt_LastRow.Name = "txt_LastRow";
            this.txt_LastRow.Size = new System.Drawing.Size(88, 21);
            this.txt_LastRow.TabIndex = 17;
            // 
            // txt_FirstRow
            // 
            this.txt_FirstRow.Location = new System.Drawing.Point(84, 40);
            this.txt_FirstRow.Name = "txt_FirstRow";
            this.txt_FirstRow.Size = new System.Drawing.Size(88, 21);
            this.txt_FirstRow.TabIndex = 16;
            // 
            // txt_SheetName
            // 
            this.txt_SheetName.Location = new System.Drawing.Point(84, 18);
            this.txt_SheetName.Name = "txt_SheetName";
            this.txt_SheetName.Size = new System.Drawing.Size(386, 21);
            this.txt_SheetName.TabIndex = 15;
            // 
            // ultraLabel5
            // 
            appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel5.Appearance = appearance15;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(180, 66);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(108, 14);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Number of Columns:";
            // 
            // ultraLabel4
            // 
            appearance16.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel4.Appearance = appearance16;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(218, 46);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel4.TabIndex = 13;
            this.ultraLabel4.Text = "Header Row:";
            // 
            // ultraLabel3
            // 
            appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance17;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(28, 66);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel3.TabIndex = 12;
            this.ultraLabel3.Text = "Last Row:";
            // 
            // ultraLabel2
            // 
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance18;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(27, 44);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "First Row:";
            // 
            // ultraLabel1
            // 
            appearance19.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance19;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 22);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel1.TabIndex = 10;
            this.ultraLabel1.Text = "Sheet Name:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.viewInputFieldIndexInLetter);
            this.panel3.Controls.Add(this.btn_next2);
            this.panel3.Controls.Add(this.btn_back2);
            this.panel3.Controls.Add(this.btn_save2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 484);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(496, 40);
            this.panel3.TabIndex = 2;
            // 
            // viewInputFieldIndexInLetter
            // 
            this.viewInputFieldIndexInLetter.Location = new System.Drawing.Point(8, 8);
            this.viewInputFieldIndexInLetter.Name = "viewInputFieldIndexInLetter";
            this.viewInputFieldIndexInLetter.Size = new System.Drawing.Size(208, 16);
            this.viewInputFieldIndexInLetter.TabIndex = 9;
            this.viewInputFieldIndexInLetter.Text = "Set view mode of field index in letter ";
            this.viewInputFieldIndexInLetter.Visible = false;
            this.viewInputFieldIndexInLetter.CheckedChanged += new System.EventHandler(this.viewInputFieldIndexInLetter_CheckedChanged);
            // 
            // btn_next2
            // 
            this.btn_next2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.btn_next2.Appearance = appearance20;
            this.btn_next2.Location = new System.Drawing.Point(408, 8);
            this.btn_next2.Name = "btn_next2";
            this.btn_next2.Size = new System.Drawing.Size(80, 24);
            this.btn_next2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_next2.TabIndex = 8;
            this.btn_next2.Text = "Next";
            this.btn_next2.Click += new System.EventHandler(this.btn_next2_Click);
            // 
            // btn_back2
            // 
            this.btn_back2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
            this.btn_back2.Appearance = appearance21;
            this.btn_back2.Location = new System.Drawing.Point(320, 8);
            this.btn_back2.Name = "btn_back2";
            this.btn_back2.Size = new System.Drawing.Size(80, 24);
            this.btn_back2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_back2.TabIndex = 7;
            this.btn_back2.Text = "Back";
            this.btn_back2.Click += new System.EventHandler(this.btn_back2_Click);
            // 
            // btn_save2
            // 
            this.btn_save2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
            this.btn_save2.Appearance = appearance22;
            this.btn_save2.Location = new System.Drawing.Point(232, 8);
            this.btn_save2.Name = "btn_save2";
            this.btn_save2.Size = new System.Drawing.Size(80, 24);
            this.btn_save2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_save2.TabIndex = 6;
            this.btn_save2.Text = "Save";
            this.btn_save2.Click += new System.EventHandler(this.button3_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel8);
            this.tabPage3.Controls.Add(this.groupBox11);
            this.tabPage3.Controls.Add(this.panel6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(496, 524);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Matching Rules";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel5);
            this.panel8.Controls.Add(this.panel4);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 48);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(496, 436);
            this.panel8.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.groupBox4);
            this.panel5.Location = new System.Drawing.Point(216, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(280, 436);
            this.panel5.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbn_ZeroPayment);
            this.groupBox4.Controls.Add(this.rbn_NegativeZeroPayment);
            this.groupBox4.Controls.Add(this.rbn_NeverNotReceived);
            this.groupBox4.Controls.Add(this.rbn_NegativePayment);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(280, 436);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Not Received:";
            // 
            // rbn_ZeroPayment
            // 
            this.rbn_ZeroPayment.Location = new System.Drawing.Point(56, 72);
            this.rbn_ZeroPayment.Name = "rbn_ZeroPayment";
            this.rbn_ZeroPayment.TabIndex = 9;
            this.rbn_ZeroPayment.Text = "Zero Payment";
            // 
            // rbn_NegativeZeroPayment
            // 
            this.rbn_NegativeZeroPayment.Location = new System.Drawing.Point(56, 112);
            this.rbn_NegativeZeroPayment.Name = "rbn_NegativeZeroPayment";
            this.rbn_NegativeZeroPayment.Size = new System.Drawing.Size(156, 24);
            this.rbn_NegativeZeroPayment.TabIndex = 8;
            this.rbn_NegativeZeroPayment.Text = "Negative or Zero Payment";
            // 
            // rbn_NeverNotReceived
            // 
            this.rbn_NeverNotReceived.Location = new System.Drawing.Point(56, 152);
            this.rbn_NeverNotReceived.Name = "rbn_NeverNotReceived";
            this.rbn_NeverNotReceived.TabIndex = 6;
            this.rbn_NeverNotReceived.Text = "Never";
            // 
            // rbn_NegativePayment
            // 
            this.rbn_NegativePayment.Checked = true;
            this.rbn_NegativePayment.Location = new System.Drawing.Point(56, 32);
            this.rbn_NegativePayment.Name = "rbn_NegativePayment";
            this.rbn_NegativePayment.Size = new System.Drawing.Size(116, 24);
            this.rbn_NegativePayment.TabIndex = 5;
            this.rbn_NegativePayment.TabStop = true;
            this.rbn_NegativePayment.Text = "Negative Payment";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(216, 436);
            this.panel4.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbn_OverExactPayment);
            this.groupBox3.Controls.Add(this.rbn_OverPayment);
            this.groupBox3.Controls.Add(this.rbn_UnderPayment);
            this.groupBox3.Controls.Add(this.rbn_NeverReceived);
            this.groupBox3.Controls.Add(this.rbn_AnyPositivePayment);
            this.groupBox3.Controls.Add(this.rbn_ExactPayment);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(216, 436);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Received:";
            // 
            // rbn_OverExactPayment
            // 
            this.rbn_OverExactPayment.Location = new System.Drawing.Point(48, 192);
            this.rbn_OverExactPayment.Name = "rbn_OverExactPayment";
            this.rbn_OverExactPayment.Size = new System.Drawing.Size(152, 32);
            this.rbn_OverExactPayment.TabIndex = 5;
            this.rbn_OverExactPayment.Text = "Over Payment or Exact payment";
            // 
            // rbn_OverPayment
            // 
            this.rbn_OverPayment.Location = new System.Drawing.Point(48, 72);
            this.rbn_OverPayment.Name = "rbn_OverPayment";
            this.rbn_OverPayment.TabIndex = 4;
            this.rbn_OverPayment.Text = "Over Payment";
            // 
            // rbn_UnderPayment
            // 
            this.rbn_UnderPayment.Location = new System.Drawing.Point(48, 112);
            this.rbn_UnderPayment.Name = "rbn_UnderPayment";
            this.rbn_UnderPayment.TabIndex = 3;
            this.rbn_UnderPayment.Text = "Under Payment";
            // 
            // rbn_NeverReceived
            // 
            this.rbn_NeverReceived.Location = new System.Drawing.Point(48, 240);
            this.rbn_NeverReceived.Name = "rbn_NeverReceived";
            this.rbn_NeverReceived.TabIndex = 2;
            this.rbn_NeverReceived.Text = "Never";
            // 
            // rbn_AnyPositivePayment
            // 
            this.rbn_AnyPositivePayment.Location = new System.Drawing.Point(48, 152);
            this.rbn_AnyPositivePayment.Name = "rbn_AnyPositivePayment";
            this.rbn_AnyPositivePayment.Size = new System.Drawing.Size(136, 24);
            this.rbn_AnyPositivePayment.TabIndex = 1;
            this.rbn_AnyPositivePayment.Text = "Any Positive Payment";
            // 
            // rbn_ExactPayment
            // 
            this.rbn_ExactPayment.Checked = true;
            this.rbn_ExactPayment.Location = new System.Drawing.Point(48, 32);
            this.rbn_ExactPayment.Name = "rbn_ExactPayment";
            this.rbn_ExactPayment.TabIndex = 0;
            this.rbn_ExactPayment.TabStop = true;
            this.rbn_ExactPayment.Text = "Exact Payment";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Location = new System.Drawing.Point(0, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(496, 48);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.TabStop = false;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(472, 23);
            this.label14.TabIndex = 0;
            this.label14.Text = "Set conditions on when the matching records will be marked as Received or as Not " +
                "Received";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btn_back3);
            this.panel6.Controls.Add(this.btn_save3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 484);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(496, 40);
            this.panel6.TabIndex = 1;
            // 
            // btn_back3
            // 
            this.btn_back3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
            this.btn_back3.Appearance = appearance23;
            this.btn_back3.Location = new System.Drawing.Point(320, 8);
            this.btn_back3.Name = "btn_back3";
            this.btn_back3.Size = new System.Drawing.Size(80, 24);
            this.btn_back3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_back3.TabIndex = 10;
            this.btn_back3.Text = "Back";
            this.btn_back3.Click += new System.EventHandler(this.btn_back3_Click);
            // 
            // btn_save3
            // 
            this.btn_save3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.Image = ((object)(resources.GetObject("appearance24.Image")));
            this.btn_save3.Appearance = appearance24;
            this.btn_save3.Location = new System.Drawing.Point(408, 8);
            this.btn_save3.Name = "btn_save3";
            this.btn_save3.Size = new System.Drawing.Size(80, 24);
            this.btn_save3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btn_save3.TabIndex = 9;
            this.btn_save3.Text = "Save";
            this.btn_save3.Click += new System.EventHandler(this.btn_save3_Click);
            // 
            // CommissionReconciliationTemplate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(504, 550);
            this.Controls.Add(this.Templates);
            this.MinimumSize = new System.Drawing.Size(504, 456);
            this.Name = "CommissionReconciliationTemplate";
            this.Text = "Commission Reconciliation Template";
            this.Load += new System.EventHandler(this.CommissionReconciliationTemplate_Load);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.Templates, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.Templates.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_TemplateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTemplates)).EndInit();
            this.panel7.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelCommissionSettings.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCommissionTypeMatchingConstraints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crTemplate1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCommissionItemMathchingConstraints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ReferenceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SIM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ESN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AccountName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RecordType)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtColumnCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Header)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LastRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FirstRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetName)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Save on the Matching Rules tab runs the same validation and save path as the other two
        /// action buttons.
        /// </summary>
        private void btn_save3_Click(object sender, System.EventArgs e)
        {
            this.TemplateModify();
        }

        /// <summary>
        /// Wired to btn_save2, the Save button on the Input File Settings tab.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            this.TemplateModify();
        }

        /// <summary>
        /// Next and Back only switch tabs; no validation runs until Save or Select reaches
        /// TemplateModify.
        /// </summary>
        private void btn_next1_Click(object sender, System.EventArgs e)
        {
            this.Templates.SelectedTab = this.tabPage2;
        }

        private void btn_back2_Click(object sender, System.EventArgs e)
        {
            this.Templates.SelectedTab = this.tabPage1;
        }

        private void btn_next2_Click(object sender, System.EventArgs e)
        {
            this.Templates.SelectedTab = this.tabPage3;
        }

        private void btn_back3_Click(object sender, System.EventArgs e)
        {
            this.Templates.SelectedTab = this.tabPage2;
        }

        /// <summary>
        /// Writes every control back into SelectedReconciliationTemplate. TemplateModify calls it
        /// only after all checks pass; in ViewEdit this changes the template object held by the
        /// combo directly, before Update is called.
        /// </summary>
        private void ControlToTemplate()
        {
            this.SelectedReconciliationTemplate.SheetName = this.txt_SheetName.Text;
            this.SelectedReconciliationTemplate.FirstRow = this.txt_FirstRow.Text;
            this.SelectedReconciliationTemplate.LastRow = this.txt_LastRow.Text;
            this.SelectedReconciliationTemplate.HeaderRow = this.txt_Header.Text;
            this.SelectedReconciliationTemplate.ColumnCount = this.txtColumnCount.Text;
            
            // The two locals are reused as out targets for each of the six fields that carry a
            // state button; the column text is stored exactly as GetWithStateButton returns it.
            string strch = String.Empty;
            bool isRequired = false;
            UIP.UltraTextBoxHelper.GetWithStateButton(this.txt_RecordType, out strch, out isRequired);
            this.SelectedReconciliationTemplate.RecordType = strch;
            this.SelectedReconciliationTemplate.IsRecordType = isRequired;

            UIP.UltraTextBoxHelper.GetWithStateButton(this.txt_AccountName, out strch, out isRequired);
            this.SelectedReconciliationTemplate.AccountName = strch;
            this.SelectedReconciliationTemplate.IsAccountName = isRequired;

            UIP.UltraTextBoxHelper.GetWithStateButton(this.txt_Phone, out strch, out isRequired);
            this.SelectedReconciliationTemplate.PhoneNumber = strch;
            this.SelectedReconciliationTemplate.IsPhoneNumber = isRequired;

            UIP.UltraTextBoxHelper.GetWithStateButton(this.txt_ESN, out strch, out isRequired);
            this.SelectedReconciliationTemplate.ESN = strch;
            this.SelectedReconciliationTemplate.IsESN = isRequired;

            UIP.UltraTextBoxHelper.GetWithStateButton(this.txt_SIM, out strch, out isRequired);
            this.SelectedReconciliationTemplate.SIM = strch;
            this.SelectedReconciliationTemplate.IsSIM = isRequired;

            UIP.UltraTextBoxHelper.GetWithStateButton(this.txt_ReferenceID, out strch, out isRequired);
            this.SelectedReconciliationTemplate.ReferenceID = strch;
            this.SelectedReconciliationTemplate.IsReferenceID = isRequired;

            this.SelectedReconciliationTemplate.Note = this.txt_Note.Text;
            this.SelectedReconciliationTemplate.NotReceivedStatus = (MelreVex.Wireless.Contracts.CommissionTools.NotReceivedStatusRuleType)this._notReceivedOptionController.GetCurrentData();
            this.SelectedReconciliationTemplate.ReceivedStatus =  (MelreVex.Wireless.Contracts.CommissionTools.ReceivedStatusRuleType)this._receivedOptionController.GetCurrentData();
            // Set is keyed by CommissionItemID, so existing item settings are updated in place;
            // every row in the table is written back.
            foreach (CRTemplate.CommissionItemSettingRow row in this.crTemplate1.CommissionItemSetting.Rows)
            {
                this.SelectedReconciliationTemplate.CommissionsSettings.Set(row.CommissionItemID, row.Value, row.IsMathing);
            }
            // Commission type settings are cleared and rebuilt from the grid rows, each keeping
            // its ID (-1 for rows added in this session); saved rows the user deleted were already
            // removed through HardRemove in btnDeleteCommissionType_Click.
            this.SelectedReconciliationTemplate.CommissionTypesSettings.Clear();
            foreach (CRTemplate.CommissionTypeSettingRow row in this.crTemplate1.CommissionTypeSetting.Rows)
            {
                this.SelectedReconciliationTemplate.CommissionTypesSettings.Add(row.ID, row.CommissionTypeID, row.ColumnIndex);
            }
        }
        /// <summary>
        /// Records one field's column in the shared table and returns false when that column was
        /// already used. Blank or null input returns true and records nothing. Letters go through
        /// SetParametrPosition first, so "B" and "2" both count as column 2, while text that is
        /// neither A to Z nor an integer, such as "AA", makes Convert.ToInt32 throw for
        /// TemplateModify's catch to handle.
        /// </summary>
        private static bool CheckFieldIndex(ref Hashtable indexHash, string strValue)
        {
            bool isCorrect = true;

            if (strValue == null || strValue.Trim() == string.Empty)
            {
                return true;
            }
           
            int index = Convert.ToInt32(SetParametrPosition(strValue));
            if (indexHash.ContainsKey(index) || index < 1)
            {
                isCorrect = false;
            }
            else
            {
                indexHash[index] = 0;
            }
            // The counter rises on each use: the first use is reset to 0 and becomes 1, a repeat
            // skips the reset and becomes 2. Example: RecordType "B" then Phone "2" leaves column
            // 2 at a count of 2, which IsHasDublicate then reports.
            indexHash[index] = (int)indexHash[index] + 1;
            return isCorrect;
        }

        /// <summary>
        /// True as soon as any column has been counted more than once.
        /// </summary>
        private static bool IsHasDublicate(ref Hashtable hashtable)
        {
            foreach (DictionaryEntry tmpEntry in hashtable)
            {
                if (tmpEntry.Value is int && (int)tmpEntry.Value > 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns -1 for an empty table, so when no field is mapped neither of TemplateModify's
        /// upper-bound checks can fire.
        /// </summary>
        private static int GetMaxIndexFromIndexHash(ref Hashtable indexHash)
        {
            int maxIndex = -1;
            foreach (DictionaryEntry entry in indexHash)
            {
                if ((int)entry.Key > maxIndex)
                {
                    maxIndex = (int)entry.Key;
                }
            }
            return maxIndex;
        }

        /// <summary>
        /// Accepts only a non-blank string made entirely of digit characters, which excludes signs,
        /// inner spaces and decimal points; the final TryParse rejects digit strings that do not
        /// fit in an int, such as "99999999999".
        /// </summary>
        private static bool IsNumber(string s)
        {
            if (s == null || s.Trim() == string.Empty)
            {
                return false;
            }
            foreach (char tmpChar in s)
            {
                if (!char.IsDigit(tmpChar))
                {
                    return false;
                }
            }
            int tmpValue;
            return int.TryParse(s, out tmpValue);
        }

		/// <summary>
		/// Runs a fixed chain of checks in which each failure shows a message and returns before
		/// anything is stored: sheet name, template name in CreateNew, both row numbers present,
		/// numeric, in order and at least 1, header row, column count, state buttons, then column
		/// indexes. Only then does it check the mode's permission, store the template and close the
		/// form through SendTemplate.
		/// </summary>
		private void TemplateModify()
		{
            // Compared without trimming, so a sheet name of only spaces passes this check.
            if (this.txt_SheetName.Text == string.Empty)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.InputSheetNameAtDetails), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A name is needed only for new templates; in ViewEdit the existing template keeps its
            // name.
            if (this.txt_TemplateName.Text == "" && this.ScreenMode == ScreenModeType.CreateNew)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.InputTemplateName), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
			if(this.txt_FirstRow.Text == "" ||this.txt_LastRow.Text == "")
			{
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.InputFistLastRowAtDetails), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

            // IsNumber gets the trimmed text, so "12 " passes; the later Convert.ToInt32 calls on
            // the untrimmed text accept that surrounding whitespace.
            if (!IsNumber(this.txt_FirstRow.Text.Trim()))
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.FirstRowMustBeANumber));
                return;
            }
            if (!IsNumber(this.txt_LastRow.Text.Trim()))
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.LastRowMustBeANumber));
                return;
            }
            // Convert.ToInt32 is safe here because IsNumber has already passed, and IsNumber
            // also rejects digit strings too large for an int.
            if (Convert.ToInt32(this.txt_FirstRow.Text) > Convert.ToInt32(this.txt_LastRow.Text))
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.FirstRowMustBeLessEqualthenLastRow), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Convert.ToInt32(this.txt_FirstRow.Text) < 1)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.FirstRowMustBeMoreThenZero), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                return;
            }
            if (Convert.ToInt32(this.txt_LastRow.Text) < 1)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.LastRowMustBeMoreThenZero), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                // The header row is optional; a non-empty value must parse as an int of at least
                // 1. "0" shows HeaderRowMoreThenZero, while text such as "x" makes Convert.ToInt32
                // throw and the catch shows CheckHeaderRow with the exception text.
                if (this.txt_Header.Text != string.Empty && Convert.ToInt32(this.txt_Header.Text) < 1)
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.HeaderRowMoreThenZero), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.CheckHeaderRow) + "\n" + err.Message);
                return;
            }
            // The column count is required, must be a number and must lie from 1 to 26, the same
            // range the letters A to Z cover in SetParametrPosition.
            if (this.txtColumnCount.Text == string.Empty)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.InputNumberOfColumns), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!IsNumber(this.txtColumnCount.Text.Trim()))
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NumberOfColumnsMustBeANumber), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Example: "27" or "0" passes IsNumber but stops here with
            // NumberOfColumnsMustBeFrom1to26.
            if (Convert.ToInt32(this.txtColumnCount.Text) > 26 || Convert.ToInt32(this.txtColumnCount.Text) < 1)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NumberOfColumnsMustBeFrom1to26), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Every one of the six state-button fields must pass the UltraTextBoxHelper.IsEmpty
            // test, or the save stops with CheckMapFile.
            if (UIP.UltraTextBoxHelper.IsEmpty(this.txt_RecordType) || UIP.UltraTextBoxHelper.IsEmpty(this.txt_AccountName) || UIP.UltraTextBoxHelper.IsEmpty(this.txt_ESN) || UIP.UltraTextBoxHelper.IsEmpty(this.txt_Phone) || UIP.UltraTextBoxHelper.IsEmpty(this.txt_SIM) || UIP.UltraTextBoxHelper.IsEmpty(this.txt_ReferenceID))
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.CheckMapFile), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // When none of Customer Name, ESN, Phone or SIM has its state button set, Commission
            // Item and Plan/Opt Code must agree: both set or both clear. Example: Commission Item
            // set and Plan/Opt Code clear, with the other four clear, stops with
            // EducatedGuessesOptional.
            if (!UIP.UltraTextBoxHelper.GetState(this.txt_AccountName) && !UIP.UltraTextBoxHelper.GetState(this.txt_ESN) && !UIP.UltraTextBoxHelper.GetState(this.txt_Phone) && !UIP.UltraTextBoxHelper.GetState(this.txt_SIM))
            {
                if ((UIP.UltraTextBoxHelper.GetState(this.txt_RecordType) && !UIP.UltraTextBoxHelper.GetState(this.txt_ReferenceID)) || (!UIP.UltraTextBoxHelper.GetState(this.txt_RecordType) && UIP.UltraTextBoxHelper.GetState(this.txt_ReferenceID)))
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.EducatedGuessesOptional), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Every mapped field and every commission-type row draws on one shared table of
            // indexes. Two fields that point at the same column therefore count as a duplicate,
            // except SIM and ESN, which may share one column as the on-screen hint says.
            Hashtable indexHash = new Hashtable();
            try
            {
                // Each result is combined with |= rather than returning early, so every field is
                // still counted and the maximum and duplicate checks see all entries before the
                // flag is reported.
                bool toMuchFieldIndex = false;
                toMuchFieldIndex |= !CheckFieldIndex(ref indexHash, this.txt_RecordType.Text);
                toMuchFieldIndex |= !CheckFieldIndex(ref indexHash, this.txt_AccountName.Text);
                toMuchFieldIndex |= !CheckFieldIndex(ref indexHash, this.txt_Phone.Text);
                toMuchFieldIndex |= !CheckFieldIndex(ref indexHash, this.txt_ESN.Text);
                // SIM is skipped when it resolves to the same column as ESN, which is how the two
                // may share a column. Example: ESN "C" and SIM "c" both become "3", so SIM is not
                // counted a second time.
                if (SetParametrPosition(this.txt_SIM.Text) != SetParametrPosition(this.txt_ESN.Text))
                {
                    toMuchFieldIndex |= !CheckFieldIndex(ref indexHash, this.txt_SIM.Text);
                }
                toMuchFieldIndex |= !CheckFieldIndex(ref indexHash, this.txt_Note.Text);
                toMuchFieldIndex |= !CheckFieldIndex(ref indexHash, this.txt_ReferenceID.Text);
                // Commission type rows join the same table, so a type column cannot reuse a column
                // already used by a mapped field or by another type row; rows with an empty index
                // are ignored.
                foreach (CRTemplate.CommissionTypeSettingRow row in this.crTemplate1.CommissionTypeSetting.Rows)
                {
                    toMuchFieldIndex |= !CheckFieldIndex(ref indexHash, row.ColumnIndex);
                }
                // The checks run in a fixed order: any column above 26, then a column beyond the
                // declared count, then duplicates, then the invalid-index flag. Example: column
                // count 10 with Phone "L" gives a maximum of 12, which passes the first check but
                // fails the second with NumberOfColumnsIncorrect.
                int maxIndex = GetMaxIndexFromIndexHash(ref indexHash);
                if (maxIndex > 26)
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.UncorrectlyColumn), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                if (maxIndex > Convert.ToInt32(this.txtColumnCount.Text))
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NumberOfColumnsIncorrect), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (IsHasDublicate(ref indexHash))
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.DublicateFieldIndex), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (toMuchFieldIndex)
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.UncorrectlyFileindex), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception err)
            {
                // Reached when a field or type row holds text that Convert.ToInt32 cannot parse,
                // for example "AA" or "5x"; the exception is logged and the user sees the
                // UncorrectlyColumn message.
                ApplicationClient.WriteExceptionToLog(err);
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.UncorrectlyColumn), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            
            // Create permission is checked again at save time; ControlToTemplate runs before the
            // name is assigned because it does not set Name, and the Identity sent to MyEvent is
            // read after CreateNew returns.
            if(this.ScreenMode == ScreenModeType.CreateNew)
			{
                if (ApplicationClient.ItemPermission(signatureCreate) != 0)
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.YouDontHaveRuleCreate), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.ControlToTemplate();
                this.SelectedReconciliationTemplate.Name = this.txt_TemplateName.Text;
                MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplateDictionary.CreateNew(this.SelectedReconciliationTemplate);
                 this.SendTemplate(this.SelectedReconciliationTemplate.Name, this.SelectedReconciliationTemplate.Identity);
			}
			else
			{
                // Without modify permission nothing is written: the selected template is reported
                // through MyEvent and the form closes, so Select still works as a plain choice for
                // read-only users.
                if (ApplicationClient.ItemPermission(signatureModify) != 0)
                {
                    this.SendTemplate(this.SelectedReconciliationTemplate.Name, this.SelectedReconciliationTemplate.Identity);
                    return;
                }
                this.ControlToTemplate();
                // With modify permission the changed template is stored through Update before
                // MyEvent is raised.
                MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplateDictionary.Update(this.SelectedReconciliationTemplate);
                this.SendTemplate(this.SelectedReconciliationTemplate.Name, this.SelectedReconciliationTemplate.Identity);
			}
		}

		/// <summary>
		/// Handles rbn_New; CheckedChanged fires both when the button is checked and when it is
		/// unchecked, so it acts only in the checked case. It switches to the blank template and
		/// loads it into the controls.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
            if (rbn_New.Checked)
            {
                ScreenMode = ScreenModeType.CreateNew;
                this.viewTemplates.Enabled = false;
                this.txt_TemplateName.Enabled = true;
                this.btn_Select1.Enabled = false;
                this.OnSelectedTemplateChanged();
            }
		}

		/// <summary>
		/// Handles rbn_Edit on every CheckedChanged, whether the button became checked or
		/// unchecked, and each time sets ViewEdit, re-enables the combo and Select, and reloads the
		/// current template.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
            ScreenMode = ScreenModeType.ViewEdit;
            this.viewTemplates.Enabled = true;
            this.txt_TemplateName.Enabled = false;
            this.btn_Select1.Enabled = true;
            this.OnSelectedTemplateChanged();
		}
        
        
        /// <summary>
        /// Tests the Received buttons in a fixed order and returns the number of the first one that
        /// is checked: Exact 1, Over 2, Under 3, Any Positive 4, Over-or-Exact 6; when none of
        /// these is checked it returns 5.
        /// </summary>
        private int GetReceivedStatus()
        {
            if (this.rbn_ExactPayment.Checked)
            {
                return 1;
            }
            if (this.rbn_OverPayment.Checked)
            {
                return 2;
            }
            if (this.rbn_UnderPayment.Checked)
            {
                return 3;
            }
            if (this.rbn_AnyPositivePayment.Checked)
            {
                return 4;
            }
            if (this.rbn_OverExactPayment.Checked)
            {
                return 6;
            }
            return 5;
        }

        /// <summary>
        /// Same pattern for Not Received: Negative 1, Zero 2, Negative-or-Zero 3, and 4 when none
        /// of those is checked.
        /// </summary>
        private int GetNotReceivedStatus()
        {
            if (this.rbn_NegativePayment.Checked)
            {
                return 1;
            }
            if (this.rbn_ZeroPayment.Checked)
            {
                return 2;
            }
            if (this.rbn_NegativeZeroPayment.Checked)
            {
                return 3;
            }
            return 4;  
        }

		/// <summary>
		/// Subscribers run before Close, so they still see the form open; the form closes whether
		/// or not anyone is subscribed.
		/// </summary>
		private void SendTemplate(string strTemplateName, int iTemplateValue)
		{
            if (this.MyEvent != null)
            {
                this.MyEvent(strTemplateName, iTemplateValue);
            }
            this.Close();
		}
		
		/// <summary>
		/// Select runs the full validation and save path, so with modify permission, selecting an
		/// existing template also stores any edits made on the other tabs.
		/// </summary>
		private void btn_Select1_Click(object sender, System.EventArgs e)
		{
            this.TemplateModify();
		}


		/// <summary>
		/// Turns a column letter, in either case, into its 1-based number as text: "a" and "A" give
		/// "1", "Z" gives "26". Anything else comes back unchanged, so "7" stays "7" and both "G"
		/// and "7" resolve to "7"; null input throws on ToUpper.
		/// </summary>
		public static string SetParametrPosition(string strParam)
		{
			string strReturn="";
			switch (strParam.ToUpper())
			{
				case "A":
					strReturn="1";
					break;
				case "B":
					strReturn="2";
					break;
				case "C":
					strReturn="3";
					break;
				case "D":
					strReturn="4";
					break;
				case "E":
					strReturn="5";
					break;
				case "F":
					strReturn="6";
					break;
				case "G":
					strReturn="7";
					break;
				case "H":
					strReturn="8";
					break;
				case "I":
					strReturn="9";
					break;
				case "J": 
					strReturn="10";
					break;
				case "K":
					strReturn="11";
					break;
				case "L":
					strReturn="12";
					break;
				case "M":
					strReturn="13";
					break;
				case "N":
					strReturn="14";
					break;
				case "O":
					strReturn="15";
					break;
				case "P":
					strReturn="16";
					break;
				case "Q":
					strReturn="17";
					break;
				case "R":
					strReturn="18";
					break;
				case "S":
					strReturn="19";
					break;
				case "T":
					strReturn="20";
					break;
				case "U":
					strReturn="21";
					break;
				case "V":
					strReturn="22";
					break;
				case "W":
					strReturn="23";
					break;
				case "X":
					strReturn="24";
					break;
				case "Y":
					strReturn="25";
					break;
				case "Z":
					strReturn="26";
					break;
				default:
					strReturn=strParam;
					break;
			}
			return strReturn;
		}

		/// <summary>
		/// Inverse of SetParametrPosition: exactly "1" to "26" become "A" to "Z". Other text is
		/// returned unchanged, so "27", "03" or an empty string are shown as they are.
		/// </summary>
		public static string GetParametrPosition(string strParam)
		{
			string strReturn="";
			switch(strParam.ToUpper())
			{
				case "1":
					strReturn="A";
					break;
				case "2":
					strReturn="B";
					break;
				case "3":
					strReturn="C";
					break;
				case "4":
					strReturn="D";
					break;
				case "5":
					strReturn="E";
					break;
				case "6":
					strReturn="F";
					break;
				case "7":
					strReturn="G";
					break;
				case "8":
					strReturn="H";
					break;
				case "9":
					strReturn="I";
					break;
				case "10":
					strReturn="J";
					break;
				case "11":
					strReturn="K";
					break;
				case "12":
					strReturn="L";
					break;
				case "13":
					strReturn="M";
					break;
				case "14":
					strReturn="N";
					break;
				case "15":
					strReturn="O";
					break;
				case "16":
					strReturn="P";
					break;
				case "17":
					strReturn="Q";
					break;
				case "18":
					strReturn="R";
					break;
				case "19":
					strReturn="S";
					break;
				case "20":
					strReturn="T";
					break;
				case "21":
					strReturn="U";
					break;
				case "22":
					strReturn="V";
					break;
				case "23":
					strReturn="W";
					break;
				case "24":
					strReturn="X";
					break;
				case "25":
					strReturn="Y";
					break;
				case "26":
					strReturn="Z";
					break;
				default:
					strReturn=strParam;
					break;
			}
			return strReturn;
		}

		private void txt_SheetName_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void ultraLabel4_Click(object sender, System.EventArgs e)
		{
		
		}


		private void dgCommissionTypeMatchingConstraints_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			
		}

		/// <summary>
		/// Fills viewTemplates from ReconciliationTemplateDictionary.Current and fills the grid
		/// value lists named CommissionTypes (the special types plus Other, keyed by Identity) and
		/// CommissionItems (all commission items, keyed by ID).
		/// </summary>
		private void CommissionReconciliationTemplate_Load(object sender, System.EventArgs e)
		{
			UIP.UltraComboBoxHelper.FillCombo(this.viewTemplates, MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplateDictionary.Current, UIP.ValueListHelper.AdditionalElementType.None);
            MelreVex.Wireless.Business2.ServicePlanManagements.CommissionItemDictionary comissionItemList = new MelreVex.Wireless.Business2.ServicePlanManagements.CommissionItemDictionary();
            ArrayList commissionTypes = new ArrayList(MelreVex.Wireless.Business2.ServicePlanManagements.CommissionTypeDictionary.Special.CommissionTypes);
            commissionTypes.Add(MelreVex.Wireless.Business2.ServicePlanManagements.CommissionTypeDictionary.Other);
            UIP.ValueListHelper.FillValueListItemsCollection(this.dgCommissionTypeMatchingConstraints.DisplayLayout.ValueLists["CommissionTypes"].ValueListItems, commissionTypes, UIP.ValueListHelper.AdditionalElementType.None, "Identity");
            UIP.ValueListHelper.FillValueListItemsCollection(this.dgCommissionItemMathchingConstraints.DisplayLayout.ValueLists["CommissionItems"].ValueListItems, comissionItemList, UIP.ValueListHelper.AdditionalElementType.None, "ID");

			//General settings
            this.crTemplate1.AcceptChanges();

			UIP.InfragisticsControls.ApplyDefaultGridSettings(this.dgCommissionItemMathchingConstraints);
			UIP.InfragisticsControls.ApplyDefaultGridSettings(this.dgCommissionTypeMatchingConstraints);

            // Preselects the template whose Identity was passed to the constructor.
            if (this.iTemplateValue > 0)
            {
                UIP.UltraComboBoxHelper.SetCombo(this.viewTemplates, this.iTemplateValue, "Identity");
            }

            // Without create permission the "Create new" choice is disabled; ViewEdit is assigned
            // last, so the edit permissions apply to controls that are already filled.
            this.rbn_New.Enabled = ApplicationClient.ItemPermission(signatureCreate) == 0;
            this.ScreenMode = ScreenModeType.ViewEdit;
		}

		/// <summary>
		/// Adds a commission type row with ID -1, marking it as not yet saved, type Other and an
		/// empty column, which CheckFieldIndex ignores until the user enters one. AcceptChanges
		/// marks the new row as unchanged in the dataset.
		/// </summary>
		private void btnAddCommissionType_Click(object sender, System.EventArgs e)
		{
            CRTemplate.CommissionTypeSettingRow row = this.crTemplate1.CommissionTypeSetting.NewCommissionTypeSettingRow();
			row.ID = -1;
            row.CommissionTypeID = MelreVex.Wireless.Business2.ServicePlanManagements.CommissionTypeDictionary.Other.Identity;
            row.ColumnIndex = string.Empty;
            this.crTemplate1.CommissionTypeSetting.Rows.Add(row);
            row.AcceptChanges();
		}

		/// <summary>
		/// Removes only chosen rows whose type is Other, matching the rule that enables the button;
		/// rows of other types stay. Saved rows (ID above 0) are also removed from the template at
		/// once through HardRemove, before any Save, while rows with ID -1 only leave the table.
		/// </summary>
		private void btnDeleteCommissionType_Click(object sender, System.EventArgs e)
		{
            if (this.GetSelectedCommissionTypeItems().Length == 0)
            {
                return;
            }
            ArrayList itemsForRemove = new ArrayList();

            foreach (CRTemplate.CommissionTypeSettingRow item in this.GetSelectedCommissionTypeItems())
            {
                if (item.CommissionTypeID == MelreVex.Wireless.Business2.ServicePlanManagements.CommissionTypeDictionary.Other.Identity)
                {
                    if (item.ID > 0)
                    {
                        itemsForRemove.Add(item.ID);
                    }
                    this.crTemplate1.CommissionTypeSetting.Rows.Remove(item);
                }
            }
            if (itemsForRemove.Count != 0)
            {
                this.SelectedReconciliationTemplate.CommissionTypesSettings.HardRemove((int[])itemsForRemove.ToArray(typeof(int)));
            }
		}


        /// <summary>
        /// Returns the grid's active row plus every selected row, each at most once, as typed
        /// dataset rows; it returns an empty array when there is neither an active nor a selected
        /// row.
        /// </summary>
        private CRTemplate.CommissionTypeSettingRow[] GetSelectedCommissionTypeItems()
        {
            if (this.dgCommissionTypeMatchingConstraints.Selected.Rows.Count == 0 && this.dgCommissionTypeMatchingConstraints.ActiveRow == null)
            {
                return new CRTemplate.CommissionTypeSettingRow[] { };
            }
            ArrayList rows = new ArrayList();
            if (this.dgCommissionTypeMatchingConstraints.ActiveRow != null)
            {
                // The grid is bound to a DataTable, so each row's ListObject is a DataRowView
                // whose Row is the typed row; Contains keeps the active row from being added twice
                // when it is also selected.
                rows.Add(((DataRowView)this.dgCommissionTypeMatchingConstraints.ActiveRow.ListObject).Row);
            }
            foreach (UltraGridRow row in this.dgCommissionTypeMatchingConstraints.Selected.Rows)
            {
                if (!rows.Contains(((DataRowView)row.ListObject).Row))
                {
                    rows.Add(((DataRowView)row.ListObject).Row);
                }
            }
            return (CRTemplate.CommissionTypeSettingRow[])rows.ToArray(typeof(CRTemplate.CommissionTypeSettingRow));
        }

        private void viewTemplates_SelectionChanged(object sender, System.EventArgs e)
        {
            this.OnSelectedTemplateChanged();
        }

        private void Templates_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Delete is enabled only when at least one row is chosen and every chosen row has the
        /// Other type.
        /// </summary>
        private void dgCommissionTypeMatchingConstraints_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            this.btnDeleteCommissionType.Enabled = this.GetSelectedCommissionTypeItems().Length != 0;
            foreach (CRTemplate.CommissionTypeSettingRow tmpItem in this.GetSelectedCommissionTypeItems())
            {
                if (tmpItem.CommissionTypeID != MelreVex.Wireless.Business2.ServicePlanManagements.CommissionTypeDictionary.Other.Identity)
                {
                    this.btnDeleteCommissionType.Enabled = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Repeats the same rule when a cell is activated, since activating a cell can change the
        /// active row without a selection event.
        /// </summary>
        private void dgCommissionTypeMatchingConstraints_AfterCellActivate(object sender, System.EventArgs e)
        {
            this.btnDeleteCommissionType.Enabled = this.GetSelectedCommissionTypeItems().Length != 0;
            foreach (CRTemplate.CommissionTypeSettingRow tmpItem in this.GetSelectedCommissionTypeItems())
            {
                if (tmpItem.CommissionTypeID != MelreVex.Wireless.Business2.ServicePlanManagements.CommissionTypeDictionary.Other.Identity)
                {
                    this.btnDeleteCommissionType.Enabled = false;
                    break;
                }
            }
        }


        /// <summary>
        /// Backing value of IsViewFieldIndexInLetterMode; false until the checkbox changes it.
        /// </summary>
        private bool _isViewFieldIndexInLetterMode = false;
        /// <summary>
        /// Re-entry guard: true while the checkbox handler is pushing its value into the property,
        /// so the property does not write back to the checkbox.
        /// </summary>
        private bool _internalUpdateIsViewFieldIndexInLetterMode = false;

        /// <summary>
        /// Copies the checkbox state into the property under the guard; the finally block clears
        /// the guard even if the change handler throws.
        /// </summary>
        private void viewInputFieldIndexInLetter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._internalUpdateIsViewFieldIndexInLetterMode)
            {
                return;
            }
            
            try
            {
                this._internalUpdateIsViewFieldIndexInLetterMode = true;
                this.IsViewFieldIndexInLetterMode = this.viewInputFieldIndexInLetter.Checked;
            }
            finally
            {
                this._internalUpdateIsViewFieldIndexInLetterMode = false;
            }
        }

        /// <summary>
        /// The setter ignores an assignment of the current value, so
        /// OnIsViewFieldIndexInLetterModeChanged runs only on a real change.
        /// </summary>
        private bool IsViewFieldIndexInLetterMode
        {
            get
            {
                return this._isViewFieldIndexInLetterMode;
            }
            set
            {
                if (this._isViewFieldIndexInLetterMode == value)
                {
                    return;
                }

                this._isViewFieldIndexInLetterMode = value;
                this.OnIsViewFieldIndexInLetterModeChanged();
            }
        }

        /// <summary>
        /// Updates the checkbox only when the change came from code; when it came from the
        /// checkbox, the guard skips this to avoid another CheckedChanged round.
        /// </summary>
        private void OnIsViewFieldIndexInLetterModeChanged()
        {
            if (!this._internalUpdateIsViewFieldIndexInLetterMode)
            {
                this.viewInputFieldIndexInLetter.Checked = this.IsViewFieldIndexInLetterMode;
            }
        }
    }
}
