/*
 * Loads one sale or payment receipt from the server and shows it in the report viewer, and can
 * also print it on its own. When the form loads with a nonzero ReceiptID, FillReport resets the
 * per-fill state and sends an asynchronous stored-procedure request. The onGetReportData callback
 * reads the returned XML tables, merges them into the shared dataset and calls DisplayReport.
 * DisplayReport normalizes rows, picks the report template, works out the EMV, signature and
 * decline values, then binds parameters and data sources and refreshes the viewer. When rendering
 * completes, the screen raises OnRenderingComplete and, in print-only mode, opens the print dialog
 * once, which the printed flag enforces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Reporting.WinForms;

using Newtonsoft.Json;

using wireless.contract.security;
using wscommon;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;

using WW.Common.Data;

namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    public partial class SalesReceiptReportScreen : BaseReportViewer
    {
        /// <summary>
        /// Signature handed to the base viewer by every constructor except the one that takes an
        /// explicit signature.
        /// </summary>
        private const string cnstSign = "M010A020S001F002";
        private int storeID;
        private long receiptID;
        /// <summary>
        /// When true, repViwer_RenderingComplete calls PrintReport after a render until printed
        /// becomes true.
        /// </summary>
        private bool printOnly;
        /// <summary>
        /// Set by PrintReport after the print dialog returns. It stops further automatic printing
        /// and keeps DisplayReport from resetting the display and zoom mode after a print.
        /// </summary>
        private bool printed;
        /// <summary>
        /// Counts ReportError events since the last FillReport, so each fill gets exactly one
        /// silent refresh retry before errors are logged.
        /// </summary>
        private int renderingCounter;
        private IList<Stream> m_streams;
        private XmlDocument rptDocument;
        private string reportGUID;
        private string reportDataResponse;
        /// <summary>
        /// True when vw_EPinsSold has any rows after DisplayReport has processed them. It is passed
        /// to the report as parEPins.
        /// </summary>
        private bool bEPins;
        /// <summary>
        /// True when any item row has ProductType 'ACT'. It decides whether the "Activation
        /// Receipts Only" disclaimer and signature options apply.
        /// </summary>
        private bool bActivations;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Raised after every completed render of the viewer, before any automatic print.
        /// </summary>
        public event EventHandler OnRenderingComplete;
        /// <summary>
        /// Signature-line mode copied from Config.RECEIPT_DISCLAIMER_SIGNATURE in the sales branch
        /// of DisplayReport, then compared with "Always" and "Activation Receipts Only". It stays
        /// empty for payment receipts, so SignatureAndDate is then "False".
        /// </summary>
        string vSign = "";
        /// <summary>
        /// Base constructor that the store/receipt constructors chain to. It sets the default
        /// SalesReceipt template and hooks the error handler, and it leaves the store and receipt
        /// IDs at zero, which the Load handler treats as "show the existing dataset".
        /// </summary>
        public SalesReceiptReportScreen(WirelessClient.ApplicationClient applicationClient)
            : base(applicationClient, cnstSign)
        {
            InitializeComponent();
            AutoTabOrder = false;
            FilterVisible = false;
            ParametersVisible = false;

            this.ReportName = "SalesReceipt.rdlc";
            this.ReportID = "SalesReceipt";
            repViwer.ReportError += new ReportErrorEventHandler(repViwer_ReportError);
        }
        /// <summary>
        /// The first report error after a fill refreshes the local report and the viewer and marks
        /// the error handled, so the user sees no error. Example: first error gives counter 1, so
        /// the report is retried; a second error gives counter 2, so the exception is logged and
        /// left unhandled for the viewer to display.
        /// </summary>
        private void repViwer_ReportError(object sender, Microsoft.Reporting.WinForms.ReportErrorEventArgs e)
        {
            this.renderingCounter++;
            if (this.renderingCounter < 2)
            {
                repViwer.LocalReport.Refresh();
                repViwer.RefreshReport();
                e.Handled = true;

            }
            else
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(e.Exception);
            }
        }
        /// <summary>
        /// Accepts a dataset that is already filled. If ReceiptID is also 0, the Load handler calls
        /// DisplayReport on this dataset directly without a server round trip, so it must already
        /// hold at least one vw_SalesReceiptsHeader row.
        /// </summary>
        public SalesReceiptReportScreen(WirelessClient.ApplicationClient applicationClient, int StoreID, Int64 ReceiptID, WirelessDataSet ds)
            : this(applicationClient, StoreID, ReceiptID)
        {
            this.dataset = ds;
        }
        public SalesReceiptReportScreen(WirelessClient.ApplicationClient applicationClient, int StoreID, Int64 ReceiptID)
            : this(applicationClient)
        {
            this.storeID = StoreID;
            this.receiptID = ReceiptID;
        }
        public SalesReceiptReportScreen(WirelessClient.ApplicationClient applicationClient, int StoreID, Int64 ReceiptID, bool PrintOnly)
            : this(applicationClient, StoreID, ReceiptID)
        {
            this.printOnly = PrintOnly;
        }
        /// <summary>
        /// Cannot chain to the basic constructor because it must pass its own signature to the
        /// base. It therefore repeats all of that constructor's setup, and any change there has to
        /// be mirrored here.
        /// </summary>
        public SalesReceiptReportScreen(WirelessClient.ApplicationClient applicationClient, int StoreID, Int64 ReceiptID, bool PrintOnly, string signature)
            : base(applicationClient, signature)
        {
            InitializeComponent();
            AutoTabOrder = false;
            FilterVisible = false;
            ParametersVisible = false;

            this.ReportName = "SalesReceipt.rdlc";
            this.ReportID = "SalesReceipt";
            repViwer.ReportError += new ReportErrorEventHandler(repViwer_ReportError);
            this.storeID = StoreID;
            this.receiptID = ReceiptID;
            this.printOnly = PrintOnly;
            this.Signature = signature;
        }
        /// <summary>
        /// Lets a caller create the screen hidden, for example to print without showing the
        /// preview.
        /// </summary>
        public SalesReceiptReportScreen(WirelessClient.ApplicationClient applicationClient, int StoreID, Int64 ReceiptID, bool PrintOnly, bool Visible)
            : this(applicationClient, StoreID, ReceiptID, PrintOnly)
        {
            this.Visible = Visible;
        }
        /// <summary>
        /// A nonzero value makes Load fetch the receipt from the server and makes onGetReportData
        /// replace the dataset with the response.
        /// </summary>
        public Int64 ReceiptID
        {
            get { return receiptID; }
            set { receiptID = value; }
        }
        /// <summary>
        /// Overwritten in DisplayReport with the header row's StoreID. That value is passed as the
        /// LocationID report parameter and scopes the SalesReceipt1 configuration lookups.
        /// </summary>
        public int StoreID
        {
            get { return storeID; }
            set { storeID = value; }
        }
        /// <summary>
        /// Public entry point to the protected FillReport, so a caller can reload the receipt after
        /// changing ReceiptID.
        /// </summary>
        public void DoFillReport()
        {
            this.FillReport();
        }
        /// <summary>
        /// Starts an asynchronous load. The state from the previous receipt is reset first, and the
        /// response arrives later in onGetReportData, which does the actual display.
        /// </summary>
        protected override void FillReport()
        {
            // Resetting the counter gives the new fill its own single error retry.
            renderingCounter = 0;
            this.rptDocument = null;
            this.reportGUID = null;
            this.reportDataResponse = null;
            // Clearing rows here stops rows from the previously shown receipt from mixing into the
            // next one. The table schemas, including columns added at runtime, are kept.
            this.dataset.Clear();

            this.bEPins = false;
            this.bActivations = false;
            this.vSign = "";         

            base.FillReport();

            // Subreports take their data from the main report's data sources through
            // LocalReport_SubreportProcessing.
            repViwer.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
            // TransactionID is the receipt ID. LocationID is the client's current store identity,
            // not the storeID field. onGetReportData reads each listed return table from the
            // response XML and merges it into the dataset.
            RequestMessage request = new RequestMessage("sp_execute", "spGetSaleReceipt");
            request.addParameter("TransactionID", this.ReceiptID);
            request.addParameter("LocationID", WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
            request.addReturnTable("vw_SalesReceiptsHeader");
            request.addReturnTable("vw_SalesReceiptsItems");
            request.addReturnTable("sl_SaleReceiptPayments");
            request.addReturnTable("customers");
            request.addReturnTable("vw_EPinsSold");
            request.addReturnTable("LocationLogo");
            request.addReturnTable("ww_CustomerSignature");
            request.addReturnTable("sl_SaleReceiptItemTaxReport");
            request.addReturnTable("sl_ExternalServiceResponces");
            request.addReturnTable("ReceiptCoupons");
            request.addReturnTable("CardEmvData");

            // The wait cursor is shown only when the request was actually sent.
            if (SendRequest(new onResponseFunctionPointer(this.onGetReportData), request.ToString()))
                this.Cursor = Cursors.WaitCursor;
        }
        /// <summary>
        /// Does nothing when no printer is installed. Otherwise it opens the viewer's print dialog,
        /// and after the dialog returns it switches to print layout at full page and refreshes.
        /// </summary>
        public void PrintReport()
        {
            if (PrinterSettings.InstalledPrinters.Count > 0) {
                repViwer.PrintDialog();
                printed = true;
                repViwer.SetDisplayMode(DisplayMode.PrintLayout);
                repViwer.ZoomMode = ZoomMode.FullPage;
                repViwer.LocalReport.Refresh();
            }           
        }

        /// <summary>
        /// Renders the currently bound local report into the given format name, for example "PDF",
        /// and returns the bytes. It only has content after DisplayReport has bound the data.
        /// </summary>
        public Byte[] GetReportStream(string Format)
        {
            return repViwer.LocalReport.Render(Format);
        }
        /// <summary>
        /// Copies every row currently visible through the source table's DefaultView into the
        /// target table, so the caller must set the RowFilter first. An exception stops the copy
        /// quietly, the rows already imported stay, and EndLoadData still runs.
        /// </summary>
        private void FillCreditCardPaymentsTable(WirelessDataSet.sl_CreditCardPaymentsDataTable sl_CreditCardPayments, WirelessDataSet.sl_SaleReceiptPaymentsDataTable sl_SaleReceiptPayments)
        {
            sl_CreditCardPayments.BeginLoadData();
            try
            {
                foreach (DataRow row in sl_SaleReceiptPayments.DefaultView.ToTable().Rows)
                {
                    sl_CreditCardPayments.ImportRow(row);
                }
            }
            catch { };

            sl_CreditCardPayments.EndLoadData();
        }
        /// <summary>
        /// Unlike FillReport, this makes a blocking server call through
        /// TransportFacade.CallSendToServer. DisplayReport calls it once for each incomplete,
        /// non-voided header row.
        /// </summary>
        private bool IsAlrerenTransaction(int receiptID)
        {
            var requestBody = new RequestMessage("sp_execute", "spExternalService_GetLog");
            requestBody.addParameter("ReceiptID", receiptID);
            requestBody.addReturnTable("sr_ExternalService_Log");

            ResponseMessage responseMessage = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(requestBody.ToString(), null));
            var ds = new DataSet();
            ds.ReadXml(new StringReader(responseMessage.Data));

            // The check is true when any log row has a ServiceCode containing "ALREREN". An empty
            // response, with no tables, counts as not Alreren.
            return ds.Tables.Count > 0 && ds.Tables[0].Select(@"ServiceCode LIKE '%ALREREN%'").Length > 0;
        }
        /// <summary>
        /// For each non-null Description, trims every line separately and rejoins the lines with
        /// '\n'. Example: "  Phone \r\n  Case  " splits into "  Phone \r" and "  Case  ", which
        /// builds "Phone\nCase\n" and is trimmed to "Phone\nCase". Blank lines in the middle remain
        /// as empty lines.
        /// </summary>
        private void TrimDescription(DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                if (!Convert.IsDBNull(row["Description"]))
                {
                    var trimmedDescription = string.Empty;

                    var lines = row["Description"].ToString().Split('\n');
                    foreach (string s in lines)
                    {
                        trimmedDescription += s.Trim() + "\n";
                    }


                    row["Description"] = trimmedDescription.Trim();
                }

            }
        }
        /// <summary>
        /// Adds the EMV and card-detail columns to sl_CreditCardPayments only when they are
        /// missing, so repeated fills on the same dataset do not throw for duplicate columns. It is
        /// called only in the default template branch, before rows are imported into that table.
        /// </summary>
        private void AddCreditCardPaymentsColumns()
        {
            if (!dataset.sl_CreditCardPayments.Columns.Contains("ReferenceNumber"))
                dataset.sl_CreditCardPayments.Columns.Add("ReferenceNumber", typeof(string));

            if (!dataset.sl_CreditCardPayments.Columns.Contains("IsDebitCard"))
                dataset.sl_CreditCardPayments.Columns.Add("IsDebitCard", typeof(bool));

            if (!dataset.sl_CreditCardPayments.Columns.Contains("EnterType"))
                dataset.sl_CreditCardPayments.Columns.Add("EnterType", typeof(string));

            if (!dataset.sl_CreditCardPayments.Columns.Contains("AppLabel"))
                dataset.sl_CreditCardPayments.Columns.Add("AppLabel", typeof(string));

            if (!dataset.sl_CreditCardPayments.Columns.Contains("Aid"))
                dataset.sl_CreditCardPayments.Columns.Add("Aid", typeof(string));

            if (!dataset.sl_CreditCardPayments.Columns.Contains("TvrARQC"))
                dataset.sl_CreditCardPayments.Columns.Add("TvrARQC", typeof(string));

            if (!dataset.sl_CreditCardPayments.Columns.Contains("CvmIndicator"))
                dataset.sl_CreditCardPayments.Columns.Add("CvmIndicator", typeof(string));

            if (!dataset.sl_CreditCardPayments.Columns.Contains("ARQC"))
                dataset.sl_CreditCardPayments.Columns.Add("ARQC", typeof(string));
            if (!dataset.sl_CreditCardPayments.Columns.Contains("TvrTcAcc"))
                dataset.sl_CreditCardPayments.Columns.Add("TvrTcAcc", typeof(string));
            if (!dataset.sl_CreditCardPayments.Columns.Contains("TcAcc"))
                dataset.sl_CreditCardPayments.Columns.Add("TcAcc", typeof(string));
            if (!dataset.sl_CreditCardPayments.Columns.Contains("AppName"))
                dataset.sl_CreditCardPayments.Columns.Add("AppName", typeof(string));
            if (!dataset.sl_CreditCardPayments.Columns.Contains("CardPlan"))
                dataset.sl_CreditCardPayments.Columns.Add("CardPlan", typeof(string));
        }
        /// <summary>
        /// Needs at least one vw_SalesReceiptsHeader row, because the first row is read by index
        /// throughout. It mutates the dataset in place, chooses ReportName/ReportID/MainTable, and
        /// binds all parameters and data sources before the final Refresh.
        /// </summary>
        private void DisplayReport()
        {
            // From here on, storeID is the store on the receipt, which may differ from the value
            // given to the constructor.
            this.storeID = dataset.vw_SalesReceiptsHeader[0].StoreID;

            if (dataset.vw_EPinsSold.Rows.Count > 0)
            {
                for (int i = 0; i < dataset.vw_EPinsSold.Rows.Count; ++i)
                {
                    DataRow row = dataset.vw_EPinsSold.Rows[i];
                    // An empty DateIssuedUTC, which DBNull also yields through ToString, leaves
                    // DateIssued unchanged. Otherwise the UTC text is parsed and converted to
                    // local time.
                    if (row["DateIssuedUTC"].ToString() != "")
                    {
                        row["DateIssued"] = DateTime.Parse(row["DateIssuedUTC"].ToString()).ToLocalTime();
                    }

                    // CarrierID must be a non-null int, because the cast throws otherwise.
                    // Carriers with an ID of 0 or less get no cached instructions or logo.
                    int carrierId = (int)row["CarrierID"];
                    if (carrierId > 0)
                    {
                        EPinCarrierInfoCacheItem info = EPinCarrierInfoCache.Instance.GetInfo(carrierId);
                        if (info != null)
                        {
                            // Instructions are filled only when Instr1 is empty. Up to three
                            // '|'-separated parts go into Instr1..Instr3, with each literal
                            // backslash-r-backslash-n turned into a real line break. Example:
                            // "Dial|Enter PIN" sets Instr1 to "Dial" and Instr2 to "Enter PIN" and
                            // leaves Instr3 untouched. A fourth part is ignored.
                            if (info.Instructions != null && string.IsNullOrEmpty(row["Instr1"].ToString()))
                            {
                                string[] ins = info.Instructions.Split('|');
                                if (ins.Length > 0)
                                {
                                    row["Instr1"] = ins[0].Replace(@"\r\n", "\r\n");
                                    if (ins.Length > 1)
                                    {
                                        row["Instr2"] = ins[1].Replace(@"\r\n", "\r\n");
                                        if (ins.Length > 2)
                                        {
                                            row["Instr3"] = ins[2].Replace(@"\r\n", "\r\n");
                                        }
                                    }
                                }
                            }

                            if (row["Logo"] == null && info.Logo != null)
                            {
                                // The row receives a new array holding the cached logo bytes
                                // rather than the cache's own array.
                                byte[] logo = new byte[info.Logo.Length];
                                for(int j = 0, k = 0; j < info.Logo.Length; j++, k++)
                                {
                                    logo[j] = info.Logo[k];
                                }
                                row["Logo"] = logo;
                            }
                        }
                    }
                }

                // Set whenever the table has rows, whether or not carrier info was found.
                bEPins = true;
            }

            // Only the exact string "True" enables showing the cashier name; "true" or "1" do not.
            bool ShowCashierName = false;
            if (Config.GetConfigurationParameter("Sales.ShowCashier") != null &&
                Config.GetConfigurationParameter("Sales.ShowCashier").ToString() == "True")
            {
                ShowCashierName = true;
            }

            foreach (WirelessDataSet.vw_SalesReceiptsHeaderRow row in dataset.vw_SalesReceiptsHeader.Rows)
            {
                //clear out DB nulls on VW_SalesReceiptsHeader
                row["IsoCode"] = row["IsoCode"] == DBNull.Value ? "" : row["IsoCode"];
                row["ResponseCode"] = row["ResponseCode"] == DBNull.Value ? "" : row["ResponseCode"];
                row["ReferenceNum"] = row["ReferenceNum"] == DBNull.Value ? "" : row["ReferenceNum"];
                row["EnterType"] = row["EnterType"] == DBNull.Value ? "" : row["EnterType"];
                // When enabled, the report's CreatedUser field shows the cashier instead of the
                // user who created the sale.
                if (ShowCashierName && !row.IsCashierNameNull())
                {
                    row.CreatedUser = row.CashierName;
                }

                // The header status is blanked when the GCI customization flag in ww_DBInfo is set
                // or the CREDITCARDRECEIPT service is not activated. The cast requires that column
                // to hold a non-null bool.
                if ((bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsGCICustomizationEnabled"] || 
                    !WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("CREDITCARDRECEIPT"))
                {
                    row["Status"] = string.Empty;
                }

                // A disclaimer is added only to incomplete receipts that were not voided. Which
                // text appears depends on whether the receipt went through Alreren and on how many
                // card payments it has.
                if (!row.IsCompletedTransaction && "N".Equals(row.Voided, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Counts credit and debit payments across the whole payments table, not per
                    // header row. Only a count above 1 selects the shorter message; counts of 1
                    // and 0 produce the same long text.
                    var paymentsCount =
                        dataset.sl_SaleReceiptPayments.Select(
                            "PaymentTypeMedia = 'Credit Card' OR PaymentTypeMedia = 'Debit Card'")
                            .Length;
                    // A server round trip for every header row that reaches this point; its result
                    // picks between the two disclaimer families.
                    if (IsAlrerenTransaction(Convert.ToInt32(row["ID"])))
                    {
                        if (paymentsCount > 1)
                        {
                            row.EmvDisclaimer =
                                "Service transaction was not successful but Credit Card payment was successful. You can also call ValnoLia support at 555.010.0100 Option 2.";
                        }
                        else if (paymentsCount == 1)
                        {
                            row.EmvDisclaimer =
                                "There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please void WS transaction manually in order to return money to the card and process the transaction again or process the Alreren payment outside of WS. You can also call ValnoLia support at 555.010.0100 Option 2.";
                        }
                        else
                        {
                            row.EmvDisclaimer =
                                "There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please void WS transaction manually in order to return money to the card and process the transaction again or process the Alreren payment outside of WS. You can also call ValnoLia support at 555.010.0100 Option 2.";
                        }
                    }
                    else
                    {
                        row.EmvDisclaimer =
                            "Transaction was not processed successfully due to network issue. Please process transaction again or reach out to Customer Support at 555.010.0100.";
                    }

                }

            }

            // True when the external-service response table has any rows. It is passed as
            // parESResps so the report shows those lines.
            bool bShowAppReceipt = dataset.sl_ExternalServiceResponces != null && dataset.sl_ExternalServiceResponces.Count > 0;

            // Width each property label is padded to so values line up. Example: "Amount" (6
            // chars) gets 14 spaces and becomes "Amount              $12.50".
            const int MaxSubStringLength = 20;
            foreach (WirelessDataSet.sl_ExternalServiceResponcesRow row in dataset.sl_ExternalServiceResponces.Rows)
            {
                // Placeholder values are replaced before any formatting. %NOW% becomes the current
                // local date and long time, and %STORENAME% becomes the header's store name.
                if (row.PropertyValue == "%NOW%")
                {
                    row.PropertyValue = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString();
                }

                if (row.PropertyValue == "%STORENAME%" && dataset.vw_SalesReceiptsHeader.Count > 0)
                {
                    row.PropertyValue = dataset.vw_SalesReceiptsHeader.Rows[0]["StoreName"].ToString();
                }
                if (row.PropertyValue == "%STOREADDRESS%" && dataset.stores.Count > 0)
                {
                    DataView dv = new DataView(dataset.stores);
                    // Finds the receipt's store by the header StoreID. The address is joined with
                    // street two before street one, separated by single spaces, and empty parts
                    // leave double spaces.
                    dv.RowFilter = "ID = " + dataset.vw_SalesReceiptsHeader.Rows[0]["StoreID"].ToString();
                    if (dv.Count > 0)
                    {
                        var storeRow = dv.ToTable().Rows[0];
                        row.PropertyValue = String.Format("{0} {1} {2} {3} {4}",
                                storeRow["AddressStreetTwo"].ToString(),
                                storeRow["AddressStreetOne"].ToString(),
                                storeRow["AddressCity"].ToString(),
                                storeRow["AddressState"].ToString(),
                                storeRow["AddressZip"].ToString());
                    }
                }

                decimal amount;
                // Any property whose name contains "Amount" and whose value parses as a decimal is
                // reformatted as currency in the current culture. Example: "12.5" becomes "$12.50"
                // under en-US. Values that do not parse stay as they are.
                if (row.PropertyName.Contains("Amount") && decimal.TryParse(row.PropertyValue, out amount))
                {
                    row.PropertyValue = amount.ToString("C");
                }

                DateTime date;
                // Date-like properties are shown as short date plus long time, except "Due Date"
                // and "Due Date:", which keep their text. This runs before padding, so TryParse
                // still sees the bare value.
                if (row.PropertyName.Contains("Date") && row.PropertyName != "Due Date" && row.PropertyName != "Due Date:" && DateTime.TryParse(row.PropertyValue, out date))
                {
                    row.PropertyValue = date.ToShortDateString() + " " + date.ToLongTimeString();
                }

                // Names without '%' get the padded label in front of the value. Placeholder rows
                // such as %LOGO% keep the bare value.
                if (!row.PropertyName.Contains("%"))
                {
                    row.PropertyValue = row.PropertyName.PadRight(MaxSubStringLength, ' ') + row.PropertyValue;
                }
                // Only the %LOGO% row keeps its icon, and it loses its text. Every other row loses
                // its icon, so the report shows either an image or a text line.
                if (row.PropertyName != "%LOGO%")
                {
                    row.ServiceIcon = null;
                }
                else
                {
                    row.PropertyValue = null;
                }
            }
            // Receipt types 4 and 5 use the payment-receipt template driven by the payments table.
            // Every other type goes through the sales-receipt setup below, which also builds the
            // disclaimers.
            if ((dataset.vw_SalesReceiptsHeader.Rows[0]["ReceiptTypeID"].ToString() == "4") || (dataset.vw_SalesReceiptsHeader.Rows[0]["ReceiptTypeID"].ToString() == "5"))
            {

                ReportName = "PaymentReceipt.rdlc";
                MainTable = "sl_SaleReceiptPayments";
                ReportID = "PaymentReceipt";
            }
            else
            {
                // Any item row with ProductType 'ACT' marks the sale as containing an activation.
                var enaRows = new DataView(dataset.vw_SalesReceiptsItems);
                enaRows.RowFilter = @"ProductType='ACT'";
                bActivations = enaRows.Count > 0;
                vSign = Config.RECEIPT_DISCLAIMER_SIGNATURE;

                string product = string.Empty;

                // Only the en-US language uses Product.ProductLabel; every other language uses
                // Product.ProductForeignLabel. A missing setting leaves the label empty, and then
                // no ProductIDLabel parameter is set.
                if (MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code == "en-US")
                {
                    if (Config.GetConfigurationParameter("Product.ProductLabel") != null)
                        product = Config.GetConfigurationParameter("Product.ProductLabel").ToString();
                }
                else if (Config.GetConfigurationParameter("Product.ProductForeignLabel") != null)
                {
                    product = Config.GetConfigurationParameter("Product.ProductForeignLabel").ToString();
                }

                // Template "1" selects ReportID SalesReceipt1. Its layout file depends on whether
                // the header's CreditCardProcessor matches the one processor name tested here,
                // case-insensitively. Any other template value uses the plain SalesReceipt report.
                if (Config.GetConfigurationParameter("Sales.SalesReceiptTemplate").ToString() == "1")
                {
                    if("TransIT".Equals(dataset.vw_SalesReceiptsHeader[0].CreditCardProcessor, StringComparison.OrdinalIgnoreCase))
                        ReportName = "SalesReceipt2.rdlc";
                    else
                        ReportName = "SalesReceipt1.rdlc";
                    MainTable = "vw_SalesReceiptsItems";
                    ReportID = "SalesReceipt1";
                }
                else
                {
                    ReportName = "SalesReceipt.rdlc";
                    MainTable = "vw_SalesReceiptsItems";
                    ReportID = "SalesReceipt";
                }
                if (!string.IsNullOrEmpty(product))
                {
                    SetMainParam("ProductIDLabel", product);
                }

                // Disclaimers default to empty text aligned Left. The report therefore always
                // receives all six values even when nothing applies.
                string Rdisclaimer1 = "";
                string Rdisclaimer2 = "";
                string Rdisclaimer_Financing = "";
                string Rdisclaimer1Align = "Left";
                string Rdisclaimer2Align = "Left";
                string Rdisclaimer_FinancingAlign = "Left";

                // A disclaimer appears on the full receipt only when its RT setting is "Full
                // Receipt" or "Both". It also needs its PT setting to be "Always", or "Activation
                // Receipts Only" together with an activation item. Example: RT "Both", PT
                // "Activation Receipts Only" and no ACT item leave it empty.
                if (Config.RECEIPT_DISCLAIMER1RT == "Full Receipt" || Config.RECEIPT_DISCLAIMER1RT == "Both")
                {
                    if ((bActivations && Config.RECEIPT_DISCLAIMER1PT == "Activation Receipts Only") || Config.RECEIPT_DISCLAIMER1PT == "Always")
                    {
                        Rdisclaimer1 = Config.RECEIPT_DISCLAIMER1;
                        Rdisclaimer1Align = Config.RECEIPT_DISCLAIMER1ALIGN;
                    }	
                }

                if (Config.RECEIPT_DISCLAIMER2RT == "Full Receipt" || Config.RECEIPT_DISCLAIMER2RT == "Both")
                {
                    if ((bActivations && Config.RECEIPT_DISCLAIMER2PT == "Activation Receipts Only") || Config.RECEIPT_DISCLAIMER2PT == "Always")
                    {
                        Rdisclaimer2 = Config.RECEIPT_DISCLAIMER2;
                        Rdisclaimer2Align = Config.RECEIPT_DISCLAIMER2ALIGN;
                    }
                }

            	// Each financed item with a program ID adds its program's caption and a trailing
            	// space when that program's WhereUsing is "Full Receipt" or "Both". Two items on
            	// the same program add the caption twice, and the alignment comes from global
            	// config, not from the program.
            	foreach (WirelessDataSet.vw_SalesReceiptsItemsRow item in dataset.vw_SalesReceiptsItems.Rows)
	            {
                    if (item.IsFinancing && !item.IsFinancingProgramIDNull())
		            {
                        string UsingValue = GetFinancingConfigValue(item.FinancingProgramID, "FinancingReceiptDesclaminer_WhereUsing");
                        if (UsingValue == "Full Receipt" || UsingValue == "Both")
			            {
                            Rdisclaimer_Financing = Rdisclaimer_Financing + GetFinancingConfigValue(item.FinancingProgramID, "FinancingReceiptDesclaminer_CaptionText") + " ";
                            Rdisclaimer_FinancingAlign = Config.RECEIPT_DISCLAIMER_FINANCING_ALIGN;
			            }
		            }
                }
            
                // Rebuilds the table with exactly one row, so the report always sees a single
                // disclaimer row even after earlier fills.
                dataset.ww_Disclaimers.Clear();
                DataRow row = dataset.ww_Disclaimers.NewRow();
                row["Disclaimer1"] = Rdisclaimer1;
                row["Disclaimer2"] = Rdisclaimer2;
                row["DisclaimerFinancing"] = Rdisclaimer_Financing;
                row["Disclaimer1Align"] = Rdisclaimer1Align;
                row["Disclaimer2Align"] = Rdisclaimer2Align;
                row["DisclaimerFinancingAlign"] = Rdisclaimer_FinancingAlign;
                dataset.ww_Disclaimers.Rows.Add(row);
            }

            // Binds dsMain to the table chosen above. The switch further down binds dsMain again
            // to the same kind of table for each template.
            if (MainTable != string.Empty)
            {
                SetMainDataSource("dsMain", dataset.Tables[MainTable]);
            }
            SetMainParam("pPrintedDate", DateTime.Now);

            SetMainDataSource("dsCompany", dataset.ww_MyCompany);

            // LocationID is the store taken from the receipt header, not the client's current
            // store.
            SetMainParam("TransactionID", ReceiptID);
            SetMainParam("LocationID", StoreID);

		    // Becomes true when any payment's EMV CVM row reads exactly "Pin". In that case the
		    // cardholder agreement text is left out.
		    bool hasPIN = false;
            // Looked up before the loops because the processor-specific pass below reads each
            // payment's Persistence XML through it.
            DataColumn colPersist = dataset.sl_SaleReceiptPayments.Columns["Persistence"];

            // The column survives from an earlier fill of this screen, so it is added only once.
            if (!dataset.sl_SaleReceiptPayments.Columns.Contains("ShowSignatureLine"))
                dataset.sl_SaleReceiptPayments.Columns.Add(new DataColumn("ShowSignatureLine", typeof (bool)){DefaultValue = true});
            // The signature flag column is added once and survives later fills. Its default of
            // true applies to rows imported into sl_CreditCardPayments that do not carry a value.
            if (!dataset.sl_CreditCardPayments.Columns.Contains("ShowSignatureLine"))
                dataset.sl_CreditCardPayments.Columns.Add(new DataColumn("ShowSignatureLine", typeof (bool)){DefaultValue = true});

            // Set when any payment has a non-approved response name. For processors other than the
            // one tested by name, a voided receipt also sets it. The report receives it as
            // HasDeclinedCreditCardResponse.
            var hasDeclinedCreditCardResponse = false;

            foreach (WirelessDataSet.sl_SaleReceiptPaymentsRow payment in dataset.sl_SaleReceiptPayments)
            {
                // EMV rows are linked by comparing their SaleReceiptPaymentID text with the
                // payment ID formatted in the invariant culture.
                var emvPaymentRows = dataset.CardEmvData.Where(o => o.SaleReceiptPaymentID == payment.ID.ToString(CultureInfo.InvariantCulture)).ToList();
                if (emvPaymentRows.Any())
                {
                    WirelessDataSet.CardEmvDataRow cardEmvDataRow;
                    // For processors other than the one tested by name, a 2ndGenerateAC value
                    // other than "Approved" replaces ResponseCodeName. The decline check at the
                    // end of the loop then sees it.
                    if (!"TransIT".Equals(dataset.vw_SalesReceiptsHeader[0].CreditCardProcessor, StringComparison.OrdinalIgnoreCase))
                    {
                         cardEmvDataRow = emvPaymentRows.Find(x => x.EmvDataSetPropertyName == "2ndGenerateAC");
                        if (cardEmvDataRow != null && !"Approved".Equals(cardEmvDataRow.EmvDataSetPropertyValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            payment.ResponseCodeName = cardEmvDataRow.EmvDataSetPropertyValue;
                        }
                    }

                    // Each EMV field comes from the first row whose trimmed property name matches,
                    // and its value is trimmed. Missing properties leave the payment column
                    // unchanged.
                    if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "AppName"))
                    {
                        payment.Emv_AppName =
                            emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "AppName")
                                .EmvDataSetPropertyValue.Trim();
                    }
                    if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "AppLabel"))
                    {
                        payment.Emv_AppLabel =
                            emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "AppLabel")
                                .EmvDataSetPropertyValue.Trim();
                    }
                    if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                    {
                        payment.Emv_CVM =
                            emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "CVM")
                                .EmvDataSetPropertyValue.Trim();
                    }
                    string aid = "";
                    if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "AID"))
                    {
                        payment.Emv_AID =
                            emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "AID")
                                .EmvDataSetPropertyValue.Trim();
                        aid = payment.Emv_AID;
                    }

                    if (!"TransIT".Equals(dataset.vw_SalesReceiptsHeader[0].CreditCardProcessor, StringComparison.OrdinalIgnoreCase))
                    {
                        // A fallback swipe is always shown as "Issuer" mode. Otherwise the
                        // AuthorizationMode row supplies the mode when present.
                        if (!string.IsNullOrEmpty(payment.EntryMethod) && payment.EntryMethod.Equals("fswipe", StringComparison.InvariantCultureIgnoreCase))
                        {
                            payment.Emv_Mode = "Issuer";
                        }
                        else if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "AuthorizationMode"))
                        {
                            payment.Emv_Mode =
                                emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "AuthorizationMode")
                                    .EmvDataSetPropertyValue.Trim();
                        }

                        if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "TVR"))
                        {
                            payment.Emv_TVR =
                                emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "TVR")
                                    .EmvDataSetPropertyValue.Trim();
                        }
                        if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "IAD"))
                        {
                            payment.Emv_IAD =
                                emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "IAD")
                                    .EmvDataSetPropertyValue.Trim();
                        }

                        if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "TSI"))
                        {
                            payment.Emv_TSI =
                                emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "TSI")
                                    .EmvDataSetPropertyValue.Trim();
                        }
                        if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "ARC"))
                        {
                            payment.Emv_ARC =
                                emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "ARC")
                                    .EmvDataSetPropertyValue.Trim();
                        }
                    }
                    else
                    {
                        // For the processor tested by name, the "AC" EMV value is stored in
                        // Emv_ARC, so the report reads one column for both processor families.
                        if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "AC"))
                        {
                            payment.Emv_ARC = emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "AC")
                                .EmvDataSetPropertyValue.Trim();
                        }
                    }

                    if (emvPaymentRows.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                    {
                        if (emvPaymentRows.First(o => o.EmvDataSetPropertyName.Trim() == "CVM")
                            .EmvDataSetPropertyValue.Trim() == "Pin")
                        {
                            hasPIN = true;
                        }
                    }

                    // Debit payments are renamed by the EMV AID prefix into the card brand the
                    // code assigns. The prefixes do not overlap, so at most one rename applies,
                    // and an empty AID renames nothing.
                    if (aid != null && "Debit Card".Equals(payment.CreditCardTypeName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (aid.StartsWith("A0000000042203") || aid.StartsWith("A0000000043060"))
                        {
                            payment.CreditCardTypeName = "MasterCard";
                        }

                        if (aid.StartsWith("A0000000980840") || aid.StartsWith("A0000000033010"))
                        {
                            payment.CreditCardTypeName = "Visa";
                        }

                        if (aid.StartsWith("A0000001524010"))
                        {
                            payment.CreditCardTypeName = "Discover";
                        }
                    }
                }
                // When no CVM came from EMV data, a debit payment with no EmvData is treated as
                // "Pin" and a credit-card refund (negative amount) as "Signature". The signature
                // rules below then see a CVM.
                if (payment.IsEmv_CVMNull() || string.IsNullOrEmpty(payment.Emv_CVM))
                    {
                    if (string.IsNullOrEmpty(payment.EmvData) && !string.IsNullOrEmpty(payment["PaymentTypeMedia"].ToString()) && payment.PaymentTypeMedia.ToLower() == "debit card")
                    {
                        payment.Emv_CVM = "Pin";
                    }
                    if (!string.IsNullOrEmpty(payment["PaymentTypeMedia"].ToString()) && payment.PaymentTypeMedia.ToLower() == "credit card" && payment.Amount < 0)
                    {
                        payment.Emv_CVM = "Signature";
                    }
                }
                // EMV CVM
                payment["ShowSignatureLine"] = false;
                // The signature line is decided only for credit, debit, gift and house-account
                // payments with a card type above 0; all others keep false. The checks run in
                // order and the first match wins: a gift/house card of the listed type without CVM
                // gets no line; no EmvData and no CVM gets a line; an empty CVM, "Signature" or
                // "fswipe" gets a line; "Pin" or "PinBypassed" gets no line.
                if (payment.PaymentType == (int) PaymentTypeType.CreditCard || payment.PaymentType == (int) PaymentTypeType.DebitCard || payment.PaymentType == (int) PaymentTypeType.GiftCard || payment.PaymentType == (int) PaymentTypeType.HouseAccount)
                {
                    if (payment.CreditCardTypeID > 0)
                    {
                        if ((payment.PaymentType == (int) PaymentTypeType.GiftCard || payment.PaymentType == (int) PaymentTypeType.HouseAccount) &&
                            payment.CreditCardTypeID == (int) CreditCardTypeType.QUAVONIXGiftCard && String.IsNullOrWhiteSpace(payment.Emv_CVM))
                        {
                            payment["ShowSignatureLine"] = false;
                        }
                        else if (String.IsNullOrWhiteSpace(payment.EmvData) &&
                            (payment.IsEmv_CVMNull() || String.IsNullOrWhiteSpace(payment.Emv_CVM)))
                        {
                            payment["ShowSignatureLine"] = true;
                        }
                        else if (String.IsNullOrWhiteSpace(payment.Emv_CVM) || payment.Emv_CVM.Trim().Equals("Signature", StringComparison.InvariantCultureIgnoreCase) || payment.Emv_CVM.Trim().Equals("fswipe", StringComparison.InvariantCultureIgnoreCase))
                        {
                            payment["ShowSignatureLine"] = true;
                        }
                        else if (payment.Emv_CVM.Trim().Equals("Pin", StringComparison.InvariantCultureIgnoreCase) ||
                            payment.Emv_CVM.Trim().Equals("PinBypassed", StringComparison.InvariantCultureIgnoreCase))
                        {
                            payment["ShowSignatureLine"] = false;
                        }
                        else
                        {
                            // A "NoCvm" payment gets a signature line only for processors other
                            // than the one tested by name, when its amount is at least the parsed
                            // AmountLimit and its AID is one of the three listed. Example:
                            // AmountLimit "50", Amount 75 and AID A0000000980840 give true, while
                            // Amount 40 gives false. An unparseable limit gives false.
                            decimal amountLimit;
                            if (payment.Emv_CVM.Trim().Equals("NoCvm", StringComparison.InvariantCultureIgnoreCase) && !"TransIT".Equals(dataset.vw_SalesReceiptsHeader[0].CreditCardProcessor, StringComparison.OrdinalIgnoreCase) && decimal.TryParse(payment.AmountLimit, out amountLimit) && payment.Amount >= amountLimit && 
                                            (payment.Emv_AID.Equals("A0000000042203") ||
                                                payment.Emv_AID.Equals("A0000000980840") ||
                                                payment.Emv_AID.Equals("A0000001524010")))
                            {
                                payment["ShowSignatureLine"] = true;
                            }
                            else
                            {
                                payment["ShowSignatureLine"] = false;
                            }
                        }
                    }
                }
                // A response name counts as declined when it is non-empty and contains neither
                // "Approv" nor "APPRV", ignoring case. Example: "DECLINED" sets the flag, while
                // "Approved" and "APPRVD" do not.
                if(!payment.IsResponseCodeNameNull() && !string.IsNullOrWhiteSpace(payment.ResponseCodeName) && payment.ResponseCodeName.IndexOf("Approv", StringComparison.InvariantCultureIgnoreCase) < 0 && payment.ResponseCodeName.IndexOf("APPRV", StringComparison.InvariantCultureIgnoreCase) < 0  )
                {
                    hasDeclinedCreditCardResponse = true;
                }
            }
            // True when any header row has Voided "Y", ignoring case.
            bool isReceiptVoided = false;
            foreach (
                    WirelessDataSet.vw_SalesReceiptsHeaderRow row in
                        dataset.vw_SalesReceiptsHeader.Rows)
            {
                if ("Y".Equals(row.Voided, StringComparison.InvariantCultureIgnoreCase))
                {
                    isReceiptVoided = true;
                }
            }
            if (!"TransIT".Equals(dataset.vw_SalesReceiptsHeader[0].CreditCardProcessor, StringComparison.OrdinalIgnoreCase))
            {
                hasDeclinedCreditCardResponse = hasDeclinedCreditCardResponse || isReceiptVoided;                    
            }
            // The report shows "decline" unless the processor-specific pass below finds a response
            // message. It is passed as DeclineStatement only in the SalesReceipt1 branch.
            string declineStatement = "decline";

            // For the processor tested by name, each payment's Persistence XML is read as
            // key/value items, and its "Response" entry is parsed as a flat JSON object of
            // strings. This pass also maps the entry method to the mode text.
            if ("TransIT".Equals(dataset.vw_SalesReceiptsHeader[0].CreditCardProcessor, StringComparison.OrdinalIgnoreCase))
            {

                foreach (WirelessDataSet.sl_SaleReceiptPaymentsRow row in dataset.sl_SaleReceiptPayments)
                {
                    String persitStr = Convert.ToString(row[colPersist]);      
                    if (!String.IsNullOrEmpty(persitStr))
                    {
                        IDictionary<string, String> persistenceDict = PersistenceStringToDict(persitStr);
                        String resp;
                        if (persistenceDict.TryGetValue("Response", out resp))
                        {
                            var respDict = JsonConvert.DeserializeObject<Dictionary<string, string>>(resp);
                            // Only when a decline was detected: hostResponseCode fills an empty
                            // AuthorizationCode, and the upper-cased responseMessage becomes the
                            // decline statement. Code "Z3" overrides the statement with "UNABLE TO
                            // GO ONLINE". When several payments qualify, the last one wins, and a
                            // missing responseMessage makes the statement null.
                            if (hasDeclinedCreditCardResponse)
                            {
                                string responseCode;
                                respDict.TryGetValue("hostResponseCode", out responseCode);

                                if (string.IsNullOrEmpty(row.AuthorizationCode))
                                {
                                    row.AuthorizationCode = responseCode;
                                }

                                string responseMessage;
                                respDict.TryGetValue("responseMessage", out responseMessage);

                                if (responseMessage != null) responseMessage = responseMessage.ToUpper();

                                declineStatement = responseMessage;

                                if (responseCode == "Z3")
                                {
                                    declineStatement = "UNABLE TO GO ONLINE";
                                }
                            }
                        }
                    }

                    // A payment without an entry method, such as cash, gets no mode. Any method
                    // not listed here is shown unchanged as the mode.
                    if (row.IsNull(dataset.sl_SaleReceiptPayments.EntryMethodColumn))
                    {
                        continue;
                    }

                    // Entry methods are compared ignoring case. "fswipe", "swiped", "keyed" and
                    // "contactless" must match exactly, while any method starting with "chip",
                    // such as "ChipRead", becomes CONTACT.
                    if (row.EntryMethod.Equals("fswipe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        row.Emv_Mode = "FALLBACK";
                    }
                    else if (row.EntryMethod.Equals("swiped", StringComparison.InvariantCultureIgnoreCase))
                    {
                        row.Emv_Mode = "STRIPE READ";
                    }
                    else if (row.EntryMethod.Equals("keyed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        row.Emv_Mode = "KEYED";
                    }
                    else if (row.EntryMethod.StartsWith("chip", StringComparison.InvariantCultureIgnoreCase))
                    {
                        row.Emv_Mode = "CONTACT";
                    }
                    else if (row.EntryMethod.Equals("contactless", StringComparison.InvariantCultureIgnoreCase))
                    {
                        row.Emv_Mode = "CONTACTLESS";
                    }
                    else row.Emv_Mode = row.EntryMethod;
                }
            }

            // Runs after all row edits and before binding, so every template gets item
            // descriptions with trimmed lines.
            TrimDescription(dataset.vw_SalesReceiptsItems);

            var cardholderSignature = string.Empty;
            var equipmentRebateTitle = string.Empty;
            if (Config.GetConfigurationParameter("Sales.EquipmentRebateTitle") != null)
                equipmentRebateTitle = Config.GetConfigurationParameter("Sales.EquipmentRebateTitle").ToString();
            
            // The cardholder agreement is shown only when it is configured and no payment used a
            // PIN.
            if (Config.GetConfigurationParameter("Sales.CardHoldersAgreement") != null && !hasPIN)
                    cardholderSignature = Config.GetConfigurationParameter("Sales.CardHoldersAgreement").ToString();

            if(!string.IsNullOrEmpty(cardholderSignature))
                SetMainParam("CardHoldersAgreement", cardholderSignature);

            // Each case binds its own set of parameters and named data sources. The names must
            // match those declared in the chosen report file, because an unbound source or
            // parameter makes rendering fail and triggers repViwer_ReportError.
            switch (ReportID)
            {
                case "PaymentReceipt":
                    SetMainDataSource("vw_SalesReceiptsHeader", dataset.vw_SalesReceiptsHeader);
                    SetMainDataSource("stores", dataset.stores);

                    SetMainDataSource("dsMain", dataset.sl_SaleReceiptPayments);
                    SetMainDataSource("ww_MyCompany", dataset.ww_MyCompany);
                    SetMainDataSource("LocationLogo", dataset.LocationLogo);
                    SetMainDataSource("ww_CustomerSignature", dataset.ww_CustomerSignature);
                    // Credit-card receipt sections are enabled only when the CREDITCARDRECEIPT
                    // service is both installed and activated.
                    SetMainParam("IsCreditCardReceipt",
                        WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled(
                            "CREDITCARDRECEIPT")
                        &&
                        WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(
                            "CREDITCARDRECEIPT"));
                    break;
                case "SalesReceipt1":
                    //set parameters
                    SetMainParam("parGMTDiff", DateTimeUtil.LocalZoneInfo());
                    SetMainParam("parEPins", bEPins);
                    SetMainParam("parESResps", bShowAppReceipt);
                    SetMainParam("EquipmentRebateTitle", equipmentRebateTitle);

                    // SignatureAndDate is passed as the string "True" or "False", not as a bool.
                    // It is true for "Always", or for "Activation Receipts Only" when the sale has
                    // an activation.
                    if (vSign == "Always" || (bActivations && vSign == "Activation Receipts Only"))
                        SetMainParam("SignatureAndDate", "True");
                    else SetMainParam("SignatureAndDate", "False");

                    var isCreditCardReceipt = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("CREDITCARDRECEIPT") &&
                                              WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("CREDITCARDRECEIPT");
                    // These footer and discount settings are looked up for the receipt's store,
                    // which is the storeID taken from the header. The default branch reads
                    // DiscountIsIncluded without a store.
                    SetMainParam("DiscountIsIncluded", Config.GetConfigurationParameter("Sales.DiscountIsIncluded", storeID));
                    SetMainParam("pfCompanyName", Config.GetConfigurationParameter("Sales.COMPANYNAME", storeID));
                    SetMainParam("pfLine1", Config.GetConfigurationParameter("Sales.LINE1", storeID));
                    SetMainParam("pfLine2", Config.GetConfigurationParameter("Sales.LINE2", storeID));
                    SetMainParam("pfLine3", Config.GetConfigurationParameter("Sales.LINE3", storeID));
                    SetMainParam("pfLine4", Config.GetConfigurationParameter("Sales.LINE4", storeID));
                    SetMainParam("pfLine5", Config.GetConfigurationParameter("Sales.LINE5", storeID));
                    SetMainParam("pfFooter", Config.GetConfigurationParameter("Sales.FOOTER", storeID));
                    SetMainParam("HasDeclinedCreditCardResponse", hasDeclinedCreditCardResponse);
                    SetMainParam("DeclineStatement", declineStatement);

                    //set datasources
                    SetMainDataSource("customers", dataset.customers);
                    SetMainDataSource("sl_SaleReceiptPayments", dataset.sl_SaleReceiptPayments);
                    // The filter must be set before the copy, because FillCreditCardPaymentsTable
                    // reads the DefaultView. It is cleared afterwards so the bound payments table
                    // shows every payment, not just card types 2, 6, 12, 13 and 90.
                    dataset.sl_SaleReceiptPayments.DefaultView.RowFilter = "paymentType = 2 Or paymentType = 6 Or paymentType = 12 Or paymentType = 13 Or paymentType = 90";
                    FillCreditCardPaymentsTable(dataset.sl_CreditCardPayments, dataset.sl_SaleReceiptPayments);
                    dataset.sl_SaleReceiptPayments.DefaultView.RowFilter = string.Empty;
                    foreach (var creditCardPaymentRow in dataset.sl_CreditCardPayments)
                    {
                        // Every copied card payment gets the header's ExternalPOSReceiptID, so the
                        // report can use it on each card row.
                        creditCardPaymentRow.ExternalPOSReceiptID =
                            Convert.ToInt32(dataset.vw_SalesReceiptsHeader.Rows[0]["ExternalPOSReceiptID"]);
                    }

                    // With no card rows the card section is turned off, even when the service is
                    // active.
                    if (dataset.sl_CreditCardPayments.Rows.Count == 0)
                        isCreditCardReceipt = false;
                    SetMainParam("IsCreditCardReceipt", isCreditCardReceipt);

                    SetMainDataSource("sl_CreditCardPayments", dataset.sl_CreditCardPayments);
                    SetMainDataSource("stores", dataset.stores);
                    SetMainDataSource("vw_BoostProductDescription", dataset.vw_BoostProductDescription);
                    SetMainDataSource("vw_SalesReceiptsHeader", dataset.vw_SalesReceiptsHeader);
                    SetMainDataSource("dsMain", dataset.vw_SalesReceiptsItems);
                    SetMainDataSource("ww_Disclaimers", dataset.ww_Disclaimers);
                    SetMainDataSource("ww_MyCompany", dataset.ww_MyCompany);
                    SetMainDataSource("vw_EPinsSold", dataset.vw_EPinsSold);
                    SetMainDataSource("sl_SaleReceiptItemTaxReport", dataset.sl_SaleReceiptItemTaxReport);
                    SetMainDataSource("sl_ExternalServiceResponces", dataset.sl_ExternalServiceResponces);
                    SetMainDataSource("LocationLogo", dataset.LocationLogo);
                    SetMainDataSource("ww_CustomerSignature", dataset.ww_CustomerSignature);
                    SetMainDataSource("ReceiptCoupons", dataset.ReceiptCoupons);
                    // The notification parameter is set only when the header notes carry an issue
                    // notification and the receipt type has an entry in
                    // ReceiptPrinterReceiptTypes. An unknown type ends this case without setting
                    // it.
                    if (IncommMessages.HasIssueNotificationInNotes(dataset.vw_SalesReceiptsHeader))
                    {
                        var receiptHeader = (WirelessDataSet.vw_SalesReceiptsHeaderRow)dataset.vw_SalesReceiptsHeader.Rows[0];

                        string receiptDescription;
                        if (!IncommMessages.ReceiptPrinterReceiptTypes.TryGetValue(receiptHeader.ReceiptTypeID,
                            out receiptDescription))
                        {
                            break;
                        }
                        SetIncommIssueNotificationToParams(IncommMessages.ReceiptIssueNotification(receiptDescription));
                    }
                    break;
                default:
                    //set parameters
                    SetMainParam("parGMTDiff", DateTimeUtil.LocalZoneInfo());
                    SetMainParam("parEPins", bEPins);
                    SetMainParam("parESResps", bShowAppReceipt);
                    if (vSign == "Always" || (bActivations && vSign == "Activation Receipts Only"))
                        SetMainParam("SignatureAndDate", "True");
                    else SetMainParam("SignatureAndDate", "False");
                    SetMainParam("DiscountIsIncluded",
                        Config.GetConfigurationParameter("Sales.DiscountIsIncluded"));
                    SetMainParam("IsCreditCardReceipt",
                        WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled(
                            "CREDITCARDRECEIPT")
                        &&
                        WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(
                            "CREDITCARDRECEIPT"));
                    SetMainParam("HasDeclinedCreditCardResponse", hasDeclinedCreditCardResponse);
                    //set datasources
                    SetMainDataSource("customers", dataset.customers);
                    SetMainDataSource("sl_SaleReceiptPayments", dataset.sl_SaleReceiptPayments);

                    // The default template copies only rows with IsCreditCard = 1, and it makes
                    // sure the EMV columns exist in the target table first.
                    AddCreditCardPaymentsColumns();
                    dataset.sl_SaleReceiptPayments.DefaultView.RowFilter = "IsCreditCard = 1";
                    FillCreditCardPaymentsTable(dataset.sl_CreditCardPayments, dataset.sl_SaleReceiptPayments);
                    dataset.sl_SaleReceiptPayments.DefaultView.RowFilter = string.Empty;
                    foreach (var creditCardPaymentRow in dataset.sl_CreditCardPayments)
                    {
                        creditCardPaymentRow.ExternalPOSReceiptID =
                            Convert.ToInt32(dataset.vw_SalesReceiptsHeader.Rows[0]["ExternalPOSReceiptID"]);
                    }
                    SetMainDataSource("sl_CreditCardPayments", dataset.sl_CreditCardPayments);
                    SetMainDataSource("stores", dataset.stores);
                    SetMainDataSource("vw_BoostProductDescription", dataset.vw_BoostProductDescription);
                    SetMainDataSource("vw_SalesReceiptsHeader", dataset.vw_SalesReceiptsHeader);
                    SetMainDataSource("dsMain", dataset.vw_SalesReceiptsItems);
                    SetMainDataSource("ww_Disclaimers", dataset.ww_Disclaimers);
                    SetMainDataSource("ww_MyCompany", dataset.ww_MyCompany);
                    SetMainDataSource("vw_EPinsSold", dataset.vw_EPinsSold);
                    SetMainDataSource("sl_SaleReceiptItemTaxReport", dataset.sl_SaleReceiptItemTaxReport);
                    SetMainDataSource("sl_ExternalServiceResponces", dataset.sl_ExternalServiceResponces);
                    SetMainDataSource("LocationLogo", dataset.LocationLogo);
                    SetMainDataSource("ww_CustomerSignature", dataset.ww_CustomerSignature);
                    SetMainDataSource("ReceiptCoupons", dataset.ReceiptCoupons);
                    break;
            }
            repViwer.LocalReport.ListRenderingExtensions();
            // Before the first print, the preview is put into print layout at full page. After
            // printing, PrintReport has already set the mode itself.
            if (!printed)
            {
                repViwer.SetDisplayMode(DisplayMode.PrintLayout);
                repViwer.ZoomMode = ZoomMode.FullPage;
            }
            // Renders with the bindings above. A later RenderingComplete then drives
            // OnRenderingComplete and any automatic print.
            repViwer.LocalReport.Refresh();
        }
        private void SetIncommIssueNotificationToParams(string message)
        {
            SetMainParam(IncommMessages.IncommIssueNotificationKey, message);
        }

        /// <summary>
        /// Loads FinancingManager by its assembly-qualified name at runtime and calls its static
        /// GetConfigValue(programID, configName) by reflection. A null result becomes an empty
        /// string. If the type cannot be found, the call throws; on the onGetReportData path that
        /// exception is logged and the report is not shown.
        /// </summary>
        private string GetFinancingConfigValue(int programID, string configName)
        {
            var financingManager = Type.GetType(@"MelreVex.Wireless.Client.Sales.FinancingManager, Client.Sales");
            return Convert.ToString(financingManager.GetMethod("GetConfigValue").Invoke(null, new object[] { programID, configName }));

        }

        /// <summary>
        /// A nonzero ReceiptID starts the server fetch. A zero ID displays whatever the dataset
        /// already holds, which requires a constructor that supplied a filled dataset.
        /// </summary>
        private void SalesReceiptReportScreen_Load(object sender, EventArgs e)
        {
            if (ReceiptID != 0)
                this.FillReport();
            else this.DisplayReport();
        }
        /// <summary>
        /// Runs after every render. The print-only check uses printed so that the Refresh inside
        /// PrintReport, which renders again, does not reopen the dialog.
        /// </summary>
        private void repViwer_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (this.OnRenderingComplete != null)
                this.OnRenderingComplete(this, new EventArgs());

            if (printOnly && !printed)
                PrintReport();
        }
        /// <summary>
        /// Reads XML whose "item" elements each hold the key in the first child node and the value
        /// in the second. Example: an item containing
        /// &lt;k&gt;Response&lt;/k&gt;&lt;v&gt;{...}&lt;/v&gt; gives the entry "Response" mapped to
        /// "{...}". An empty string gives an empty dictionary, a repeated key throws from Add, and
        /// a null XmlResolver stops external resources from being resolved.
        /// </summary>
        static IDictionary<string, string> PersistenceStringToDict(string persistencestr)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            if (String.IsNullOrEmpty(persistencestr))
                return ret;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(persistencestr);
            XmlNodeList items = doc.GetElementsByTagName("item");
            foreach (XmlElement meta in items)
            {
                string key = meta.ChildNodes.Item(0).InnerText;
                string value = (meta.ChildNodes.Item(1)).InnerText;
                ret.Add(key, value);
            }
            return ret;
        }

        /// <summary>
        /// Async callback for FillReport. Any exception during loading or display is logged and
        /// swallowed, which leaves the viewer without new data.
        /// </summary>
        private void onGetReportData(string response)
        {
            if (base.TryResponse(response))
            {
                try
                {
                    if (ReceiptID != 0)
                    {
                        ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                        // Constraints are turned off before the clear and merge so the response
                        // tables can be loaded without the typed dataset's key and relation
                        // checks.
                        this.dataset.EnforceConstraints = false;
                        this.dataset.Clear();
                        using (DataSet temp = new DataSet())
                        {
                            temp.ReadXml(new StringReader(responseMessage.Data));

                            // F01 round off
                            if (temp.Tables.Contains("vw_SalesReceiptsItems"))
                            {
                                foreach (DataRow item in temp.Tables["vw_SalesReceiptsItems"].Rows)
                                {
                                    var discAmtPercent = Convert.ToDouble(item["CouponsDiscountDiscountType"]);

                                    if (!discAmtPercent.Equals(0))
                                    {
                                        item["CouponsDiscountDiscountType"] = Math.Round(discAmtPercent, 2, MidpointRounding.AwayFromZero);
                                    }
                                }
                            }

                            // When the first row of the first returned table has an ID different
                            // from its ExternalPOSReceiptId, the receipt belongs to the POS
                            // application. The screen then shows a notice and closes without
                            // displaying anything.
                            if (temp.Tables.Count > 0 && temp.Tables[0].Rows.Count > 0
                                && Convert.ToInt32(temp.Tables[0].Rows[0]["ID"]) != Convert.ToInt32(temp.Tables[0].Rows[0]["ExternalPOSReceiptId"]))
                            {
                                MessageBox.Show("Transaction was processed in POS application. Receipt can only be printed in POS application.",
                                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.Close();
                                return;
                            }

                            // The response is merged column by column into the typed dataset
                            // through CDataSetUtils instead of DataSet.Merge.
                            CDataSetUtils.MergeColumnDataTypeAware(this.dataset, temp);
                        }
                    }
                    // Runs whether or not a receipt was fetched. With preserveChanges true, rows
                    // already in this dataset keep their current values where keys collide with
                    // the application-wide dataset.
                    this.dataset.Merge(WirelessClient.ApplicationClient.dataset, true);
                    DisplayReport();
                }
                catch (Exception exception)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(exception);
                    return;
                }
            }
        }
        /// <summary>
        /// Each subreport request receives every data source bound to the main report, so
        /// subreports need no bindings of their own.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            foreach (var datasource in repViwer.LocalReport.DataSources)
            {
                e.DataSources.Add(datasource);
            }
        }
        /// <summary>
        /// Disposes the designer container, then lets the base viewer release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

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
            this.tcToolBar.Size = new System.Drawing.Size(515, 60);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(515, 60);
            // 
            // tpcMain
            // 
            this.tpcMain.Size = new System.Drawing.Size(515, 60);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.ReportEmbeddedResource = "MelreVex.Documents.UI.Components.Document.Report.SalesReceipt.rdlc";
            this.repViwer.Size = new System.Drawing.Size(519, 593);
            this.repViwer.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.repViwer_RenderingComplete);
            // 
            // egbParameters
            // 
            this.egbParameters.Size = new System.Drawing.Size(519, 84);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(407, 21);
            // 
            // egbFilter
            // 
            this.egbFilter.Size = new System.Drawing.Size(289, 677);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // SalesReceiptReportScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 677);
            this.Name = "SalesReceiptReportScreen";
            this.Text = "Sales / Payment Receipt Report";
            this.Load += new System.EventHandler(this.SalesReceiptReportScreen_Load);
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
