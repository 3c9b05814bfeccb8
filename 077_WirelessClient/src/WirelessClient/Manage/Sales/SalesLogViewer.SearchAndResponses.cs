/*
 * Runs the sales log search and loads the server's answers into the form's shared dataset.
 * btnSearch_Click builds an sp_execute request for spSalesReceipts_GetList, either from the filter
 * fields on the first tab or from a single transaction ID on the other tab, and disables the
 * search button once the request is sent. onResponse re-enables the button, replaces the receipt
 * header rows and selects the first row. GetItemsOrPayments then asks for the details of the
 * selected receipt for the current details tab, and its callbacks merge the results through
 * ParseResponse and update the details record count. The grid handlers set up the header columns
 * and open the account window when a customer name is clicked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Xml.Serialization;
using MelreVex.Windows.Forms;
using Client.UIP;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Business.Dictionaries;
using WW.Common.Data;
using WirelessClient;
using wscommon;

namespace WirelessClient.Manage.Sales
{
    public partial class SalesLogViewer : WirelessBaseForm
    {
        #region Buttons Click

        /// <summary>
        /// Builds and sends the receipt search request. Every branch adds the same parameter names,
        /// using DBNull.Value where a filter is unused, so the stored procedure always gets a full
        /// parameter set.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            String sAceesebleStoresList = "";
            // The range is checked only when both date boxes hold a value. A reversed range resets
            // both dates to today and cancels the search without sending anything.
            if (txtDateFrom.Value != null && txtDateTo.Value != null)
            {
                if (txtDateFrom.DateTime.Date > txtDateTo.DateTime.Date)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidDateRangeMessage),
                        ResManager.GetString(ResourceMessage.Error));
                    this.txtDateFrom.DateTime = DateTime.Now;
                    this.txtDateTo.DateTime = DateTime.Now;
                    return;
                }
            }

            RequestMessage request = new RequestMessage(
                "sp_execute",
                "spSalesReceipts_GetList");

            request.addReturnTable("spSalesReceipts_GetList");

            // Index 0 is the filtered receipt search; any other tab searches by a transaction ID
            // alone.
            if (tabControl1.SelectedIndex == 0 /*PosReceiptsSearch*/)
            {
                string serialNumberCriteria = tbSerial.Text.TrimEnd();

                //select all stores if the default option (All stores) has been chosen
                if (Convert.ToInt32(((DataRowView)cbxUserStores.SelectedItem)["ID"]) > 0)
                {
                    sAceesebleStoresList = ((DataRowView)cbxUserStores.SelectedItem)["ID"].ToString();
                }
                else
                {
                    // An ID of 0 or less marks the "all stores" entry, so the store list becomes
                    // the CSV of every store the user may access rather than one store ID.
                    sAceesebleStoresList = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(
                        Signature,
                        false);
                }

                // Whether a customer filter is sent depends on the _curSelCustomer field; the ID
                // itself is read through CurSelCustomer.
                if (_curSelCustomer == null)
                {
                    request.addParameter("CustomerID", DBNull.Value);
                }
                else
                {
                    request.addParameter("CustomerID", (long)CurSelCustomer.CustomerID);
                }
                
                // A reversed amount range is swapped when both boxes hold a value, so From 50 and
                // To 10 are sent as From 10 and To 50, and the swapped values also show in the
                // boxes.
                if(txtAmountFrom.Value > txtAmountTo.Value && txtAmountFrom.ValueObject != null && txtAmountTo.ValueObject != null)
                {
                    decimal temp = txtAmountTo.Value;
                    txtAmountTo.Value = txtAmountFrom.Value;
                    txtAmountFrom.Value = temp;
                }

                // An empty amount box, with a null ValueObject, sends no bound at all instead of
                // its numeric Value.
                if (txtAmountFrom.ValueObject != null)
                {
                    request.addParameter("AmmountFrom", txtAmountFrom.Value);
                }
                else
                {
                    request.addParameter("AmmountFrom", DBNull.Value);
                }
                if (txtAmountTo.ValueObject != null)
                {
                    request.addParameter("AmmountTo", txtAmountTo.Value);
                }
                else
                {
                    request.addParameter("AmmountTo", DBNull.Value);
                }

                // Only trailing spaces are trimmed from the serial. A serial made only of spaces
                // becomes empty and is sent as DBNull.
                if (serialNumberCriteria != string.Empty)
                {
                    request.addParameter("Serial", serialNumberCriteria);
                }
                else
                {
                    request.addParameter("Serial", DBNull.Value);
                }

                // Text equal to the " last 4 digits" hint, leading space included, counts as no
                // card filter. Any other text, even an empty box, is sent as the card number.
                if (tbCreditDebitCard.Text != " last 4 digits") {
                    request.addParameter("CardNumber", tbCreditDebitCard.Text);
                }
                else{
                    request.addParameter("CardNumber", DBNull.Value);
                }

                if (tbCheckNumber.Text != "")
                {
                    request.addParameter("CheckNumber", tbCheckNumber.Text);
                }
                else
                {
                    request.addParameter("CheckNumber", DBNull.Value);
                }

                // This search never filters by receipt ID or transaction ID, so both are sent as
                // DBNull.
                request.addParameter("ReceiptID", DBNull.Value);
                request.addParameter("ExternalPOSReceiptID", DBNull.Value);
                request.addParameter("StoresList", sAceesebleStoresList);

                // The dates are widened to whole days, so choosing the same date in both boxes
                // covers that entire day.
                request.addParameter("DateFrom",
                     DateTimeUtil.GetDayStartTime(txtDateFrom.DateTime));

                request.addParameter("DateTo",
                     DateTimeUtil.GetDayEndTime(txtDateTo.DateTime));

                // Ticking the checkbox limits the results to the "ACT" product type; otherwise all
                // types are returned.
                if (chkActOnly.Checked == true)
                {
                    request.addParameter("ProductType", "ACT");
                }
                else
                {
                    request.addParameter("ProductType", DBNull.Value);
                }
            }
            else
            {
                string transactionID = txtTtransactionID.Text;

                // A 12-character entry keeps only its first 11 characters, so "123456789012"
                // becomes "12345678901" before it is converted.
                if (transactionID.Length == 12)
                {
                    transactionID = transactionID.Substring(0, 11);
                }

                uint iTransactionID = 0;

                // Errors from all three checks are caught here: empty input, text Convert.ToUInt32
                // cannot parse or that is out of range for uint, and a value of 0. The exception
                // message is shown and the search is cancelled.
                try
                {
                    if (transactionID.Length == 0)
                    {
                        throw new Exception(
                          GetLocalizedString("YouHaveToSpecifyTheTransactionIDWords"));
                    }

                    iTransactionID = Convert.ToUInt32(transactionID);
                    if (iTransactionID == 0)
                    {
                        throw new Exception(
                            GetLocalizedString("TransactionIDMustBeGreaterThan0Words"));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, GetLocalizedString("InvalidParameterWords"));
                    return;
                }

                request.addParameter("CustomerID", DBNull.Value);
                request.addParameter("AmmountFrom", DBNull.Value);
                request.addParameter("AmmountTo", DBNull.Value);
                request.addParameter("Serial", DBNull.Value);
                // Only the transaction ID and the store list narrow this search. Dates, amounts,
                // customer, serial and product type are all sent as DBNull.
                request.addParameter("ExternalPOSReceiptID", (long)iTransactionID);

                // The transaction search always covers every store the user may access and ignores
                // the store combo.
                request.addParameter("StoresList",
                    applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(Signature, false));

                request.addParameter("DateFrom", DBNull.Value);
                request.addParameter("DateTo", DBNull.Value);

                request.addParameter("ProductType", DBNull.Value);
            }

            // The button stays disabled until onResponse runs, which blocks a second search while
            // one is still pending.
            if (SendRequest(new onResponseFunctionPointer(onResponse), request.ToString()))
            {
                btnSearch.Enabled = false;
            }
        }

        #endregion

        #region Read server responses

        /// <summary>
        /// Callback for the header search. The button is re-enabled before the response is checked,
        /// so a failed response does not leave the form locked.
        /// </summary>
        public void onResponse(string response)
        {
            btnSearch.Enabled = true;
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage message = ResponseMessage.RestoreObject(response);

                    // The header table and all four detail tables are cleared, so no details from
                    // the previous result stay next to the new headers.
                    dataset.spSalesReceipts_GetList.Clear();
                    dataset.vw_SalesReceiptsItems.Clear();
                    dataset.vw_EPinsSold.Clear();
                    dataset.sl_SaleReceiptPayments.Clear();
                    dataset.vw_SalesPersonRecords.Clear();
                    using (DataSet ds = new DataSet())
                    {
                        // The XML payload is read into a temporary DataSet and merged into the
                        // form's dataset with column types taken into account. The temporary set
                        // is disposed after the merge.
                        ds.ReadXml(new StringReader(message.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }
                    // Clearing and then setting Selected makes the selection of row 0 change even
                    // when that row was already selected.
                    if (dgHeaders.Rows.Count > 0)
                    {
                        dgHeaders.Rows[0].Selected = false;
                        dgHeaders.Rows[0].Selected = true;
                    }

                    if (dgHeaders.Rows.Count > 0)
                    {
                        // Row 0 is also made the active row, so the current row and the selection
                        // agree after a new search.
                        Infragistics.Win.UltraWinGrid.UltraGridRow row = dgHeaders.Rows[0];
                        row.Selected = true;
                        row.Activate();
                    }
                    sbrHeader.Text = String.Format("{0}: {1}",
                        GetLocalizedString("RecordsWord"),
                        dataset.spSalesReceipts_GetList.Rows.Count);
                    // Details are not loaded by this response, so the details counter is reset to
                    // 0.
                    sbrDetails.Text = GetLocalizedString("RecordsWord") + ": 0";
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Loads details for the first selected header row, based on the name of the details tab.
        /// It assumes at least one header row is selected, since the receipt ID is read from
        /// Selected.Rows[0]. Tab names not listed in the switch send nothing.
        /// </summary>
        void GetItemsOrPayments()
        {
            int iReceiptID = (int)dgHeaders.Selected.Rows[0].Cells["ID"].Value;
			
            string tabName = tabDetails.SelectedTab.Name;

            RequestMessage reqmess;

            switch (tabName)
            {
                // The Items and Payments tabs share one branch that sends two independent
                // requests: items from the view and payments through a stored procedure. Each
                // callback writes its own count to the details status bar, so the count shown
                // comes from whichever response arrives last.
                case "Items":
                case "Payments":
                    {
				
                        dataset.vw_SalesReceiptsItems.Clear();
                        dataset.vw_EPinsSold.Clear();
                        SelectMessage message = new SelectMessage("vw_SalesReceiptsItems");
                        // The WHERE text is built from the integer receipt ID, for example "
                        // TransactionID=1234".
                        message.Where = " TransactionID=" + iReceiptID;

                        SendRequest(new onResponseFunctionPointer(OnGetItems), message.ToString());

                        dataset.sl_SaleReceiptPayments.Clear();
                        reqmess = new RequestMessage("sp_execute", "spGetPaymentsByTransactionID");
                        reqmess.addParameter("TransactionID", (long)iReceiptID);
                        reqmess.addReturnTable("sl_SaleReceiptPayments");
                        SendRequest(new onResponseFunctionPointer(OnGetPayments), reqmess.ToString());
                    }
                    break;
                case "Commissions":
                    {
                        // The commission control works out the user's access level for the
                        // selected receipt's store. A HIDE result sends no request, so the
                        // commission grid keeps its previous contents.
                        wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL isAllow =
                            salesPersonCommissionControl1.RunPermissionModel(applicationClient.MyPermissionManager,
                            Convert.ToInt32(dgHeaders.Selected.Rows[0].Cells["StoreID"].Value));

                        if (isAllow != wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.HIDE)
                        {
                            SelectMessage message = new SelectMessage("vw_SalesPersonRecords");
                            // Only salespeople with a positive split or an active user record are
                            // requested for this receipt.
                            message.Where = " SalesReceiptID=" + iReceiptID + " AND (PercentSplit>0 OR UserActive=1)";
                            SendRequest(new onResponseFunctionPointer(OnGetCommissions), message.ToString());
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes the localized "Count_Records1" text followed directly by the count into the
        /// details status bar.
        /// </summary>
        private void SetCountRecords(int count)
        {
            sbrDetails.Text = GetLocalizedString("Count_Records1") + count.ToString();
        }

        /// <summary>
        /// Callback for commission records. It reloads the salesperson table, passes it to the
        /// commission control and tells the control which receipt it belongs to.
        /// </summary>
        public void OnGetCommissions(string response)
        {
            if (!TryResponse(response))
            {
                return;
            }
            try
            {
                dataset.vw_SalesPersonRecords.Clear();
                ParseResponse(response);

                salesPersonCommissionControl1.AddSalesPersons(dataset.vw_SalesPersonRecords);

                // The receipt ID is read again from the currently selected header row, so it
                // follows the selection at the time the response arrives, not at the time of the
                // request.
                salesPersonCommissionControl1.SalesReceiptID =
                    (int)dgHeaders.Selected.Rows[0].Cells["ID"].Value;
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
            // The count is written outside the try, so it is updated even when loading fails and
            // the exception is only logged.
            SetCountRecords(dataset.vw_SalesPersonRecords.Count);
        }

        /// <summary>
        /// Shared parsing for the detail callbacks: it restores the response message, reads its XML
        /// data into a temporary DataSet and merges that into the form's dataset. Clearing any
        /// table first is left to the caller.
        /// </summary>
        private void ParseResponse(string response)
        {
            ResponseMessage message = ResponseMessage.RestoreObject(response);

            using (DataSet ds = new DataSet())
            {
                ds.ReadXml(new StringReader(message.Data));
                CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
            }
        }

        /// <summary>
        /// Callback for receipt items. It merges the rows into vw_SalesReceiptsItems, which
        /// GetItemsOrPayments cleared before sending the request.
        /// </summary>
        public void OnGetItems(string response)
        {
            if (!TryResponse(response))
            {
                return;
            }
            try
            {
                ParseResponse(response);
                SetCountRecords(dataset.vw_SalesReceiptsItems.Count);
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
        }

        /// <summary>
        /// Callback for receipt payments. It merges the rows into sl_SaleReceiptPayments, which was
        /// cleared before the request.
        /// </summary>
        public void OnGetPayments(string response)
        {
            if (!TryResponse(response))
            {
                return;
            }
            try
            {
                ParseResponse(response);
                SetCountRecords(dataset.sl_SaleReceiptPayments.Count);
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
        }


        #endregion

        #region Event

        /// <summary>
        /// Sets up the header grid's first band: internal ID and flag columns are hidden, readable
        /// captions and money formats are applied, and the column order is fixed. Every column key
        /// used here must exist in the result set, or the indexer lookup fails.
        /// </summary>
        private void dgHeaders_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["ID"].Hidden = true;
            e.Layout.Bands[0].Columns["CustomerID"].Hidden = true;
            e.Layout.Bands[0].Columns["StoreID"].Hidden = true;
            e.Layout.Bands[0].Columns["isTIOExists"].Hidden = true;

            // Sales Log
            e.Layout.Bands[0].Columns["CustomerName"].Header.Caption = "Customer Name";
            // Voided values are shown through the grid's first value list instead of their raw
            // stored values.
            e.Layout.Bands[0].Columns["Voided"].ValueList = dgHeaders.DisplayLayout.ValueLists[0];
            e.Layout.Bands[0].Columns["Voided"].Width = 60;
            e.Layout.Bands[0].Columns["Voided"].Header.Caption = "Voided";
            e.Layout.Bands[0].Columns["ExternalPOSReceiptID"].Header.Caption = "Transaction ID";
            e.Layout.Bands[0].Columns["ExternalPOSReceiptID"].Width = 80;
            e.Layout.Bands[0].Columns["CreatedTS"].Header.Caption = "Created Date";
            e.Layout.Bands[0].Columns["ProductType"].Header.Caption = "Product Type";
            e.Layout.Bands[0].Columns["ReferenceNumber"].Header.Caption = "Reference #";
            e.Layout.Bands[0].Columns["ReferenceNumber"].Width = 80;
            e.Layout.Bands[0].Columns["StoreName"].Header.Caption = "Store Name";
            e.Layout.Bands[0].Columns["BillingAddressStreetOne"].Header.Caption = "Billing Address Street";
            e.Layout.Bands[0].Columns["BillingAddressStreetTwo"].Header.Caption = "Billing Address Street 2";
            e.Layout.Bands[0].Columns["BillingAddressCity"].Header.Caption = "Billing City";

            // The state and zip captions come from the localization labels, so the billing and
            // shipping headers follow the local wording. The code assumes each lookup returns at
            // least one row, since element 0 is read without a check.
            WirelessDataSet.LocalizationLabelsRow[] lblState = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WirelessDataSet.LocalizationLabelsRow[];
            WirelessDataSet.LocalizationLabelsRow[] lblZip = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
            e.Layout.Bands[0].Columns["BillingAddressState"].Header.Caption =
                string.Format("{0} {1}", GetLocalizedString("Billing"), lblState[0].Caption);
            e.Layout.Bands[0].Columns["BillingAddressZip"].Header.Caption =
                string.Format("{0} {1}", GetLocalizedString("Billing"), lblZip[0].Caption);
            e.Layout.Bands[0].Columns["ShippingAddressStreetOne"].Header.Caption = "Shipping Address Street";
            e.Layout.Bands[0].Columns["ShippingAddressStreetTwo"].Header.Caption = "Shipping Address Street 2";
            e.Layout.Bands[0].Columns["ShippingAddressCity"].Header.Caption = "Shipping City";
            e.Layout.Bands[0].Columns["ShippingAddressState"].Header.Caption =
                string.Format("{0} {1}", GetLocalizedString("Shipping"), lblState[0].Caption);
            e.Layout.Bands[0].Columns["ShippingAddressZip"].Header.Caption =
                string.Format("{0} {1}", GetLocalizedString("Shipping"), lblZip[0].Caption);
            e.Layout.Bands[0].Columns["CreatedUser"].Header.Caption = "Created By";
            e.Layout.Bands[0].Columns["ModifiedTS"].Header.Caption = "Modified Date";
            e.Layout.Bands[0].Columns["ModifiedTS"].Hidden = true;
            e.Layout.Bands[0].Columns["ModifiedUser"].Header.Caption = "Modified By";
            e.Layout.Bands[0].Columns["ModifiedUser"].Hidden = true;
            e.Layout.Bands[0].Columns["ReceiptType"].Width = 75;
            e.Layout.Bands[0].Columns["ReceiptType"].Header.Caption = "Receipt Type";
            e.Layout.Bands[0].Columns["TotalSale"].Format = "$##0.00";
            e.Layout.Bands[0].Columns["TotalSale"].Header.Caption = "Total Sale";
            e.Layout.Bands[0].Columns["TotalPayment"].Format = "$##0.00";
            e.Layout.Bands[0].Columns["TotalPayment"].Header.Caption = "Total Payment";
            e.Layout.Bands[0].Columns["Balance"].Format = "$##0.00";

            e.Layout.Bands[0].Columns["IsXChargeCard"].Hidden = true;
            e.Layout.Bands[0].Columns["CreatedTSUTC"].Hidden = true;
            e.Layout.Bands[0].Columns["ModifiedTSUTC"].Hidden = true;
            e.Layout.Bands[0].Columns["IsVoidAllowed"].Hidden = true;
            e.Layout.Bands[0].Columns["IsSplitPayment"].Hidden = true;
            e.Layout.Bands[0].Columns["IsCardTransaction"].Hidden = true;
            e.Layout.Bands[0].Columns["IsCarrierOriginalDataExists"].Hidden = true;
            // CreditCardNumber and CreditCardType get captions but are hidden further down, so the
            // captions only appear if a later step shows those columns again.
            e.Layout.Bands[0].Columns["CreditCardNumber"].Header.Caption = "Credit/Debit Card Number";

            //hide the fields
            e.Layout.Bands[0].Columns["CreditCardName"].Hidden = true;
            e.Layout.Bands[0].Columns["CreditCardExpDate"].Hidden = true;

            e.Layout.Bands[0].Columns["CreditCardType"].Header.Caption = "Credit Card Type";
            e.Layout.Bands[0].Columns["CreditCardNumber"].Hidden = true;
            e.Layout.Bands[0].Columns["EMVPaymentStatusID"].Hidden = false;
            e.Layout.Bands[0].Columns["EMVPaymentStatusID"].Header.Caption = "EMV Payment Status";
            e.Layout.Bands[0].Columns["Status"].Hidden = false;
            e.Layout.Bands[0].Columns["AuthorizationCode"].Hidden = true;
            e.Layout.Bands[0].Columns["CreditCardType"].Hidden = true;
            e.Layout.Bands[0].Columns["GiftCardNumber"].Header.Caption = "Gift Card Number";
            e.Layout.Bands[0].Columns["TerminalID"].Header.Caption = "Terminal ID";
            e.Layout.Bands[0].Columns["CheckNumber"].Header.Caption = "Check Number";
            e.Layout.Bands[0].Columns["CreditCardProcessor"].Header.Caption = "Credit/Debit Card Processor";
            e.Layout.Bands[0].Columns["AuthorizationCode"].Header.Caption = "Authorization Code";

            // The processor column is hidden whenever the item permission for this code is
            // anything other than None.
            if (ApplicationClient.ItemPermission("M010A002S001F012") != Accessible.None) {
                e.Layout.Bands[0].Columns["CreditCardProcessor"].Hidden = true;
            }

            // Hide NotUsed TransactionChannelID column
            e.Layout.Bands[0].Columns["TransactionChannelID"].Hidden = true;

            // Order
            e.Layout.Bands[0].Columns["ExternalPOSReceiptID"].Header.VisiblePosition = 0;
            // Visible positions 0 to 23 fix the order of the main columns from left to right.
            // Columns not listed keep the positions the grid gives them.
            e.Layout.Bands[0].Columns["CreatedTS"].Header.VisiblePosition = 1;
            e.Layout.Bands[0].Columns["Status"].Header.VisiblePosition = 2;
            e.Layout.Bands[0].Columns["ReceiptType"].Header.VisiblePosition = 3;
            e.Layout.Bands[0].Columns["StoreName"].Header.VisiblePosition = 4;
            e.Layout.Bands[0].Columns["CreatedUser"].Header.VisiblePosition = 5;
            e.Layout.Bands[0].Columns["CustomerName"].Header.VisiblePosition = 6;
            e.Layout.Bands[0].Columns["TotalSale"].Header.VisiblePosition = 7;
            e.Layout.Bands[0].Columns["TotalPayment"].Header.VisiblePosition = 8;
            e.Layout.Bands[0].Columns["Balance"].Header.VisiblePosition = 9;
            e.Layout.Bands[0].Columns["Voided"].Header.VisiblePosition = 10;
            e.Layout.Bands[0].Columns["ProductType"].Header.VisiblePosition = 11;
            e.Layout.Bands[0].Columns["CreditCardProcessor"].Header.VisiblePosition = 12;
            e.Layout.Bands[0].Columns["EMVPaymentStatusID"].Header.VisiblePosition = 13;
            e.Layout.Bands[0].Columns["Notes"].Header.VisiblePosition = 14;
            e.Layout.Bands[0].Columns["TerminalID"].Header.VisiblePosition = 15;
            e.Layout.Bands[0].Columns["GiftCardNumber"].Header.VisiblePosition = 16;
            e.Layout.Bands[0].Columns["CheckNumber"].Header.VisiblePosition = 17;
            e.Layout.Bands[0].Columns["ReferenceNumber"].Header.VisiblePosition = 18;
            e.Layout.Bands[0].Columns["BillingAddressStreetOne"].Header.VisiblePosition = 19;
            e.Layout.Bands[0].Columns["BillingAddressStreetTwo"].Header.VisiblePosition = 20;
            e.Layout.Bands[0].Columns["BillingAddressCity"].Header.VisiblePosition = 21;
            e.Layout.Bands[0].Columns["BillingAddressState"].Header.VisiblePosition = 22;
            e.Layout.Bands[0].Columns["BillingAddressZip"].Header.VisiblePosition = 23;
        }

        /// <summary>
        /// Rows whose CustomerID is above 0 show the customer name as a blue, underlined link with
        /// a hand cursor. This matches the rule dgHeaders_MouseClick uses to open the account. The
        /// cast assumes CustomerID is always an int, never DBNull.
        /// </summary>
        private void dgHeaders_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if (0 < (int)e.Row.Cells["CustomerID"].Value)
            {
                e.Row.Cells["CustomerName"].Appearance.ForeColor = Color.Blue;
                e.Row.Cells["CustomerName"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                e.Row.Cells["CustomerName"].Appearance.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Opens the account window for the customer whose name was clicked. Clicks on empty areas,
        /// on other columns, on empty names or on customer ID 0 are ignored.
        /// </summary>
        private void dgHeaders_MouseClick(object sender, MouseEventArgs e)
        {
            Type cellType = null;
            Infragistics.Win.UltraWinGrid.UltraGridCell cell = null;
            if (0 >= dgHeaders.Rows.VisibleRowCount)
            {
                return;
            }
            // The type of an existing cell is used as the context key, so the click point resolves
            // to a grid cell object, or to null when no cell is under the mouse.
            cellType = dgHeaders.Rows[0].Cells["CustomerName"].GetType();
            cell = ((Infragistics.Win.UltraWinGrid.UltraGridCell)dgHeaders.DisplayLayout.UIElement.ElementFromPoint(e.Location).GetContext(cellType));
            if (null == cell)
            {
                return;
            }
            if ("CustomerName" != cell.Column.Key)
            {
                return;
            }
            if (string.Empty == cell.Value.ToString())
            {
                return;
            }
            string curCustomerName = cell.Row.Cells["CustomerName"].Value.ToString();

            int customerId = (int)cell.Row.Cells["CustomerID"].Value;

            if (customerId == 0)
            {
                return;
            }

            // One account window is kept per customer ID. If a window for this customer is already
            // registered, it is brought to the front instead of opening a second one.
            if (FormManager.Instance.HasFormBy(customerId, typeof(Manage.Accounts.AccountsManager)))
            {
                FormManager.ActivateForm(
                    FormManager.Instance.FindFormBy(customerId, typeof(Manage.Accounts.AccountsManager))
                    as Form);
                return;
            }

            Manage.Accounts.AccountsManager frmAccountsManager = new Manage.Accounts.AccountsManager(applicationClient);
            // The form is shown before the customer is selected, and then it is registered under
            // the customer ID so that a later click finds it.
            frmAccountsManager.Show();
            frmAccountsManager.SelectCustomerID(customerId);
            FormManager.Instance.Add(customerId, frmAccountsManager);
        }

        #endregion

        /// <summary>
        /// Writes the first customer row's first and last name, joined by a space, into the active
        /// header row's CustomerName cell. Any failure, such as no customer row or no active row,
        /// is swallowed and the grid is left as it was.
        /// </summary>
        private void CustomerUpdated(object sender, EventArgs e)
        {
            try
            {
                string fullName = string.Format("{0} {1}",
                    dataset.customers[0]["FirstName"],
                    dataset.customers[0]["LastName"]);

                dgHeaders.ActiveRow.Cells["CustomerName"].Value = fullName;
            }
            catch
            { }
        }

        /// <summary>
        /// Replaces the contents of the customers table with the response data, reading it into a
        /// typed WirelessDataSet before the type-aware merge. The search button is re-enabled
        /// whether or not the response succeeds.
        /// </summary>
        public void onIntellectualResponse(string response) {
            if (TryResponse(response)) {
                try {
                    dataset.customers.Clear();
                    ResponseMessage message = ResponseMessage.RestoreObject(response);
                    using (WirelessDataSet ds = new WirelessDataSet()) {
                        ds.ReadXml(new StringReader(message.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }
                }
                catch (Exception ex) { ApplicationClient.WriteExceptionToLog(ex); }
            }
            btnSearch.Enabled = true;
        }

        public void onSalesReceiptResponse(string response) {
            if (TryResponse(response)) {
                try {
                    // Earlier ProductsForReceipt rows are cleared only if that table already
                    // exists in the dataset.
                    if (dataset.Tables.Contains("ProductsForReceipt")) dataset.Tables["ProductsForReceipt"].Clear();
                    ResponseMessage message = ResponseMessage.RestoreObject(response);
                    using (WirelessDataSet ds = new WirelessDataSet()) {
                        ds.ReadXml(new StringReader(message.Data));
                        // This merge uses the standard DataSet.Merge with preserveChanges set to
                        // true, and MissingSchemaAction.Add creates any table or column the form's
                        // dataset does not yet have, such as ProductsForReceipt on its first load.
                        dataset.Merge(ds, true, MissingSchemaAction.Add);
                    }
                }
                catch (Exception ex) { ApplicationClient.WriteExceptionToLog(ex); }
            }
            // As in the other response handlers, the search button is re-enabled even when the
            // response is rejected.
            btnSearch.Enabled = true;
        }
    }
}
