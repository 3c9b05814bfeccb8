/*
 * Handles the grids and receipt printing on the accounts form. When the address book changes a
 * primary address, the new values are written back into the selected account row. The activation
 * and sales grids get their captions, hidden columns, row colors and void-button state here. The
 * print buttons reach activation slips by reflection and sales receipts through an asynchronous
 * stored-procedure request. In select mode, the highlighted account row is copied into a customers
 * row and passed to the selection events before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Client.Interfaces;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Contract;
using Infragistics.Win.UltraWinGrid;
using WirelessClient.CommonLibrary;
using WirelessClient.CommonLibrary.Permissions;
using WirelessClient.Framework;
using WirelessClient.Manage.Sales;
using WirelessClient.UIProcess;
using WW.Common.Data;
using wscommon;

using MelreVex.Wireless.Documents.Sales;

namespace WirelessClient.Manage.Accounts {
    public partial class AccountsManager : WirelessBaseForm, ISearchPage, IIntellectualSearch, IObserver, IShowCustomer, ValnoLia.Client.CreditChecks.Pull.ICustomerChooser, INotifyPropertyChanged, ValnoLia.Contract.Extensions.Wireless.UIP.Accounts.IAccountsManager {

        #region AddressBook
        /// <summary>
        /// Changes is positional: indexes 0 to 9 map to street one, street two, city, state, zip,
        /// primary phone, work phone, fax, email and notes. An exception on any assignment is
        /// swallowed, so cells set before the failing index keep their new values.
        /// </summary>
        private void addressbook_OnPrimaryAddressChanged(string[] Changes) {
            UltraGridRow row = dgAccounts.Selected.Rows[0];
            if (row == null) return;
            try {
                row.Cells["AddressStreetOne"].Value = Changes[0];
                row.Cells["AddressStreetTwo"].Value = Changes[1];
                row.Cells["AddressCity"].Value = Changes[2];
                row.Cells["AddressState"].Value = Changes[3];
                row.Cells["AddressZip"].Value = Changes[4];
                row.Cells["PrimaryPhone"].Value = Changes[5];
                row.Cells["WorkPhone"].Value = Changes[6];
                row.Cells["Fax"].Value = Changes[7];
                row.Cells["Email"].Value = Changes[8];
                row.Cells["Notes"].Value = Changes[9];
            } catch {
            }
            // Runs even after a swallowed exception, so whatever cell edits were made are
            // committed to the row's data source.
            row.Update();
        }
        #endregion

        #region dgActivations

        /// <summary>
        /// The service plan date is the activation date (cell 3) plus contractTerms months; for
        /// example, a 24-month term gives a date 24 months after activation. The row's back color
        /// is then chosen from today, the activation date and that end date.
        /// </summary>
        private void dgActivations_InitializeRow(object sender, InitializeRowEventArgs e) {
            DateTime activationDate = Convert.ToDateTime(e.Row.Cells[3].Value);
            int contractTerms = Convert.ToInt32(e.Row.Cells["contractTerms"].Value);
            DateTime servicePlanDate = CommonLibrary.DateUtils.AddMonths(activationDate, contractTerms);
            DateTime today = DateTime.Now.Date;

            // A cancel date shown as empty text or "0" means the line is still active. Any other
            // value grays the row text and replaces the contract-based end date, so the color
            // reflects the cancellation instead.
            object cd = e.Row.Cells["cancelDate"].Value;
            if (!cd.ToString().Equals("") && !cd.ToString().Equals("0")) {
                e.Row.Appearance.ForeColor = System.Drawing.Color.SlateGray;
                servicePlanDate = Convert.ToDateTime(cd);
            }
            e.Row.Appearance.BackColor = AppColors.GetDateBkColor(today, activationDate, servicePlanDate);
        }

        /// <summary>
        /// Columns 0, 1, 2, 3, 4, 7, 8, 9 and 10 are reached by position, so their captions depend
        /// on the column order of the bound activations table. The remaining columns are reached by
        /// key and throw if that column is absent.
        /// </summary>
        private void dgActivations_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[0].Header.Caption = "Note";
            // Column 0 shows its value through the grid's first value list and is kept narrow at
            // 35 pixels.
            band.Columns[0].ValueList = dgActivations.DisplayLayout.ValueLists[0];
            band.Columns[0].Width = 35;

            band.Columns[1].Header.Caption = "Store";
            band.Columns[2].Header.Caption = "Carrier";
            band.Columns[3].Header.Caption = "Activation Date";
            band.Columns[4].Header.Caption = "Serv.Plan Date";
            band.Columns["phoneNumber"].Header.Caption = "Cell Number";
            // Raw data mode stores only the digits, while the clip and display modes keep the
            // parentheses and dash when shown or copied.
            band.Columns["phoneNumber"].MaskInput = "(###) ###-####";
            band.Columns["phoneNumber"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            band.Columns["phoneNumber"].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            band.Columns["phoneNumber"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            band.Columns["accessFee"].Header.Caption = "Monthly Fee";
            band.Columns["accessFee"].Format = "$##0.00";
            band.Columns[7].Header.Caption = "Inc. Min";
            // An empty included-minutes cell is displayed as 99999.
            band.Columns[7].NullText = "99999";
            band.Columns[8].Header.Caption = "Service Plan Name";
            band.Columns[9].Header.Caption = "Plan Description";
            band.Columns[10].Header.Caption = "Service Area";
            band.Columns["esn_imei"].Header.Caption = "Phone Serial #";
            band.Columns["phoneModel"].Header.Caption = "Phone Model";
            band.Columns["sim"].Header.Caption = "SIM";
            band.Columns["deposit"].Header.Caption = "Deposit";
            band.Columns["deposit"].Format = "$##0.00";
            band.Columns["depositDescription"].Header.Caption = "Deposit Description";
            band.Columns["storeID"].Hidden = true;
            band.Columns["userName"].Header.Caption = "Phone User";
            band.Columns["BillingAddressStreetOne"].Header.Caption = "Billing Address Street";
            band.Columns["BillingAddressStreetOne"].Header.Caption = "Billing Address Street";
            band.Columns["BillingAddressCity"].Header.Caption = "Billing Address City";
            // The State and Zip captions come from the localization labels. The first row matching
            // each ReferenceCaption is used, so at least one label row must exist for each
            // caption.
            WirelessDataSet.LocalizationLabelsRow[] rows = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WirelessDataSet.LocalizationLabelsRow[];
            WirelessDataSet.LocalizationLabelsRow[] zips = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
            // Example: a localized "Billing" plus a State label caption gives a header such as
            // "Billing" followed by that caption, separated by a space.
            band.Columns["BillingAddressState"].Header.Caption = string.Format("{0} {1}", GetLocalizedString("Billing"), rows[0].Caption);
            band.Columns["BillingAddressZip"].Header.Caption = string.Format("{0} {1}", GetLocalizedString("Billing"), zips[0].Caption);
            band.Columns["cancelDate"].Header.Caption = "Cancel Date";
            band.Columns["referral"].Hidden = true;

            band.Columns["MasterDealer"].Header.Caption = "Master Dealer";
            band.Columns["MasterDealer"].Hidden = true;
            band.Columns["network"].Header.Caption = "Network";
            band.Columns["contractTerms"].Header.Caption = "Contract Terms";
            band.Columns["approvedLines"].Header.Caption = "Approved Lines";
            band.Columns["applicationID"].Header.Caption = "Application ID";
            band.Columns["accountNumber"].Header.Caption = "Account #";
            band.Columns["customerId"].Hidden = true;
            band.Columns["PlanID"].Hidden = true;
            band.Columns["carrier_id"].Hidden = true;
            band.Columns["MasterDealerID"].Hidden = true;
            band.Columns["CarrierCodeID"].Hidden = true;
            band.Columns["ContractTermID"].Hidden = true;
            band.Columns["ContractTypeID"].Hidden = true;


            band.Columns["ContractTypeName"].Header.Caption = "Contract Type";
            band.Columns["lineNumber"].Header.Caption = "Activation #";
            // Moves the activation number to the leftmost visible position, ahead of the
            // positional columns.
            band.Columns["lineNumber"].Header.VisiblePosition = 0;
            band.Columns["SimID"].Hidden = true;
            band.Columns["BillingAddressStreetTwo"].Header.Caption = "Billing Address Street Two";
            band.Columns["CustomerPhone"].Header.Caption = "Customer Phone";
            // WorkPhone is added as an unbound column when the data source lacks it, so the
            // caption below can always be set.
            if (!band.Columns.Exists("WorkPhone"))
                band.Columns.Add("WorkPhone");
            band.Columns["WorkPhone"].Header.Caption = "Work Phone";
            band.Columns["CustomerSim"].Header.Caption = "Customer Sim";
            band.Columns["SaleTransactionID"].Hidden = true;
            band.Columns["ExternalPOSReceiptID"].Header.Caption = "Transaction ID";
            band.Columns["PinCode"].Header.Caption = "Memo";
            band.Columns["CancelReasonCodeID"].Hidden = true;
            band.Columns["CancelReasonNote"].Hidden = true;
            band.Columns["ActivationActionStatusName"].Hidden = true;
            band.Columns["ActivationProcessingTypeName"].Hidden = true;
            band.Columns["ServicePlanCodeName"].Header.Caption = "Plan Code";
            // Places the plan code immediately after the plan-name column (column 9) in visible
            // order.
            band.Columns["ServicePlanCodeName"].Header.VisiblePosition = band.Columns[9].Header.VisiblePosition + 1;
            band.Columns["ServicePlanCodeID"].Hidden = true;
            band.Columns["IsFeatureOnly"].Hidden = true;
        }

        /// <summary>
        /// Re-evaluates the renewal option for the new selection first, then points the activation
        /// store context at the selected line's store. Errors, such as an empty selection, are only
        /// logged.
        /// </summary>
        private void dgActivations_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
            try {
                CheckCreateRenewalProcess();
                sfpManager_Activations.SetCurrentStoreID(dgActivations.Selected.Rows[0].Cells["storeID"].Value);
            } catch (Exception ex) {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        #endregion

        #region dgSales

        /// <summary>
        /// The store context follows the first selected sale.
        /// </summary>
        private void dgSales_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
            try {
                sfpManager_Activations.SetCurrentStoreID(dgSales.Selected.Rows[0].Cells["storeID"].Value);
                // When the void button is already disabled, this handler returns early, so a later
                // selection cannot re-enable it from here.
                if (!btnVoid.Enabled)
                    return;

                bool allow = false;
                if (dgSales.Selected.Rows.Count > 0) {
                    // Only a real boolean true in IsVoidAllowed enables voiding; DBNull or any
                    // non-bool value counts as false.
                    allow = dgSales.Selected.Rows[0].Cells["IsVoidAllowed"].Value is bool ? (bool)dgSales.Selected.Rows[0].Cells["IsVoidAllowed"].Value : false;
                }
                btnVoid.Enabled = allow;
            } catch (Exception ex) {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        #endregion

        #region btn_Click

        /// <summary>
        /// Both an activation and an account must be selected; otherwise the empty-data message is
        /// shown and nothing is printed.
        /// </summary>
        private void btnPrintSalesReciept_Click(object sender, EventArgs e) {
            if (dgActivations.Selected.Rows.Count == 0) {
                MessageBox.Show(ResManager.GetString(ResourceMessage.EmptyDataTable), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (dgAccounts.Selected.Rows.Count == 0) {
                MessageBox.Show(ResManager.GetString(ResourceMessage.EmptyDataTable), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try {
                UltraGridRow selectedRow = dgActivations.Selected.Rows.GetItem(0);
                // The slip is identified by the activation row's customer ID and line number.
                long customerID = Convert.ToInt64(selectedRow.Cells["customerID"].Value);
                long lineNumber = Convert.ToInt64(selectedRow.Cells["lineNumber"].Value);
                // The slip screen is loaded by reflection from ValnoLia.Documents.UI, so a missing
                // assembly, type or constructor signature surfaces only as a logged exception.
                var rep = Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.Accounts.ActivationSlipReportScreen");
                // The constructor receives the client instance, customer ID, line number, current
                // store ID and this form's dataset, in that order.
                var repInstance = Activator.CreateInstance(rep, new object[] { ApplicationClient.Instance, customerID, lineNumber, sfpManager_Activations.CurrentStoreID, dataset });

                // Both methods are looked up by name with no parameters. isAccessAllowed returns
                // an int, and the slip is shown only when that value is 0.
                var isAllowed = rep.GetMethod("isAccessAllowed", new Type[0]);
                var show = rep.GetMethod("Show", new Type[0]);

                if ((int)isAllowed.Invoke(repInstance, null) == 0) {
                    show.Invoke(repInstance, null);
                }
            } catch (Exception ex) {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// Raised with the selected customer DataRow when a customer is chosen on this form.
        /// </summary>
        public event ValnoLia.Documents.UI.Components.Document.PO.OnSelectCustomerDelegate OnSelectCustomerEvent;
        public event EventHandler OnSelectCustomerSystemEvent;

        /// <summary>
        /// Called when OnSelectCustomerEvent needs to be raised
        /// </summary>
        /// <param name="p_DataRow"></param>
        public void RaiseOnSelectCustomerEvent(DataRow p_DataRow) {
            // Notifies listeners in a fixed order: OnSelected, then the system event with the row
            // as sender, then the delegate event through DynamicInvoke, and finally the stored
            // callback.
            OnSelected();
            if (OnSelectCustomerSystemEvent != null)
                OnSelectCustomerSystemEvent(p_DataRow, null);
            if (OnSelectCustomerEvent != null)
                OnSelectCustomerEvent.DynamicInvoke(new object[] { p_DataRow });

            // The callback also marks a customer as selected. It receives one object that holds
            // the row's values in column order.
            if (_onSelectCustomer != null) {
                _IsCustomerSelected = true;
                List<Object> param = new List<object>();
                foreach (var item in p_DataRow.ItemArray) {
                    param.Add(item);
                }
                _onSelectCustomer((object)param.ToArray());    
            }
        }

        #region methods

        //called by pinless channel partner
        //should be hidden allowing the user to select a customer
        public void DisableSelectedMode() {
            // In select mode, hides the button that confirms the highlighted customer.
            btnSelect.Visible = false;
        }

        //when called show the select btn on the accounts manager
        //allowing the user to select the customer by highlight row
        public void SetSelectMode() {
            // Shows the confirm button, so the highlighted account row can be returned through
            // SelectCustomer.
            btnSelect.Visible = true;
        }

        /// <summary>
        /// selects the highlighted customer and closes the form
        /// </summary>
        private void SelectCustomer() {
            // Without a selected account row, only the empty-data message is shown.
            if (dgAccounts.Selected.Rows.Count == 0) {
                MessageBox.Show(ResManager.GetString(ResourceMessage.EmptyDataTable), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //Need to pass dataset.Tables["customers"].Rows[0]
            //workaround by selecting highlighted row and then create datarow using customerdataset
            try {
                // The new row is created from the customers table but never added to it. Each grid
                // cell is copied by column key, so a grid column missing from that table, or a
                // value that breaks a column rule, throws and lands in the catch below.
                DataRow customerDataRow = dataset.customers.NewcustomersRow();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridCell item in dgAccounts.Selected.Rows[0].Cells) {
                    customerDataRow[item.Column.Key] = item.Value;
                }
                RaiseOnSelectCustomerEvent(customerDataRow);
            } catch (Exception ex) {
                // On failure the form stays open, so the user can correct the account and try
                // again.
                MessageBox.Show("Please fill in all the required fields for the customer", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                ApplicationClient.WriteExceptionToLog(ex);
                return;
            }

            // The form closes only after the row was built and every selection event ran without
            // throwing.
            Close(); //Close after selecing
        }
        #endregion


        private void btnSelect_Click(object sender, EventArgs e) {
            SelectCustomer();
        }

        #region dgSales
        private void tbcnlDetails_SelectedIndexChanged(object sender, EventArgs e) {
            // The details tab is refreshed only when an account is selected to load sales or
            // activations for.
            if (dgAccounts.Selected.Rows.Count > 0)
                updateSalesOrActivations();
        }
        #endregion

        #region Sales Receipt

        /// <summary>
        /// A sale must be selected first. Its SalesReceiptID is sent as the TransactionID of the
        /// receipt procedure.
        /// </summary>
        private void btnSalesReceipt_Click(object sender, EventArgs e) {
            if (dgSales.Selected.Rows.Count == 0) {
                MessageBox.Show(ResManager.GetString(ResourceMessage.EmptyDataTable), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            long n = Convert.ToInt64(dgSales.Selected.Rows.GetItem(0).Cells["SalesReceiptID"].Value);
            // Each RETURN_TABLE parameter names one result table wanted back. The call is
            // asynchronous, and the reply is handled by OnEndPrintCurrent.
            RequestMessage request = new RequestMessage("sp_execute", "spGetSaleReceipt");
            request.addParameter("TransactionID", n);
            request.addParameter("RETURN_TABLE", "vw_SalesReceiptsHeader");
            request.addParameter("RETURN_TABLE", "vw_SalesReceiptsItems");
            request.addParameter("RETURN_TABLE", "sl_SaleReceiptPayments");
            request.addParameter("RETURN_TABLE", "customers");
            request.addParameter("RETURN_TABLE", "vw_EPinsSold");
            request.addParameter("RETURN_TABLE", "LocationLogo");
            request.addParameter("RETURN_TABLE", "ww_CustomerSignature");
            request.addParameter("RETURN_TABLE", "sl_SaleReceiptItemTaxReport");
            request.addParameter("RETURN_TABLE", "sl_ExternalServiceResponces");
            request.addParameter("RETURN_TABLE", "vw_BoostProductDescription");
            SendRequest(new onResponseFunctionPointer(this.OnEndPrintCurrent), request.ToString());
        }

        /// <summary>
        /// Nothing happens unless TryResponse accepts the reply. Parse or print errors are logged
        /// rather than shown.
        /// </summary>
        private void OnEndPrintCurrent(string response) {
            if (TryResponse(response)) {
                try {
                    ResponseMessage r = ResponseMessage.RestoreObject(response);
                    // All ten receipt tables are emptied before the merge, so rows from a
                    // previously printed receipt cannot appear on this one.
                    dataset.vw_SalesReceiptsHeader.Clear();
                    dataset.vw_SalesReceiptsItems.Clear();
                    dataset.sl_SaleReceiptPayments.Clear();
                    dataset.customers.Clear();
                    dataset.vw_EPinsSold.Clear();
                    dataset.LocationLogo.Clear();
                    dataset.ww_CustomerSignature.Clear();
                    dataset.sl_SaleReceiptItemTaxReport.Clear();
                    dataset.sl_ExternalServiceResponces.Clear();
                    dataset.vw_BoostProductDescription.Clear();
                    using (DataSet data = new DataSet()) {
                        data.ReadXml(new StringReader(r.Data));
                        if (data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0) {
                            // A receipt is printable here only when the first header row's ID
                            // equals its ExternalPOSReceiptId. For example, 15 and 15 prints, but
                            // 15 and 900 shows the warning and closes this whole form.
                            if (Convert.ToInt32(data.Tables[0].Rows[0]["ID"]) != Convert.ToInt32(data.Tables[0].Rows[0]["ExternalPOSReceiptId"])) {
                                System.Windows.Forms.MessageBox.Show("Transaction was processed in POS application. Receipt can only be printed in POS application.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                this.Close();
                                return;
                            }
                        }

                        // Merges the fresh tables into the form dataset while respecting column
                        // data types. The printer then reads from that dataset.
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, data);
                        ReceiptPrinter receiptPrinter = new ReceiptPrinter(dataset, applicationClient);
                        receiptPrinter.PrintReceipt(null);
                    }
                } catch (Exception e) {
                    ApplicationClient.WriteExceptionToLog(e);
                }
            }
        }
        #endregion
        #region diSales

		/// <summary>
		/// Sets captions, money formats and hidden columns for the sales grid, then binds StoreID
		/// to a store list.
		/// </summary>
		private void dgSales_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
			UltraGridBand band = e.Layout.Bands[0];
			
			band.Columns["TransactionType"].Header.Caption="Transaction Type";
			band.Columns["CreatedTS"].Header.Caption="Timestamp";
			band.Columns["ExternalPOSReceiptID"].Header.Caption="Transaction ID";
			band.Columns["StoreID"].Header.Caption="Store";
			
			band.Columns["StoreID"].Width=200;
			band.Columns["TotalSale"].Format="$##0.00";
			band.Columns["Balance"].Format="$##0.00";
			band.Columns["TotalPayment"].Format="$##0.00";
			
			band.Columns["TotalPayment"].Header.Caption="Payment/Refund";
			band.Columns["SalesReceiptID"].Hidden=true;
			band.Columns["CustomerID"].Hidden=true;
			band.Columns["CreatedTSUTC"].Hidden=true;
			band.Columns["CustomerName"].Hidden=true;
			band.Columns["CustomerBalance"].Hidden=true;
			band.Columns["StoreName"].Hidden=true;
			band.Columns["IsVoidAllowed"].Hidden=true;
			band.Columns["isTIOExists"].Hidden=true;
			band.Columns["isCardTransaction"].Hidden=true;
			
			// The first value list is cleared and rebuilt from the stores table on every layout
			// pass. StoreID then displays each store's Nick instead of its numeric ID, without
			// duplicate entries.
			Infragistics.Win.ValueList vl = this.dgSales.DisplayLayout.ValueLists[0];
			vl.ValueListItems.Clear();
			foreach(DataRow dRow in ApplicationClient.dataset.stores.Rows){
				Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
				item.DataValue = Convert.ToInt32(dRow["ID"]);
				item.DisplayText = Convert.ToString(dRow["Nick"]);
				vl.ValueListItems.Add(item);
			}
			
			band.Columns["StoreID"].ValueList = this.dgSales.DisplayLayout.ValueLists[0];
		}
        #endregion

        #region btnVoid_Click
        /// <summary>
        /// Any exception during voiding, including a failed cast of SalesReceiptID to int, is
        /// logged and leaves the grid unchanged.
        /// </summary>
        private void btnVoid_Click(object sender, EventArgs e) {
            try {
				if(dgSales.Selected.Rows.Count==0){
					return;
				}
                // A sale counts as already voided when its Voided cell text equals the localized
                // "Voided" word.
                if (dgSales.Selected.Rows[0].Cells["Voided"].Value.ToString() == GetLocalizedString("Voided")) {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.TransactionAlreadyVoided), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // This request fetches the sale's payments and is used only by the terminal path.
                RequestMessage request = new RequestMessage("sp_execute", "spGetPaymentsByTransactionID");
                request.addParameter("TransactionID", (int)dgSales.Selected.Rows[0].Cells["SalesReceiptID"].Value);
                request.addReturnTable("sl_SaleReceiptPayments");

                IPinPadTerminal pinPad = PinPadDirector.AcquirePinPad();

                // When a pin pad processes payments on the terminal, the void continues
                // asynchronously in onGetPayments, and this handler then blocks the UI thread for
                // two seconds.
                if (pinPad != null && pinPad.ProcessOnTerminal) {
                    SendRequest(new onResponseFunctionPointer(this.onGetPayments), request.ToString());

                    //delay a little to gather all information
                    Thread.Sleep(2000);
                } else {
                    // Without terminal processing, the void runs synchronously only after the user
                    // confirms.
                    if (MessageBox.Show(ResManager.GetString(ResourceMessage.ConfirmMessage), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                        VoidComponent vc = new VoidComponent();
                        // The void is marked as a card transaction only when IsCardTransaction
                        // reads exactly "1". The note records the current user's name.
                        ResponseMessage resp = vc.Void((int)dgSales.Selected.Rows[0].Cells["SalesReceiptID"].Value, dgSales.Selected.Rows[0].Cells["IsCardTransaction"].Value.ToString() == "1", null, "Transaction voided by user " + applicationClient.UserName);
                        // A general-error status shows the server's details and stops, leaving the
                        // row unmarked.
                        if (ApplicationProtocol.GENERAL_ERROR.ErrorCode == resp.Status) {
                            MessageBox.Show(this, resp.StatusDetails, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        try {
                            // An empty data payload ends the handler with no message and no grid
                            // change.
                            if (resp.Data == "") {
                                return;
                            }

                            using (DataSet d = new DataSet()) {
                                d.ReadXml(new StringReader(resp.Data));
                                // Any returned error message is always shown. Only ErrorCode 0
                                // marks the row as voided locally and refreshes the selected
                                // customer's balance.
                                if (d.Tables.Contains("ww_ErrorMessage") && d.Tables["ww_ErrorMessage"].Rows.Count > 0) {
                                    MessageBox.Show(Convert.ToString(d.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    if (Convert.ToInt32(d.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) == 0) {
                                        dgSales.Selected.Rows[0].Cells["Voided"].Value = GetLocalizedString("Voided");
                                        UpdateSelectedCustomerBalance();
                                    }
                                }
                            }
                        } catch (Exception exc) {
                            ApplicationClient.WriteExceptionToLog(exc);
                        }
                    }
                }
            } catch (Exception exc) {
                ApplicationClient.WriteExceptionToLog(exc);
            }
        }
        #endregion
    }
}
