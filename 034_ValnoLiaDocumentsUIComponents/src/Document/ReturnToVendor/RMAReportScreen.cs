/*
 * Form that renders an embedded RDLC report around one image passed in as bytes, and at run time
 * opens as an MDI child of the application client. On load, PrepareReport wraps the bytes in a
 * one-row RMAImage table, registers that table as a report data source and refreshes the viewer in
 * print layout. A timer tick opens the print dialog. Preparation errors are logged instead of
 * propagating.
 */
using System;
using System.Windows.Forms;
using WirelessClient;
using Microsoft.Reporting.WinForms;
using System.Data;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor
{
    public class RMAReportScreen:WirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Stored before InitializeComponent and read only when the form loads.
        /// </summary>
        private byte[] _image;
        public ReportViewer repViwer;
        
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Its tick handler stops it before printing, so each start opens one print dialog.
        /// </summary>
        private Timer tPrint = new Timer();

             
        public RMAReportScreen(byte[] image)
        {
            _image = image;
            InitializeComponent();

            // MDI parenting and event wiring happen only outside design mode.
            if (!base.DesignMode)
            {
                this.applicationClient = ApplicationClient.Instance;
                this.MdiParent = ApplicationClient.Instance;
                tPrint.Tick +=new EventHandler(tPrintTick);
                repViwer.Print+=new ReportPrintEventHandler(repViwer_Print);
            }
        }

        private void PrepareReport()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // The .rdlc must be embedded under this class's namespace, e.g.
                // "ValnoLia.Documents.UI.Components.Document.ReturnToVendor.RMAReport.rdlc"; moving
                // either breaks the lookup.
                this.repViwer.LocalReport.ReportEmbeddedResource = GetType().Namespace + ".RMAReport.rdlc";

           
                RMAImage dataset = new RMAImage();
                // The byte array becomes the single value of a single row.
                dataset.DataTableImage.Rows.Add(_image);
                // This is skipped if a source named RMAImage already exists, so a repeated load
                // keeps the first table instead of adding a duplicate.
                SetMainDataSource("RMAImage", dataset.Tables[0]);
                

        
                repViwer.LocalReport.ListRenderingExtensions();

                this.repViwer.SetDisplayMode(DisplayMode.PrintLayout);
                this.repViwer.ZoomMode = ZoomMode.PageWidth;
                this.repViwer.LocalReport.Refresh();
                this.repViwer.RefreshReport();
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
            finally
            {
                // Restores the normal cursor whether preparation succeeded or its exception was
                // logged.
                Cursor = Cursors.Default;
            }
            
        }


        /// <summary>
        /// Uses a case-sensitive exact name match over the current data sources and returns false
        /// when there are none.
        /// </summary>
        protected bool DataSourceContains(string pName)
        {
            foreach (ReportDataSource ds in repViwer.LocalReport.DataSources)
            {
                if (ds.Name == pName)
                {
                    return true;
                }
            }

            return false;
        }

        private void SetMainDataSource(string pName, DataTable dataSource)
        {
            if (!DataSourceContains(pName)) //If the datasource does NOT exist
            {
                //Add it
                repViwer.LocalReport.DataSources.Add(new ReportDataSource(pName, dataSource));
            }
        }

        /// <summary>
        /// A null value is sent as an empty string.
        /// </summary>
        protected void SetMainParam(string pName, object Value)
        {
            string reportValue = string.Empty;
            if (Value != null)
                reportValue = Value.ToString();
            repViwer.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter(pName, reportValue));
        }

        private void tPrintTick(object sender, EventArgs e)
        {
            tPrint.Stop();
            repViwer.PrintDialog();
        }
 

        private void repViwer_Print(object sender, ReportPrintEventArgs e)
        {
        }
 
        #region Screen Events

       private void DocumentReport1_Load(object sender, EventArgs e)
        {
            PrepareReport();
        }

        #endregion Screen Events

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        private void InitializeComponent()
        {
            this.repViwer = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal.spOLRCashRegisterZReport_Tax)).BeginInit();
            this.SuspendLayout();
            // 
            // dataset_internal.spOLRCashRegisterZReport_Tax
            // 
            this.dataset_internal.spOLRCashRegisterZReport_Tax.TableName = "spOLRCashRegisterZReport_Tax";
           
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(242, 216);
            this.btnAccept.Size = new System.Drawing.Size(84, 32);
            // 
            // repViwer
            //
            this.repViwer.Dock = DockStyle.Fill;
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Location = new System.Drawing.Point(0, 0);
            this.repViwer.Name = "repViwer";
            this.repViwer.ShowCredentialPrompts = false;
            this.repViwer.ShowDocumentMapButton = false;
            this.repViwer.ShowParameterPrompts = false;
            this.repViwer.ShowPromptAreaButton = false;
            this.repViwer.ShowRefreshButton = false;
            this.repViwer.ShowStopButton = false;
            this.repViwer.Size = new System.Drawing.Size(775, 670);
            this.repViwer.TabIndex = 779;
            this.repViwer.TabStop = false;
           
            // 
            // RMAReportScreen
            //
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 670);
            this.Controls.Add(this.repViwer);
            this.MinimumSize = new System.Drawing.Size(783, 700);
            this.Name = "RMAReportScreen";
            this.Text = "Document Report";
            this.Load += new System.EventHandler(this.DocumentReport1_Load);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.repViwer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal.spOLRCashRegisterZReport_Tax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

    }
}
