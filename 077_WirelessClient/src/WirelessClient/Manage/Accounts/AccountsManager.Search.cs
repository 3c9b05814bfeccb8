/*
 * Customer search for the accounts form. Each search builds an spFindCustomer request by customer
 * ID, last name, company name or the field chosen in the combo. The response goes through
 * onIntellectualResponse into loadAccounts, which adjusts the rows in a temporary dataset and
 * merges them into the form's shared dataset behind dgAccounts. TryToSearch turns off the
 * communication manager's multi-threading around each SendRequest and reads the grid's row count
 * right after the call. The Load handler builds comboSources, whose order TryToSearch relies on,
 * and the chosen combo entry sets the input mask of the search box.
 */
namespace WirelessClient.Manage.Accounts
{
    using NorneMex;
    using ValnoLia.Client.CreditChecks.Pull;
    using ValnoLia.Contract.Extensions;
    using ValnoLia.Contract.Extensions.Configuration;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.Client.Client;
    using MelreVex.Wireless.Client.Client.Interfaces;
    using MelreVex.Wireless.Contract;
    using MelreVex.Wireless.Windows.Controls;
    using global::ValnoLia;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using WirelessClient.UIProcess;
    using wscommon;
    using WW.Common.Data;
    using ApplicationClient = WirelessClient.ApplicationClient;
    using ValnoLia;
    using System.Net.Mime;


    using ValnoLia.Client;

    using ValnoLia.Contract.Extensions;
    using ValnoLia.Contract.Extensions.Wireless.UIP.Accounts;


    public partial class AccountsManager : WirelessBaseForm, ISearchPage, ValnoLia.Contract.Extensions.Wireless.UIP.Accounts.IAccountsManager
    {
        /// <summary>
        /// Tries up to three lookups in turn and returns true when one of them lands on exactly one
        /// customer, which is then opened. False means zero or several matches are left in the
        /// grid. A query starting with "Search By Id" is handled on its own. Otherwise the text
        /// before the first comma is searched as a last name, and only when that finds nothing is
        /// the whole query searched as a company name. Example: "Smith, John" searches LAST_NAME
        /// "Smith"; with no match it then searches COMPANY_NAME "Smith, John".
        /// </summary>
        public bool TryToSearch(string queryString)
        {
            // Set before the Load handler may be called further down, so AccountsManager_Load
            // skips resetting the search field and applying the default look type.
            _wasSearched = true;
            if (queryString.StartsWith("Search By Id"))
            {
                Application.DoEvents();
                // Takes the text after the first "|" as the customer ID; empty pieces are dropped,
                // so "Search By Id||42" still yields "42".
                string customerIdStr = queryString.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries)[1];
                RequestMessage request = new RequestMessage("sp_execute", "spFindCustomer");
                request.addParameter("FieldName", "CUSTOMER_ID");
                request.addParameter("FieldValue", customerIdStr);
                // The stores the user may view customers in are sent as a CSV list with a trailing
                // comma added, for example "1,4,".
                request.addParameter("CurrentStoreID", this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), false) + ",");
                request.addParameter("ActiveStoreID", (long)ApplicationClient.GetCurrentStoreIdentity());
                request.addReturnTable("customers");
                // Multi-threading is saved, switched off for the send and then restored; the row
                // count read just below depends on onIntellectualResponse having already loaded
                // the result.
                var isMultiThreaded = ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded;
                ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = false;
                this.SendRequest(new onResponseFunctionPointer(onIntellectualResponse), request.ToString());
                ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = isMultiThreaded;
                Application.DoEvents();
                // With exactly one match, onIntellectualResponse has selected row 0, and that
                // selected row is opened in a customer screen.
                if (dgAccounts.Rows.Count == 1)
                {
                    try
                    {
                        UltraGridRow selectedCustomer = dgAccounts.Selected.Rows[0];
                        CustomerScreen customerScreen = new CustomerScreen(this, selectedCustomer);
                        if (customerScreen.isAccessAllowed() == Accessible.Yes)
                        {
                            customerScreen.Show();
                            // The handler is attached after Show; when the screen reports a
                            // change, CustomerUpdated runs the select action again.
                            customerScreen.CustomerCreated += new EventHandler(CustomerUpdated);
                        }
                    }
                    catch (Exception exc)
                    {
                        ApplicationClient.WriteExceptionToLog(exc);
                    }
                    // Returns true once exactly one row matched, even when access is denied or
                    // opening the screen logged an exception.
                    return true;
                }
                return false;
            }
            // The combo is still empty when the form has not loaded; calling the Load handler
            // fills comboSources so that indexes 2 and 5 exist.
            if (cbSearchField.Items.Count == 0)
                AccountsManager_Load(this, null);

            Application.DoEvents();
            // Index 2 is the last-name entry, which matches the LAST_NAME request below. Setting
            // it also changes the input mask through cbSearchField_SelectedIndexChanged.
            cbSearchField.SelectedItem = this.comboSources[2];

            // Only the part before the first comma is used as the last name; a query with no comma
            // is used whole.
            string[] name = queryString.Split(",".ToCharArray());
            txtSearchValue.Text = name[0];
            RequestMessage request1 = new RequestMessage("sp_execute", "spFindCustomer");
            request1.addParameter("FieldName", "LAST_NAME");
            request1.addParameter("FieldValue", txtSearchValue.Text);
            request1.addParameter("CurrentStoreID", this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), false) + ",");
            request1.addParameter("ActiveStoreID", (long)ApplicationClient.GetCurrentStoreIdentity());
            request1.addReturnTable("customers");
            bool multiThreaded = ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded;
            ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = false;
            this.SendRequest(new onResponseFunctionPointer(onIntellectualResponse), request1.ToString());
            ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = multiThreaded;
            Application.DoEvents();
            // One match is opened the same way as with the select button. Several matches stay in
            // the grid for the user, and the company-name search is not run.
            if (dgAccounts.Rows.Count == 1)
            {
                btnSelect_Click(this, null);
                return true;
            }
            else if (dgAccounts.Rows.Count > 1)
            {
                return false;
            }
                Application.DoEvents();
            // Index 5 is the company-name entry in comboSources; the request below searches
            // COMPANY_NAME with the full, unsplit query.
            cbSearchField.SelectedItem = this.comboSources[5];
            txtSearchValue.Text = queryString;
            RequestMessage request2 = new RequestMessage("sp_execute", "spFindCustomer");
            request2.addParameter("FieldName", "COMPANY_NAME");
            request2.addParameter("FieldValue", txtSearchValue.Text);
            request2.addParameter("CurrentStoreID", this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), false) + ",");
            request2.addParameter("ActiveStoreID", (long)ApplicationClient.GetCurrentStoreIdentity());
            request2.addReturnTable("customers");
            multiThreaded = ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded;
            ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = false;
            this.SendRequest(new onResponseFunctionPointer(onIntellectualResponse), request2.ToString());
            ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = multiThreaded;
            Application.DoEvents();
            if (dgAccounts.Rows.Count == 1)
            {
                btnSelect_Click(this, null);
                return true;
            }
                return false;
        }

        /// <summary>
        /// Selects combo entry 0 (all fields), puts the query in the box and goes through
        /// btnSearch_Click. A blank query therefore shows the missing-field warning instead of
        /// searching.
        /// </summary>
        public void TryToSearchAll(string queryString)
        {
            cbSearchField.SelectedItem = this.comboSources[0];
            txtSearchValue.Text = queryString;
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Handles the spFindCustomer responses. When TryResponse accepts one, the activation and
        /// renewal processes are checked, the customer and activation tables are cleared and the
        /// data is loaded. Any exception is only logged. The search button is re-enabled in every
        /// case, including a rejected response.
        /// </summary>
        public void onIntellectualResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    CheckCreateActivationProcess();
                    CheckCreateRenewalProcess();
                    dataset.customers.Clear();
                    dataset.vw_account_activations.Clear();
                    ResponseMessage message = ResponseMessage.RestoreObject(response);
                    loadAccounts(message.Data);

                    // When the search returned no customers, nothing is selected and
                    // updateSalesOrActivations is not run on the empty result.
                    if (dgAccounts.Rows.Count > 0)
                    {
                        var row = dgAccounts.Rows[0];
                        row.Selected = true;
                        row.Activate();
                        dgAccounts.Focus();

                        updateSalesOrActivations();
                    }
                }
                catch (Exception exc)
                {
                    ApplicationClient.WriteExceptionToLog(exc);
                }
            }
            btnSearch.Enabled = true;
        }

        /// <summary>
        /// Starts creating a customer through a CheckSSN form, which moves straight on past its
        /// skip step when access is allowed. NewCustomerCreated selects the first grid row
        /// afterwards. When CloseParentForm is set, closing the customer screen also closes this
        /// form.
        /// </summary>
        public void CreateNew()
        {
            try
            {
                CheckSSN checkSSN = new CheckSSN(this);
                checkSSN.CustomerCreated += new EventHandler(this.NewCustomerCreated);

                if (CloseParentForm)
                {
                    checkSSN.CustomerScreenClosed += new EventHandler(this.CustomerScreenClosed);
                }

                if (checkSSN.isAccessAllowed() == Accessible.Yes)
                {
                    checkSSN.btnSkip_Click(this, EventArgs.Empty);
                }
            }
            catch (Exception exc)
            {
                ApplicationClient.WriteExceptionToLog(exc);
            }
        }

        /// <summary>
        /// Marks the form as already closed before calling Close.
        /// </summary>
        private void CustomerScreenClosed(object sender, EventArgs e)
        {
            FormAlreadyClosed = true;
            Close();
        }

        /// <summary>
        /// After a customer is created, selects the first grid row and runs the select action. Any
        /// exception, such as the one from an empty grid, is ignored.
        /// </summary>
        private void NewCustomerCreated(object sender, EventArgs e)
        {
            try
            {
                var row = dgAccounts.Rows[0];
                row.Selected = true;
                row.Activate();
                dgAccounts.Focus();
                btnSelect_Click(this, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the select action again when an open customer screen reports a change. Exceptions,
        /// such as the one when no row is selected, are swallowed.
        /// </summary>
        private void CustomerUpdated(object sender, EventArgs e)
        {
            try
            {
                var row = dgAccounts.Selected.Rows[0];
                btnSelect_Click(this, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Load handler, which TryToSearch also calls directly. It styles the four grids, localizes
        /// the tab captions and icon, builds the search-field list and binds it to cbSearchField,
        /// swallowing any error in that setup. Once a search has run through TryToSearch, the
        /// handler returns before choosing the default field, so the field that search picked stays
        /// selected.
        /// </summary>
        private void AccountsManager_Load(object sender, System.EventArgs e)
        {
            // Runs SetFocusOnStart on the form's thread, which puts focus in the search box.
            this.Invoke(new System.Threading.ThreadStart(SetFocusOnStart));
            try
            {
                ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStylePOS(dgAccounts);
                ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStylePOS(dgActivations);
                ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStylePOS(dgSales);
                ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStylePOS(dgFiles);
                

                this.tabActivations.Text = this.GetLocalizedString("tabActivations/");
                this.tabSales.Text = this.GetLocalizedString("tabSales/");
                this.tabSCD.Text = this.GetLocalizedString("tabSCD/");
                Icon = ValnoLia.Documents.UI.Core.ImageHelper.GetImage("Customers");

                // Reads the locally configured caption for SSN; the first matching row supplies
                // the label used below.
                WirelessDataSet.LocalizationLabelsRow[] labelSsn = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'SSN'") as WirelessDataSet.LocalizationLabelsRow[];
                // The generic "ssn" word in the localized text (or the key, when the text is
                // missing) is replaced with the locally configured label, in lower case.
                string ssnOrTaxID = (GetLocalizedString(ClientSearchKeys.SsnTaxID) ?? ClientSearchKeys.SsnTaxID).Replace("ssn", labelSsn[0].Caption.ToLower());
                // The order of these items matters: TryToSearch and TryToSearchAll pick entries by
                // index 0, 2 and 5.
                this.comboSources.AddRange(new MelreVex.Wireless.Windows.Controls.ComboItem[]
                {
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.AllFields, this.GetLocalizedString(ClientSearchKeys.AllFields)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.CellPhone, this.GetLocalizedString(ClientSearchKeys.CellPhone)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.PersonLastName, this.GetLocalizedString(ClientSearchKeys.PersonLastName)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.PersonLastAndFirstName, this.GetLocalizedString(ClientSearchKeys.PersonLastAndFirstName)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.PrimaryAccountNo, this.GetLocalizedString(ClientSearchKeys.PrimaryAccountNo)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.CompanyName, this.GetLocalizedString(ClientSearchKeys.CompanyName)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.SsnTaxID, ssnOrTaxID),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.PhoneEsnImei, this.GetLocalizedString(ClientSearchKeys.PhoneEsnImei)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.PrimaryPhoneNumber, this.GetLocalizedString(ClientSearchKeys.PrimaryPhoneNumber)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.MobilePhoneNumber, this.GetLocalizedString(ClientSearchKeys.MobilePhoneNumber)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.SearchInCustomerNotes, this.GetLocalizedString(ClientSearchKeys.SearchInCustomerNotes)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.CustomerID, this.GetLocalizedString(ClientSearchKeys.CustomerID)),
                    new MelreVex.Wireless.Windows.Controls.ComboItem(ClientSearchKeys.ActivationNotes, this.GetLocalizedString(ClientSearchKeys.ActivationNotes))
                });
                // The extension, when one is present, is called before cbSearchField is bound, so
                // its adaptation of the form takes place ahead of the binding.
                if (Extension != null)
                {
                    Extension.Adaptation(this);
                }
                // Entries show their value and hold their key; SetCombo and
                // cbSearchField_SelectedIndexChanged compare against the key.
                cbSearchField.DataSource = comboSources;
                cbSearchField.DisplayMember = "value";
                cbSearchField.ValueMember = "key";
            }
            catch
            {
            }
            if (_wasSearched)
                return;
            if (cbSearchField.Items.Count > 0)
            {
                cbSearchField.SelectedIndex = 0;
            }
            // Starts unmasked. The configured default look type then selects the combo entry with
            // that key, which can set a different mask.
            txtSearchValue.Masked = Mask.UnMasked;
            string lookfor = (string)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.DefaultLookType");
            this.SetCombo(lookfor);
            // The address book button is enabled only with permission for item M002A001S003.
            btnAddressBook.Enabled = ApplicationClient.ItemPermission("M002A001S003") == Accessible.Yes;
        }

        /// <summary>
        /// After the base load, the header of accounts column index 6 is set to the local SSN
        /// caption, the same label used for the SSN search entry.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            WirelessDataSet.LocalizationLabelsRow[] labelSsn = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'SSN'") as WirelessDataSet.LocalizationLabelsRow[];
            dgAccounts.DisplayLayout.Bands[0].Columns[6].Header.Caption = labelSsn[0].Caption;
        }

        private void SetFocusOnStart()
        {
            this.ActiveControl = this.txtSearchValue;
        }

        /// <summary>
        /// Selects the entry whose key, as a string, equals val. With no match the current
        /// selection stays; if several match, the last one wins.
        /// </summary>
        private void SetCombo(string val)
        {
            foreach (MelreVex.Wireless.Windows.Controls.ComboItem ci in cbSearchField.Items)
            {
                if (ci.Key.ToString().Equals(val))
                {
                    cbSearchField.SelectedItem = ci;
                }
            }
        }

        /// <summary>
        /// Pressing Enter in the search box starts a search directly, without the blank-text check
        /// of btnSearch_Click.
        /// </summary>
        private void txtSearchValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return))
                onStartSearch();
        }

        /// <summary>
        /// Selects all the text when the box is entered, so typing replaces the previous value.
        /// </summary>
        private void txtSearchValue_Enter(object sender, EventArgs e)
        {
            txtSearchValue.Select(0, txtSearchValue.Text.Length);
        }

        /// <summary>
        /// Blank or whitespace-only input shows a warning and puts focus back in the box. Otherwise
        /// the button is disabled until the response handler or loadAccounts enables it again.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearchValue.Text.Trim() == string.Empty)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.NotAllOrPartialFieldsFilled), ResManager.GetString(ResourceMessage.CaptionError), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSearchValue.Focus();
                return;
            }
            btnSearch.Enabled = false;
            onStartSearch();
        }

        /// <summary>
        /// Clears the customer, activation and sales-history tables and loads the customers in
        /// xmlData. The rows are read into a temporary WirelessDataSet and adjusted there before
        /// MergeColumnDataTypeAware copies them into the form's dataset. The first grid row is then
        /// selected. The status bar count is updated in the finally block, so it also runs when
        /// reading or merging throws.
        /// </summary>
        public void loadAccounts(string xmlData)
        {
            try
            {
                dataset.customers.Clear();
                dataset.vw_account_activations.Clear();
                dataset.vw_CustomerSalesHistory.Clear();

                using (System.IO.StringReader reader = new System.IO.StringReader(xmlData))
                {
                    using (WirelessDataSet tempDataSet = new WirelessDataSet())
                    {
                        tempDataSet.ReadXml(reader);

                        if (tempDataSet.Tables.Contains("customers"))
                        {
                            // Non-null DOB values are rewritten as date strings through GetDate.
                            if (tempDataSet.Tables["customers"].Columns.Contains("DOB"))
                            {
                                foreach (DataRow row in tempDataSet.Tables["customers"].Rows)
                                {
                                    if (!(row["DOB"] is System.DBNull) && row["DOB"] != null)
                                        row["DOB"] = GetDate(Convert.ToString(row["DOB"]));
                                }
                            }
                            if (tempDataSet.Tables["customers"].Columns.Contains("SSN"))
                            {
                                // SSNOriginal is made writable so the full value can be kept there
                                // while the displayed SSN is shortened.
                                tempDataSet.customers.Columns["SSNOriginal"].ReadOnly = false;
                                // Without the show-full-SSN permission, SSN keeps only its last
                                // four digits, stored as a number. Example: "12345678" is padded
                                // to "012345678", characters 5 to 8 give "5678", and 5678 is
                                // stored; "0012" ends up as 12.
                                if (ApplicationClient.ItemPermission(ITEM_SHOWFULLSSN_ACCOUNT) != Accessible.Yes)
                                {
                                    foreach (DataRow row in tempDataSet.Tables["customers"].Rows)
                                    {
                                        string tempSSN = System.Convert.ToString(row["SSN"]);
                                        if (null != tempSSN && string.Empty != tempSSN)
                                        {
                                            row["SSNOriginal"] = row["SSN"];
                                            row["SSN"] = System.Convert.ToInt32(tempSSN.PadLeft(9, '0').Substring(5, 4));
                                        }
                                    }
                                }
                            }
                            // Both timestamps are parsed, converted to local time and stored back
                            // as strings. Their columns are unlocked for this and then locked
                            // again.
                            if (tempDataSet.Tables["customers"].Columns.Contains("strCreatedTS") && tempDataSet.Tables["customers"].Columns.Contains("strModifiedTS"))
                            {
                                tempDataSet.Tables["customers"].Columns["strCreatedTS"].ReadOnly = false;
                                tempDataSet.Tables["customers"].Columns["strModifiedTS"].ReadOnly = false;
                                foreach (DataRow row in tempDataSet.Tables["customers"].Rows)
                                {
                                    if (!(row["strCreatedTS"] is System.DBNull) && row["strCreatedTS"] != null)
                                        row["strCreatedTS"] = System.DateTime.Parse(System.Convert.ToString(row["strCreatedTS"])).ToLocalTime().ToString();
                                    if (!(row["strModifiedTS"] is System.DBNull) && row["strModifiedTS"] != null)
                                        row["strModifiedTS"] = System.DateTime.Parse(System.Convert.ToString(row["strModifiedTS"])).ToLocalTime().ToString();
                                }
                                tempDataSet.Tables["customers"].Columns["strCreatedTS"].ReadOnly = true;
                                tempDataSet.Tables["customers"].Columns["strModifiedTS"].ReadOnly = true;
                            }
                            // Billing type names are filled in only when the flag on the first
                            // ww_DBInfo row is true.
                            if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
                            {
                                SubstituteCustomerBillingTypeName(tempDataSet);
                            }
                        }
                        CDataSetUtils.MergeColumnDataTypeAware(this.dataset, tempDataSet);
                    }
                }
                if (dgAccounts.Rows.Count > 0)
                {
                    var row = dgAccounts.Rows[0];
                    row.Selected = true;
                    row.Activate();
                }
                btnSearch.Enabled = true;
            }
            finally
            {
                // Shows the localized label followed by the number of grid rows after the load.
                sbrAccounts.Text = string.Format("{0} {1}", GetLocalizedString("sbrAccounts/"), dgAccounts.Rows.Count);
            }
        }

        /// <summary>
        /// For each customer with a billing type ID, finds the row with the same ID in the list
        /// fetched from the server and copies its BillingType into CustomerBillingTypesName. IDs
        /// are compared as strings, and the first match ends the inner loop. A customer with no
        /// match keeps its existing name. The list is fetched once per call, and only when the ID
        /// column exists.
        /// </summary>
        private static void SubstituteCustomerBillingTypeName(WirelessDataSet ds)
        {
            if (ds.Tables["customers"].Columns.Contains("CustomerBillingTypesID"))
            {
                DataSet billingTypeSet = AccountsManager.GetCustomerBillingTypes();

                for (int i = 0; i < ds.Tables["customers"].Rows.Count; i++)
                {
                    DataRow row = ds.Tables["customers"].Rows[i];
                    if (!(row["CustomerBillingTypesID"] is System.DBNull) && row["CustomerBillingTypesID"] != null && billingTypeSet.Tables.Count > 0 && billingTypeSet.Tables[0].Rows.Count > 0)
                    {
                        for (int j = 0; j < billingTypeSet.Tables[0].Rows.Count; j++)
                        {
                            DataRow typeRow = billingTypeSet.Tables[0].Rows[j];
                            if (typeRow["ID"].ToString() == row["CustomerBillingTypesID"].ToString())
                            {
                                row["CustomerBillingTypesName"] = typeRow["BillingType"];
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls spCustomerBillingTypes_GetList synchronously through TransportFacade and reads the
        /// returned XML into a plain DataSet; the caller uses its first table.
        /// </summary>
        private static DataSet GetCustomerBillingTypes()
        {
            RequestMessage request = new RequestMessage("sp_execute", "spCustomerBillingTypes_GetList");
            request.addReturnTable("CustomerBillingTypes");
            ResponseMessage response = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(request.ToString(), null));

            DataSet billingTypeSet = new DataSet();
            billingTypeSet.ReadXml(new StringReader(response.Data));
            return billingTypeSet;
        }

        /// <summary>
        /// Turns a date string into a short date in the current culture; null or empty input gives
        /// an empty string. When parsing fails, the loop searches again from the position it found,
        /// so both passes stop on the first "/". The text is then cut at the first space after that
        /// slash, or after the start when there is no slash. With no such space the trimmed text is
        /// returned. Example: "ab/cd/ef gh" finds the slash at 2 and the space at 8, giving
        /// "ab/cd/ef".
        /// </summary>
        private static string GetDate(string value)
        {
            if (value == null || value.Length == 0)
                return string.Empty;

            try
            {
                DateTime result = DateTime.Parse(value);
                return result.ToShortDateString();
            }
            catch
            {
            }
            int position = 0;
            for (int i = 0; i < 2; i++)
            {
                position = value.IndexOf("/", position);
                if (position == -1)
                {
                    position = 0;
                    break;
                }
            }
            position = value.IndexOf(" ", position);
            if (position == -1)
                return value.Trim();
            return value.Substring(0, position);
        }

        /// <summary>
        /// Clears only the activations table before the merge, so the other tables keep their rows.
        /// </summary>
        public void loadActivations(string xmlData)
        {
            dataset.vw_account_activations.Clear();
            using (System.IO.StringReader reader = new System.IO.StringReader(xmlData))
            {
                using (System.Data.DataSet tempDataSet = new System.Data.DataSet())
                {
                    tempDataSet.ReadXml(reader);
                    CDataSetUtils.MergeColumnDataTypeAware(this.dataset, tempDataSet);
                }
            }
        }

        /// <summary>
        /// After the merge, CreatedTS of each sales row is set by parsing CreatedTSUTC as a
        /// DateTimeOffset with the invariant culture.
        /// </summary>
        public void loadSales(string xmlData)
        {
            dataset.vw_CustomerSalesHistory.Clear();
            using (System.IO.StringReader reader = new System.IO.StringReader(xmlData))
            {
                using (System.Data.DataSet tempDataSet = new System.Data.DataSet())
                {
                    tempDataSet.ReadXml(reader);
                    CDataSetUtils.MergeColumnDataTypeAware(this.dataset, tempDataSet);
                }
            }
            foreach (DataRow row in dataset.vw_CustomerSalesHistory.Rows)
                row["CreatedTS"] = DateTimeOffset.Parse(row["CreatedTSUTC"].ToString(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A letter or space key opens the list so the user can pick a field by typing.
        /// </summary>
        private void cbSearchField_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || e.KeyCode.Equals(Keys.Space))
                cbSearchField.DroppedDown = true;
        }

        /// <summary>
        /// Chooses the input mask for the selected field: phone for the cell, primary and mobile
        /// phone entries, SSN for the SSN/tax ID entry, numeric for the customer ID entry, and
        /// unmasked for the others. When the box is empty, any validation error left by the
        /// previous mask is cleared.
        /// </summary>
        private void cbSearchField_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selected = ((MelreVex.Wireless.Windows.Controls.ComboItem)cbSearchField.SelectedItem).Key.ToString();
            if (selected.Equals(ClientSearchKeys.AllFields))
            {
                txtSearchValue.Masked = Mask.UnMasked;
            }
            else if (selected.Equals(ClientSearchKeys.CellPhone))
            {
                txtSearchValue.Masked = Mask.Phone;
            }
            else if (selected.Equals(ClientSearchKeys.PersonLastName))
            {
                txtSearchValue.Masked = Mask.UnMasked;
            }
            else if (selected.Equals(ClientSearchKeys.PersonLastAndFirstName))
            {
                txtSearchValue.Masked = Mask.UnMasked;
            }
            else if (selected.Equals(ClientSearchKeys.PrimaryAccountNo))
            {
                txtSearchValue.Masked = Mask.UnMasked;
            }
            else if (selected.Equals(ClientSearchKeys.CompanyName))
            {
                txtSearchValue.Masked = Mask.UnMasked;
            }
            else if (selected.Equals(ClientSearchKeys.SsnTaxID))
            {
                txtSearchValue.Masked = Mask.SSN;
            }
            else if (selected.Equals(ClientSearchKeys.PhoneEsnImei))
            {
                txtSearchValue.Masked = Mask.UnMasked;
            }
            else if (selected.Equals(ClientSearchKeys.PrimaryPhoneNumber))
            {
                txtSearchValue.Masked = Mask.Phone;
            }
            else if (selected.Equals(ClientSearchKeys.MobilePhoneNumber))
            {
                txtSearchValue.Masked = Mask.Phone;
            }
            else if (selected.Equals(ClientSearchKeys.SearchInCustomerNotes))
            {
                txtSearchValue.Masked = Mask.UnMasked;
            }
            else if (selected.Equals(ClientSearchKeys.CustomerID))
            {
                txtSearchValue.Masked = Mask.Numeric;
            }
            else if (selected.Equals(ClientSearchKeys.ActivationNotes))
            {
                txtSearchValue.Masked = Mask.UnMasked;
            }
            if (txtSearchValue.Text.Trim().Length == 0)
                txtSearchValue.ClearError();
        }

        /// <summary>
        /// Opens CheckSSN through the UI-process FormManager and moves straight on past its skip
        /// step when access is allowed. Unlike CreateNew, it attaches no creation or close
        /// handlers.
        /// </summary>
        private void btnCreateAccount_Click(object sender, EventArgs e)
        {
            try
            {
                CheckSSN checkSSN = WirelessClient.UIProcess.FormManager.Instance.ActivateForm(this, typeof(CheckSSN)) as CheckSSN;
                if (checkSSN.isAccessAllowed() == Accessible.Yes)
                {
                    checkSSN.btnSkip_Click(this, e);
                }
            }
            catch (Exception exc)
            {
                ApplicationClient.WriteExceptionToLog(exc);
            }
        }

        private void btnEditAccount_Click(object sender, EventArgs e)
        {
            this.OpenCustomerEditScreen();
        }

        /// <summary>
        /// Requires a selected row. If a CustomerScreen is already registered for that row, it is
        /// brought forward. Otherwise a new screen is shown and registered under the row, but only
        /// when access is allowed, so editing the same row again reuses the open screen.
        /// </summary>
        private void OpenCustomerEditScreen()
        {
            if (dgAccounts.Selected.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.NoAccountSelected), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                UltraGridRow selectedCustomer = dgAccounts.Selected.Rows[0];
                if (MelreVex.Windows.Forms.FormManager.Instance.HasFormBy(selectedCustomer, typeof(CustomerScreen)))
                {
                    MelreVex.Windows.Forms.FormManager.ActivateForm(MelreVex.Windows.Forms.FormManager.Instance.FindFormBy(selectedCustomer, typeof(CustomerScreen)) as Form);
                }
                else
                {
                    CustomerScreen customerScreen = new CustomerScreen(this, selectedCustomer);
                    if (customerScreen.isAccessAllowed() == Accessible.Yes)
                    {
                        customerScreen.Show();
                        MelreVex.Windows.Forms.FormManager.Instance.Add(selectedCustomer, customerScreen);
                    }
                }
            }
            catch (Exception exc)
            {
                ApplicationClient.WriteExceptionToLog(exc);
            }
        }
    }
}
