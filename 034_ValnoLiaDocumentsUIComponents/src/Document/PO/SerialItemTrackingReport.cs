/*
 * Runs a serial item tracking report: a serial number is resolved to a product by a server lookup,
 * and the report is then requested with that product and serial as parameters. Leaving the serial
 * field (Enter moves focus off it) or pressing the report button starts
 * spOLRSerialItemInventoryLookup. Zero, one or many matches decide whether the form shows an
 * error, runs the report at once, or opens a selector form. The lookup button instead chains a
 * product manager form and an inventory viewer, whose serial choice starts the report through a
 * short timer. selectedProductID, OldSerial and the serial labels are the state FillReport turns
 * into report and request parameters; under a database flag, an external history service adds rows
 * to the same result table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using MelreVex.Business;
using ValnoLia.Modules.Contract.BillPayment;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using Microsoft.Reporting.WinForms;
using WirelessClient;
using WirelessClient.Manage.Inventory;
using wscommon;
using WW.Common.Data;
using ValnoLia.Documents.Client.Common;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Documents.UI.Components.Document.PO {
    public class SerialItemTrackingReport : BaseReportViewer {
        /// <summary>
        /// Selector form opened when a lookup returns several products for one serial; kept so
        /// FormClosed can detach from it and close it.
        /// </summary>
        private WirelessBaseForm _vSerialProductSelector;
        private IContainer components;
        private Label label1;
        private Label lblProduct;
        private Label label2;
        private UltraTextEditor txtSerial;
        private Label lblProductID;
        private Label label4;
        private Label lblSerial4;
        private Label lblSerial3;
        private Label lblSerial2;
        private Label lblSerial1Label;
        private Label lblSerial4Label;
        private Label lblSerial3Label;
        private Label lblSerial2Label;

        /// <summary>
        /// Product resolved for the current serial; -1 means none, and 0 is set on the flag path
        /// that runs the report with no product.
        /// </summary>
        int selectedProductID = -1;
        /// <summary>
        /// Serial last resolved by a lookup; NeedCheckSerial compares the field against it so
        /// leaving an unchanged field does not look it up again.
        /// </summary>
        string OldSerial = string.Empty;
        /// <summary>
        /// WinForms timer with its default interval, used to defer the report run to a later tick
        /// of the UI message loop.
        /// </summary>
        Timer tWait = new Timer();

        public SerialItemTrackingReport(ApplicationClient appClient)
            : base(appClient, "M012A025") {
            InitializeComponent();
            this.repViwer.LocalReport.EnableHyperlinks = true;
            // MainTable is both the stored procedure name and the result table name;
            // LoadIMEIHistory builds its table under the same name so its rows merge into the
            // report data.
            MainTable = "spOLRSerialItemTracking";
            ReportName = "SerialItemTracking.rdlc";
            CostColumn = "TotalAmount";
            // No accept button, so Enter is not routed to a default button; ProcessCmdKey handles
            // Enter in the serial field itself.
            this.AcceptButton = null;
            tWait.Tick += new EventHandler(tWaitTick);
            this.Text = "Serial Item Tracking Report";
            this.GetReportFinished += new EventHandler(SerialItemTrackingReport_GetReportFinished);
            this.Activated += new EventHandler(SerialItemTrackingReport_Activated);
            this.FilterVisible = false;
            // The base click handler is detached from the button and replaced, so a click first
            // runs the serial lookup; the lookup response then calls the base handler directly.
            btnGetReport.Click -= new EventHandler(btnGetReport_Click);
            btnGetReport.Click += new EventHandler(btnGetReport_Click_2);
        }

        /// <summary>
        /// Rejects a blank or whitespace-only serial with a warning; otherwise locks the inputs and
        /// starts the lookup, whose response handler decides whether and how the report runs.
        /// </summary>
        void btnGetReport_Click_2(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim().Length == 0)
            {
                MessageBox.Show(ValnoLia.Documents.UI.Properties.Resources.WarnWords, WorkspaceCore.MessageBoxCaption);
                txtSerial.Focus();
                return;
            }
            EnableControls(false);
            CheckSerialInventoryStatus();
        }
        /// <summary>
        /// The setter writes the text before OldSerial because writing the text fires
        /// txtSerial_ValueChanged, which sets OldSerial to "-1"; the later assignment leaves
        /// OldSerial equal to the new value, so a programmatic change does not trigger another
        /// lookup.
        /// </summary>
        string Serial {
            get { return txtSerial.Text; }
            set {
                txtSerial.Text = value;
                OldSerial = value;
            }
        }
        /// <summary>
        /// True only for a non-empty serial that differs from the last resolved one while the
        /// lookup button is enabled; the button is disabled whenever a request or child form is
        /// pending, so that state doubles as a busy flag.
        /// </summary>
        bool NeedCheckSerial {
            get {
                return txtSerial.Text.Length > 0 &&
                    txtSerial.Text != OldSerial &&
                    txtSerial.ButtonsRight[0].Enabled;
            }
        }
        /// <summary>
        /// Resets the product and serial state to "nothing selected" and unlocks the inputs; also
        /// used when a lookup finds no serial.
        /// </summary>
        private void ClearControls() {
            lblProduct.Text = "";
            lblProductID.Text = "";
            selectedProductID = -1;
            FillSerialControls(null);
            EnableControls(true);
        }
        /// <summary>
        /// Locks or unlocks the serial field, the report button and the first right-side editor
        /// button together. On unlock, focus returns to the serial field so the user can type the
        /// next serial at once.
        /// </summary>
        private void EnableControls(bool pEnabled) {
            txtSerial.Enabled = pEnabled;
            btnGetReport.Enabled = pEnabled;
            if (txtSerial.ButtonsRight.Count > 0) {
                txtSerial.ButtonsRight[0].Enabled = pEnabled;
            }
            if (pEnabled) {
                ActiveControl = txtSerial;
                txtSerial.Focus();
                txtSerial.Select();
            }
        }
        protected override void PrepareControls() {
            ClearControls();
        }
        /// <summary>
        /// Reads label and field values, so a call from another thread is marshalled onto the UI
        /// thread and the rest runs there.
        /// </summary>
        protected override void FillReport() {
            if(InvokeRequired)
            {
              Action action = () => FillReport();
              this.Invoke(action);
              return;
            }
            
            
            base.FillReport();
            // The report gets an empty product ID when none is resolved (-1 or 0); the stored
            // procedure below still gets the raw value as a long.
            SetMainParam("pProductID", selectedProductID > 0 ? selectedProductID.ToString() : "");
            // The displayed product name may carry "(id)"; it is stripped before going to the
            // report.
            SetMainParam("pProductName", RemoveProductIDLabel(lblProduct.Text, selectedProductID));
            SetMainParam("pSerialItemID", Serial);
            SetMainParam("pTZDiff", TZDiff);
            SetMainParam("pDaylightChanges", DaylightChanges);
            SetMainParam("pSerialItemID2", lblSerial2.Text);
            SetMainParam("pSerialItemID3", lblSerial3.Text);
            SetMainParam("pSerialItemID4", lblSerial4.Text);
            SetMainParam("pSerialItemID1Label", lblSerial1Label.Text);
            SetMainParam("pSerialItemID2Label", lblSerial2Label.Text);
            SetMainParam("pSerialItemID3Label", lblSerial3Label.Text);
            SetMainParam("pSerialItemID4Label", lblSerial4Label.Text);

            RequestMessage rMsg = new RequestMessage("sp_execute", "spOLRSerialItemTracking");
            rMsg.addParameter("pSerialItemID", Serial);
            rMsg.addParameter("pProductID", (long)selectedProductID);
            rMsg.addParameter("pTZDiff", TZDiff);
            rMsg.addParameter("pDaylightChanges", DaylightChanges);
            rMsg.addReturnTable(MainTable);

            // The flag comes from the first row of ww_DBInfo. When set, history rows from the
            // external service are loaded and merged into the dataset before the main request is
            // sent.
            if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
            {
                LoadIMEIHistory(Serial);
            }

            // The request runs asynchronously and onSubmitResponse handles the reply; the wait
            // cursor is set only if sending succeeded.
            if (SendRequest(new onResponseFunctionPointer(onSubmitResponse), rMsg.ToString())) {
                this.Cursor = Cursors.WaitCursor;
            }
        }
        /// <summary>
        /// Builds a table named like the main result table, fills it from an external history
        /// service and merges it into the dataset. Any failure, from the service call, parsing or a
        /// bad date, is shown in a message box and leaves the dataset unmerged, and FillReport
        /// continues.
        /// </summary>
        private void LoadIMEIHistory(string serialNumber)
        {
            try
            {
                DataSet invHistory = new DataSet();
                DataTable invTable = new DataTable("spOLRSerialItemTracking");
                invTable.Columns.Add("ID", typeof(string));
                invTable.Columns.Add("DocNumber", typeof(string));
                invTable.Columns.Add("DocumentTypeId", typeof(int));
                invTable.Columns.Add("DocumentType", typeof(string));
                invTable.Columns.Add("CreatingDate", typeof(DateTime));
                invTable.Columns.Add("CreatingDateString", typeof(string));
                invTable.Columns.Add("SenderName", typeof(string));
                invTable.Columns.Add("ReceiverName", typeof(string));
                invTable.Columns.Add("TotalAmount", typeof(decimal));
                invTable.Columns.Add("UserName", typeof(string));
                invTable.Columns.Add("CreatedTS", typeof(DateTime));

                // call service
                string responseMessage = CallExternalService(@"BILLPAYMENT_C30IPH", @"KenanIMEIHistory", serialNumber);

                // The service result may wrap the XML in other text, so only the span from the
                // opening tag to the end of the closing tag is kept. Example:
                // "xx<InventoryHistoryResponse>…</InventoryHistoryResponse>yy" keeps the tagged
                // block and drops "xx" and "yy". A missing tag, including an empty result, skips
                // parsing and merging.
                string searchString = @"<InventoryHistoryResponse>";
                string searchStringEnd = @"</InventoryHistoryResponse>";

                int start = responseMessage.IndexOf(searchString);
                int end = responseMessage.IndexOf(searchStringEnd);
                
                if (start >= 0 && end >= 0)
                {
                    responseMessage = responseMessage.Substring(start, end - start + searchStringEnd.Length);

                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(InventoryHistoryResponse));
                    using (StringReader sr = new StringReader(responseMessage))
                    {
                        InventoryHistoryResponse invHist = (InventoryHistoryResponse)xmlSerializer.Deserialize(sr);
                        // Status and history entries are paired by index, up to the shorter list;
                        // only entries whose status code is 0 contribute rows.
                        for (int i = 0; i < invHist.StatusList.Count && i < invHist.IMEIHistory.Count; i++)
                        {
                            InventoryHistoryResponse.Status stat = invHist.StatusList[i];
                            InventoryHistoryResponse.System sys = invHist.IMEIHistory[i];

                            if (stat.Code == 0)
                            {
                                foreach (InventoryHistoryResponse.Action action in sys.ActionList)
                                {
                                    DataRow invRow = invTable.NewRow();
                                    // ID, DocumentTypeId and TotalAmount stay null, so these rows
                                    // carry no drill-through target or amount.
                                    invRow["DocNumber"] = string.Empty;
                                    invRow["DocumentType"] = action.ActionType;
                                    invRow["SenderName"] = action.ActionFrom;
                                    invRow["ReceiverName"] = action.ActionTo;
                                    invRow["UserName"] = action.PostedBy;

                                    DateTime creation;
                                    // Dates in "yyyy/MM/dd" form are read culture-independently;
                                    // anything else falls back to DateTime.Parse with the current
                                    // culture, which throws on unreadable text and aborts the
                                    // whole load.
                                    if (!DateTime.TryParseExact(action.ActionDate, "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out creation))
                                    {
                                        creation = DateTime.Parse(action.ActionDate);
                                    }

                                    invRow["CreatingDate"] = creation;
                                    invRow["CreatingDateString"] = creation.ToShortDateString();
                                    invRow["CreatedTS"] = creation;

                                    invTable.Rows.Add(invRow);
                                }
                            }
                        }
                    }

                    invHistory.Tables.Add(invTable);

                    // Merge with main data set
                    CDataSetUtils.MergeColumnDataTypeAware(dataset, invHistory);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Looks up the Locations dictionary entry for the user's default store;
        /// CallExternalService sends its ID with each call.
        /// </summary>
        private LocationItem GetCurrentLocation()
        {
            return
              ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupDictionaryObject("Locations",
                WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE
                , false) as LocationItem;
        }
        /// <summary>
        /// Sends one external service request through the document facade and returns the first
        /// response row's Result, or "" when there is no result object or no response rows. Error
        /// fields in the response do not change the return value.
        /// </summary>
        private string CallExternalService(string serviceCode, string paramName, string callParams)
        {
            LocationItem currLocation = GetCurrentLocation();

            ValnoLia.Documents.Client.Common.DocumentFacade facade = ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();

            ExtWebServiceCall callCmd = new ExtWebServiceCall();

            DateTime returnDateTime = DateTime.Now;
            // Local offset from UTC; only its whole-hours part is sent. Example: at UTC+5:30 the
            // offset is 5:30 and diffHours is 5.
            TimeSpan offSet = returnDateTime - returnDateTime.ToUniversalTime();

            decimal diffHours = (decimal)offSet.Hours;

            callCmd.DataSetName = "ExtWebServiceCallCommand";
            callCmd.CallParams.AddCallParamsRow(
              serviceCode,
              paramName,
              currLocation.ID,
              MelreVex.Wireless.Client.Config.CRRN,
              WirelessClient.ApplicationClient.Instance.UserName,
              callParams,
              DateTime.Now.ToString(@"yyyyMMddHHmmss"),
              diffHours
              );

            ExtWebServiceCall result =
              facade.Run("65855177-41EB-4685-B304-7E8DFF5C019D",
              callCmd) as ExtWebServiceCall;

            if ((result == null) || (result.CallResponse.Rows.Count == 0)) return "";

            ExtWebServiceCall.CallResponseRow cRow = result.CallResponse[0];


            if (cRow.ErrorCode.Length > 0
              || cRow.ErrorDescription.Length > 0
              || cRow.IsExternalError)
            {
                return result.CallResponse[0].Result;
            }

            return result.CallResponse[0].Result;
        }

        //Override ------------------------------------------
        protected override bool PrepareDrill(LocalReport localReport) {
            // Drill-through from report items: document types 4 and 18 open the sales receipt
            // viewer by numeric ID, others open the document editor by ID string. getParam yields
            // an int here, GetParam a string.
            int docType = getParam("pDocumentType", localReport.OriginalParametersToDrillthrough);
            if(docType == 4 || docType == 18) {
                ShowSalesReceipt(getParam("pID", localReport.OriginalParametersToDrillthrough));
            } else {
                ShowDocEditor(GetParam("pID", localReport.OriginalParametersToDrillthrough));
            }
            // The drill-through is handled here in every case, and false is returned to the base
            // class.
            return false;
        }

        //Handling  ------------------------------------------
        private void ShowReport() {
            tWait.Start();
        }
        /// <summary>
        /// Opens the product manager by reflection, in select mode and limited to serialized
        /// products. Its Shown and Closed events lock and unlock the inputs. When access is denied
        /// or opening fails, the inputs are unlocked here because no form will do it.
        /// </summary>
        private void ProductManagerProcess() {
            try {
                Type managerType = Type.GetType("MelreVex.Manage.Product.ProductManager, ClientLibrary");
                WirelessBaseForm productManager = TaskManager.Instance.CreateForm(managerType) as WirelessBaseForm;
                if (productManager.isAccessAllowed() == Accessible.accessACCESSIBLE) {
                    managerType.GetMethod("SetSelectMode", new Type[] { }).Invoke(productManager, null);
                    managerType.GetMethod("SetInventoryType").Invoke(productManager, new object[] { INVENTORY_TYPE.PRODUCT_SERIALIZED, false });
                    managerType.GetEvent("OnSelectProductEvent").AddEventHandler(productManager, new OnSelectProductDelegate(ProductManager_OnSelectProductEvent));
                    productManager.Shown += new EventHandler(OnShown);
                    productManager.Closed += new EventHandler(OnClosed);
                    productManager.Show();
                } else {
                    EnableControls(true);
                }
            } catch (Exception e) {
                EnableControls(true);
                ApplicationClient.WriteExceptionToLog(e);
            }
        }
        /// <summary>
        /// Looks up the serial in inventory for the current store; onCheckSerialInvStatus handles
        /// the reply. The inputs stay locked until that handler or a later step unlocks them.
        /// </summary>
        private void CheckSerialInventoryStatus() {
            EnableControls(false);
            RequestMessage rMsg = new RequestMessage("sp_execute", "spOLRSerialItemInventoryLookup");
            rMsg.addParameter("pSerial", Serial);
            rMsg.addParameter("StoreId", (long)ApplicationClient.GetCurrentStoreIdentity());
            rMsg.addReturnTable("vw_SerialItemInventoryLookup");
            SendRequest(new onResponseFunctionPointer(onCheckSerialInvStatus), rMsg.ToString());
        }
        /// <summary>
        /// Copies the four serials and their labels from a lookup row into the hidden labels
        /// FillReport passes to the report; null clears them all. Setting Serial also updates
        /// OldSerial.
        /// </summary>
        private void FillSerialControls(DataRow row) {
            if (row != null) {
                Serial = row["Serial1"].ToString();
                lblSerial2.Text = row["Serial2"].ToString();
                lblSerial3.Text = row["Serial3"].ToString();
                lblSerial4.Text = row["Serial4"].ToString();
                lblSerial1Label.Text = row["Serial1Label"].ToString();
                lblSerial2Label.Text = row["Serial2Label"].ToString();
                lblSerial3Label.Text = row["Serial3Label"].ToString();
                lblSerial4Label.Text = row["Serial4Label"].ToString();
            } else {
                Serial = "";
                lblSerial2.Text = "";
                lblSerial3.Text = "";
                lblSerial4.Text = "";
                lblSerial1Label.Text = "";
                lblSerial2Label.Text = "";
                lblSerial3Label.Text = "";
                lblSerial4Label.Text = "";
            }
        }

        //Events ------------------------------------------
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Enter in the serial field does not run the report directly. It moves focus to the
            // report button, so txtSerial_Leave fires and starts a lookup if the serial changed. A
            // blank field shows the warning and keeps focus. Returning true consumes the key.
            if (txtSerial.Focused && keyData == Keys.Return) {

                if (txtSerial.Text.Trim().Length == 0) {
                    MessageBox.Show(ValnoLia.Documents.UI.Properties.Resources.WarnWords, WorkspaceCore.MessageBoxCaption);
                    txtSerial.Focus();
                    return true;
                }

                btnGetReport.Focus();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Unlocks the inputs once the base viewer reports the report is done.
        /// </summary>
        void SerialItemTrackingReport_GetReportFinished(object sender, EventArgs e) {
            EnableControls(true);
        }
        /// <summary>
        /// Only a changed, non-empty serial while the inputs are unlocked triggers a lookup, so
        /// focus moving away after a resolved serial does nothing.
        /// </summary>
        private void txtSerial_Leave(object sender, EventArgs e) {
            if (NeedCheckSerial) {
                CheckSerialInventoryStatus();
            }
        }
        private void txtSerial_ValueChanged(object sender, EventArgs e) {
            // Any edit, including one made through the Serial setter, marks the serial as
            // unresolved; the setter then restores OldSerial to its new value.
            OldSerial = "-1";
            btnGetReport.Enabled = true;
        }
        /// <summary>
        /// The lookup button starts the product-then-serial picking chain instead of a text lookup.
        /// </summary>
        private void txtSerial_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            EnableControls(false);
            ProductManagerProcess();
        }
        void SerialItemTrackingReport_Activated(object sender, EventArgs e) {
            txtSerial.Select();
        }
        /// <summary>
        /// Accepts only serialized products. It records the product, then opens the inventory
        /// viewer by reflection, locked to that product and in serial selection mode, so picking a
        /// serial completes the input. A non-serialized product unlocks the inputs and shows an
        /// error.
        /// </summary>
        private void ProductManager_OnSelectProductEvent(Ps_ProductsItem product) {
            try {
                if (product.InventoryType == (int)INVENTORY_TYPE.PRODUCT_SERIALIZED) {
                    selectedProductID = product.ID;
                    lblProductID.Text = product.ID.ToString();
                    if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription")) {
                        lblProduct.Text = RemoveProductIDLabel(product.FullDescription, selectedProductID);
                    } else {
                        lblProduct.Text = RemoveProductIDLabel(product.ShortDescription, selectedProductID);
                    }
                    
                    Type inventoryViewerType = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");
                    WirelessBaseForm inventoryViewer = TaskManager.Instance.CreateForm(inventoryViewerType,
                            (int)INVENTORY_TYPE.PRODUCT_SERIALIZED,
                            DefaultStore,
                            product.ID,
                            product.ShortDescription,
                            8) as WirelessBaseForm;
                    if (inventoryViewer.isAccessAllowed() == Accessible.accessACCESSIBLE) {
                        // The viewer may switch stores but not products, and its product type
                        // chooser is turned off.
                        inventoryViewerType.GetProperty("CanChangeStore").SetValue(inventoryViewer, true, null);
                        inventoryViewerType.GetMethod("LockProduct").Invoke(inventoryViewer, null);
                        inventoryViewerType.GetMethod("SetSelectMode", new Type[] { typeof(SelectModeState) }).Invoke(inventoryViewer, new object[] { SelectModeState.ModeSERIALITEM });
                        inventoryViewerType.GetMethod("SetEnableProductTypeChooser", new Type[] { typeof(bool) }).Invoke(inventoryViewer, new object[] { false });
                        inventoryViewerType.GetEvent("OnSelectSerialItemEvent").AddEventHandler(inventoryViewer, new OnSelectSerialItemDelegate(InventoryViewer_OnSelectSerialItem));
                        inventoryViewer.Shown += new EventHandler(OnShown);
                        inventoryViewer.Closed += new EventHandler(OnClosed);
                        inventoryViewer.Show();
                    }
                } else {
                    EnableControls(true);
                    ShowError(ResManager.GetString(ResourceMessage.IS_COD_PROD_ERR));
                }
            } catch (Exception e) {
                EnableControls(true);
                ApplicationClient.WriteExceptionToLog(e);
            }
        }
        /// <summary>
        /// Takes the serial from the first selected row and runs the report; an empty or null
        /// selection does nothing.
        /// </summary>
        private void InventoryViewer_OnSelectSerialItem(DataRow[] v_DataRow) {
            if (v_DataRow != null && v_DataRow.Length > 0) {
                Serial = v_DataRow[0]["Serial"].ToString();
                ShowReport();
            }
        }
        /// <summary>
        /// Shared by every child form this class opens: the inputs stay locked while the form is
        /// shown and are unlocked when it closes.
        /// </summary>
        private void OnShown(object sender, EventArgs e) {
            EnableControls(false);
        }
        private void OnClosed(object sender, EventArgs e) {
            this._vSerialProductSelector = null;
            // The handle check skips touching controls when this form no longer has a window, for
            // example when a child closes after this form.
            if (IsHandleCreated) {
                EnableControls(true);
            }
        }
        /// <summary>
        /// Replaces the lookup table with the reply, removes duplicate matches, then branches on
        /// the count: none, one, or several.
        /// </summary>
        private void onCheckSerialInvStatus(String response)
        {
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage rMsg = ResponseMessage.RestoreObject(response);
                    // Cleared first so rows from an earlier lookup do not mix with this reply
                    // during the merge.
                    dataset.vw_SerialItemInventoryLookup.Clear();
                    using (DataSet tempDS=new DataSet())
                    {
                      tempDS.ReadXml(new StringReader(rMsg.Data));
                      CDataSetUtils.MergeColumnDataTypeAware(dataset, tempDS);
                    }

                    // The view is sorted by ProductID and walked from the end. A row is deleted
                    // when its ProductID and joined serials equal those of the last row kept.
                    // Example: (5,"A;;;"),(5,"A;;;"),(7,"A;;;") keeps 7, keeps the later 5,
                    // deletes the first 5. The starting serials "" never equal a joined string,
                    // which always holds ";", so the first row visited is kept.
                    DataView v = new DataView(dataset.vw_SerialItemInventoryLookup);
                    v.Sort = "ProductID";
                    int pId = 0;
                    string serials = "";
                    for (int i = v.Count - 1; i >= 0; i--)
                    {
                        string serialItems = v[i]["Serial1"].ToString() + ";" + v[i]["Serial2"].ToString()
                                 + ";" + v[i]["Serial3"].ToString() + ";" + v[i]["Serial4"].ToString();
                        if (pId == Convert.ToInt32(v[i]["ProductID"]) && serialItems == serials)
                            v[i].Delete();
                        else
                        {
                            pId = Convert.ToInt32(v[i]["ProductID"]);
                            serials = serialItems;
                        }
                    }

                    // Commits the deletions; deleted rows still count in Rows until this runs, so
                    // the count checks below would be wrong without it.
                    dataset.vw_SerialItemInventoryLookup.AcceptChanges();


                    if (dataset.vw_SerialItemInventoryLookup.Rows.Count == 0 )
                    {
                        // If no serial item found under this client configuration, we still must 
                        // allow users to run this report due to the columns in report to be customized
                        // This configuration is only used in BIN scenarios, so this will not affect others.
                        if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
                        {
                            // No match under the flag: serial extras are cleared, product ID 0 is
                            // used with a fixed product name, and the report runs on the typed
                            // serial.
                            lblSerial2.Text = "";
                            lblSerial3.Text = "";
                            lblSerial4.Text = "";
                            lblSerial1Label.Text = "";
                            lblSerial2Label.Text = "";
                            lblSerial3Label.Text = "";
                            lblSerial4Label.Text = "";

                            lblProduct.Text = "COAM";
                            selectedProductID = 0;
                            lblProductID.Text = string.Empty;
                            
                            // Marks the typed serial as resolved so leaving the field does not
                            // repeat the lookup.
                            OldSerial = txtSerial.Text;

                            // Calls the base report handler directly, because the button click now
                            // goes back through the lookup.
                            btnGetReport_Click(this, EventArgs.Empty);
                        }
                        else
                        {
                            ClearControls();
                            ShowError(ResManager.GetString(ResourceMessage.SERIAL_ITEM_NOT_EXIST));
                        }
                    }
                    else if (dataset.vw_SerialItemInventoryLookup.Rows.Count == 1)
                    {
                        // A single match resolves the product at once. OldSerial is set from the
                        // field before FillSerialControls overwrites the field with the row's
                        // first serial.
                        selectedProductID = Convert.ToInt32(dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductID"]);
                        lblProduct.Text = RemoveProductIDLabel(dataset.vw_SerialItemInventoryLookup.Rows[0]["ShortDescription"].ToString(), selectedProductID);
                        lblProductID.Text = selectedProductID.ToString();
                        OldSerial = txtSerial.Text;
                        FillSerialControls(dataset.vw_SerialItemInventoryLookup.Rows[0]);
                        btnGetReport_Click(this, System.EventArgs.Empty);
                    }
                    else
                    {
                        // Several products share the serial: a selector form is opened by
                        // reflection over a view of the remaining rows, and onSelectMultipleSerial
                        // continues the flow.
                        Type selectorType = Type.GetType("WirelessClient.Manage.Products.SerialProductSelector, ClientLibrary");
                        _vSerialProductSelector = TaskManager.Instance.CreateForm(selectorType,
                          new DataView(dataset.vw_SerialItemInventoryLookup)) as WirelessBaseForm;
                        selectorType.GetEvent("OnSelectSerialProductEvent").AddEventHandler(_vSerialProductSelector, new OnSelectSerialProductDelegate(onSelectMultipleSerial));
                        _vSerialProductSelector.Shown += new EventHandler(OnShown);
                        _vSerialProductSelector.Closed += new EventHandler(OnClosed);
                        _vSerialProductSelector.Show();

                        //force focus to grid to see active row/cell indication
                        ((selectorType.GetField("dgItems").GetValue(_vSerialProductSelector) as UltraGrid)).Focus();
                    }
                }
                catch (Exception e)
                {
                    EnableControls(true);
                    ApplicationClient.WriteExceptionToLog(e);
                }
            }
        }
        /// <summary>
        /// Strips the "(id)" suffix from a product name. Example: "Phone X (123)" with 123 gives
        /// "Phone X ", keeping the space before the parenthesis.
        /// </summary>
        private string RemoveProductIDLabel(string productName, int productId) {
            return productName.Replace("(" + productId.ToString() + ")", string.Empty);
        }
        /// <summary>
        /// Applies the row chosen in the selector, unlocks the inputs and runs the report through
        /// the timer. A ProductID of 0 or less shows as an empty label.
        /// </summary>
        private void onSelectMultipleSerial(DataRow v_DataRow) {
            selectedProductID = Convert.ToInt32(v_DataRow["ProductID"]);
            lblProductID.Text = selectedProductID > 0 ? selectedProductID.ToString() : "";
            lblProduct.Text = RemoveProductIDLabel(v_DataRow["ShortDescription"].ToString(), selectedProductID);
            FillSerialControls(v_DataRow);
            OldSerial = txtSerial.Text;
            EnableControls(true);
            ShowReport();
        }
        /// <summary>
        /// One-shot: the timer stops first so the report runs once per ShowReport call.
        /// </summary>
        void tWaitTick(object sender, EventArgs e) {
            tWait.Stop();
            btnGetReport_Click(sender, e);
        }
        private void repViwer_Hyperlink(object sender, HyperlinkEventArgs e) {
            e.Cancel = true;
            Cursor.Current = Cursors.WaitCursor;
            try {
                string url = e.Hyperlink.Replace("http://localhost/Reports/", "");
                int index = url.IndexOf("/");
                string method = url.Substring(0, index);

                string[] arrUrl = url.Replace(method + "/", "").Split('&');
                //ID=12065612&DocumentType=2

                int docType = 0;
                string id = string.Empty;

                if (method == "ShowDocument") {
                    foreach (string s in arrUrl) {
                        string[] keyValue = s.Split('=');
                        if (keyValue[0] == "ID") {

                            id = keyValue[1];
                        } else if (keyValue[0] == "DocumentType") {

                            int.TryParse(keyValue[1], out docType);
                        }
                    }

                    // Both a nonzero document type and an ID are needed; types 4 and 18 also need
                    // an ID that parses to a nonzero int, matching PrepareDrill's split.
                    if (docType != 0 && !string.IsNullOrEmpty(id)) {
                        if (docType == 4 || docType == 18) {
                            int receiptID = 0;
                            int.TryParse(id, out receiptID);
                            if (receiptID != 0) {
                                ShowSalesReceipt(receiptID);
                            }
                        } else {
                            ShowDocEditor(id.ToString());
                        }
                    }
                }
            } catch (Exception ex) {
                Cursor.Current = Cursors.Default;
                WorkspaceCore.HandleException(ex);
            }
        }
        /// <summary>
        /// The handlers are detached before the selector is closed, so its Closed event does not
        /// call back into this closing form.
        /// </summary>
        private void SerialItemTrackingReport_FormClosed(object sender, FormClosedEventArgs e) {
            if (this._vSerialProductSelector != null) {
                this._vSerialProductSelector.Shown -= new EventHandler(OnShown);
                this._vSerialProductSelector.Closed -= new EventHandler(OnClosed);
                this._vSerialProductSelector.Close();
                this._vSerialProductSelector = null;
            }
        }
        /// <summary>
        /// Disposes designer components before the base class releases its own.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Serialized object as a result of Kenan IMEI History Service (We are required to define this only because default output is ArrayOfObjects)
        /// </summary>
        [Serializable]
        public class InventoryHistoryResponse
        {
            /// <summary>
            /// XmlSerializer maps each public field to a child element of the same name; list
            /// fields hold item elements named after their types (Status, System, Action).
            /// </summary>
            public StatusLists StatusList;
            public IMEIHistories IMEIHistory;

            /// <summary>
            /// One status entry per history entry, matched by position; LoadIMEIHistory uses only
            /// entries with Code 0.
            /// </summary>
            [Serializable]
            public class Status
            {
                public string System;
                public string Message;
                public int Code;
            }

            /// <summary>
            /// Named list type so the element holds Status items directly.
            /// </summary>
            [Serializable]
            public class StatusLists : global::System.Collections.Generic.List<Status>
            {
            }

            /// <summary>
            /// One history event; ActionDate stays text because its format varies and
            /// LoadIMEIHistory parses it.
            /// </summary>
            [Serializable]
            public class Action
            {
                public string ActionType;
                public string ActionDate;
                public string ActionTo;
                public string ActionFrom;
                public string PostedBy;
            }

            /// <summary>
            /// Named list type for the Action items of one System entry.
            /// </summary>
            [Serializable]
            public class ActionLists : global::System.Collections.Generic.List<Action>
            {
            }

            /// <summary>
            /// This nested type is named System and hides the System namespace inside
            /// InventoryHistoryResponse, which is why the list base types use the global:: prefix.
            /// </summary>
            [Serializable]
            public class System
            {
                public string id;
                public ActionLists ActionList;
            }

            /// <summary>
            /// Named list type for System items; paired by index with StatusList.
            /// </summary>
            [Serializable]
            public class IMEIHistories : global::System.Collections.Generic.List<System>
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialItemTrackingReport));
            this.label1 = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSerial = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblProductID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSerial2 = new System.Windows.Forms.Label();
            this.lblSerial3 = new System.Windows.Forms.Label();
            this.lblSerial4 = new System.Windows.Forms.Label();
            this.lblSerial4Label = new System.Windows.Forms.Label();
            this.lblSerial3Label = new System.Windows.Forms.Label();
            this.lblSerial2Label = new System.Windows.Forms.Label();
            this.lblSerial1Label = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial)).BeginInit();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(780, 40);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(780, 40);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.lblSerial1Label);
            this.tpcMain.Controls.Add(this.lblSerial4Label);
            this.tpcMain.Controls.Add(this.lblSerial3Label);
            this.tpcMain.Controls.Add(this.lblSerial2Label);
            this.tpcMain.Controls.Add(this.lblSerial4);
            this.tpcMain.Controls.Add(this.lblSerial3);
            this.tpcMain.Controls.Add(this.lblSerial2);
            this.tpcMain.Controls.Add(this.lblProductID);
            this.tpcMain.Controls.Add(this.label4);
            this.tpcMain.Controls.Add(this.txtSerial);
            this.tpcMain.Controls.Add(this.label2);
            this.tpcMain.Controls.Add(this.lblProduct);
            this.tpcMain.Controls.Add(this.label1);
            this.tpcMain.Size = new System.Drawing.Size(780, 40);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.EnableHyperlinks = true;
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Location = new System.Drawing.Point(0, 64);
            this.repViwer.Size = new System.Drawing.Size(784, 630);
            this.repViwer.Hyperlink += new Microsoft.Reporting.WinForms.HyperlinkEventHandler(this.repViwer_Hyperlink);
            // 
            // egbParameters
            // 
            this.egbParameters.ExpandedSize = new System.Drawing.Size(784, 64);
            this.egbParameters.Size = new System.Drawing.Size(784, 64);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGetReport.Location = new System.Drawing.Point(290, 6);
            // 
            // egbFilter
            // 
            this.egbFilter.Expanded = false;
            this.egbFilter.ExpandedSize = new System.Drawing.Size(289, 694);
            this.egbFilter.Size = new System.Drawing.Size(22, 694);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(408, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Product Name:";
            // 
            // lblProduct
            // 
            this.lblProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProduct.AutoSize = true;
            this.lblProduct.BackColor = System.Drawing.Color.Transparent;
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProduct.Location = new System.Drawing.Point(487, 23);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(83, 13);
            this.lblProduct.TabIndex = 9;
            this.lblProduct.Text = "ProductName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(18, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Serial Number:";
            // 
            // txtSerial
            // 
            editorButton1.AccessibleName = "LookupSerial";
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            editorButton1.Appearance = appearance1;
            this.txtSerial.ButtonsRight.Add(editorButton1);

            this.txtSerial.Location = new System.Drawing.Point(92, 10);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(190, 21);
            this.txtSerial.TabIndex = 1;
            this.txtSerial.ValueChanged += new System.EventHandler(this.txtSerial_ValueChanged);
            this.txtSerial.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtSerial_EditorButtonClick);
            this.txtSerial.Leave += new System.EventHandler(this.txtSerial_Leave);
            // 
            // lblProductID
            // 
            this.lblProductID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProductID.AutoSize = true;
            this.lblProductID.BackColor = System.Drawing.Color.Transparent;
            this.lblProductID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProductID.Location = new System.Drawing.Point(487, 2);
            this.lblProductID.Name = "lblProductID";
            this.lblProductID.Size = new System.Drawing.Size(64, 13);
            this.lblProductID.TabIndex = 782;
            this.lblProductID.Text = "ProductID";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(408, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 781;
            this.label4.Text = "Product ID:";
            // 
            // lblSerial2
            // 
            this.lblSerial2.AutoSize = true;
            this.lblSerial2.Location = new System.Drawing.Point(594, 4);
            this.lblSerial2.Name = "lblSerial2";
            this.lblSerial2.Size = new System.Drawing.Size(39, 13);
            this.lblSerial2.TabIndex = 783;
            this.lblSerial2.Text = "Serial2";
            this.lblSerial2.Visible = false;
            // 
            // lblSerial3
            // 
            this.lblSerial3.AutoSize = true;
            this.lblSerial3.Location = new System.Drawing.Point(633, 4);
            this.lblSerial3.Name = "lblSerial3";
            this.lblSerial3.Size = new System.Drawing.Size(39, 13);
            this.lblSerial3.TabIndex = 784;
            this.lblSerial3.Text = "Serial3";
            this.lblSerial3.Visible = false;
            // 
            // lblSerial4
            // 
            this.lblSerial4.AutoSize = true;
            this.lblSerial4.Location = new System.Drawing.Point(672, 4);
            this.lblSerial4.Name = "lblSerial4";
            this.lblSerial4.Size = new System.Drawing.Size(39, 13);
            this.lblSerial4.TabIndex = 785;
            this.lblSerial4.Text = "Serial4";
            this.lblSerial4.Visible = false;
            // 
            // lblSerial4Label
            // 
            this.lblSerial4Label.AutoSize = true;
            this.lblSerial4Label.Location = new System.Drawing.Point(661, 34);
            this.lblSerial4Label.Name = "lblSerial4Label";
            this.lblSerial4Label.Size = new System.Drawing.Size(59, 13);
            this.lblSerial4Label.TabIndex = 788;
            this.lblSerial4Label.Text = "SerialLabel";
            this.lblSerial4Label.Visible = false;
            // 
            // lblSerial3Label
            // 
            this.lblSerial3Label.AutoSize = true;
            this.lblSerial3Label.Location = new System.Drawing.Point(602, 34);
            this.lblSerial3Label.Name = "lblSerial3Label";
            this.lblSerial3Label.Size = new System.Drawing.Size(59, 13);
            this.lblSerial3Label.TabIndex = 787;
            this.lblSerial3Label.Text = "SerialLabel";
            this.lblSerial3Label.Visible = false;
            // 
            // lblSerial2Label
            // 
            this.lblSerial2Label.AutoSize = true;
            this.lblSerial2Label.Location = new System.Drawing.Point(659, 17);
            this.lblSerial2Label.Name = "lblSerial2Label";
            this.lblSerial2Label.Size = new System.Drawing.Size(65, 13);
            this.lblSerial2Label.TabIndex = 786;
            this.lblSerial2Label.Text = "Serial2Label";
            this.lblSerial2Label.Visible = false;
            // 
            // lblSerial1Label
            // 
            this.lblSerial1Label.AutoSize = true;
            this.lblSerial1Label.Location = new System.Drawing.Point(594, 17);
            this.lblSerial1Label.Name = "lblSerial1Label";
            this.lblSerial1Label.Size = new System.Drawing.Size(65, 13);
            this.lblSerial1Label.TabIndex = 789;
            this.lblSerial1Label.Text = "Serial1Label";
            this.lblSerial1Label.Visible = false;
            // 
            // SerialItemTrackingReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 694);
            this.Name = "SerialItemTrackingReport";
            this.Text = "SerialItemTrackingReport";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SerialItemTrackingReport_FormClosed);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
