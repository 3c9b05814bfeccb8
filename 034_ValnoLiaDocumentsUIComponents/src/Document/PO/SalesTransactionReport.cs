using System;
using System.ComponentModel;
using System.Windows.Forms;
using WirelessClient;
using wscommon;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
    /// <summary>
    /// Sales Transaction Summary: the sales of a date range, for one store or all of them. The
    /// summary counterpart of SalesTransactionDetailReport, under the same signature; its data
    /// comes from spOLRSalesTransaction and is shown with SalesTransaction.rdlc.
    /// </summary>
    public class SalesTransactionReport : BaseReportViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WW.Controls.DropDownBox cbxStore;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblActivationDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        private System.Windows.Forms.CheckBox cbGroupByStore;

        public SalesTransactionReport(ApplicationClient appClient)
            : base(appClient, "M010A027")
        {
            InitializeComponent();

            MainTable = "spOLRSalesTransaction";
            ReportName = "SalesTransaction.rdlc";
            ReportID = "SalesTransactionReport";
        }

        #region SetDateTime
        private void SetDateTime()
        {
            txtDateFrom.DateTime = DefaultDateFrom;
            txtDateTo.DateTime = DefaultDateTo;
        }
        #endregion

        #region cbGroupByStore_CheckedChanged
        /// <summary>
        /// Grouping by store resets the store choice to the first entry (all stores) and locks it,
        /// as in the detail report.
        /// </summary>
        private void cbGroupByStore_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxStore.SelectedIndex = 0;
            this.cbxStore.Enabled = !this.cbGroupByStore.Checked;
        }
        #endregion

        #region PrepareControls
        protected override void PrepareControls()
        {
            FillStores(cbxStore, true);
            SetDateTime();
        }
        #endregion

        #region CheckControls
        protected override bool CheckControls()
        {
            // On an invalid range both dates go back to their defaults and the report is not run.
            if (!CheckDateRange(txtDateFrom.DateTime, txtDateTo.DateTime))
            {
                SetDateTime();
                return false;
            }

            return true;
        }
        #endregion

        #region FillReport
        protected override void FillReport()
        {
            base.FillReport();

            SetMainParam("pDateFrom", txtDateFrom.DateTime);
            SetMainParam("pDateTo", txtDateTo.DateTime);
            SetMainParam("pStoreName", this.cbxStore.Text);
            // 2 means group by store and 1 means no store grouping, as in the detail report.
            SetMainParam("pGroupByStore", this.cbGroupByStore.Checked ? 2 : 1);

            RequestMessage reqMsg = new RequestMessage("sp_execute", "spOLRSalesTransaction");
            reqMsg.addParameter("pDateFrom", txtDateFrom.DateTime);
            reqMsg.addParameter("pDateTo", txtDateTo.DateTime);
            reqMsg.addParameter("pStoresIDList", GetStoreID(cbxStore));
            reqMsg.addParameter("pTZDiff", this.TZDiff);
            reqMsg.addParameter("pDaylightChanges", this.DaylightChanges);
            reqMsg.addReturnTable(MainTable);

            if (SendRequest(new onResponseFunctionPointer(onSubmitResponse), reqMsg.ToString()))
            {
                // The wait cursor is set only when the request was sent; onSubmitResponse resets it.
                this.Cursor = Cursors.WaitCursor;
            }
        }
        #endregion

        #region Dispose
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
            this.cbxStore = new WW.Controls.DropDownBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblActivationDate = new System.Windows.Forms.Label();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbGroupByStore = new System.Windows.Forms.CheckBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(793, 60);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(793, 60);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.cbxStore);
            this.tpcMain.Controls.Add(this.lblStore);
            this.tpcMain.Controls.Add(this.lblTo);
            this.tpcMain.Controls.Add(this.lblActivationDate);
            this.tpcMain.Controls.Add(this.txtDateTo);
            this.tpcMain.Controls.Add(this.txtDateFrom);
            this.tpcMain.Controls.Add(this.cbGroupByStore);
            this.tpcMain.Size = new System.Drawing.Size(793, 60);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Size = new System.Drawing.Size(797, 614);
            // 
            // egbParameters
            // 
            this.egbParameters.ExpandedSize = new System.Drawing.Size(797, 84);
            this.egbParameters.Size = new System.Drawing.Size(797, 84);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(685, 14);
            // 
            // egbFilter
            // 
            this.egbFilter.Expanded = false;
            this.egbFilter.ExpandedSize = new System.Drawing.Size(289, 698);
            this.egbFilter.Size = new System.Drawing.Size(22, 698);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // lblActivationDate
            // 
            this.lblActivationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblActivationDate.Location = new System.Drawing.Point(5, 16);
            this.lblActivationDate.Name = "lblActivationDate";
            this.lblActivationDate.Size = new System.Drawing.Size(60, 24);
            this.lblActivationDate.TabIndex = 780;
            this.lblActivationDate.Text = "From Date ";
            this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(65, 18);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(84, 21);
            this.txtDateFrom.TabIndex = 781;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(151, 16);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(56, 24);
            this.lblTo.TabIndex = 782;
            this.lblTo.Text = "To Date";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(208, 18);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(84, 21);
            this.txtDateTo.TabIndex = 783;
            // 
            // lblStore
            // 
            this.lblStore.BackColor = System.Drawing.Color.Transparent;
            this.lblStore.Location = new System.Drawing.Point(300, 20);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(33, 16);
            this.lblStore.TabIndex = 784;
            this.lblStore.Text = "Store";
            this.lblStore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxStore
            // 
            this.cbxStore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStore.Location = new System.Drawing.Point(333, 18);
            this.cbxStore.Name = "cbxStore";
            this.cbxStore.SelectedKey = 0;
            this.cbxStore.Size = new System.Drawing.Size(123, 21);
            this.cbxStore.TabIndex = 785;
            // 
            // cbGroupByStore
            // 
            this.cbGroupByStore.BackColor = System.Drawing.Color.Transparent;
            this.cbGroupByStore.Location = new System.Drawing.Point(470, 18);
            this.cbGroupByStore.Name = "cbGroupByStore";
            this.cbGroupByStore.Size = new System.Drawing.Size(110, 20);
            this.cbGroupByStore.TabIndex = 786;
            this.cbGroupByStore.Text = "Group by store";
            this.cbGroupByStore.UseVisualStyleBackColor = false;
            this.cbGroupByStore.CheckedChanged += new System.EventHandler(this.cbGroupByStore_CheckedChanged);
            // 
            // SalesTransactionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 698);
            this.MinimumSize = new System.Drawing.Size(795, 690);
            this.Name = "SalesTransactionReport";
            this.Text = "Sales Transaction Summary";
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
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
