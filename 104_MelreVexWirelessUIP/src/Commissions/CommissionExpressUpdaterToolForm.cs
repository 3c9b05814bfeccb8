/*
 * A dialog-style form that collects filter criteria and an amount, then asks ServicePlanManager to
 * set, add to or subtract from matching commission records in bulk. The constructor builds the
 * controls and fills the carrier and commission item lists, and the Load handler fills the store
 * selector and checks every store. Choosing a carrier refills the dependent lists: contract term
 * and type, commission type, plan group, plan and plan option, plus the phone list from the
 * commission tool service. On Apply, btnAdd_Click validates the input, GetData turns each control
 * into a value with a Specified flag, and ExpressUpdate runs the update. While it runs, a shared
 * IsUpdating flag blocks a second update, the Close button and form closing. ApplyFilters lets a
 * caller copy an existing commission query's filters into the form.
 */
#region "Using"

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contracts;
using MelreVex.Wireless.Contracts.CommissionTools;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
#endregion

namespace MelreVex.Wireless.UIP.Commissions
{
    /// <summary>
    /// Summary description for CommissionExpressUpdaterToolForm.
    /// </summary>
    public class CommissionExpressUpdaterToolForm :
        ValnoLia.Documents.UI.Core.FormBase
    {

        #region Form Fields

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewContractTerm;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewContractType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewCarrier;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewCommissionItem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewCommissionType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor viewStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor viewEndDate;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor viewMonthlyFeeTo;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor viewMonthlyFeeFrom;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor viewValue;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewServicePlan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewServicePlanGroup;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewServicePlanOption;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private System.Windows.Forms.Panel panelServicePlan;
        private System.Windows.Forms.Panel panelServicePlanOption;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraComboEditor viewOperation;
        private UltraButton btnApply;
        private LocationSelectorControl locationSelectorControl;
        private UltraLabel ultraLabel15;
        private LocationSelectorControl phoneSelectorControl;
        private UltraDateTimeEditor edPaymentDate;
        private UltraLabel lbPaymentDate;
        private RadioButton rbExpectedComm;
        private RadioButton rbReceivedComm;
        private UltraTextEditor edNote;
        private UltraLabel lbNote;
        /// <summary>
        /// Set to true once an update call has returned without throwing and never reset, so a
        /// caller can read IsWasCallUpdate after the form closes to tell whether at least one
        /// update completed.
        /// </summary>
        private bool _isWasCallUpdate;

        #endregion "Form Fields"

        public bool IsWasCallUpdate
        {
            get
            {
                return this._isWasCallUpdate;
            }
        }

        #region Constructors (2)

        /// <summary>
        /// Permission key that IsAccessAllowed passes to the client permission manager together
        /// with the user's default store.
        /// </summary>
        private const string Signature = "M014A001S001F005";

        /// <summary>
        /// Builds the designer controls, takes the icon of the application's main form, then loads
        /// the lists through FirstInitPage; the store and phone selectors are filled later in the
        /// Load handler.
        /// </summary>
        public CommissionExpressUpdaterToolForm()
        {

            this.InitializeComponent();
            Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;

            this.FirstInitPage();
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit Dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommissionExpressUpdaterToolForm));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.viewStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.viewEndDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.viewContractTerm = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.viewContractType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.viewCarrier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.viewMonthlyFeeTo = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.viewMonthlyFeeFrom = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.viewCommissionItem = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.viewCommissionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.btnApply = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.viewValue = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.panelServicePlan = new System.Windows.Forms.Panel();
            this.viewServicePlan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.viewServicePlanGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.panelServicePlanOption = new System.Windows.Forms.Panel();
            this.viewServicePlanOption = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.viewOperation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.edPaymentDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbPaymentDate = new Infragistics.Win.Misc.UltraLabel();
            this.rbExpectedComm = new System.Windows.Forms.RadioButton();
            this.rbReceivedComm = new System.Windows.Forms.RadioButton();
            this.edNote = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbNote = new Infragistics.Win.Misc.UltraLabel();
            this.phoneSelectorControl = new MelreVex.Wireless.UIP.Commissions.LocationSelectorControl();
            this.locationSelectorControl = new MelreVex.Wireless.UIP.Commissions.LocationSelectorControl();
            ((System.ComponentModel.ISupportInitialize)(this.viewStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContractTerm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContractType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCarrier)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewMonthlyFeeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMonthlyFeeFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCommissionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCommissionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewValue)).BeginInit();
            this.panelServicePlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanGroup)).BeginInit();
            this.panelServicePlanOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPaymentDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNote)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 46);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(140, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Start Date:";
            // 
            // viewStartDate
            // 
            this.viewStartDate.Location = new System.Drawing.Point(152, 42);
            this.viewStartDate.Name = "viewStartDate";
            this.viewStartDate.Size = new System.Drawing.Size(86, 21);
            this.viewStartDate.TabIndex = 1;
            this.viewStartDate.Value = null;
            // 
            // viewEndDate
            // 
            this.viewEndDate.Location = new System.Drawing.Point(326, 42);
            this.viewEndDate.Name = "viewEndDate";
            this.viewEndDate.Size = new System.Drawing.Size(88, 21);
            this.viewEndDate.TabIndex = 2;
            this.viewEndDate.Value = null;
            // 
            // ultraLabel2
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Location = new System.Drawing.Point(240, 46);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "End Date:";
            // 
            // viewContractTerm
            // 
            this.viewContractTerm.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewContractTerm.HideSelection = false;
            this.viewContractTerm.Location = new System.Drawing.Point(360, 206);
            this.viewContractTerm.Name = "viewContractTerm";
            this.viewContractTerm.Size = new System.Drawing.Size(76, 21);
            this.viewContractTerm.TabIndex = 7;
            // 
            // ultraLabel5
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel5.Appearance = appearance3;
            this.ultraLabel5.Location = new System.Drawing.Point(276, 210);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "Contract Term:";
            // 
            // viewContractType
            // 
            this.viewContractType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewContractType.HideSelection = false;
            this.viewContractType.Location = new System.Drawing.Point(152, 206);
            this.viewContractType.Name = "viewContractType";
            this.viewContractType.Size = new System.Drawing.Size(116, 21);
            this.viewContractType.TabIndex = 8;
            // 
            // ultraLabel6
            // 
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel6.Appearance = appearance4;
            this.ultraLabel6.Location = new System.Drawing.Point(2, 210);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(149, 14);
            this.ultraLabel6.TabIndex = 10;
            this.ultraLabel6.Text = "Contract Type:";
            // 
            // ultraLabel9
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel9.Appearance = appearance5;
            this.ultraLabel9.Location = new System.Drawing.Point(12, 18);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(140, 14);
            this.ultraLabel9.TabIndex = 16;
            this.ultraLabel9.Text = "Store:";
            // 
            // viewCarrier
            // 
            this.viewCarrier.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.viewCarrier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewCarrier.Location = new System.Drawing.Point(152, 68);
            this.viewCarrier.Name = "viewCarrier";
            this.viewCarrier.Size = new System.Drawing.Size(262, 21);
            this.viewCarrier.TabIndex = 3;
            this.viewCarrier.SelectionChangeCommitted += new System.EventHandler(this.viewCarrier_SelectionChangeCommitted);
            // 
            // ultraLabel11
            // 
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel11.Appearance = appearance6;
            this.ultraLabel11.Location = new System.Drawing.Point(12, 72);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(140, 14);
            this.ultraLabel11.TabIndex = 19;
            this.ultraLabel11.Text = "Carrier:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraLabel10);
            this.groupBox1.Controls.Add(this.viewMonthlyFeeTo);
            this.groupBox1.Controls.Add(this.ultraLabel8);
            this.groupBox1.Controls.Add(this.viewMonthlyFeeFrom);
            this.groupBox1.Location = new System.Drawing.Point(152, 122);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 48);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Monthly fees";
            // 
            // ultraLabel10
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel10.Appearance = appearance7;
            this.ultraLabel10.Location = new System.Drawing.Point(154, 24);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(17, 14);
            this.ultraLabel10.TabIndex = 20;
            this.ultraLabel10.Text = "to:";
            // 
            // viewMonthlyFeeTo
            // 
            this.viewMonthlyFeeTo.Location = new System.Drawing.Point(174, 20);
            this.viewMonthlyFeeTo.MaxValue = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.viewMonthlyFeeTo.MinValue = new decimal(new int[] {
            2000000,
            0,
            0,
            -2147483648});
            this.viewMonthlyFeeTo.Name = "viewMonthlyFeeTo";
            this.viewMonthlyFeeTo.Size = new System.Drawing.Size(106, 21);
            this.viewMonthlyFeeTo.TabIndex = 1;
            // 
            // ultraLabel8
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel8.Appearance = appearance8;
            this.ultraLabel8.Location = new System.Drawing.Point(14, 24);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel8.TabIndex = 16;
            this.ultraLabel8.Text = "from:";
            // 
            // viewMonthlyFeeFrom
            // 
            this.viewMonthlyFeeFrom.Location = new System.Drawing.Point(48, 20);
            this.viewMonthlyFeeFrom.Name = "viewMonthlyFeeFrom";
            this.viewMonthlyFeeFrom.Size = new System.Drawing.Size(106, 21);
            this.viewMonthlyFeeFrom.TabIndex = 0;
            // 
            // viewCommissionItem
            // 
            this.viewCommissionItem.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewCommissionItem.HideSelection = false;
            this.viewCommissionItem.Location = new System.Drawing.Point(152, 180);
            this.viewCommissionItem.Name = "viewCommissionItem";
            this.viewCommissionItem.Size = new System.Drawing.Size(284, 21);
            this.viewCommissionItem.TabIndex = 5;
            this.viewCommissionItem.SelectionChanged += new System.EventHandler(this.viewCommissionItem_SelectionChanged);
            // 
            // ultraLabel3
            // 
            appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance15.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance15;
            this.ultraLabel3.Location = new System.Drawing.Point(2, 182);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(149, 14);
            this.ultraLabel3.TabIndex = 22;
            this.ultraLabel3.Text = "Commission Item:";
            // 
            // viewCommissionType
            // 
            this.viewCommissionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewCommissionType.HideSelection = false;
            this.viewCommissionType.Location = new System.Drawing.Point(126, 329);
            this.viewCommissionType.Name = "viewCommissionType";
            this.viewCommissionType.Size = new System.Drawing.Size(140, 21);
            this.viewCommissionType.TabIndex = 6;
            // 
            // ultraLabel4
            // 
            appearance16.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance16.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel4.Appearance = appearance16;
            this.ultraLabel4.Location = new System.Drawing.Point(1, 333);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(125, 14);
            this.ultraLabel4.TabIndex = 24;
            this.ultraLabel4.Text = "Commission Type:";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.btnApply.Appearance = appearance9;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.Location = new System.Drawing.Point(250, 412);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(94, 24);
            this.btnApply.SupportThemes = false;
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.btnCancel.Appearance = appearance10;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(350, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 24);
            this.btnCancel.SupportThemes = false;
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel14.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel14.Location = new System.Drawing.Point(-2, 396);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(458, 2);
            this.ultraLabel14.TabIndex = 37;
            // 
            // viewValue
            // 
            this.viewValue.Location = new System.Drawing.Point(352, 329);
            this.viewValue.MaskInput = "{currency:-9.2}";
            this.viewValue.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            131072});
            this.viewValue.MinValue = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147352576});
            this.viewValue.Name = "viewValue";
            this.viewValue.Size = new System.Drawing.Size(90, 21);
            this.viewValue.TabIndex = 11;
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel17.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraLabel17.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraLabel17.Location = new System.Drawing.Point(106, 6);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(346, 1);
            this.ultraLabel17.TabIndex = 42;
            // 
            // ultraLabel18
            // 
            appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel18.Appearance = appearance11;
            this.ultraLabel18.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel18.Location = new System.Drawing.Point(28, 0);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel18.TabIndex = 43;
            this.ultraLabel18.Text = "Search Criteria";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraLabel19.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraLabel19.Location = new System.Drawing.Point(0, 6);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(28, 1);
            this.ultraLabel19.TabIndex = 44;
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel21.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraLabel21.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraLabel21.Location = new System.Drawing.Point(-4, 322);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(460, 1);
            this.ultraLabel21.TabIndex = 45;
            // 
            // panelServicePlan
            // 
            this.panelServicePlan.Controls.Add(this.viewServicePlan);
            this.panelServicePlan.Controls.Add(this.ultraLabel12);
            this.panelServicePlan.Controls.Add(this.viewServicePlanGroup);
            this.panelServicePlan.Controls.Add(this.ultraLabel7);
            this.panelServicePlan.Location = new System.Drawing.Point(8, 232);
            this.panelServicePlan.Name = "panelServicePlan";
            this.panelServicePlan.Size = new System.Drawing.Size(436, 62);
            this.panelServicePlan.TabIndex = 10;
            this.panelServicePlan.Paint += new System.Windows.Forms.PaintEventHandler(this.panelServicePlan_Paint);
            // 
            // viewServicePlan
            // 
            this.viewServicePlan.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewServicePlan.HideSelection = false;
            this.viewServicePlan.Location = new System.Drawing.Point(145, 34);
            this.viewServicePlan.Name = "viewServicePlan";
            this.viewServicePlan.Size = new System.Drawing.Size(283, 21);
            this.viewServicePlan.TabIndex = 30;
            // 
            // ultraLabel12
            // 
            appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel12.Appearance = appearance13;
            this.ultraLabel12.Location = new System.Drawing.Point(-7, 38);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(151, 14);
            this.ultraLabel12.TabIndex = 32;
            this.ultraLabel12.Text = "Service Plan:";
            // 
            // viewServicePlanGroup
            // 
            this.viewServicePlanGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewServicePlanGroup.HideSelection = false;
            this.viewServicePlanGroup.Location = new System.Drawing.Point(145, 8);
            this.viewServicePlanGroup.Name = "viewServicePlanGroup";
            this.viewServicePlanGroup.Size = new System.Drawing.Size(283, 21);
            this.viewServicePlanGroup.TabIndex = 29;
            this.viewServicePlanGroup.SelectionChanged += new System.EventHandler(this.viewServicePlanGroup_SelectionChanged);
            // 
            // ultraLabel7
            // 
            appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance14.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel7.Appearance = appearance14;
            this.ultraLabel7.Location = new System.Drawing.Point(-5, 12);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(150, 14);
            this.ultraLabel7.TabIndex = 31;
            this.ultraLabel7.Text = "Service Plan Group:";
            // 
            // panelServicePlanOption
            // 
            this.panelServicePlanOption.Controls.Add(this.viewServicePlanOption);
            this.panelServicePlanOption.Controls.Add(this.ultraLabel13);
            this.panelServicePlanOption.Location = new System.Drawing.Point(-8, 232);
            this.panelServicePlanOption.Name = "panelServicePlanOption";
            this.panelServicePlanOption.Size = new System.Drawing.Size(452, 40);
            this.panelServicePlanOption.TabIndex = 9;
            this.panelServicePlanOption.Visible = false;
            this.panelServicePlanOption.Paint += new System.Windows.Forms.PaintEventHandler(this.panelServicePlanOption_Paint);
            // 
            // viewServicePlanOption
            // 
            this.viewServicePlanOption.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewServicePlanOption.HideSelection = false;
            this.viewServicePlanOption.Location = new System.Drawing.Point(160, 8);
            this.viewServicePlanOption.Name = "viewServicePlanOption";
            this.viewServicePlanOption.Size = new System.Drawing.Size(284, 21);
            this.viewServicePlanOption.TabIndex = 0;
            // 
            // ultraLabel13
            // 
            appearance19.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance19.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel13.Appearance = appearance19;
            this.ultraLabel13.Location = new System.Drawing.Point(9, 14);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(151, 14);
            this.ultraLabel13.TabIndex = 32;
            this.ultraLabel13.Text = "Service Plan Option:";
            // 
            // viewOperation
            // 
            this.viewOperation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.viewOperation.HideSelection = false;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "= (SET)";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "- (SUB)";
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "+ (ADD)";
            this.viewOperation.Items.Add(valueListItem1);
            this.viewOperation.Items.Add(valueListItem2);
            this.viewOperation.Items.Add(valueListItem3);
            this.viewOperation.Location = new System.Drawing.Point(270, 329);
            this.viewOperation.Name = "viewOperation";
            this.viewOperation.Size = new System.Drawing.Size(76, 21);
            this.viewOperation.TabIndex = 46;
            // 
            // ultraLabel15
            // 
            appearance12.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel15.Appearance = appearance12;
            this.ultraLabel15.Location = new System.Drawing.Point(12, 98);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(140, 14);
            this.ultraLabel15.TabIndex = 49;
            this.ultraLabel15.Text = "Phone:";
            // 
            // edPaymentDate
            // 
            this.edPaymentDate.Location = new System.Drawing.Point(126, 356);
            this.edPaymentDate.Name = "edPaymentDate";
            this.edPaymentDate.Size = new System.Drawing.Size(86, 21);
            this.edPaymentDate.TabIndex = 52;
            this.edPaymentDate.Value = null;
            // 
            // lbPaymentDate
            // 
            appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance17.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbPaymentDate.Appearance = appearance17;
            this.lbPaymentDate.Location = new System.Drawing.Point(1, 360);
            this.lbPaymentDate.Name = "lbPaymentDate";
            this.lbPaymentDate.Size = new System.Drawing.Size(125, 14);
            this.lbPaymentDate.TabIndex = 51;
            this.lbPaymentDate.Text = "Payment Date:";
            // 
            // rbExpectedComm
            // 
            this.rbExpectedComm.AutoSize = true;
            this.rbExpectedComm.Checked = true;
            this.rbExpectedComm.Location = new System.Drawing.Point(152, 299);
            this.rbExpectedComm.Name = "rbExpectedComm";
            this.rbExpectedComm.Size = new System.Drawing.Size(133, 17);
            this.rbExpectedComm.TabIndex = 53;
            this.rbExpectedComm.TabStop = true;
            this.rbExpectedComm.Text = "Expected Commissions";
            this.rbExpectedComm.UseVisualStyleBackColor = true;
            this.rbExpectedComm.CheckedChanged += new System.EventHandler(this.rbExpectedComm_CheckedChanged);
            // 
            // rbReceivedComm
            // 
            this.rbReceivedComm.AutoSize = true;
            this.rbReceivedComm.Location = new System.Drawing.Point(296, 300);
            this.rbReceivedComm.Name = "rbReceivedComm";
            this.rbReceivedComm.Size = new System.Drawing.Size(134, 17);
            this.rbReceivedComm.TabIndex = 54;
            this.rbReceivedComm.Text = "Received Commissions";
            this.rbReceivedComm.UseVisualStyleBackColor = true;
            this.rbReceivedComm.CheckedChanged += new System.EventHandler(this.rbReceivedComm_CheckedChanged);
            // 
            // edNote
            // 
            this.edNote.Location = new System.Drawing.Point(270, 357);
            this.edNote.Name = "edNote";
            this.edNote.Size = new System.Drawing.Size(172, 21);
            this.edNote.TabIndex = 55;
            // 
            // lbNote
            // 
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance18.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbNote.Appearance = appearance18;
            this.lbNote.Location = new System.Drawing.Point(232, 360);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(32, 14);
            this.lbNote.TabIndex = 56;
            this.lbNote.Text = "Note";
            // 
            // phoneSelectorControl
            // 
            this.phoneSelectorControl.AllButtonEnable = true;
            this.phoneSelectorControl.AllButtonVisible = false;
            this.phoneSelectorControl.Caption = "Phones";
            this.phoneSelectorControl.DataMember = "";
            this.phoneSelectorControl.DataSource = null;
            this.phoneSelectorControl.EnabledSelectAllButton = true;
            this.phoneSelectorControl.Location = new System.Drawing.Point(152, 93);
            this.phoneSelectorControl.MaxCheckedItems = 0;
            this.phoneSelectorControl.Name = "phoneSelectorControl";
            this.phoneSelectorControl.SelectedRecords = "";
            this.phoneSelectorControl.ShowToolTip = false;
            this.phoneSelectorControl.Size = new System.Drawing.Size(262, 23);
            this.phoneSelectorControl.TabIndex = 50;
            // 
            // locationSelectorControl
            // 
            this.locationSelectorControl.AllButtonEnable = true;
            this.locationSelectorControl.AllButtonVisible = false;
            this.locationSelectorControl.Caption = "Locations";
            this.locationSelectorControl.DataMember = "";
            this.locationSelectorControl.DataSource = null;
            this.locationSelectorControl.EnabledSelectAllButton = true;
            this.locationSelectorControl.Location = new System.Drawing.Point(153, 13);
            this.locationSelectorControl.MaxCheckedItems = 0;
            this.locationSelectorControl.Name = "locationSelectorControl";
            this.locationSelectorControl.SelectedRecords = "";
            this.locationSelectorControl.ShowToolTip = false;
            this.locationSelectorControl.Size = new System.Drawing.Size(261, 23);
            this.locationSelectorControl.TabIndex = 47;
            // 
            // CommissionExpressUpdaterToolForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(450, 453);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.edNote);
            this.Controls.Add(this.rbReceivedComm);
            this.Controls.Add(this.rbExpectedComm);
            this.Controls.Add(this.edPaymentDate);
            this.Controls.Add(this.lbPaymentDate);
            this.Controls.Add(this.phoneSelectorControl);
            this.Controls.Add(this.ultraLabel15);
            this.Controls.Add(this.viewOperation);
            this.Controls.Add(this.panelServicePlanOption);
            this.Controls.Add(this.panelServicePlan);
            this.Controls.Add(this.ultraLabel21);
            this.Controls.Add(this.ultraLabel19);
            this.Controls.Add(this.ultraLabel18);
            this.Controls.Add(this.ultraLabel17);
            this.Controls.Add(this.viewValue);
            this.Controls.Add(this.ultraLabel14);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.viewCommissionType);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.viewCommissionItem);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.viewCarrier);
            this.Controls.Add(this.ultraLabel11);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.locationSelectorControl);
            this.Controls.Add(this.viewContractType);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.viewContractTerm);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.viewEndDate);
            this.Controls.Add(this.viewStartDate);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(456, 392);
            this.Name = "CommissionExpressUpdaterToolForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commission \"Express\" Updater Tool";
            this.Load += new System.EventHandler(this.CommissionExpressUpdaterToolForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CommissionExpressUpdaterToolForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.viewStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContractTerm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContractType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCarrier)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewMonthlyFeeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewMonthlyFeeFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCommissionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCommissionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewValue)).EndInit();
            this.panelServicePlan.ResumeLayout(false);
            this.panelServicePlan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanGroup)).EndInit();
            this.panelServicePlanOption.ResumeLayout(false);
            this.panelServicePlanOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewServicePlanOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPaymentDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNote)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code

        #region init page

        private void FirstInitPage()
        {
            // In the designer, or whenever the form is sited, all list loading and client calls
            // are skipped.
            if (DesignMode || this.Site != null) return;
            UserForms.ApplyDefault(this);

            this.InitForm();
            // The fee editors are cleared so that GetData treats an untouched editor as no fee
            // filter.
            this.viewMonthlyFeeFrom.ValueObject = null;
            this.viewMonthlyFeeTo.ValueObject = null;
            // The form starts in expected-commission layout with today's date in the payment date
            // editor, which stays hidden until received commissions are chosen.
            this.AdjustForm(false);
            this.edPaymentDate.Value = DateTime.Now;
        }
        #endregion

        #region Form's events handlers

        /// <summary>
        /// Static check a caller can make before opening the form; it returns true only when the
        /// permission manager answers Accessible.Allowed for the current user, the user's default
        /// store and Signature.
        /// </summary>
        public static bool IsAccessAllowed()
        {
            int dafault_store = WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE;
            string user_name = WirelessClient.ApplicationClient.Instance.UserName;
            return MelreVex.Wireless.Client.ClientPermissionManager.Instance.IsAccessAllowed(user_name, dafault_store, Signature) == wscommon.Accessible.Allowed;
        }
        /// <summary>
        /// Commission type identity that IsDeposit and AdjustCommisionTypes treat as a deposit;
        /// together with the name below it is used for the Deposit entry added to the type list.
        /// </summary>
        public static int DepositCommissionTypeID = 8;
        public static string DepositCommissionTypeName = "Deposit";
        /// <summary>
        /// Selects the first operation item, "= (SET)" with data value 0, then fills the store
        /// selector with the stores the permission manager allows for the item key and checks all
        /// of them.
        /// </summary>
        private void CommissionExpressUpdaterToolForm_Load(object sender, System.EventArgs e)
        {
            this.viewOperation.SelectedIndex = 0;
            
            this.locationSelectorControl.SetColum(new string[] { "Name" });
            wscommon.UserAccessControl.Location[] locations = WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItem("M014A003");
            foreach (wscommon.UserAccessControl.Location loc in locations)
            {
                ListViewItem item = new ListViewItem( new string[] { loc.NickName });
                // SetStore later casts this Tag with (int), so the boxed value stored here must be
                // an int.
                item.Tag = loc.ID;
                this.locationSelectorControl.Control.Items.Add(item);
            }
            

            // With every store checked, the store check in btnAdd_Click passes until the user
            // unchecks them all.
            this.locationSelectorControl.SelectAll();
            // Sorting is turned off so phones keep the row order of the service result; the two
            // columns match the ID and description strings that SetPhone puts in each item.
            this.phoneSelectorControl.Control.Sorting = System.Windows.Forms.SortOrder.None;
            this.phoneSelectorControl.SetColum(new string[] {"ID", "Name" });

            
        }

        /// <summary>
        /// Fills the carrier combo with active carriers and the item combo with all commission
        /// items, neither with an added All entry, then runs the carrier refill once so every
        /// dependent list has content before a carrier is picked.
        /// </summary>
        private void InitForm()
        {
            CarrierDictionary allCarrierDictionary = new CarrierDictionary();
            UltraComboBoxHelper.FillCombo(viewCarrier, allCarrierDictionary.Carriers.AllActive, ValueListHelper.AdditionalElementType.None);
            
            CommissionItemDictionary commissionItemDictionary = new CommissionItemDictionary();
            UltraComboBoxHelper.FillCombo(viewCommissionItem, commissionItemDictionary, ValueListHelper.AdditionalElementType.None);

            this.OnSelectedCarrierChanged();
            try
            {
                // Any exception from this lookup is written to the log and swallowed, so building
                // the form goes on.
                WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItem("M014A003");
            }
            catch (Exception error)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(error);
            }
            

        }
        #endregion

        #region Carrier handlers
        /// <summary>
        /// True while the carrier combo has no selection; the carrier getters below cast
        /// SelectedItem directly, so callers check this first.
        /// </summary>
        private bool IsCarrierNull
        {
            get
            {
                return UltraComboBoxHelper.HasNotSelectedItem(viewCarrier);
            }
        }
        /// <summary>
        /// SelectedItem is null when nothing is selected, so this getter is only used after
        /// IsCarrierNull returns false.
        /// </summary>
        private Carrier SelectedCarrier
        {
            get
            {
                return (Carrier)viewCarrier.SelectedItem.DataValue;
            }
        }
        /// <summary>
        /// SetCarrier calls OnSelectedCarrierChanged itself after setting the combo from code.
        /// </summary>
        private void viewCarrier_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.OnSelectedCarrierChanged();
        }
        /// <summary>
        /// With no carrier every term from the dictionary is listed, otherwise only the carrier's
        /// active terms; both lists get an All entry, which IsContractTermNull reads as no term
        /// filter.
        /// </summary>
        private void SetContractTerm()
        {
            if (this.IsCarrierNull)
            {
                ContractTermDictionary dictionary = new ContractTermDictionary();
                UltraComboBoxHelper.FillCombo(viewContractTerm, dictionary.Terms, ValueListHelper.AdditionalElementType.All);
            }
            else
            {
                UltraComboBoxHelper.FillCombo(viewContractTerm, this.SelectedCarrier.ContractTerms.ActiveContractTerms, ValueListHelper.AdditionalElementType.All);
            }
        }
        /// <summary>
        /// Same rule as SetContractTerm: dictionary types without a carrier, the carrier's active
        /// types with one, and an All entry in both cases.
        /// </summary>
        private void SetContractType()
        {
            if (this.IsCarrierNull)
            {
                ContractTypeDictionary dictionary = new ContractTypeDictionary();
                UltraComboBoxHelper.FillCombo(viewContractType, dictionary.ContractTypes, ValueListHelper.AdditionalElementType.All);
            }
            else
            {

                UltraComboBoxHelper.FillCombo(viewContractType, this.SelectedCarrier.ContractTypes.ActiveContractTypes, ValueListHelper.AdditionalElementType.All);
            }
        }
        /// <summary>
        /// The equipment rebate item allows only the equipment rebate type. Otherwise, with no
        /// carrier, the dictionary's types plus Other are listed; with a carrier, its active types
        /// plus an Other entry wrapped as a CarrierCommissionType are listed. No All entry is
        /// added, so IsCommissionTypeNull is true only when nothing is selected.
        /// </summary>
        private void SetCommissionType()
        {
            if (!this.IsCommissionItemNull && SelectedCommissionItem.ID == CommissionItemDictionary.EquipmentRebate.ID)
            {
                ArrayList arr = new ArrayList();
                arr.Add(CommissionTypeDictionary.EquipmentRebate);
                UltraComboBoxHelper.FillCombo(viewCommissionType, arr, ValueListHelper.AdditionalElementType.None);
            }
            else
            {                
                if (IsCarrierNull)
                {
                    CommissionTypeDictionary dictionary = new CommissionTypeDictionary();
                    ArrayList arrTypes = new ArrayList(dictionary.CommissionTypes);
                    arrTypes.Add(CommissionTypeDictionary.Other);
                    UltraComboBoxHelper.FillCombo(viewCommissionType, arrTypes, ValueListHelper.AdditionalElementType.None);
                }
                else
                {
                    ArrayList arr = new ArrayList(SelectedCarrier.CommissionTypes.ActiveCommissionTypes);
                    arr.Add(new CarrierCommissionType(SelectedCarrier, CommissionTypeDictionary.Other.Identity, CommissionTypeDictionary.Other.Name, true, true));
                    UltraComboBoxHelper.FillCombo(viewCommissionType, arr, ValueListHelper.AdditionalElementType.None);
                }
            }
        }
        /// <summary>
        /// Lists all plan groups with no carrier or the carrier's groups otherwise, each with an
        /// All entry that IsServicePlanGroupNull reads as no group filter.
        /// </summary>
        private void SetServicePlanGroup()
        {
            if (this.IsCarrierNull)
            {
                UltraComboBoxHelper.FillCombo(viewServicePlanGroup, ServicePlanGroupDictionary.All, ValueListHelper.AdditionalElementType.All);
            }
            else
            {
                UltraComboBoxHelper.FillCombo(viewServicePlanGroup, this.SelectedCarrier.ServicePlanGroups.Groups, ValueListHelper.AdditionalElementType.All);
            }
        }
        /// <summary>
        /// Uses IsAllSelected rather than HasNotSelectedItem because this combo carries an All
        /// entry.
        /// </summary>
        private bool IsServicePlanGroupNull
        {
            get
            {
                return UltraComboBoxHelper.IsAllSelected(viewServicePlanGroup);
            }
        }
        private ServicePlanGroup GetSelectedServicePlanGroup()
        {
            return (ServicePlanGroup)viewServicePlanGroup.SelectedItem.DataValue;
        }
        /// <summary>
        /// Picks the plan source by priority: a specific group's active plans first; with group
        /// All, every active plan if no carrier is chosen, else the plans GetByCarrier returns for
        /// the carrier. Example: carrier chosen and group All gives the GetByCarrier list. It reads
        /// the group combo, so it must run after SetServicePlanGroup.
        /// </summary>
        private void SetServicePlan()
        {
            if (!this.IsServicePlanGroupNull)
            {
                UltraComboBoxHelper.FillCombo(viewServicePlan, this.GetSelectedServicePlanGroup().GroupServicePlans.ServicePlans.AllActive, ValueListHelper.AdditionalElementType.All);
            }
            else if (this.IsCarrierNull)
            {
                UltraComboBoxHelper.FillCombo(viewServicePlan, ServicePlanDictionary.AllActive, ValueListHelper.AdditionalElementType.All);
            }
            else
            {
                UltraComboBoxHelper.FillCombo(viewServicePlan, ServicePlanDictionary.GetByCarrier(this.SelectedCarrier, true), ValueListHelper.AdditionalElementType.All);
            }
        }
        /// <summary>
        /// Lists every plan option with no carrier or the carrier's options otherwise, each with an
        /// All entry.
        /// </summary>
        private void SetServicePlanOption()
        {
            if (IsCarrierNull)
            {
                UltraComboBoxHelper.FillCombo(viewServicePlanOption, ServicePlanOptionDictionary.All, ValueListHelper.AdditionalElementType.All);
            }
            else
            {
                UltraComboBoxHelper.FillCombo(viewServicePlanOption, this.SelectedCarrier.ServicePlanOptions.PlanOptions, ValueListHelper.AdditionalElementType.All);
            }
        }
        /// <summary>
        /// Clears the phone list and selection, then, if a carrier is chosen, asks the commission
        /// tool service for that carrier's products and adds one item per row, with the row ID in
        /// Tag. With no carrier the list stays empty.
        /// </summary>
        private void SetPhone()
        { 
            
            phoneSelectorControl.Control.Items.Clear();
            // Resetting SelectedRecords keeps a phone string from the previous carrier's list from
            // reaching GetData.
            phoneSelectorControl.SelectedRecords = string.Empty;

            // The product list is requested by the identity of the selected carrier. The
            // SelectedItem is cast directly, so this call is made only when a carrier is selected.
            System.Data.DataSet ds = this.IsCarrierNull ? null : (System.Data.DataSet)TransportFacade.CommissionTool.ServiceOperation<UTCDataSetResponse>((o)=>
                                                                                                                                            o.GetProductListByCarrier(((Carrier)this.viewCarrier.SelectedItem.DataValue).Identity)
                                                                                                                                            );
          
            if (ds != null)
            {
                
                // The response has to hold a table named products with ID and ShortDescription
                // columns.
                foreach(DataRow row in ds.Tables["products"].Rows )
                {
                    ListViewItem item = new ListViewItem(new string[] { row["ID"].ToString(), row["ShortDescription"].ToString() });
                    item.Tag = row["ID"];
                    phoneSelectorControl.Control.Items.Add(item);
                }

            }
            // Recomputes the selector caption after the item list changed, the empty case
            // included.
            phoneSelectorControl.CalculateCaption();
        }
        /// <summary>
        /// Refreshes every carrier-dependent list. SetServicePlanGroup runs before SetServicePlan,
        /// which reads the group combo; SetCommissionType also reads the current commission item,
        /// which this method leaves unchanged.
        /// </summary>
        private void OnSelectedCarrierChanged()
        {            
            this.SetContractTerm();
            this.SetContractType();
            this.SetCommissionType();
            this.SetServicePlanGroup();
            this.SetServicePlan();
            this.SetServicePlanOption();
            this.SetPhone();                     
        }
        /// <summary>
        /// Refills only the plan list; the other combos keep their selections.
        /// </summary>
        private void viewServicePlanGroup_SelectionChanged(object sender, EventArgs e)
        {
            this.SetServicePlan();
        }
        #endregion Carrier handlers

        #region Controls gets and sets

        /// <summary>
        /// The item list has no All entry, so this is true only when nothing is selected.
        /// </summary>
        private bool IsCommissionItemNull
        {
            get
            {
                return UltraComboBoxHelper.HasNotSelectedItem(viewCommissionItem);
            }
        }
        private CommissionItem SelectedCommissionItem
        {
            get
            {
                return (CommissionItem)viewCommissionItem.SelectedItem.DataValue;
            }
        }



        private bool IsCommissionTypeNull
        {
            get
            {
                return UltraComboBoxHelper.HasNotSelectedItem(viewCommissionType);
            }
        }
        /// <summary>
        /// The list can hold plain CommissionType objects, from the no-carrier list, the equipment
        /// rebate case or the Deposit entry, or carrier-specific entries, so the value is tested
        /// before the cast; anything that is not a CommissionType is cast to CarrierCommissionType.
        /// </summary>
        private int SelectedCommissionTypeIdentity
        {
            get
            {
                if (viewCommissionType.SelectedItem.DataValue is CommissionType)
                {
                    return ((CommissionType)viewCommissionType.SelectedItem.DataValue).Identity;
                }
                else
                {
                    return ((CarrierCommissionType)viewCommissionType.SelectedItem.DataValue).Identity;
                }
            }
        }

        /// <summary>
        /// True when the All entry is selected, which GetData sends as no term filter.
        /// </summary>
        private bool IsContractTermNull
        {
            get
            {
                return UltraComboBoxHelper.IsAllSelected(viewContractTerm);
            }
        }
        /// <summary>
        /// Dictionary terms are ContractTerm and carrier terms are CarrierContractTerm, matching
        /// the two sources in SetContractTerm.
        /// </summary>
        private int SelectedContractTermIdentity
        {
            get
            {
                if (viewContractTerm.SelectedItem.DataValue is ContractTerm)
                {
                    return ((ContractTerm)viewContractTerm.SelectedItem.DataValue).Identity;
                }
                else
                {
                    return ((CarrierContractTerm)viewContractTerm.SelectedItem.DataValue).Identity;
                }
            }
        }

        private bool IsContractTypeNull
        {
            get
            {
                return UltraComboBoxHelper.IsAllSelected(viewContractType);
            }
        }
        /// <summary>
        /// Same split as the term identity: ContractType from the dictionary, CarrierContractType
        /// from a carrier.
        /// </summary>
        private int SelectedContractTypeIdentity
        {
            get
            {
                if (viewContractType.SelectedItem.DataValue is ContractType)
                {
                    return ((ContractType)viewContractType.SelectedItem.DataValue).Identity;
                }
                else
                {
                    return ((CarrierContractType)viewContractType.SelectedItem.DataValue).Identity;
                }
            }
        }

        private bool IsServicePlanNull
        {
            get
            {
                return UltraComboBoxHelper.IsAllSelected(viewServicePlan);
            }
        }
        private ServicePlan SelectedServicePlan
        {
            get
            {
                return (ServicePlan)viewServicePlan.SelectedItem.DataValue;
            }
        }

        /// <summary>
        /// GetData reads this even while the option panel is hidden, so an option chosen earlier
        /// still goes into the request; the same holds for the plan group and plan while their
        /// panel is hidden.
        /// </summary>
        private bool IsPlanOptionNull
        {
            get
            {
                return UltraComboBoxHelper.IsAllSelected(viewServicePlanOption);
            }
        }
        private ServicePlanOption SelectedServicePlanOption
        {
            get
            {
                return (ServicePlanOption)viewServicePlanOption.SelectedItem.DataValue;
            }
        }

        /// <summary>
        /// The editor starts with a null Value; null or DBNull both count as no start date.
        /// </summary>
        private bool IsStartDateNull
        {
            get
            {
                return this.viewStartDate.Value == null || this.viewStartDate.Value is DBNull;
            }
        }
        /// <summary>
        /// Only meaningful when IsStartDateNull is false, which GetData checks first.
        /// </summary>
        private DateTime SelectedStartDate
        {
            get
            {
                return viewStartDate.DateTime;
            }
        }

        /// <summary>
        /// Same null and DBNull rule as the start date, for the end date editor.
        /// </summary>
        private bool IsEndDataNull
        {
            get
            {
                return this.viewEndDate.Value == null || this.viewEndDate.Value is DBNull;
            }
        }
        private DateTime SelectedEndDate
        {
            get
            {
                return viewEndDate.DateTime;
            }
        }

        /// <summary>
        /// FirstInitPage clears ValueObject, so an editor the user never touched counts as
        /// unspecified.
        /// </summary>
        private bool IsMonthlyFeeFromNull
        {
            get
            {
                return this.viewMonthlyFeeFrom.ValueObject == null;
            }
        }

        private bool IsMonthlyFeeToNull
        {
            get
            {
                return this.viewMonthlyFeeTo.ValueObject == null;
            }
        }

        /// <summary>
        /// Read only after GetData has checked IsMonthlyFeeFromNull.
        /// </summary>
        private decimal SelectedMonthlyFeeFrom
        {
            get
            {
                return this.viewMonthlyFeeFrom.Value;
            }
        }
        private decimal SelectedMonthlyFeeTo
        {
            get
            {
                return this.viewMonthlyFeeTo.Value;
            }
        }

        #endregion

        #region Add handlers
        /// <summary>
        /// Each optional filter follows one pattern: its Specified flag comes from the matching
        /// null or All check, and the ID or value is copied only when the flag is true, so an All
        /// or empty choice leaves the field at its default with the flag false. Stores, phones,
        /// value, payment date, note and the received flag are always copied.
        /// </summary>
        private CommissionExpressUpdateToolData GetData()
        {
            CommissionExpressUpdateToolData data = new CommissionExpressUpdateToolData();

            data.CarrierIDSpecified = !this.IsCarrierNull;
            if (data.CarrierIDSpecified)
            {
                data.CarrierID = this.SelectedCarrier.Identity;
            }

            data.CommissionItemIDSpecified = !this.IsCommissionItemNull;
            if (data.CommissionItemIDSpecified)
            {
                data.CommissionItemID = this.SelectedCommissionItem.ID;
            }

            data.CommissionTypeIDSpecified = !this.IsCommissionTypeNull;
            if (data.CommissionTypeIDSpecified)
            {
                data.CommissionTypeID = this.SelectedCommissionTypeIdentity;
            }

            data.ContractTermIDSpecified = !this.IsContractTermNull;
            if (data.ContractTermIDSpecified)
            {
                data.ContractTermID = this.SelectedContractTermIdentity;
            }

            data.ContractTypeIDSpecified = !this.IsContractTypeNull;
            if (data.ContractTypeIDSpecified)
            {
                data.ContractTypeID = this.SelectedContractTypeIdentity;
            }

            data.EndDateSpecified = !this.IsEndDataNull;
            if (data.EndDateSpecified)
            {
                data.EndDate = this.SelectedEndDate;
            }

            data.StartDateSpecified = !this.IsStartDateNull;
            if (data.StartDateSpecified)
            {
                data.StartDate = this.SelectedStartDate;
            }

            data.MonthlyFeeFromSpecified = !this.IsMonthlyFeeFromNull;
            if (data.MonthlyFeeFromSpecified)
            {
                data.MonthlyFeeFrom = this.SelectedMonthlyFeeFrom;
            }

            data.MonthlyFeeToSpecified = !this.IsMonthlyFeeToNull;
            if (data.MonthlyFeeToSpecified)
            {
                data.MonthlyFeeTo = this.SelectedMonthlyFeeTo;

            }

            data.ServicePlanGroupIDSpecified = !this.IsServicePlanGroupNull;
            if (data.ServicePlanGroupIDSpecified)
            {
                data.ServicePlanGroupID = this.GetSelectedServicePlanGroup().Identity;
            }

            data.ServicePlanIDSpecified = !this.IsServicePlanNull;
            if (data.ServicePlanIDSpecified)
            {
                data.ServicePlanID = this.SelectedServicePlan.Identity;
            }

            data.ServicePlanOptionIDSpecified = !this.IsPlanOptionNull;
            if (data.ServicePlanOptionIDSpecified)
            {
                data.ServicePlanOptionID = this.SelectedServicePlanOption.Identity;
            }

            // Both selectors supply their SelectedRecords string; PhoneNumberSpecified starts true
            // and ExpressUpdate clears it when the phone string is empty.
            data.StoreFilter = this.locationSelectorControl.SelectedRecords;
            data.PhoneNumber = this.phoneSelectorControl.SelectedRecords;
            data.PhoneNumberSpecified = true;
            // Sent as entered; its sign is checked in btnAdd_Click only for expected commissions
            // with the SET operation.
            data.Value = this.viewValue.Value;

            // The cast needs the editor to hold a DateTime; FirstInitPage puts today's date there,
            // and btnAdd_Click rejects a null date when received commissions are chosen.
            data.PaymentDate = (DateTime)edPaymentDate.Value;
            data.PaymentNote = edNote.Text;

            // True sends the update as received (payment) commissions, false as expected ones.
            data.IsPaymentCommission = rbReceivedComm.Checked;
            
            return data;
        }


        /// <summary>
        /// Guarded by the so_isUpdating lock; true only while ExpressUpdate is inside its service
        /// call, and read through IsUpdating to block a second update, the Close button and form
        /// closing.
        /// </summary>
        private bool _isUpdating;
        private object so_isUpdating = new object();
        private bool IsUpdating
        {
            get
            {
                lock (so_isUpdating)
                {
                    return this._isUpdating;
                }
            }
        }
        /// <summary>
        /// Runs one bulk update. It returns at once if an update is already running, then sets the
        /// wait cursor and the flag, calls CommissionExpreessUpdateTool and records that a call
        /// completed. The finally block clears the flag and cursor even when the call throws, and
        /// the exception then leaves before the message box. After success the user sees the
        /// updated record count: No closes the form, Yes keeps it open for another update.
        /// </summary>
        private void ExpressUpdate(CommissionExpressUpdateInputMsg.UpdateOperationType operationType, CommissionExpressUpdateToolData data)
        {
            
            if (this.IsUpdating)
            {
                return;
            }            
            int updatedRecordsCount = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                lock (so_isUpdating)
                {
                    this._isUpdating = true;
                }
                // An empty phone string clears PhoneNumberSpecified, so the request marks the
                // phone filter as not given.
                if (data.PhoneNumber.Length == 0)
                {
                    data.PhoneNumberSpecified = false;
                }
                updatedRecordsCount = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.CommissionExpreessUpdateTool(operationType, data);
                // Reached only when the service call returns; a thrown exception skips it.
                this._isWasCallUpdate = true;
            }
            finally
            {              
                lock (so_isUpdating)
                {
                    this._isUpdating = false;
                }
                
                this.Cursor = Cursors.Default;
            }

            // The resource text is formatted with updatedRecordsCount as its first argument.
            bool result = MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.ExpressUpdateRecordCountIsUpdatesQ), updatedRecordsCount), ResManager.GetString(ResourceMessage.Question), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            if (!result)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Casts the chosen item's data value to UpdateOperationType; the items carry 0 for SET, 2
        /// for SUB and 1 for ADD, so their list order differs from their numeric values.
        /// </summary>
        private CommissionExpressUpdateInputMsg.UpdateOperationType SelectedOpearationType
        {
            get
            {
                return (CommissionExpressUpdateInputMsg.UpdateOperationType)viewOperation.SelectedItem.DataValue;
            }
        }

        /// <summary>
        /// Validates before updating: at least one store must be checked; for expected commissions
        /// with SET (index 0), a deposit value must be zero or negative and any other type's value
        /// zero or positive; for received commissions a payment date is required. Example:
        /// expected, SET, Deposit, value 50 is rejected and value -50 passes; ADD and SUB skip the
        /// sign checks.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!this.locationSelectorControl.IsItemsChecked())
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.NoneStoreSelectedForExpressUpdate), ResManager.DefaultMessageCaption);
                return;
            }

            if(rbExpectedComm.Checked && viewOperation.SelectedIndex == 0 )
            {
                if(IsDeposit() && viewValue.Value > 0)
                {
                    MessageBox.Show("Expected deposit amount is a negative number or zero.");
                    return;
                }

                if (!IsDeposit() && viewValue.Value < 0)
                {
                    MessageBox.Show("Expected commission amount can not be a negative number unless it is a commission on deposit.");
                    return;
                }
            }

            if(rbReceivedComm.Checked && edPaymentDate.Value == null )
            {
                MessageBox.Show("Please enter Payment Date");
                return;
            }


            this.ExpressUpdate(this.SelectedOpearationType, this.GetData()); 
        }
        /// <summary>
        /// Ignored while an update is running; otherwise closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.IsUpdating)
            {
                return;
            }
            this.Close();

        }
        #endregion

        #region Adjust layout

        /// <summary>
        /// Swaps the two panels at the same spot: the plan-option item shows only the option combo,
        /// any other item or no item shows the plan group and plan combos. It then rebuilds the
        /// commission type list for the new item.
        /// </summary>
        private void viewCommissionItem_SelectionChanged(object sender, EventArgs e)
        {
            if (this.IsCommissionItemNull || this.SelectedCommissionItem.ID != CommissionItemDictionary.PlanOptionID)
            {
                this.panelServicePlan.Show();
                this.panelServicePlanOption.Hide();
            }
            else
            {
                this.panelServicePlanOption.Show();
                this.panelServicePlan.Hide();
            }

            this.SetCommissionType();
            // Runs after SetCommissionType because it edits the list just built: Deposit is added
            // only for the service-plan item and removed for any other.
            this.AdjustCommisionTypes(!this.IsCommissionItemNull && this.SelectedCommissionItem.ID == CommissionItemDictionary.ServicePlanID);
        }

        /// <summary>
        /// Only a plain CommissionType can count as a deposit; a CarrierCommissionType gives null
        /// from the as-cast and returns false.
        /// </summary>
        private bool IsDeposit()
        {
            CommissionType type = viewCommissionType.SelectedItem.DataValue as CommissionType;
            
            if (type == null) return false;
            return type.Identity == DepositCommissionTypeID;
        }

        /// <summary>
        /// Looks for the deposit identity in the type list, reading each item as CommissionType or
        /// CarrierCommissionType. For a service-plan item a missing Deposit is appended as a plain
        /// CommissionType; otherwise an existing one is removed. Example: with a carrier, [A, B,
        /// Other] and isServicePlan true becomes [A, B, Other, Deposit]. The first item is then
        /// selected, so any earlier type choice is reset.
        /// </summary>
        private void AdjustCommisionTypes(bool isServicePlan)
        {
            int indexDeposit = -1;
            for (int i = 0; i < viewCommissionType.Items.Count; i++)
            {
                // An item is either a plain CommissionType, such as the one this method adds itself
                // or the list built when no carrier is chosen, or a CarrierCommissionType.
                object typeValue = viewCommissionType.Items[i].DataValue;
                int typeIdentity = typeValue is CommissionType ? ((CommissionType)typeValue).Identity : ((CarrierCommissionType)typeValue).Identity;
                if (typeIdentity == DepositCommissionTypeID)
                {
                    indexDeposit = i;
                    break;
                }
            }

            if (isServicePlan && indexDeposit == -1)
            {
                viewCommissionType.Items.Add(new CommissionType(DepositCommissionTypeID, DepositCommissionTypeName));
            }
            if (!isServicePlan && indexDeposit != -1)
            {                                
                viewCommissionType.Items.RemoveAt(indexDeposit);
            }
            viewCommissionType.SelectedIndex = 0;
            viewCommissionType.RefreshList();
        }
        #endregion Adjust layout

        /// <summary>
        /// Cancels closing while an update is running, so the form stays open until ExpressUpdate
        /// clears the flag.
        /// </summary>
        private void CommissionExpressUpdaterToolForm_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = this.IsUpdating;
        }

        /// <summary>
        /// After a Yes answer, copies filters from a GetCommissionInputMsg into the form, carrier
        /// first because it refills the dependent lists. Unspecified filters call SetAllSelected on
        /// their combo, check every store or clear a date. Monthly fees, plan filters, phones,
        /// value and operation keep their current state.
        /// </summary>
        public void ApplyFilters(GetCommissionInputMsg valueFilters)
        {
            bool result = MessageBox.Show(ResManager.GetString(ResourceMessage.ApplyCurrentDataSetFiltersQ), ResManager.GetString(ResourceMessage.Question), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            if (!result)
            {
                return;
            }
            
            this.SetCarrier(valueFilters.CarrierID, valueFilters.CarrierIDSpecified);
            this.SetContractTerm(valueFilters.ContractTermID, valueFilters.ContractTermIDSpecified);
            this.SetContractType(valueFilters.ContractTypeID, valueFilters.ContractTypeIDSpecified);            
            // The commission item is set before the commission type, because its selection-change
            // handler rebuilds the type list and selects index 0.
            this.SetCommissionItem(valueFilters.ContractItemID, valueFilters.ContractItemIDSpecified);
            this.SetCommissionType(valueFilters.CommissionTypeID, valueFilters.CommissionTypeIDSpecified);
            this.SetStore(valueFilters.StoreID, valueFilters.StoreIDs, valueFilters.StoreIDSpecified);
            this.SetDateFrom(valueFilters.DateFrom, valueFilters.DateFromSpecified);
            this.SetDateTo(valueFilters.DateTo, valueFilters.DateToSpecified);
        }

        /// <summary>
        /// Both branches call OnSelectedCarrierChanged directly so the dependent lists match the
        /// carrier set from code.
        /// </summary>
        private void SetCarrier(int carrierID, bool isSpecified)
        {
            if (!isSpecified)
            {
                UltraComboBoxHelper.SetAllSelected(this.viewCarrier);
                this.OnSelectedCarrierChanged();
                return;
            }
            UltraComboBoxHelper.SetCombo(this.viewCarrier, carrierID, "Identity");
            this.OnSelectedCarrierChanged();
        }
        private void SetContractTerm(int contractTermID, bool isSpecified)
        {
            if (!isSpecified)
            {
                UltraComboBoxHelper.SetAllSelected(this.viewContractTerm);
                return;
            }
            UltraComboBoxHelper.SetCombo(this.viewContractTerm, contractTermID, "Identity");
        }
        private void SetContractType(int contractTypeID, bool isSpecified)
        {
            if (!isSpecified)
            {
                UltraComboBoxHelper.SetAllSelected(this.viewContractType);
                return;
            }
            UltraComboBoxHelper.SetCombo(this.viewContractType, contractTypeID, "Identity");
        }
        private void SetCommissionType(int commissionTypeID, bool isSpecified)
        {
            if (!isSpecified)
            {
                UltraComboBoxHelper.SetAllSelected(this.viewCommissionType);
                return;
            }
            UltraComboBoxHelper.SetCombo(this.viewCommissionType, commissionTypeID, "Identity");
        }
        private void SetCommissionItem(int commissionItemID, bool isSpecified)
        {
            if (!isSpecified)
            {
                UltraComboBoxHelper.SetAllSelected(this.viewCommissionItem);
                return;
            }
            // Commission items are matched by the property name ID, while the other combos pass
            // Identity.
            UltraComboBoxHelper.SetCombo(this.viewCommissionItem, commissionItemID, "ID");
        }
        /// <summary>
        /// Unchecks every store, then checks those whose Tag is in the requested set: the comma
        /// list storeIDs when it is not empty, else the single storeID. Parts that are not integers
        /// and IDs with no matching store are skipped. Example: storeIDs "3,x,7" checks stores 3
        /// and 7; an empty storeIDs with storeID 5 checks store 5.
        /// </summary>
        private void SetStore(int storeID, string storeIDs, bool isSpecified)
        {
            if (!isSpecified)
            {
                locationSelectorControl.SelectAll();
                return;
            }
            locationSelectorControl.UnSelectAll();

            List<int> storeIds = new List<int>();
            if (string.IsNullOrEmpty(storeIDs))
            {
                storeIds.Add(storeID);
            }
            else
            {
                foreach (string s in storeIDs.Split(new char[] { ',' }))
                {
                    int id = 0;
                    if (int.TryParse(s, out id))
                    {
                        storeIds.Add(id);
                    }
                }
            }
            foreach (ListViewItem item in locationSelectorControl.Control.Items)
            {
                if (storeIds.Contains((int)item.Tag))
                {
                    item.Checked = true;
                    // The caption is recalculated after each store that gets checked.
                    locationSelectorControl.CalculateCaption();
                }
            }
        }



        private void SetDateFrom(DateTime date, bool isSpecified)
        {
            SetDataTimeControl(viewStartDate, date, isSpecified);            
        }
        private void SetDateTo(DateTime date, bool isSpecified)
        {
            SetDataTimeControl(viewEndDate, date, isSpecified);
        }

        /// <summary>
        /// An unspecified date sets Value to null, which IsStartDateNull and IsEndDataNull then
        /// read as no date.
        /// </summary>
        private static void SetDataTimeControl(UltraDateTimeEditor dateEditor, DateTime date, bool isSpecified)
        {
            if (!isSpecified)
            {
                dateEditor.Value = null;
                return;
            }
            dateEditor.Value = date;
        }

        /// <summary>
        /// Paint handler wired by the designer; it draws nothing.
        /// </summary>
        private void panelServicePlanOption_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelServicePlan_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Lets focus leave the editor when its mask validation fails.
        /// </summary>
        private void uePhoneNumber_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
        {
            e.RetainFocus = false;
        }

        /// <summary>
        /// Received mode shows the note and payment date and hides the operation combo; expected
        /// mode does the reverse. A hidden operation combo keeps its selection, and btnAdd_Click
        /// still reads it.
        /// </summary>
        private void AdjustForm(bool isReceived)
        {
            this.edNote.Visible = isReceived;
            this.lbNote.Visible = isReceived;
            this.edPaymentDate.Visible = isReceived;
            this.lbPaymentDate.Visible = isReceived;
            this.viewOperation.Visible = !isReceived;
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice flips; each handler acts only
        /// for the button that became checked, so AdjustForm runs once per switch.
        /// </summary>
        private void rbReceivedComm_CheckedChanged(object sender, EventArgs e)
        {
            if (rbReceivedComm.Checked)
            {
                AdjustForm(true);
            }
        }

        /// <summary>
        /// Counterpart of the received handler, switching back to the expected-commission layout.
        /// </summary>
        private void rbExpectedComm_CheckedChanged(object sender, EventArgs e)
        {
            if (rbExpectedComm.Checked)
            {
                AdjustForm(false);
            }
        }

    }
}
