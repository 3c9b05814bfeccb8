/*
 * Shows a debit and credit card transaction history report, built from the filters the user picks
 * for dates, store, register, processor, card type and grouping. PrepareControls fills the
 * drop-downs and sets the default dates. GetReport copies the control values into private fields
 * before calling the base. FillReport then reads those fields to set the report's display
 * parameters and to build the stored-procedure request. The reply goes to onSubmitResponse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;
using WirelessClient;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
    public class CreditCardTransactionHistoryReport : BaseReportViewer
    {
        /// <summary>
        /// Snapshot fields: GetReport fills them and FillReport reads them, so the request carries
        /// the values chosen when the report was asked for.
        /// </summary>
        private DateTime pDateFrom;
        private DateTime pDateTo;
        private string pStoreName;
        private string pRegister;
        private string pCreditCardProcessor;
        private string pCreditCardType;
        private int pGroupBy = 0;
        private string pStoresIDList;
        private object pRegisterName;
        private object pCreditCardProcessorName;
        /// <summary>
        /// Kept index-aligned with cbxCreditCardType's items: the code at index i is what gets sent
        /// when combo item i is selected.
        /// </summary>
        List<string> c_CreditCardTypes = new List<string>();
        private string pCreditCardTypeName;
        private double pTZDiff;
        private double pDaylightChanges;
        public CreditCardTransactionHistoryReport(WirelessClient.ApplicationClient appClient)
            : base(appClient, "M010A034")
        {
            InitializeComponent();
            this.MainTable = "spOLRCreditCardTransactionHistory";
            this.ReportName = "CreditCardTransactionHistory.rdlc";
        }

        #region Methods
        #region Private
        /// <summary>
        /// Function to set the Default Date in controls
        /// </summary>
        private void SetDateTime()
        {
            this.txtDateFrom.Value = DefaultDateFrom;
            // Moves the end to the last second of DefaultDateTo's day (that date plus one day,
            // minus one second), so the whole final day is covered.
            this.txtDateTo.Value = DefaultDateTo.Date.AddDays(1).AddSeconds(-1);
        }
        #endregion

        #region Internal
        protected override void PrepareControls()
        {
            FillCards();
            FillStores(this.cbxUserStores, true);
            FillRegisters(this.cbxCashReg, true);
            FillGatewayTypes(this.cbxCreditCardProcessor, true, true);

            // These selections must run after the fills. For the card-type combo, index 0 is the
            // "<All>" entry that FillCards adds.
            this.cbxCreditCardProcessor.SelectedIndex = 0;
            this.cbxCreditCardType.SelectedIndex = 0;
            this.cbxGroupBy.SelectedIndex = 0;

            SetDateTime();
        }
        #endregion

        #region Overrides
        protected override bool CheckControls()
        {
            // If the range check fails, both date editors go back to the defaults and false stops
            // the report from being fetched.
            if (!CheckDateRange(this.txtDateFrom.DateTime, this.txtDateTo.DateTime))
            {
                SetDateTime();
                return false;
            }
            return true;
        }

        private void FillCards()
        {
            this.cbxCreditCardType.Items.AddRange(new object[] { "<All>" });
            // Pairs with "<All>". Each combo item added in this method has a matching list entry
            // added in the same order, which keeps the indexes aligned.
            c_CreditCardTypes.Add("");
            DataView creditcards = new DataView(WirelessClient.ApplicationClient.dataset.sl_CreditCardType);
            // Only active card types get listed.
            creditcards.RowFilter = "IsActive = 1";
            foreach (DataRowView credit in creditcards)
            {
                this.cbxCreditCardType.Items.Add(Convert.ToString(credit["name"]));
                // Rows with id "2" and "4" send fixed codes rather than their display name. Every
                // other row sends its name unchanged.
                switch (Convert.ToString(credit["id"]))
                {
                    case "2":
                        c_CreditCardTypes.Add("MC");
                        break;
                    case "4":
                        c_CreditCardTypes.Add("AMEX");
                        break;
                    default:
                        c_CreditCardTypes.Add(Convert.ToString(credit["name"]));
                        break;
                }
            }

            // Three fixed account entries go at the end of both the combo and the list, in the
            // same order.
            this.cbxCreditCardType.Items.AddRange(new object[] {
            "Chequing",
            "Savings",
            "Other"});

            c_CreditCardTypes.AddRange(new string[]{
            "Chequing",
            "Savings",
            "Other"});
        }

        protected override void GetReport()
        {
            // Reads the controls here because FillReport uses only the fields. The display values
            // are the combo texts, while the request gets IDs and names from the helpers.
            pDateFrom = this.txtDateFrom.DateTime;
            pDateTo = this.txtDateTo.DateTime;
            pStoreName = this.cbxUserStores.Text;
            pRegister = this.cbxCashReg.Text;
            pCreditCardProcessor = this.cbxCreditCardProcessor.Text;
            pCreditCardType = this.cbxCreditCardType.Text;
            pGroupBy = this.cbxGroupBy.SelectedIndex;

            pStoresIDList = GetStoreID(this.cbxUserStores);
            pRegisterName = GetSelectedName(this.cbxCashReg);
            pCreditCardProcessorName = GetSelectedName(this.cbxCreditCardProcessor);
            // Turns the combo index into the code from the parallel list. For example, index 0
            // ("<All>") gives the empty entry. This relies on the list and the combo staying
            // aligned.
            pCreditCardTypeName = c_CreditCardTypes[cbxCreditCardType.SelectedIndex];
            pTZDiff = TZDiff;
            pDaylightChanges = this.DaylightChanges;

            base.GetReport();
        }

        protected override void FillReport()
        {
            base.FillReport();
            // Lets subreports get data: the handler passes along the main report's data sources.
            this.repViwer.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            // Display parameters for the RDLC, taken from the combo texts saved in GetReport.
            this.SetMainParam("pDateFrom", this.pDateFrom);
            this.SetMainParam("pDateTo", this.pDateTo);
            this.SetMainParam("pStoreName", this.pStoreName);
            this.SetMainParam("pRegister", this.pRegister);
            this.SetMainParam("pCreditCardProcessor", this.pCreditCardProcessor);
            this.SetMainParam("pCreditCardType", this.pCreditCardType);

            this.SetMainParam("pGroupBy", this.pGroupBy);

            // Request that runs the stored procedure with the filters and time-zone values, and
            // asks for the result back under MainTable's name.
            wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spOLRCreditCardTransactionHistory");
            message.addParameter("pStoresIDList", pStoresIDList);
            message.addParameter("pDateFrom", pDateFrom);
            message.addParameter("pDateTo", pDateTo);
            message.addParameter("pRegister", pRegisterName);
            message.addParameter("pCreditCardProcessor", pCreditCardProcessorName);
            message.addParameter("pCreditCardType", pCreditCardTypeName);

            // daylight flag
            message.addParameter("pTZDiff", pTZDiff);
            message.addParameter("pDaylightChanges", pDaylightChanges);

            message.addReturnTable(MainTable);

            // Posted with BeginInvoke, so the send runs later on the UI thread. The wait cursor is
            // shown only when SendRequest accepts the request.
            Action action = delegate
            {
                if (this.SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onSubmitResponse), message.ToString()))
                {
                    this.Cursor = Cursors.WaitCursor;
                    return;
                }
            };
            this.BeginInvoke(action);
        }

        /// <summary>
        /// For display the subreport
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // Each subreport gets every data source of the main report, whatever its name.
            foreach (Microsoft.Reporting.WinForms.ReportDataSource datasource in this.repViwer.LocalReport.DataSources)
                e.DataSources.Add(datasource);
        }
        #endregion
        #endregion

        #region auto-generated code
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components before the base class disposes its own resources.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private IContainer components = null;
        private WW.Controls.DropDownBox cbxCashReg;
        private WW.Controls.DropDownBox cbxUserStores;
        private System.Windows.Forms.Label lblCReg;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblActivationDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        private System.Windows.Forms.Label label3;
        private WW.Controls.DropDownBox cbxCreditCardProcessor;
        private WW.Controls.DropDownBox cbxCreditCardType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private WW.Controls.DropDownBox cbxGroupBy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpParamsDebCredCard;

        /// <summary>
        /// Designer layout: the date and store fields sit on tpcMain, and the other filters sit in
        /// the ci panel. cbxCreditCardType has no items at design time; FillCards fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxCashReg = new WW.Controls.DropDownBox();
            this.cbxUserStores = new WW.Controls.DropDownBox();
            this.lblCReg = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblActivationDate = new System.Windows.Forms.Label();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxCreditCardProcessor = new WW.Controls.DropDownBox();
            this.cbxCreditCardType = new WW.Controls.DropDownBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxGroupBy = new WW.Controls.DropDownBox();
            this.grpParamsDebCredCard = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            this.tpcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            this.ci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
            this.grpParamsDebCredCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(565, 47);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(565, 47);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.cbxUserStores);
            this.tpcMain.Controls.Add(this.lblTo);
            this.tpcMain.Controls.Add(this.lblActivationDate);
            this.tpcMain.Controls.Add(this.txtDateTo);
            this.tpcMain.Controls.Add(this.txtDateFrom);
            this.tpcMain.Controls.Add(this.label3);
            this.tpcMain.Size = new System.Drawing.Size(565, 47);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Location = new System.Drawing.Point(0, 71);
            this.repViwer.Size = new System.Drawing.Size(569, 618);
            // 
            // egbParameters
            // 
            this.egbParameters.Size = new System.Drawing.Size(569, 71);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(457, 13);
            // 
            // egbFilter
            // 
            this.egbFilter.Size = new System.Drawing.Size(289, 689);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // ci
            // 
            this.ci.Controls.Add(this.grpParamsDebCredCard);
            this.ci.Controls.Add(this.cbxGroupBy);
            this.ci.Controls.Add(this.label4);
            this.ci.Controls.Add(this.cbxCashReg);
            this.ci.Controls.Add(this.lblCReg);
            // 
            // cbxCashReg
            // 
            this.cbxCashReg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxCashReg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCashReg.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxCashReg.Location = new System.Drawing.Point(121, 32);
            this.cbxCashReg.Name = "cbxCashReg";
            this.cbxCashReg.SelectedKey = 0;
            this.cbxCashReg.Size = new System.Drawing.Size(123, 21);
            this.cbxCashReg.TabIndex = 793;
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserStores.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxUserStores.Location = new System.Drawing.Point(324, 14);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.SelectedKey = 0;
            this.cbxUserStores.Size = new System.Drawing.Size(123, 21);
            this.cbxUserStores.TabIndex = 792;
            // 
            // lblCReg
            // 
            this.lblCReg.BackColor = System.Drawing.Color.Transparent;
            this.lblCReg.Location = new System.Drawing.Point(8, 32);
            this.lblCReg.Name = "lblCReg";
            this.lblCReg.Size = new System.Drawing.Size(120, 16);
            this.lblCReg.TabIndex = 791;
            this.lblCReg.Text = "Cash Register";
            this.lblCReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(144, 13);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 24);
            this.lblTo.TabIndex = 790;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActivationDate
            // 
            this.lblActivationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblActivationDate.Location = new System.Drawing.Point(7, 12);
            this.lblActivationDate.Name = "lblActivationDate";
            this.lblActivationDate.Size = new System.Drawing.Size(32, 24);
            this.lblActivationDate.TabIndex = 789;
            this.lblActivationDate.Text = "From";
            this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(173, 14);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(96, 21);
            this.txtDateTo.TabIndex = 787;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(44, 14);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(96, 21);
            this.txtDateFrom.TabIndex = 786;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(262, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 16);
            this.label3.TabIndex = 788;
            this.label3.Text = "Store";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cbxCreditCardProcessor
            // 
            this.cbxCreditCardProcessor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxCreditCardProcessor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCreditCardProcessor.Items.AddRange(new object[] {
            "<All>",
            "Authorize.Net",
            "USA-e-Pay",
            "X-Charge",
            "External"});
            this.cbxCreditCardProcessor.Location = new System.Drawing.Point(118, 56);
            this.cbxCreditCardProcessor.Name = "cbxCreditCardProcessor";
            this.cbxCreditCardProcessor.SelectedKey = 0;
            this.cbxCreditCardProcessor.Size = new System.Drawing.Size(123, 21);
            this.cbxCreditCardProcessor.TabIndex = 797;
            // 
            // cbxCreditCardType
            // 
            this.cbxCreditCardType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxCreditCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCreditCardType.Location = new System.Drawing.Point(118, 19);
            this.cbxCreditCardType.Name = "cbxCreditCardType";
            this.cbxCreditCardType.SelectedKey = 0;
            this.cbxCreditCardType.Size = new System.Drawing.Size(123, 21);
            this.cbxCreditCardType.TabIndex = 796;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 795;
            this.label1.Text = "Processor";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(5, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 794;
            this.label2.Text = "Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(8, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 798;
            this.label4.Text = "Group by";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxGroupBy
            // 
            this.cbxGroupBy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGroupBy.Items.AddRange(new object[] {
            "None",
            "Store & Register"});
            this.cbxGroupBy.Location = new System.Drawing.Point(121, 153);
            this.cbxGroupBy.Name = "cbxGroupBy";
            this.cbxGroupBy.SelectedKey = 0;
            this.cbxGroupBy.Size = new System.Drawing.Size(123, 21);
            this.cbxGroupBy.TabIndex = 799;
            // 
            // grpParamsDebCredCard
            // 
            this.grpParamsDebCredCard.BackColor = System.Drawing.Color.Transparent;
            this.grpParamsDebCredCard.Controls.Add(this.cbxCreditCardType);
            this.grpParamsDebCredCard.Controls.Add(this.label1);
            this.grpParamsDebCredCard.Controls.Add(this.label2);
            this.grpParamsDebCredCard.Controls.Add(this.cbxCreditCardProcessor);
            this.grpParamsDebCredCard.Location = new System.Drawing.Point(3, 59);
            this.grpParamsDebCredCard.Name = "grpParamsDebCredCard";
            this.grpParamsDebCredCard.Size = new System.Drawing.Size(250, 85);
            this.grpParamsDebCredCard.TabIndex = 800;
            this.grpParamsDebCredCard.TabStop = false;
            this.grpParamsDebCredCard.Text = "Debit / Credit Card";
            // 
            // CreditCardTransactionHistoryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 689);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "CreditCardTransactionHistoryReport";
            this.Text = "Debit / Credit Card Transaction History Report";
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
            this.tcToolBar.ResumeLayout(false);
            this.tpcsMain.ResumeLayout(false);
            this.tpcMain.ResumeLayout(false);
            this.tpcMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
            this.tcAdvToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
            this.ci.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
            this.grpParamsDebCredCard.ResumeLayout(false);
            this.grpParamsDebCredCard.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
