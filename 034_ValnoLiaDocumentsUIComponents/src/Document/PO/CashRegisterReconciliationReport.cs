/*
 * A Windows Forms report screen that collects a date range, stores, payment types and two variance
 * filters, sends them to the stored procedure spOLRCashRegisterReconciliation, and shows the
 * result in a local report viewer. It overrides the base viewer's hooks: PrepareControls sets
 * defaults, CheckControls validates the inputs, and FillReport builds and sends the request, whose
 * reply goes to onSubmitResponse. Hyperlinks clicked in the rendered report are caught and parsed
 * into a drill-down report form. Subreports are fed the main report's data sources.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WirelessClient;
using wscommon;
using MelreVex.Wireless.UIP.Locations;
using Infragistics.Win.UltraWinExplorerBar;
using Microsoft.Reporting.WinForms;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Documents;

namespace ValnoLia.Documents.UI.Components.Document.PO
{
    public class CashRegisterReconciliationReport : BaseReportViewer
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblActivationDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDateFrom;
        private System.Windows.Forms.Label lblPaymentType;
        private ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl cbxPaymentTypes;
        private System.Windows.Forms.CheckBox chkOpeningVarNotZero;
        private System.Windows.Forms.CheckBox chkClosingVarNotZero;
        private LocationTreeControl storesTreeMultiSelect1;

        /// <summary>
        /// Hyperlinks must be enabled for repViwer_Hyperlink to receive clicks. MainTable is also
        /// the name of the return table requested in FillReport.
        /// </summary>
        public CashRegisterReconciliationReport(ApplicationClient appClient) : base(appClient, "M010A004")
        {
            InitializeComponent();

            this.repViwer.LocalReport.EnableHyperlinks = true;

            this.MainTable = "spOLRCashRegisterReconciliation";

            this.ReportName = "CashRegisterReconciliation.rdlc";
        }

        /// <summary>
        /// Resets both date editors to the base class defaults. It is used for the initial values
        /// and again after a failed range check.
        /// </summary>
        private void SetDateTime()
        {
            this.txtDateFrom.DateTime = this.DefaultDateFrom;
            this.txtDateTo.DateTime = this.DefaultDateTo;
        }

        #region Prepaid form methods

        /// <summary>
        /// Prepare controls with default values
        /// </summary>
        protected override void PrepareControls()
        {
            FillPaymentTypesMultipleSelection();

            SetDateTime();

            this.chkOpeningVarNotZero.Checked = false;
            this.chkClosingVarNotZero.Checked = false;

            // The store tree takes this form's Signature. The same Signature, IsManager and
            // Splitter values are also set in InitializeComponent.
            this.storesTreeMultiSelect1.Signature = this.Signature;
            this.storesTreeMultiSelect1.IsManager = false;
            this.storesTreeMultiSelect1.Splitter = ",";
            this.storesTreeMultiSelect1.ShowGeographicalSelector = true;
        }

        /// <summary>
        /// Builds the payment-type list from the cached PaymentType table. Each item's Name is its
        /// display text and its Tag is the PaymentTypeID.
        /// </summary>
        private void FillPaymentTypesMultipleSelection()
        {
            cbxPaymentTypes.SetColum(new string[] { "PaymentMedia"});
                
            foreach (DataRow row in ApplicationClient.dataset.PaymentType.Rows)
            {
                int paymentTypeId = Convert.ToInt32(row["PaymentTypeID"]);
                string paymentMedia = string.Empty; 

                // IDs 3 and 7 show their Description and are added without a duplicate check. All
                // other IDs show their PaymentMedia.
                if (paymentTypeId == 3 || paymentTypeId == 7)
                {
                    paymentMedia = Convert.ToString(row["Description"]);
                }
                else
                {
                    paymentMedia = Convert.ToString(row["PaymentMedia"]);

                    // A PaymentMedia text already in the list is blanked, so that row is skipped.
                    // For example, if rows 1 and 2 share one media text, only row 1 is added,
                    // tagged 1.
                    ListViewItem[] listItems = cbxPaymentTypes.Control.Items.Find(paymentMedia, false);

                    if (listItems != null && listItems.GetLength(0) > 0)
                        paymentMedia = string.Empty;
                }

                // Empty text, from a duplicate or a blank column, adds no item.
                if(!string.IsNullOrEmpty(paymentMedia))
                {
                    ListViewItem item = new ListViewItem(new string[] { paymentMedia });

                    item.Name = paymentMedia;
                    item.Tag = paymentTypeId;

                    cbxPaymentTypes.Control.Items.Add(item);
                }
            }

            // Every payment type starts checked.
            cbxPaymentTypes.SelectAll();
        }

        protected override bool CheckControls()
        {
            // With nothing checked, the error is shown and every type is checked again so the next
            // attempt can pass.
            if (cbxPaymentTypes.IsNoneItemsChecked)
            {
                ShowError("Please, select payment type(s)");
                cbxPaymentTypes.SelectAll();
                return false;
            }

            if (!CheckDateRange(this.txtDateFrom.DateTime, this.txtDateTo.DateTime))
            {
                // An invalid range restores the default dates. The error message, if any, comes
                // from CheckDateRange.
                this.SetDateTime();
                return false;
            }

            return true;
        }

        protected override void FillReport()
        {
            // Both selections are read as the strings that the list controls build. The store
            // value goes to the procedure and the store names go to the report.
            string paymentTypeIDs = string.Empty;
            paymentTypeIDs = this.cbxPaymentTypes.SelectedRecords;

            string storeIDSList = string.Empty;
            storeIDSList = this.storesTreeMultiSelect1.SelectedRecords;

            base.FillReport();

            // The handler is attached on every call to FillReport.
            this.repViwer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            // The main params are values that the report itself displays. The request parameters
            // below are what the procedure filters on.
            this.SetMainParam("pDateFrom", this.txtDateFrom.DateTime);
            this.SetMainParam("pDateTo", this.txtDateTo.DateTime);
            this.SetMainParam("pStoreName", this.storesTreeMultiSelect1.SelectedRecordsNames);
            this.SetMainParam("pPaymentTypes", paymentTypeIDs);

            RequestMessage reportRequest = new RequestMessage("sp_execute", "spOLRCashRegisterReconciliation");

            reportRequest.addParameter("pDateFrom", this.txtDateFrom.DateTime);
            reportRequest.addParameter("pDateTo", this.txtDateTo.DateTime);
            reportRequest.addParameter("pStoresIDList", storeIDSList);
            // TZDiff and DaylightChanges come from the base class and are passed unchanged.
            reportRequest.addParameter("pTZDiff", TZDiff);
            reportRequest.addParameter("pDaylightChanges", DaylightChanges);
            reportRequest.addParameter("pPaymentTypes", paymentTypeIDs);
            reportRequest.addParameter("pOpeningVarNotZero", this.chkOpeningVarNotZero.Checked);
            reportRequest.addParameter("pClosingVarNotZero", this.chkClosingVarNotZero.Checked);
            reportRequest.addReturnTable(this.MainTable);

            // The wait cursor is shown only when SendRequest reports that the request was sent.
            if (SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onSubmitResponse), reportRequest.ToString()))
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }

        #endregion

        #region Report event handlers

        /// <summary>
        /// Turns a report hyperlink into a drill-down form instead of navigating to it.
        /// </summary>
        void repViwer_Hyperlink(object sender, HyperlinkEventArgs e)
        {
            // Cancelling stops the viewer's own handling of the link.
            e.Cancel = true;

            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                var url = e.Hyperlink.Replace("http://localhost/Reports/", "");

                // With no slash, index is -1 and Substring throws. The catch below handles it.
                var index = url.IndexOf("/");

                var reportName = url.Substring(0, index);

                var parameters = url.Replace(reportName + "/", "").Split('&');

                BaseReportViewer reportViewerForm = null;

                switch (reportName)
                {
                    case "DenominationCount":
                        
                        var batchIDDenominationCount = 0;

                        foreach (var parameter in parameters)
                        {
                            // Each parameter is split as name=value. A part without "=" throws on
                            // index 1 and lands in the catch.
                            var parameterArray = parameter.Split('=');

                            if (parameterArray[0] == "BatchID")
                            {
                                // A value that does not parse leaves the batch ID at 0.
                                int.TryParse(parameterArray[1], out batchIDDenominationCount);
                            }
                        }

                        reportViewerForm = new CashRegisterDenominationReport(applicationClient, batchIDDenominationCount);

                        break;

                    case "CRTByPayType":

                        var paymentType = RegisterSaleSlip.PAYMENT_TYPES.CASH;

                        var isExternal = false;

                        var batchID = 0;

                        foreach (var parameter in parameters)
                        {
                            var parameterArray = parameter.Split('=');

                            if (parameterArray[0] == "BatchID")
                            {
                                int.TryParse(parameterArray[1], out batchID);
                            }
                            else if (parameterArray[0] == "PaymentType")
                            {
                                // Enum.Parse throws on a name that is not in PAYMENT_TYPES, so no
                                // form opens. Without a PaymentType part, the CASH default is
                                // used.
                                paymentType = (RegisterSaleSlip.PAYMENT_TYPES)Enum.Parse(typeof(RegisterSaleSlip.PAYMENT_TYPES), parameterArray[1]);
                            }
                            else if (parameterArray[0] == "IsExternal")
                            {
                                // Only the exact text "True" marks the batch as external.
                                isExternal = parameterArray[1] == "True";
                            }
                        }

                        reportViewerForm = new CashRegisterTransactionByPayTypeReport(applicationClient, batchID, paymentType, isExternal);

                        break;

                    case "SaleTransDetailsZ":

                        var batchIDReport = 0;

                        var saleTransDetailsZCategory = 0;

                        foreach (var parameter in parameters)
                        {
                            var parameterArray = parameter.Split('=');

                            if (parameterArray[0] == "BatchID")
                            {
                                int.TryParse(parameterArray[1], out batchIDReport);
                            }
                            else if (parameterArray[0] == "CategoryID")
                            {
                                int.TryParse(parameterArray[1], out saleTransDetailsZCategory);
                            }
                        }

                        reportViewerForm = new CashRegisterTransactionForZReportScreen(applicationClient, batchIDReport, saleTransDetailsZCategory);

                        break;
                    // An unknown report name leaves reportViewerForm null, so nothing opens.
                    default:
                        break;
                }

                if (reportViewerForm != null)
                {
                    // Without an MDI parent, the form opens modally. The cursor is reset first
                    // because ShowDialog blocks until the form closes.
                    if (this.MdiParent == null)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        reportViewerForm.MdiParent = null;
                        reportViewerForm.ShowDialog();
                    }
                    else
                    {
                        // Inside an MDI host, the drill-down opens as a sibling child and does not
                        // block.
                        reportViewerForm.MdiParent = this.MdiParent;
                        reportViewerForm.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Hands every data source of the main report to each subreport being processed. Subreports
        /// therefore bind to the same tables returned by the procedure.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            foreach (var datasource in repViwer.LocalReport.DataSources)
            {
                e.DataSources.Add(datasource);
            }
        }

        #endregion

        /// <summary>
        /// After the form is shown, the parameters group is expanded and set to a height of 101
        /// instead of the designer's 95.
        /// </summary>
        private void CashRegisterReconciliationReport_Shown(object sender, EventArgs e)
        {
            this.egbParameters.Expanded = true;
            this.egbParameters.ExpandedSize = new System.Drawing.Size(802, 101);
            this.egbParameters.Size = new System.Drawing.Size(802, 101); 
        }
        
        /// <summary>
        /// Disposes the designer container, when one exists, before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also attaches the Hyperlink and Shown handlers, so removing these
        /// lines disables drill-down and the resize of the parameters group.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTo = new System.Windows.Forms.Label();
            this.lblActivationDate = new System.Windows.Forms.Label();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblPaymentType = new System.Windows.Forms.Label();
            this.cbxPaymentTypes = new ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl();
            this.chkOpeningVarNotZero = new System.Windows.Forms.CheckBox();
            this.chkClosingVarNotZero = new System.Windows.Forms.CheckBox();
            this.storesTreeMultiSelect1 = new MelreVex.Wireless.UIP.Locations.LocationTreeControl();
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
            this.tcToolBar.Size = new System.Drawing.Size(798, 71);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(798, 71);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.storesTreeMultiSelect1);
            this.tpcMain.Controls.Add(this.chkClosingVarNotZero);
            this.tpcMain.Controls.Add(this.chkOpeningVarNotZero);
            this.tpcMain.Controls.Add(this.lblPaymentType);
            this.tpcMain.Controls.Add(this.cbxPaymentTypes);
            this.tpcMain.Controls.Add(this.lblTo);
            this.tpcMain.Controls.Add(this.lblActivationDate);
            this.tpcMain.Controls.Add(this.txtDateTo);
            this.tpcMain.Controls.Add(this.txtDateFrom);
            this.tpcMain.Size = new System.Drawing.Size(798, 71);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.EnableHyperlinks = true;
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Location = new System.Drawing.Point(0, 95);
            this.repViwer.Size = new System.Drawing.Size(802, 575);
            this.repViwer.Hyperlink += new Microsoft.Reporting.WinForms.HyperlinkEventHandler(this.repViwer_Hyperlink);
            // 
            // egbParameters
            // 
            this.egbParameters.ExpandedSize = new System.Drawing.Size(802, 95);
            this.egbParameters.Size = new System.Drawing.Size(802, 95);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(686, 21);
            this.btnGetReport.TabIndex = 7;
            // 
            // egbFilter
            // 
            this.egbFilter.Expanded = false;
            this.egbFilter.ExpandedSize = new System.Drawing.Size(310, 670);
            this.egbFilter.Size = new System.Drawing.Size(22, 670);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(419, 8);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 24);
            this.lblTo.TabIndex = 783;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActivationDate
            // 
            this.lblActivationDate.BackColor = System.Drawing.Color.Transparent;
            this.lblActivationDate.Location = new System.Drawing.Point(241, 8);
            this.lblActivationDate.Name = "lblActivationDate";
            this.lblActivationDate.Size = new System.Drawing.Size(32, 24);
            this.lblActivationDate.TabIndex = 782;
            this.lblActivationDate.Text = "From";
            this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new System.Drawing.Point(449, 9);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(96, 21);
            this.txtDateTo.TabIndex = 3;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new System.Drawing.Point(279, 10);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(96, 21);
            this.txtDateFrom.TabIndex = 2;
            // 
            // lblPaymentType
            // 
            this.lblPaymentType.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentType.Location = new System.Drawing.Point(4, 45);
            this.lblPaymentType.Name = "lblPaymentType";
            this.lblPaymentType.Size = new System.Drawing.Size(84, 16);
            this.lblPaymentType.TabIndex = 785;
            this.lblPaymentType.Text = "Payment Type";
            this.lblPaymentType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cbxPaymentTypes
            // 
            this.cbxPaymentTypes.AllButtonEnable = true;
            this.cbxPaymentTypes.AllButtonVisible = false;
            this.cbxPaymentTypes.BackColor = System.Drawing.SystemColors.Control;
            this.cbxPaymentTypes.Caption = "";
            this.cbxPaymentTypes.DataMember = "";
            this.cbxPaymentTypes.DataSource = null;
            this.cbxPaymentTypes.EnabledSelectAllButton = true;
            this.cbxPaymentTypes.Location = new System.Drawing.Point(90, 44);
            this.cbxPaymentTypes.MaxCheckedItems = 0;
            this.cbxPaymentTypes.Name = "cbxPaymentTypes";
            this.cbxPaymentTypes.SelectedRecords = "";
            this.cbxPaymentTypes.ShowToolTip = false;
            this.cbxPaymentTypes.Size = new System.Drawing.Size(125, 21);
            this.cbxPaymentTypes.TabIndex = 4;
            // 
            // chkOpeningVarNotZero
            // 
            this.chkOpeningVarNotZero.AutoSize = true;
            this.chkOpeningVarNotZero.BackColor = System.Drawing.Color.Transparent;
            this.chkOpeningVarNotZero.Location = new System.Drawing.Point(244, 47);
            this.chkOpeningVarNotZero.Name = "chkOpeningVarNotZero";
            this.chkOpeningVarNotZero.Size = new System.Drawing.Size(161, 17);
            this.chkOpeningVarNotZero.TabIndex = 5;
            this.chkOpeningVarNotZero.Text = "Opening variance is not zero";
            this.chkOpeningVarNotZero.UseVisualStyleBackColor = false;
            // 
            // chkClosingVarNotZero
            // 
            this.chkClosingVarNotZero.AutoSize = true;
            this.chkClosingVarNotZero.BackColor = System.Drawing.Color.Transparent;
            this.chkClosingVarNotZero.Location = new System.Drawing.Point(422, 47);
            this.chkClosingVarNotZero.Name = "chkClosingVarNotZero";
            this.chkClosingVarNotZero.Size = new System.Drawing.Size(155, 17);
            this.chkClosingVarNotZero.TabIndex = 6;
            this.chkClosingVarNotZero.Text = "Closing variance is not zero";
            this.chkClosingVarNotZero.UseVisualStyleBackColor = false;
            // 
            // storesTreeMultiSelect1
            // 
            this.storesTreeMultiSelect1.BackColor = System.Drawing.Color.Transparent;
            this.storesTreeMultiSelect1.Caption = "&Store";
            this.storesTreeMultiSelect1.IsManager = false;
            this.storesTreeMultiSelect1.Location = new System.Drawing.Point(13, 11);
            this.storesTreeMultiSelect1.Name = "storesTreeMultiSelect1";
            this.storesTreeMultiSelect1.SelectedRecords = "";
            this.storesTreeMultiSelect1.Signature = this.Signature;
            this.storesTreeMultiSelect1.Size = new System.Drawing.Size(202, 21);
            this.storesTreeMultiSelect1.Splitter = ",";
            this.storesTreeMultiSelect1.StoreFilter = "";
            this.storesTreeMultiSelect1.TabIndex = 786;
            // 
            // CashRegisterReconciliationReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 670);
            this.MinimumSize = new System.Drawing.Size(630, 700);
            this.Name = "CashRegisterReconciliationReport";
            this.ShowInTaskbar = false;
            this.Text = "Cash Register Reconciliation Report";
            this.Shown += new System.EventHandler(this.CashRegisterReconciliationReport_Shown);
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
    }
}
