/*
 * Builds a sub-dealer commission pay-out report screen with carrier and store pick lists, a
 * commission month and year, a post-payment month and year, and an Extended switch between two
 * report layouts. PrepareControls lists the active carriers and the stores, selects every entry in
 * both, and sets both periods to the current month and year. FillReport then picks the layout and
 * passes the periods and filters twice: as report parameters and as parameters of a request for
 * the spOLRSubDealerCommissionPayOut table. The reply to that request is handled by
 * onSubmitResponse.
 */
using System;
using System.ComponentModel;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using wscommon;
using WirelessClient;
using ValnoLia.Documents.UI.Components.Document.Control;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.Document.PO {
    public class SubDealerCommissionPayOut : BaseReportViewer {
        private IContainer components;

        private Label label3;
        private Label label1;
        private Label CommMonth;
        private Label label2;
        private Label label4;
        private NumericUpDown edYearPayment;
        private Label label5;
        private Label label6;
        private ComboBox cbxMonthPayment;
        private Label label7;
        private NumericUpDown edYearComm;
        private ComboBox cbxMonthComm;
        private ComboGridControl cmbStores;
        private ComboGridControl cmbCarriers;
        private CheckBox chbExtended;

        /// <summary>
        /// Sub Dealer Commission Pay-Out report
        /// </summary>
        public SubDealerCommissionPayOut(ApplicationClient appClient) : base(appClient, "M014A001S001F008") {
            InitializeComponent();

            // MainTable names both the procedure executed in FillReport and the table the request
            // asks to be returned. The ReportName set here is replaced on every FillReport run.
            MainTable = "spOLRSubDealerCommissionPayOut";
            ReportName = "SubDealerCommissionPayOutRpt.rdlc";
        }

        protected override void PrepareControls() {
            this.FillCarriersMultipleSelection();
            this.FillStoresMultipleSelection();
            this.SetDateTime();
        }

        private void FillCarriersMultipleSelection() {
            this.cmbCarriers.SetColum(new string[] { "NickName" });
            this.cmbCarriers.Control.Sorting = SortOrder.None;

            Carrier[] companyList = ServicePlanManager.Instance.GetCarriers();
            if (companyList != null && companyList.Length > 0) {
                foreach (Carrier company in companyList) {
                    // Inactive carriers are left out. Each item shows the carrier name and keeps
                    // its Identity in Tag.
                    if (company.IsActive) {
                        ListViewItem li = new ListViewItem(new string[] { company.Name });
                        li.Tag = company.Identity;

                        this.cmbCarriers.Control.Items.Add(li);
                    }
                }

                // SelectAll runs only when at least one carrier came back.
                this.cmbCarriers.SelectAll();
            }
        }

        private void FillStoresMultipleSelection() {
            this.FillStores(this.cmbStores, false);
            this.cmbStores.SelectAll();
        }

        private void SetDateTime() {
            // Combo index 0 is January, so the month is shifted down by one. In March, Month 3
            // gives index 2.
            this.cbxMonthComm.SelectedIndex = DateTime.Now.Month - 1;
            this.cbxMonthPayment.SelectedIndex = DateTime.Now.Month - 1;
            this.edYearComm.Value = DateTime.Now.Year;
            this.edYearPayment.Value = DateTime.Now.Year;
        }

        protected override string GetReportName() {
            return "Sub Dealer Commission Pay-Out";
        }

        protected override void FillReport() {
            // The layout is chosen again on every run, so unchecking Extended returns to the
            // default report file.
            this.ReportName = (!this.chbExtended.Checked) ? "SubDealerCommissionPayOutRpt.rdlc" : "SubDealerCommissionPayOut_Extended.rdlc";
            base.FillReport();

            // Adding one restores the month number 1 to 12, so index 2 sends 3 for March.
            this.SetMainParam("pMonthComm", this.cbxMonthComm.SelectedIndex + 1);
            this.SetMainParam("pYearComm", this.edYearComm.Value);
            this.SetMainParam("pMonthPayment", this.cbxMonthPayment.SelectedIndex + 1);
            this.SetMainParam("pYearPayment", this.edYearPayment.Value);

            string carriersList = string.Empty;
            // An empty list is sent when every carrier or no carrier is checked. Only a partial
            // selection narrows the report to SelectedRecords.
            if (!cmbCarriers.IsAllItemsChecked && !cmbCarriers.IsNoneItemsChecked)
                carriersList = this.cmbCarriers.SelectedRecords;

            string storesList = string.Empty;
            if (!cmbStores.IsAllItemsChecked && !cmbStores.IsNoneItemsChecked)
                storesList = this.cmbStores.SelectedRecords;

            this.SetMainParam("pCarriersIDList", carriersList);
            this.SetMainParam("pStoresIDList", storesList);

            RequestMessage reqMsg = new RequestMessage("sp_execute", "spOLRSubDealerCommissionPayOut");
            reqMsg.addParameter("pCarriersIDList", carriersList);
            reqMsg.addParameter("pStoresIDList", storesList);
            // The index is cast to long before one is added, so the request gets a long month
            // number. The year goes as the spinner's decimal Value.
            reqMsg.addParameter("pCommMonth", (long)this.cbxMonthComm.SelectedIndex + 1);
            reqMsg.addParameter("pCommYear", this.edYearComm.Value);
            reqMsg.addParameter("pPaymMonth", (long)this.cbxMonthPayment.SelectedIndex + 1);
            reqMsg.addParameter("pPaymYear", this.edYearPayment.Value);
            reqMsg.addReturnTable(MainTable);

            // The wait cursor is set only when SendRequest returns true. The data arrives later
            // through onSubmitResponse.
            if (this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onSubmitResponse), reqMsg.ToString())) {
                this.Cursor = Cursors.WaitCursor;
            }
        }

        private void repViwer_Load(object sender, EventArgs e) {

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both month lists hold January to December in order, which the index mapping in
        /// SetDateTime and FillReport depends on. The year spinners accept 1900 to 3000 and start
        /// at 1900 until SetDateTime replaces that.
        /// </summary>
        private void InitializeComponent() {
            this.label3 = new System.Windows.Forms.Label();
            this.CommMonth = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edYearComm = new System.Windows.Forms.NumericUpDown();
            this.edYearPayment = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxMonthPayment = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxMonthComm = new System.Windows.Forms.ComboBox();
            this.cmbStores = new ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl();
            this.cmbCarriers = new ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl();
            this.chbExtended = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            this.tpcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edYearComm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edYearPayment)).BeginInit();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(826, 60);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(826, 60);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.chbExtended);
            this.tpcMain.Controls.Add(this.cmbCarriers);
            this.tpcMain.Controls.Add(this.cmbStores);
            this.tpcMain.Controls.Add(this.edYearPayment);
            this.tpcMain.Controls.Add(this.label5);
            this.tpcMain.Controls.Add(this.label6);
            this.tpcMain.Controls.Add(this.cbxMonthPayment);
            this.tpcMain.Controls.Add(this.label7);
            this.tpcMain.Controls.Add(this.edYearComm);
            this.tpcMain.Controls.Add(this.label4);
            this.tpcMain.Controls.Add(this.label2);
            this.tpcMain.Controls.Add(this.cbxMonthComm);
            this.tpcMain.Controls.Add(this.label1);
            this.tpcMain.Controls.Add(this.CommMonth);
            this.tpcMain.Controls.Add(this.label3);
            this.tpcMain.Size = new System.Drawing.Size(826, 60);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Size = new System.Drawing.Size(830, 442);
            this.repViwer.Load += new System.EventHandler(this.repViwer_Load);
            // 
            // egbParameters
            // 
            this.egbParameters.Size = new System.Drawing.Size(830, 84);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(718, 21);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(4, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 18);
            this.label3.TabIndex = 783;
            this.label3.Text = "Location";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // CommMonth
            // 
            this.CommMonth.BackColor = System.Drawing.Color.Transparent;
            this.CommMonth.Location = new System.Drawing.Point(173, 8);
            this.CommMonth.Name = "CommMonth";
            this.CommMonth.Size = new System.Drawing.Size(170, 17);
            this.CommMonth.TabIndex = 784;
            this.CommMonth.Text = "Commission Report Month:";
            this.CommMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(7, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 19);
            this.label1.TabIndex = 785;
            this.label1.Text = "Carrier";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(173, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 18);
            this.label2.TabIndex = 788;
            this.label2.Text = "Month";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(308, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 18);
            this.label4.TabIndex = 789;
            this.label4.Text = "Year";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edYearComm
            // 
            this.edYearComm.Location = new System.Drawing.Point(340, 33);
            this.edYearComm.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.edYearComm.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.edYearComm.Name = "edYearComm";
            this.edYearComm.Size = new System.Drawing.Size(59, 20);
            this.edYearComm.TabIndex = 790;
            this.edYearComm.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // edYearPayment
            // 
            this.edYearPayment.Location = new System.Drawing.Point(572, 33);
            this.edYearPayment.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.edYearPayment.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.edYearPayment.Name = "edYearPayment";
            this.edYearPayment.Size = new System.Drawing.Size(59, 20);
            this.edYearPayment.TabIndex = 792;
            this.edYearPayment.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(540, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 18);
            this.label5.TabIndex = 794;
            this.label5.Text = "Year";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(405, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 18);
            this.label6.TabIndex = 793;
            this.label6.Text = "Month";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxMonthPayment
            // 
            this.cbxMonthPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMonthPayment.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.cbxMonthPayment.Location = new System.Drawing.Point(445, 33);
            this.cbxMonthPayment.Name = "cbxMonthPayment";
            this.cbxMonthPayment.Size = new System.Drawing.Size(90, 21);
            this.cbxMonthPayment.TabIndex = 791;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(405, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(171, 19);
            this.label7.TabIndex = 791;
            this.label7.Text = "Post Payment Month:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxMonthComm
            // 
            this.cbxMonthComm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMonthComm.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.cbxMonthComm.Location = new System.Drawing.Point(213, 33);
            this.cbxMonthComm.Name = "cbxMonthComm";
            this.cbxMonthComm.Size = new System.Drawing.Size(90, 21);
            this.cbxMonthComm.TabIndex = 788;
            // 
            // cmbStores
            // 
            this.cmbStores.AllButtonEnable = true;
            this.cmbStores.AllButtonVisible = false;
            this.cmbStores.BackColor = System.Drawing.SystemColors.Control;
            this.cmbStores.Caption = "Contract Types";
            this.cmbStores.DataMember = "";
            this.cmbStores.DataSource = null;
            this.cmbStores.EnabledSelectAllButton = true;
            this.cmbStores.Location = new System.Drawing.Point(58, 33);
            this.cmbStores.MaxCheckedItems = 0;
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.SelectedRecords = "";
            this.cmbStores.ShowToolTip = false;
            this.cmbStores.Size = new System.Drawing.Size(109, 21);
            this.cmbStores.TabIndex = 787;
            // 
            // cmbCarriers
            // 
            this.cmbCarriers.AllButtonEnable = true;
            this.cmbCarriers.AllButtonVisible = false;
            this.cmbCarriers.BackColor = System.Drawing.SystemColors.Control;
            this.cmbCarriers.Caption = "Contract Types";
            this.cmbCarriers.DataMember = "";
            this.cmbCarriers.DataSource = null;
            this.cmbCarriers.EnabledSelectAllButton = true;
            this.cmbCarriers.Location = new System.Drawing.Point(58, 6);
            this.cmbCarriers.MaxCheckedItems = 0;
            this.cmbCarriers.Name = "cmbCarriers";
            this.cmbCarriers.SelectedRecords = "";
            this.cmbCarriers.ShowToolTip = false;
            this.cmbCarriers.Size = new System.Drawing.Size(109, 21);
            this.cmbCarriers.TabIndex = 786;
            // 
            // chbExtended
            // 
            this.chbExtended.AutoSize = true;
            this.chbExtended.BackColor = System.Drawing.SystemColors.Control;
            this.chbExtended.Location = new System.Drawing.Point(646, 34);
            this.chbExtended.Name = "chbExtended";
            this.chbExtended.Size = new System.Drawing.Size(71, 17);
            this.chbExtended.TabIndex = 795;
            this.chbExtended.Text = "Extended";
            this.chbExtended.UseVisualStyleBackColor = false;
            // 
            // SubDealerCommissionPayOut
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 526);
            this.MinimumSize = new System.Drawing.Size(880, 555);
            this.Name = "SubDealerCommissionPayOut";
            this.Text = "Sub Dealer Commission Pay-Out Report";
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
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edYearComm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edYearPayment)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
