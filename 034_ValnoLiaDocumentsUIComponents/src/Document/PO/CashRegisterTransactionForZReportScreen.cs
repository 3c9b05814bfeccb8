/*
 * Shows a report of cash register transactions for a Z report, filtered either by one batch or by
 * a date range, store and register, always together with a category. On load, and whenever
 * RefillReport is called, FillReport sets the report parameters and sends an "sp_execute" request
 * for the stored procedure. The request asks for the main table and the batch info table, and the
 * reply is handed to onSubmitResponse. Subreports reuse the main report's data sources. A
 * SalesReceipt hyperlink in the report opens that receipt by its ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ValnoLia.Documents.UI.Components.Document.PO {
    public class CashRegisterTransactionForZReportScreen : BaseReportViewer {
        #region Fields
        /// <summary>
        /// The date fields hold only the date part when set through the properties, which strip the
        /// time of day.
        /// </summary>
        DateTime?   dateFrom    = null;
        DateTime? dateTill      = null;
        string      storeID     = null;
        string      registerID  = null;
        /// <summary>
        /// A non-null batch switches FillReport into batch mode, where the date, store and register
        /// filters are ignored.
        /// </summary>
        int?        batchID     = null;
        int         categoryID  = 0;

        #endregion

        #region Constructor

        private IContainer components;

        /// <summary>
        /// Setup shared by both public constructors: designer initialisation first, then the stored
        /// procedure, report file and report ID the base viewer uses.
        /// </summary>
        private CashRegisterTransactionForZReportScreen(WirelessClient.ApplicationClient appClient, int categoryID)
            : base(appClient, "M010A027")
        {
            this.repViwer.LocalReport.EnableHyperlinks = true;

            this.InitializeComponent();

            this.MainTable = "spOLRCashRegisterTransactionForZ_Report";
            this.ReportName = "CashRegisterTransactionForZReport.rdlc";
            this.ReportID = "CashRegisterTransactionForZReport";
            this.CategoryID = categoryID;
        }

        /// <summary>
        /// Date-range mode: BatchID is cleared so that FillReport takes the range branch.
        /// </summary>
        public CashRegisterTransactionForZReportScreen(WirelessClient.ApplicationClient appClient, DateTime? dateFrom, DateTime? dateTill,
                    string storeID, string registerID, int categoryID):
            this(appClient, categoryID)
        {
            this.DateFrom = dateFrom;
            this.DateTill = dateTill;
            this.StoreID = storeID;
            this.RegisterID = registerID;
            this.BatchID = null;
        }

        /// <summary>
        /// Batch mode: the date, store and register filters stay null.
        /// </summary>
        public CashRegisterTransactionForZReportScreen(WirelessClient.ApplicationClient appClient, int batchID, int categoryID)
            : this(appClient, categoryID) 
        {
            this.BatchID = batchID;
        }

        #endregion

        #region Functions

        protected override void FillReport() 
        {
            base.FillReport();
            this.repViwer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            // A batch takes precedence, so for batch 42 the report gets null date, store and
            // register parameters and BatchID 42.
            if (this.BatchID != null)
            {
                SetMainParam("DateFrom", null);
                SetMainParam("DateTill", null);
                SetMainParam("StoreID", null);
                SetMainParam("RegisterID", null);
                SetMainParam("BatchID", this.BatchID);
            } else {
                SetMainParam("DateFrom", this.DateFrom);
                SetMainParam("DateTill", this.DateTill);
                SetMainParam("StoreID", this.StoreID);
                SetMainParam("RegisterID", this.RegisterID);
                SetMainParam("BatchID", null);
            }

            SetMainParam("CategoryID", this.CategoryID);
            SetMainDataSource ("spOLRCashRegister_BatchInfo", this.dataset.spOLRCashRegister_BatchInfo);
            // The request mirrors the report parameters, but the store filter travels under the
            // name "StoresList", and nulls must become DBNull.Value.
            wscommon.RequestMessage request = new wscommon.RequestMessage("sp_execute", "spOLRCashRegisterTransactionForZ_Report");
            if (this.BatchID != null)
            {
                request.addParameter("DateFrom", DBNull.Value);
                request.addParameter("DateTill", DBNull.Value);
                request.addParameter("StoresList", DBNull.Value);
                request.addParameter("RegisterID", DBNull.Value);
                request.addParameter("BatchID", this.BatchID);
            } else {
                if (this.DateFrom == null)
                    request.addParameter("DateFrom", DBNull.Value);
                else
                    request.addParameter("DateFrom", this.DateFrom);

                if (this.DateTill == null)
                    request.addParameter("DateTill", DBNull.Value);
                else
                    request.addParameter("DateTill", this.DateTill);

                if (this.StoreID == null)
                    request.addParameter("StoresList", DBNull.Value);
                else
                    request.addParameter("StoresList", this.StoreID);

                // Unlike the other filters, an empty register ID is also sent as DBNull here. The
                // report parameter set above still receives the empty string unchanged.
                if (this.RegisterID == null || this.RegisterID == "" )
                    request.addParameter("RegisterID", DBNull.Value);
                else
                    request.addParameter("RegisterID", this.RegisterID);

                request.addParameter("BatchID", DBNull.Value);
            }
            // The category is widened to Int64 for the request.
            request.addParameter("CategoryID", Convert.ToInt64(this.CategoryID));
            request.addParameter("TZDiff", TZDiff);
            request.addParameter("DaylightChanges", DaylightChanges);
            request.addParameter("UserName", this.applicationClient.UserName);
            request.addParameter("Signature", this.Signature);

            // Both tables come back in one reply: the main table and the batch info bound as a
            // data source above.
            request.addReturnTable(MainTable);
            request.addReturnTable("spOLRCashRegister_BatchInfo");

            // Old batch info rows are cleared before the request, so rows from an earlier fill do
            // not linger while the new one is pending.
            this.dataset.spOLRCashRegister_BatchInfo.Clear();

            // The wait cursor is shown only when SendRequest reports that the request went out.
            if (SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onSubmitResponse),
                request.ToString()))
                this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Public entry point for callers that change the filter properties and need the data
        /// fetched again.
        /// </summary>
        public void RefillReport() 
        {
            FillReport();
        }

        #endregion

        #region Properties

        public DateTime? DateFrom
        {
            get { return this.dateFrom; }
            set 
            {
                if (value == null)
                {
                    this.dateFrom = null;
                    return;
                }
                // Only the date is kept, so a value at 15:30 is stored as midnight of that same
                // day.
                this.dateFrom = value.Value.Date;
            }
        }

        public DateTime? DateTill 
        {
            get { return this.dateTill; }
            set 
            {
                if (value == null)
                {
                    this.dateTill = null;
                    return;
                }
                this.dateTill = value.Value.Date;
            }
        }

        public string StoreID 
        {
            get { return this.storeID; }
            set { this.storeID = value; }
        }

        public string RegisterID
        {
            get { return this.registerID; }
            set { this.registerID = value; }
        }

        public int? BatchID 
        {
            get { return this.batchID; }
            set { this.batchID = value; }
        }

        public int CategoryID
        {
            get { return this.categoryID; }
            set { this.categoryID = value; }
        }

        #endregion

        #region Events Handler
        /// <summary>
        /// Wired to Load in InitializeComponent, so the first fetch starts when the form loads.
        /// </summary>
        private void CashRegisterZReportScreen_Load(object sender, EventArgs e)
        {
            FillReport();
        }

        #endregion

        #region Hyperlink

        private void repViwer_Hyperlink(object sender, Microsoft.Reporting.WinForms.HyperlinkEventArgs e)
        {
            // Cancelling stops the viewer's own navigation, since the link is handled inside the
            // application.
            e.Cancel = true;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                string url = e.Hyperlink.Replace("http://localhost/Reports/", "");
                int p = url.IndexOf("/");
                string name = url.Substring(0, p);
                string[] parameters = url.Replace(name + "/", "").Split('&');

                #region JumpTo SalesReceipt

                if (name == "SalesReceipt")
                {
                    // Zero means no usable receipt: it stays zero when the key is missing, and
                    // TryParse leaves zero when the value does not parse.
                    int ReceiptID = 0;
                    foreach (string param in parameters)
                    {
                        string[] pair = param.Split('=');
                        if (pair[0] == "ReceiptID")
                            int.TryParse(pair[1], out ReceiptID);
                    }

                    if (ReceiptID != 0)
                        ShowSalesReceipt(ReceiptID);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The cursor is reset here because the error path would otherwise leave the wait
                // cursor showing.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                WorkspaceCore.HandleException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Every data source of the main report, including the main table and the batch info, is
        /// added to each subreport being processed, so subreports bind to the same data.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            foreach(Microsoft.Reporting.WinForms.ReportDataSource datasource in this.repViwer.LocalReport.DataSources)
            {
                e.DataSources.Add(datasource);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal; the base class handles
            // the rest.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(798, 60);
            // 
            // " tcToolBar.TabPageMargins "
            // 
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // " tcToolBar.toolBar "
            // 
            this.tpcsMain.Size = new System.Drawing.Size(798, 60);
            // 
            // " tcToolBar.toolBar.tpMain "
            // 
            this.tpcMain.Size = new System.Drawing.Size(798, 60);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.EnableHyperlinks = true;
            this.repViwer.LocalReport.ReportEmbeddedResource = "ValnoLia.Documents.UI.Components.Document.PO.CashRegisterTransactionForZReport.rdlc";
            this.repViwer.Size = new System.Drawing.Size(802, 586);
            this.repViwer.Hyperlink += new Microsoft.Reporting.WinForms.HyperlinkEventHandler(this.repViwer_Hyperlink);
            // 
            // egbParameters
            // 
            this.egbParameters.ExpandedSize = new System.Drawing.Size(535, 84);
            this.egbParameters.Size = new System.Drawing.Size(802, 84);
            this.egbParameters.Visible = false;
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(690, 21);
            // 
            // egbFilter
            // 
            this.egbFilter.Expanded = false;
            this.egbFilter.ExpandedSize = new System.Drawing.Size(289, 670);
            this.egbFilter.Size = new System.Drawing.Size(22, 670);
            this.egbFilter.Visible = false;
            // 
            // " tcAdvToolBar "
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // " tcFilter "
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // CashRegisterTransactionForZReportScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 670);
            this.MinimumSize = new System.Drawing.Size(630, 700);
            this.Name = "CashRegisterTransactionForZReportScreen";
            this.Text = "Sales Transaction Detail";
            this.Load += new System.EventHandler(this.CashRegisterZReportScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
            this.tcToolBar.ResumeLayout(false);
            this.tpcsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
            this.tcAdvToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
