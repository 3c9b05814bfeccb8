/*
 * Builds an activation slip report for one customer line, using a copy of the caller's dataset and
 * plan options fetched from the server. The constructor merges the passed dataset into a fresh one
 * and turns activation and change dates into short-date text. It also rewrites 10-digit phone
 * numbers as "(AAA) BBB-CCCC", blanks any other phone value, and then merges in the client's
 * dataset. When the form loads, it requests the line's plan options. The response handler refills
 * that table from XML, converts its dates and calls FillReport, which binds the tables, ids and
 * localized labels to the viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WirelessClient;
using System.IO;

namespace ValnoLia.Documents.UI.Components.Document.Accounts
{
    public class ActivationSlipReportScreen : BaseReportViewer
    {
        /// <summary>
        /// Holds NO_CUSTOMER only until the constructor stores the id it was given.
        /// </summary>
        private long v_CustomerID = wscommon.ApplicationConstants.NO_CUSTOMER;
        private long v_LineNumber;
        private long v_StoreID;

        public ActivationSlipReportScreen(
            WirelessClient.ApplicationClient applicationClient,
            long p_CustomerID, long p_Linenumber, int p_StoreID, WW.Common.Data.WirelessDataSet dataset) 
            : base(applicationClient, "M008A022")
        {
            InitializeComponent();
            MainTable = "vw_acActivationServicePlanOptions";
            
            ReportID = "ActivationSlipReport";
            
            ReportName = "ActivationSlipReport.rdlc";

            v_CustomerID = p_CustomerID;
            v_LineNumber = p_Linenumber;
            v_StoreID = p_StoreID;
            this.dataset = new WW.Common.Data.WirelessDataSet();
            // With constraints off, merged rows that break keys or relations are not rejected
            // while the tables are filled.
            this.dataset.EnforceConstraints = false;
            WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(this.dataset, dataset);

            foreach (DataRow activationrow in this.dataset.vw_account_activations.Rows)
            {
                // The short-date text follows the current culture, and a null activation date makes
                // DateTime.Parse throw here.
                activationrow["activationDate"] = DateTime.Parse(activationrow["activationDate"].ToString()).ToShortDateString();
                // ChangeDate is optional, so DBNull rows are left as they are.
                if (activationrow["ChangeDate"] != DBNull.Value)
                {
                    activationrow["ChangeDate"] = DateTime.Parse(activationrow["ChangeDate"].ToString()).ToShortDateString();
                }
            }

            if (this.dataset.customers != null && this.dataset.customers.Count > 0)
            {
                // A typed FindBy call returns null when no row has that key, which the test below
                // handles.
                WW.Common.Data.WirelessDataSet.customersRow customersRowAux =
                    this.dataset.customers.FindByCustomerID((int)p_CustomerID);

                // Only exactly 10 characters are reformatted, e.g. 5551234567 becomes (555)
                // 123-4567. An already formatted 14-character value is blanked. If the customer
                // row is missing, nothing is written.
                if (customersRowAux == null || customersRowAux.IsPrimaryPhoneNull() || string.IsNullOrEmpty(customersRowAux.PrimaryPhone) || customersRowAux.PrimaryPhone.Length != 10)
                {
                    if (customersRowAux != null)
                    {
                        customersRowAux.PrimaryPhone = string.Empty;
                    }
                }
                else
                {
                    customersRowAux.PrimaryPhone =
                        "(" + customersRowAux.PrimaryPhone.Substring(0, 3) + ") " +
                        customersRowAux.PrimaryPhone.Substring(3, 3) + "-" +
                        customersRowAux.PrimaryPhone.Substring(6, 4);
                }
            }

            if (this.dataset.vw_account_activations != null)
            {
                foreach (WW.Common.Data.WirelessDataSet.vw_account_activationsRow row_activations in this.dataset.vw_account_activations)
                {
                    // The same 10-character rule applies to each activation row's phone number.
                    if (row_activations.IsphoneNumberNull() || string.IsNullOrEmpty(row_activations.phoneNumber) || row_activations.phoneNumber.Length != 10)
                    {
                        row_activations.phoneNumber = string.Empty;
                    }
                    else
                    {
                        row_activations.phoneNumber = "(" + row_activations.phoneNumber.Substring(0, 3) + ") " +
                                             row_activations.phoneNumber.Substring(3, 3) +
                                             "-" + row_activations.phoneNumber.Substring(6, 4);
                    }
                }
            }

            this.dataset.EnforceConstraints = false;
            // With preserveChanges true, rows edited above keep their current values where the
            // client dataset has the same key.
            this.dataset.Merge(ApplicationClient.dataset, true);
        }

        /// <summary>
        /// Runs only after the plan options have been loaded and their dates converted. The
        /// designer bound "dsMain" to an empty products table, and this call rebinds it.
        /// </summary>
        protected override void FillReport()
        {
            // Clear the dummy source
            dataset.vw_products.Clear();

            // Pass the right data
            SetMainDataSource("dsMain", dataset.vw_acActivationServicePlanOptions);
            SetMainDataSource("customers", dataset.customers);
            SetMainDataSource("stores", dataset.stores);
            SetMainDataSource("vw_account_activations", dataset.vw_account_activations);
            SetMainParam("CustomerID", v_CustomerID);
            SetMainParam("LineNumber", v_LineNumber);
            SetMainParam("StoreID", v_StoreID);

            // When several label rows match, the last one wins. When none match, that parameter is
            // not set here.
            foreach (WW.Common.Data.WirelessDataSet.LocalizationLabelsRow localizationLabelsRow in dataset.LocalizationLabels)
            {
                if (localizationLabelsRow.ReferenceCaption == "State")
                {
                    SetMainParam("lblProvince", localizationLabelsRow.Caption + ":");
                }
                if (localizationLabelsRow.ReferenceCaption == "Zip")
                {
                    SetMainParam("lblPostalCode", localizationLabelsRow.Caption + ":");
                }
            }

            // Forcing change of view
            repViwer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.Normal);
            // Switching to another mode and then back makes each setting change for certain, so
            // the view ends in print layout at full-page zoom.
            repViwer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            repViwer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            repViwer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            repViwer.RefreshReport();
        }

        /// <summary>
        /// Exceptions are only logged and not rethrown, so a failed request leaves the report
        /// unfilled.
        /// </summary>
        private void BeginLoadActivationPlanOptions()
        {
            try
            {
                wscommon.SelectMessage selectRequest =
                    new wscommon.SelectMessage("vw_acActivationServicePlanOptions");
                // The line number is a long, so the filter is digits only, e.g. "LineNumber=42".
                selectRequest.Where = "LineNumber=" + v_LineNumber.ToString();

                SendRequest(new onResponseFunctionPointer(onResponseLoadActivationPlanOptions), selectRequest.ToString());
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Wired to the Load event in InitializeComponent, so the request starts when the form
        /// loads.
        /// </summary>
        private void ProductLabelsScreen_Load(object sender, EventArgs e)
        {
             BeginLoadActivationPlanOptions();
        }

        private void onResponseLoadActivationPlanOptions(String response)
        {
            // This runs before the response is checked, so it happens even when the request
            // failed.
            base.FillReport();
            if (TryResponse(response))
            {
                try
                {
                    var objResponse = wscommon.ResponseMessage.RestoreObject(response);
                    // Clearing first keeps a repeated response from adding duplicate rows.
                    dataset.vw_acActivationServicePlanOptions.Clear();
                    dataset.vw_acActivationServicePlanOptions.DefaultView.Sort = "FullName";

                    using (var productsDataSet = new DataSet())
                    {
                        var stringReader = new StringReader(objResponse.Data);
                        productsDataSet.ReadXml(stringReader);
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(this.dataset, productsDataSet);
                    }

                    foreach (DataRow row in dataset.vw_acActivationServicePlanOptions.Rows)
                    {
                        // A null ActivationDateAbsolute parses as an empty string and throws. The
                        // catch then logs it and FillReport is skipped.
                        row["ActivationDate"] = DateTime.Parse(row["ActivationDateAbsolute"].ToString());
                        if (row["CancelDate"] != DBNull.Value)
                        {
                            // CancelDate is only overwritten when it is already set, and its value
                            // comes from CancelDateAbsolute.
                            row["CancelDate"] = DateTime.Parse(row["CancelDateAbsolute"].ToString());
                        }
                    }

                    FillReport();

                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        #region Component_Designed_Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released before the base viewer disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.vw_productsDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vw_productsDataTableBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // repViwer
            // 
            reportDataSource1.Name = "dsMain";
            reportDataSource1.Value = this.vw_productsDataTableBindingSource;
            this.repViwer.LocalReport.DataSources.Add(reportDataSource1);
            this.repViwer.LocalReport.ReportEmbeddedResource = "ValnoLia.Documents.UI.Components.Document.Products.ProductLabels.rdlc";
            this.repViwer.Size = new System.Drawing.Size(692, 442);
            // 
            // egbParameters
            // 
            this.egbParameters.ExpandedSize = new System.Drawing.Size(692, 84);
            this.egbParameters.Size = new System.Drawing.Size(692, 84);
            this.egbParameters.Visible = false;
            // 
            // btnGetReport
            // 
            this.btnGetReport.Enabled = false;
            // 
            // egbFilter
            // 
            this.egbFilter.Expanded = false;
            this.egbFilter.Size = new System.Drawing.Size(22, 526);
            this.egbFilter.Visible = false;
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // vw_productsDataTableBindingSource
            // 
            this.vw_productsDataTableBindingSource.DataSource = typeof(WW.Common.Data.WirelessDataSet.vw_productsDataTable);
            // 
            // ActivationSlipReportScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 526);
            this.Name = "ProductLabelsScreen";
            this.Text = "Activation Receipt";
            this.Load += new System.EventHandler(ProductLabelsScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
            this.tcToolBar.ResumeLayout(false);
            this.tpcsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
            this.tcAdvToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vw_productsDataTableBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Typed to the products table so the designer-bound "dsMain" source has a schema before
        /// FillReport rebinds it.
        /// </summary>
        private BindingSource vw_productsDataTableBindingSource;

        #endregion
    }
}
