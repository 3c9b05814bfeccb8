/*
 * Shows cash register transactions in a local report for a store, a cash register and a date range
 * that the user picks. The overridden PrepareControls fills the store and register drop-downs and
 * sets the default dates. CheckControls checks the date range before FillReport sets the report
 * parameters and sends a stored-procedure request, whose reply goes to onSubmitResponse. Choosing
 * a store narrows the register list through a row filter on the dataset's register table and
 * resets the register choice.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Microsoft.Reporting.WinForms;
using WirelessClient;
using wscommon;
using System.Collections.Generic;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
    public class CashRegisterTransactionReport : BaseReportViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WW.Controls.DropDownBox cbxCashReg;
        private WW.Controls.DropDownBox cbxUserStores;
        private System.Windows.Forms.Label lblCReg;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblActivationDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        private System.Windows.Forms.Label label3;

        public CashRegisterTransactionReport(ApplicationClient appClient)
          : base(appClient, "M010A003")
        {
            InitializeComponent();

            // The same name is requested as the return table in FillReport.
            MainTable = "spOLRCashRegisterTransaction";
            ReportName = "CashRegisterTransaction.rdlc";
            ReportID = "CashRegisterTransactionHistory";  
          
            egbParameters.Enabled = true;
            ParametersVisible = true;
            ParametersExpanded = true;
        }
        #region SetDateTime
        private void SetDateTime()
        {
            txtDateFrom.DateTime = DefaultDateFrom;
            txtDateTo.DateTime = DefaultDateTo;
        }
        #endregion
        #region GetRowFilter
        /// <summary>
        /// Builds a DataView filter on StoreID, and 0 is always in the list. With key 0 it collects
        /// the first column of every item after the first, so items with IDs 0, 5 and 7 give
        /// "StoreID IN (0, 5, 7)". With key 5 it gives "StoreID IN (0, 5)".
        /// </summary>
        private string GetRowFilter()
        {
            string result;
            if (cbxUserStores.SelectedKey == 0)
            {   //all stores list or empty list
                result = "StoreID IN (0";
                // Starts at 1 to skip the first item, and items that are not DataRowView rows add
                // nothing.
                for (int i = 1; i < cbxUserStores.Items.Count; i++)
                {
                    System.Data.DataRowView rowView = cbxUserStores.Items[i] as System.Data.DataRowView;
                    if (rowView != null)
                    {
                        result += ", " + Convert.ToInt32(rowView.Row.ItemArray[0]).ToString();
                    }
                }
                result += ")";
            }
            else
            {   //specific store
                result = "StoreID IN (0, " + cbxUserStores.SelectedKey.ToString() + ")";
            }
            return result;
        }
        #endregion
        #region cbxStore_SelectedValueChanged
        private void cbxUserStores_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The filter is set first, so the reset choice and the item count below see the
                // narrowed list.
                dataset.sl_RegisterList.DefaultView.RowFilter = GetRowFilter();
                cbxCashReg.SelectedKey = 0;
                // Get Report is enabled only when the register list holds more than its first
                // entry.
                btnGetReport.Enabled = cbxCashReg.Items.Count > 1;
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the filter and button keep whatever state they had
                // reached.
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
        #endregion
        #region PrepareControls
        protected override void PrepareControls()
        {
            FillStores(cbxUserStores, true);
            FillRegisters(cbxCashReg, true);
            SetDateTime();
            egbFilter.Expanded = false;
            egbParameters.Expanded = true;
            ParametersVisible = true;
            ParametersExpanded = true;
        }
        #endregion
        #region checkControls
        protected override bool CheckControls()
        {
            // On a bad range both dates go back to their defaults and false is returned.
            if (!CheckDateRange(txtDateFrom.DateTime, txtDateTo.DateTime))
            {
                SetDateTime();
                return false;
            }

            return true;
        }
        #endregion
        #region Form_Shown
        private void CashRegisterTransactionReport_Shown(object sender, System.EventArgs e)
        {
            ParametersVisible = true;
            ParametersExpanded = true;
        }
        #endregion
        #region FillReport
        protected override void FillReport()
        {
            base.FillReport();

            // Subreports are served from the main report's data sources by the handler below.
            repViwer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            // The report gets the display names of the selections, while the request below sends
            // the store ID list and the register name.
            SetMainParam("pDateFrom", txtDateFrom.DateTime);
            SetMainParam("pDateTo", txtDateTo.DateTime);           
            SetMainParam("pStoreName", GetSelectedName(cbxUserStores));
            SetMainParam("pRegister", GetSelectedName(cbxCashReg));

            //Get data
            RequestMessage loRequestMessage;
            loRequestMessage = new RequestMessage("sp_execute", "spOLRCashRegisterTransaction");
            loRequestMessage.addParameter("pDateFrom", txtDateFrom.DateTime);
            loRequestMessage.addParameter("pDateTo", txtDateTo.DateTime);
            loRequestMessage.addParameter("pStoresIDList", GetStoreID(cbxUserStores));
            loRequestMessage.addParameter("pRegister", GetSelectedName(cbxCashReg));
            
            // The time zone difference and daylight setting travel with the request alongside the
            // date range.
            loRequestMessage.addParameter("pTZDiff", TZDiff);
            loRequestMessage.addParameter("pDaylightChanges", DaylightChanges);

           
            loRequestMessage.addReturnTable(MainTable);

            // The wait cursor is set only when SendRequest reports that the request was sent.
            if (SendRequest(
              new onResponseFunctionPointer(onSubmitResponse),
              loRequestMessage.ToString()))
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Adds every data source of the main local report to each subreport, so subreports read
        /// the same tables as the main report.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            foreach (var ds in repViwer.LocalReport.DataSources)
            {
                e.DataSources.Add(ds);
            }
        }
        #endregion FillReport

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, before the base class
            // cleans up its own resources.
            if (disposing)
                if (components != null) components.Dispose();

            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.tpcMain.Controls.Add(this.cbxCashReg);
            this.tpcMain.Controls.Add(this.cbxUserStores);
            this.tpcMain.Controls.Add(this.lblCReg);
            this.tpcMain.Controls.Add(this.lblTo);
            this.tpcMain.Controls.Add(this.lblActivationDate);
            this.tpcMain.Controls.Add(this.txtDateTo);
            this.tpcMain.Controls.Add(this.txtDateFrom);
            this.tpcMain.Controls.Add(this.label3);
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
            // cbxCashReg
            // 
            this.cbxCashReg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxCashReg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCashReg.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxCashReg.Location = new System.Drawing.Point(282, 18);
            this.cbxCashReg.Name = "cbxCashReg";
            this.cbxCashReg.SelectedKey = 0;
            this.cbxCashReg.Size = new System.Drawing.Size(117, 21);
            this.cbxCashReg.TabIndex = 785;
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserStores.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxUserStores.Location = new System.Drawing.Point(60, 18);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.SelectedKey = 0;
            this.cbxUserStores.Size = new System.Drawing.Size(123, 21);
            this.cbxUserStores.TabIndex = 784;
            this.cbxUserStores.SelectedValueChanged += new System.EventHandler(this.cbxUserStores_SelectedValueChanged);
            // 
            // lblCReg
            // 
            this.lblCReg.BackColor = System.Drawing.Color.Transparent;
            this.lblCReg.Location = new System.Drawing.Point(189, 14);
            this.lblCReg.Name = "lblCReg";
            this.lblCReg.Size = new System.Drawing.Size(84, 31);
            this.lblCReg.TabIndex = 783;
            this.lblCReg.Text = "Cash Register";
            this.lblCReg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(532, 16);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(21, 24);
            this.lblTo.TabIndex = 782;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActivationDate
            // 
            this.lblActivationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblActivationDate.Location = new System.Drawing.Point(401, 16);
            this.lblActivationDate.Name = "lblActivationDate";
            this.lblActivationDate.Size = new System.Drawing.Size(32, 24);
            this.lblActivationDate.TabIndex = 781;
            this.lblActivationDate.Text = "From";
            this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(556, 17);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(84, 21);
            this.txtDateTo.TabIndex = 779;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(438, 18);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(88, 21);
            this.txtDateFrom.TabIndex = 778;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 16);
            this.label3.TabIndex = 780;
            this.label3.Text = "Store";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // CashRegisterTransactionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 698);
            this.MinimumSize = new System.Drawing.Size(795, 690);
            this.Name = "CashRegisterTransactionReport";
            this.Text = "Cash Register Transaction History Report";
            this.Shown += new System.EventHandler(this.CashRegisterTransactionReport_Shown);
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
