/*
 * Handles the account screen's button actions and the server replies they trigger: searching
 * customers, deleting the selected customer, and opening activation screens to create or edit
 * lines. Searches and deletes are sent with SendRequest and answered asynchronously through
 * onResponse and onDeleteResponse, which re-enable the buttons that were disabled while a request
 * was pending. Activation screens report changes back through events. Some handlers patch the
 * matching row of dataset.vw_account_activations in place, while others reload the detail tab
 * through updateSalesOrActivations. The search state shared between calls is the selected
 * cbSearchField entry, txtSearchValue and btnSearch.Enabled, which also serves as the busy flag
 * that the synchronous search helpers poll.
 */
#pragma warning disable 108, 114
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Client.CreditChecks.Pull;
using ValnoLia.Contract.Extensions.Configuration;
using ValnoLia.Contract.Extensions.Wireless.UIP.Accounts;
using ValnoLia.Contract.ScannedDocuments;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Windows.Controls;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.Manage.Accounts
{
  public partial class AccountsManager : WirelessBaseForm, MelreVex.Wireless.Client.ISearchPage, MelreVex.Wireless.Client.IIntellectualSearch, MelreVex.Wireless.Client.Client.Interfaces.IShowCustomer, ICustomerChooser,INotifyPropertyChanged,MelreVex.Wireless.Contract.IObserver, IAccountsManager
  {
    #region events of screen

    #region Buttoms

    /// <summary>
    /// Opens an ActivationScreen for the customer selected in dgAccounts. It opens either as a
    /// plain new activation or, if the user agrees, as a new line built from the activation row
    /// selected in dgActivations. Any exception is written to the log and not shown to the user.
    /// </summary>
    private void btnCreateActivation_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Nothing can be activated without a customer row, so the user is told to pick one and the
        // handler stops.
        if (this.dgAccounts.Selected.Rows.Count == 0)
        {
          MessageBox.Show(ResManager.GetString(ResourceMessage.MsgListNeedItemSelection)
            , ResManager.DefaultMessageCaption
            , MessageBoxButtons.OK
            , MessageBoxIcon.Information);
          return;
        }

        // When the logged-in user lacks the manual activation permission, another user may sign in
        // through the OIDC client. The permission is then checked on the server for that username
        // instead.
        if (ClientPermissionManager.Instance.IsAccessAllowed(ApplicationClient.Instance.cltCommunicationManager.UserName, ApplicationClient.GetCurrentStoreIdentity(), ManualActivationPermissionSignature) != wscommon.Accessible.Allowed)
        {
          var authenticationClient = SimpleInjectorContainer.Instance.GetInstance<ValnoLia.Client.Interfaces.IOidcClient>();
          var username = authenticationClient.Authenticate();
          // A null username means the sign-in produced no user, so the handler quits without a
          // message.
          if (username == null) return;

          if (!TransportFacade.SequrityManager.ServiceOperation<bool>(o => o.CheckUserPermission(username, ApplicationClient.GetCurrentStoreIdentity(),
            ManualActivationPermissionSignature), null))
          {
            MessageBoxEx.ShowAccessDeniedException();
            return;
          }
        }

        UltraGridRow drCustomerSelected = dgAccounts.Selected.Rows[0];

        bool isNewLine = false;

        // With an activation row selected, the user chooses between a new line based on that row
        // (Yes) and an ordinary activation (No).
        if (dgActivations.Selected.Rows.Count > 0)
        {
          if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.MsgBoxNewLineSameCustomerPrompt)
            , ResManager.GetString(ResourceMessage.MsgCaptionAttention)
            , MessageBoxButtons.YesNo
            , MessageBoxIcon.Question) == DialogResult.Yes)
          {
            isNewLine = true;
          }
        }

        if (!isNewLine)
        {
          var activationScreen = new ActivationScreen(applicationClient, SelectedItem as Customer)
          {
            ParentCashRegister = ParentCashRegister
          };

          // Callers may pass an ActivationScreen.ActivationType value as sender to preset the
          // activation type; a normal button click leaves the screen's default.
          if (sender is ActivationScreen.ActivationType)
          {
            activationScreen.CurrentActivationType = (ActivationScreen.ActivationType)sender;
          }

          // Removing the handler before adding it keeps exactly one OnActivationProcessed
          // subscription from this form on the screen.
          activationScreen.OnActivationProcessedEvent -= this.OnActivationProcessed;
          activationScreen.OnActivationProcessedEvent += this.OnActivationProcessed;


          // The screen is shown only when its own access check allows it; otherwise it is dropped
          // without a message here.
          if (activationScreen.isAccessAllowed() == wscommon.Accessible.Allowed)
          {
            activationScreen.Show();
          }
        }
        else
        {
          // CreateNew mode receives the selected activation row, so the new line starts from that
          // row's data.
          var activationScreen = new ActivationScreen(applicationClient
            , (MelreVex.Wireless.Business.Dictionaries.Customer)SelectedItem
            , dgActivations.Selected.Rows[0]
            , ActivationScreen.ScreenModeType.CreateNew)
          {
            ParentCashRegister = ParentCashRegister
          };

          if (sender is ActivationScreen.ActivationType)
          {
            activationScreen.CurrentActivationType = (ActivationScreen.ActivationType)sender;
          }

          activationScreen.OnActivationProcessedEvent -= this.OnActivationProcessed;
          activationScreen.OnActivationProcessedEvent += this.OnActivationProcessed;


          if (activationScreen.isAccessAllowed() == wscommon.Accessible.Allowed)
          {
            activationScreen.Show();
          }
        }
      }
      catch (Exception ex)
      {
        ApplicationClient.WriteExceptionToLog(ex);
      }
    }

    /// <summary>
    /// Reloads the visible detail tab only when the activation screen reports success; a false
    /// status leaves the grids untouched.
    /// </summary>
    private void OnActivationProcessed(bool bStatus)
    {
      if (bStatus) this.updateSalesOrActivations();
    }

    private void btnEditActivation_Click(object sender, System.EventArgs e)
    {
      OpenActivationEditScreen();
    }

    /// <summary>
    /// Opens the selected activation in Edit mode and wires the screen's change events to the
    /// handlers below, so the activations grid follows the edits. Both an activation and a customer
    /// must be selected.
    /// </summary>
    private void OpenActivationEditScreen()
    {
      if (dgActivations.Selected.Rows.Count == 0)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.MsgListNeedItemSelection)
          , ResManager.DefaultMessageCaption
          , MessageBoxButtons.OK
          , MessageBoxIcon.Information);
        return;
      }

      if (dgAccounts.Selected.Rows.Count == 0)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.MsgListNeedItemSelection)
          , ResManager.DefaultMessageCaption
          , MessageBoxButtons.OK
          , MessageBoxIcon.Information);
        return;
      }

      try
      {
        UltraGridRow drActivationSelected = dgActivations.Selected.Rows[0];
        UltraGridRow drCustomerSelected = dgAccounts.Selected.Rows[0];

        // Access is checked per store, using the StoreID of the activation row. A user whose level
        // for that store is None is refused, and the message names the row's Nick value.
        if (applicationClient.MyPermissionManager.DataByLocationPermission(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_ACTIVATIONS), Convert.ToInt32(drActivationSelected.Cells["StoreID"].Value)) == wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL.None)
        {
          MessageBox.Show(ResManager.GetString((ResourceMessage.MsgAccessToLineDenied), Convert.ToString(drActivationSelected.Cells["Nick"].Value)));
          return;
        }

        ActivationScreen activationScreen = new ActivationScreen(applicationClient
          , (MelreVex.Wireless.Business.Dictionaries.Customer)SelectedItem
          , drActivationSelected
          , ActivationScreen.ScreenModeType.Edit)
        {
          ParentCashRegister = ParentCashRegister
        };

        // A new screen is built on each call, so these eight subscriptions are added without first
        // removing them; each screen reports to this form.
        activationScreen.OnPlanUpgradeCompleletedEvent += OnPlanUpgradeCompleleted;
        activationScreen.OnPlanUpgradeRecordUpdatedEvent += OnPlanUpgradeRecordUpdated;
        activationScreen.OnESNExchangeCompleletedEvent += OnESNExchangeCompleleted;
        activationScreen.OnESNHistocialRecordUpdatedEvent += OnESNHistocialRecordUpdated;
        activationScreen.OnSIMExchangeCompleletedEvent += OnSIMExchangeCompleleted;
        activationScreen.OnSIMHistocialRecordUpdatedEvent += OnSIMHistocialRecordUpdated;
        activationScreen.OnCellPhoneExchangeCompleletedEvent += OnCellPhoneExchangeCompleleted;
        activationScreen.OnCellPhoneHistocialRecordUpdatedEvent += OnCellPhoneHistocialRecordUpdated;

        if (activationScreen.isAccessAllowed() == wscommon.Accessible.Allowed)
        {
          activationScreen.Show();
        }
      }
      catch (Exception ex)
      {
        ApplicationClient.WriteExceptionToLog(ex);
      }
    }

    /// <summary>
    /// Patches the activations row whose lineNumber matches after a plan upgrade, rather than
    /// reloading. The DataView is sorted on lineNumber so Find can locate the row; Find returns -1
    /// when the line is not in the current result, and then nothing changes. Plan data comes from
    /// ServicePlanDictionary, and the contract term and type are looked up in the plan's carrier.
    /// Unlike OnPlanUpgradeRecordUpdated, this handler also moves activationDate to changeDate.
    /// </summary>
    private void OnPlanUpgradeCompleleted(long iLineNumber, int ActivationDetailID, int storeID, int servicePlanID, DateTime changeDate, string planDescription, int contractTermID, int contractTypeID, int commissionItemID)
    {
      DataView dvActivations = new DataView(dataset.vw_account_activations);
      dvActivations.Sort = "lineNumber";
      int iRowIndex = dvActivations.Find(iLineNumber);

      if (iRowIndex >= 0)
      {
        ServicePlan upgradedPlan = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanDictionary.GetServicePlanByID(servicePlanID, true);

        CarrierContractTerm contractTerm = upgradedPlan.OwnerServicePlanGroup.OwnerCarrier.ContractTerms.GetByID(contractTermID);
        CarrierContractType contractType = upgradedPlan.OwnerServicePlanGroup.OwnerCarrier.ContractTypes.GetByID(contractTypeID);

        // Writes go through the DataRowView into vw_account_activations, so the bound grid shows
        // the new values without a reload.
        dvActivations[iRowIndex]["PlanID"] = servicePlanID;
        dvActivations[iRowIndex]["network"] = upgradedPlan.Network;
        dvActivations[iRowIndex]["ChangeDate"] = changeDate.ToShortDateString();
        dvActivations[iRowIndex]["activationDate"] = changeDate;
        dvActivations[iRowIndex]["servicePlan"] = upgradedPlan.ServicePlanName;
        dvActivations[iRowIndex]["planDescription"] = planDescription;
        dvActivations[iRowIndex]["cityofservice"] = upgradedPlan.ServiceArea;
        // Optional plan figures become DBNull when not specified, so the cell shows empty instead
        // of a default number.
        dvActivations[iRowIndex]["accessFee"] = upgradedPlan.MonthlyFeeSpecified ? (object)upgradedPlan.MonthlyFee : System.DBNull.Value;
        dvActivations[iRowIndex]["includedMinutes"] = upgradedPlan.AirtimeMinutesSpecified ? (object)upgradedPlan.AirtimeMinutes : System.DBNull.Value;
        // contractTerms holds the term as text, while contractTermID holds the term's identity.
        dvActivations[iRowIndex]["contractTerms"] = contractTerm.Term.ToString();
        dvActivations[iRowIndex]["contractTermID"] = contractTerm.Identity;
        dvActivations[iRowIndex]["ContractTypeID"] = contractTypeID;
        dvActivations[iRowIndex]["ContractTypeName"] = contractType.Name;
      }
    }

    /// <summary>
    /// Applies the same patch as OnPlanUpgradeCompleleted for an edited history record, except that
    /// activationDate is left as it was.
    /// </summary>
    private void OnPlanUpgradeRecordUpdated(long iLineNumber, int ActivationDetailID, int storeID, int servicePlanID, DateTime changeDate, string planDescription, int contractTermID, int contractTypeID, int commissionItemID)
    {
      DataView dvActivations = new DataView(dataset.vw_account_activations);
      dvActivations.Sort = "lineNumber";
      int iRowIndex = dvActivations.Find(iLineNumber);

      if (iRowIndex >= 0)
      {
        ServicePlan upgradedPlan = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanDictionary.GetServicePlanByID(servicePlanID, true);

        CarrierContractTerm contractTerm = upgradedPlan.OwnerServicePlanGroup.OwnerCarrier.ContractTerms.GetByID(contractTermID);
        CarrierContractType contractType = upgradedPlan.OwnerServicePlanGroup.OwnerCarrier.ContractTypes.GetByID(contractTypeID);

        dvActivations[iRowIndex]["PlanID"] = servicePlanID;
        dvActivations[iRowIndex]["network"] = upgradedPlan.Network;
        dvActivations[iRowIndex]["ChangeDate"] = changeDate.ToShortDateString();
        dvActivations[iRowIndex]["servicePlan"] = upgradedPlan.ServicePlanName;
        dvActivations[iRowIndex]["planDescription"] = planDescription;
        dvActivations[iRowIndex]["cityofservice"] = upgradedPlan.ServiceArea;
        dvActivations[iRowIndex]["accessFee"] = upgradedPlan.MonthlyFeeSpecified ? (object)upgradedPlan.MonthlyFee : System.DBNull.Value;
        dvActivations[iRowIndex]["includedMinutes"] = upgradedPlan.AirtimeMinutesSpecified ? (object)upgradedPlan.AirtimeMinutes : System.DBNull.Value;
        dvActivations[iRowIndex]["contractTerms"] = contractTerm.Term.ToString();
        dvActivations[iRowIndex]["contractTermID"] = contractTerm.Identity;
        dvActivations[iRowIndex]["ContractTypeID"] = contractTypeID;
        dvActivations[iRowIndex]["ContractTypeName"] = contractType.Name;
      }
    }

    /// <summary>
    /// A finished ESN exchange reloads the visible detail tab instead of patching a row.
    /// </summary>
    private void OnESNExchangeCompleleted(long iLineNumber, int ID, string sESN, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID)
    {
      this.updateSalesOrActivations();
    }

    /// <summary>
    /// An edited ESN history record only updates esn_imei and phoneModel of the row with this
    /// lineNumber; the other arguments are not used.
    /// </summary>
    private void OnESNHistocialRecordUpdated(long iLineNumber, int ID, string sESN, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID)
    {
      DataView dvActivations = new DataView(dataset.vw_account_activations);
      dvActivations.Sort = "lineNumber";
      int iRowIndex = dvActivations.Find(iLineNumber);


      if (iRowIndex >= 0)
      {
        dvActivations[iRowIndex]["esn_imei"] = sESN;
        dvActivations[iRowIndex]["phoneModel"] = sPhoneModel;
      }
    }

    /// <summary>
    /// A finished SIM exchange reloads the visible detail tab.
    /// </summary>
    private void OnSIMExchangeCompleleted(long iLineNumber, int ID, string sSIM, object dtChangeDate, string sNotes, int StoreID)
    {
      this.updateSalesOrActivations();
    }

    /// <summary>
    /// An edited SIM history record only updates the sim column of the matching line.
    /// </summary>
    private void OnSIMHistocialRecordUpdated(long iLineNumber, int ID, string sSIM, object dtChangeDate, string sNotes, int StoreID)
    {
      DataView dvActivations = new DataView(dataset.vw_account_activations);
      dvActivations.Sort = "lineNumber";
      int iRowIndex = dvActivations.Find(iLineNumber);


      if (iRowIndex >= 0)
      {
        dvActivations[iRowIndex]["sim"] = sSIM;
      }
    }

    /// <summary>
    /// Unlike the ESN and SIM exchanges, a finished phone number exchange patches phoneNumber in
    /// place instead of reloading.
    /// </summary>
    private void OnCellPhoneExchangeCompleleted(long iLineNumber, int ID, string sCellPhone, object dtChangeDate, string sNotes, int StoreID)
    {
      DataView dvActivations = new DataView(dataset.vw_account_activations);
      dvActivations.Sort = "lineNumber";
      int iRowIndex = dvActivations.Find(iLineNumber);


      if (iRowIndex >= 0)
      {
        dvActivations[iRowIndex]["phoneNumber"] = sCellPhone;
      }
    }

    /// <summary>
    /// Writes the same phoneNumber patch for an edited history record.
    /// </summary>
    private void OnCellPhoneHistocialRecordUpdated(long iLineNumber, int ID, string sCellPhone, object dtChangeDate, string sNotes, int StoreID)
    {
      DataView dvActivations = new DataView(dataset.vw_account_activations);
      dvActivations.Sort = "lineNumber";
      int iRowIndex = dvActivations.Find(iLineNumber);

      if (iRowIndex >= 0)
      {
        dvActivations[iRowIndex]["phoneNumber"] = sCellPhone;
      }
    }

    /// <summary>
    /// Starts a search for one customer ID using the fixed comboSources entry at position 11 and
    /// returns at once; results arrive later through onResponse.
    /// </summary>
    public void SelectCustomerID(int customerID)
    {
      this.cbSearchField.SelectedItem = this.comboSources[11];
      this.txtSearchValue.Text = customerID.ToString();

      onStartSearch();
    }

    /// <summary>
    /// Runs the same search, then blocks, pumping messages every 10 ms, until btnSearch is enabled
    /// again, which onResponse or an unsent request does. It then calls btnEditAccount_Click after
    /// onResponse has selected the first result row, if there is one.
    /// </summary>
    void MelreVex.Wireless.Client.Client.Interfaces.IShowCustomer.ShowCustomer(int customerID)
    {
      this.cbSearchField.SelectedItem = comboSources[11];
      this.txtSearchValue.Text = customerID.ToString();
      // Disabling the button before the call makes the wait below hold even before the request
      // goes out. The ID text is never empty, so onStartSearch does not return early and leave the
      // button disabled.
      btnSearch.Enabled = false;
      onStartSearch();

      do
      {
        Thread.Sleep(10);
        Application.DoEvents();
      } while (!btnSearch.Enabled);

      btnEditAccount_Click(this, new EventArgs());
    }

    public void SilentSearchCustomer(int customerID)
    {
      // An empty cbSearchField means the form's load handler has not run yet, so it is run here to
      // fill the search fields before comboSources is used.
      if (cbSearchField.Items.Count == 0)
      {
        AccountsManager_Load(this, null);
      }
      this.cbSearchField.SelectedItem = this.comboSources[11];
      this.txtSearchValue.Text = customerID.ToString();
      btnSearch.Enabled = false;
      onStartSearch();

      // Same wait as ShowCustomer, but without opening the editor, so the caller sees the loaded
      // results when this returns.
      do
      {
        Thread.Sleep(10);
        Application.DoEvents();
      } while (!btnSearch.Enabled);
    }

    /// <summary>
    /// Builds a spFindCustomer request from the chosen search field and text and sends it; the
    /// reply is handled by onResponse. Empty text sends nothing and leaves btnSearch as it is.
    /// </summary>
    private void onStartSearch()
    {
      if (txtSearchValue.Text.Length < 1) return;

      wscommon.RequestMessage requestMessage = new wscommon.RequestMessage("sp_execute", "spFindCustomer");
      // The ComboItem key selects the server FieldName below; a key matching none of the branches
      // sends the request without FieldName or FieldValue.
      string sSearchField = ((ComboItem)cbSearchField.SelectedItem).Key.ToString();


      if (sSearchField.Equals(ClientSearchKeys.AllFields))
      {
        requestMessage.addParameter("FieldName", "ALL_FIELDS");
        requestMessage.addParameter("FieldValue", this.txtSearchValue.Text);
      }
      else if (sSearchField.Equals(ClientSearchKeys.CellPhone))
      {
        requestMessage.addParameter("FieldName", "CELLPHONE_NUMBER");
        // Phone, SSN and customer ID searches send txtSearchValue.Number instead of the raw Text.
        requestMessage.addParameter("FieldValue", txtSearchValue.Number);
      }
      else if (sSearchField.Equals(ClientSearchKeys.PersonLastName))
      {
        requestMessage.addParameter("FieldName", "LAST_NAME");
        requestMessage.addParameter("FieldValue", this.txtSearchValue.Text);
      }
      else if (sSearchField.Equals(ClientSearchKeys.PersonLastAndFirstName))
      {
        requestMessage.addParameter("FieldName", "LASTFIRST_NAME");
        requestMessage.addParameter("FieldValue", this.txtSearchValue.Text);
      }
      else if (sSearchField.Equals(ClientSearchKeys.PrimaryAccountNo))
      {
        requestMessage.addParameter("FieldName", "PRIMARY_ACCOUNT");
        requestMessage.addParameter("FieldValue", this.txtSearchValue.Text);
      }
      else if (sSearchField.Equals(ClientSearchKeys.CompanyName))
      {
        requestMessage.addParameter("FieldName", "COMPANY_NAME");
        requestMessage.addParameter("FieldValue", this.txtSearchValue.Text);
      }
      else if (sSearchField.Equals(ClientSearchKeys.SsnTaxID))
      {
        requestMessage.addParameter("FieldName", "SSN");
        requestMessage.addParameter("FieldValue", txtSearchValue.Number);
      }
      else if (sSearchField.Equals(ClientSearchKeys.PhoneEsnImei))
      {
        requestMessage.addParameter("FieldName", "ESN");
        requestMessage.addParameter("FieldValue", this.txtSearchValue.Text);
      }
      else if (sSearchField.Equals(ClientSearchKeys.PrimaryPhoneNumber))
      {
        requestMessage.addParameter("FieldName", "PRIMARY_PHONE");
        requestMessage.addParameter("FieldValue", txtSearchValue.Number);
      }
      else if (sSearchField.Equals(ClientSearchKeys.MobilePhoneNumber))
      {
        requestMessage.addParameter("FieldName", "MOBILE_PHONE");
        requestMessage.addParameter("FieldValue", txtSearchValue.Number);
      }
      else if (sSearchField.Equals(ClientSearchKeys.SearchInCustomerNotes))
      {
        requestMessage.addParameter("FieldName", "CUSTOMER_NOTES");
        requestMessage.addParameter("FieldValue", this.txtSearchValue.Text);
      }
      else if (sSearchField.Equals(ClientSearchKeys.CustomerID))
      {
        requestMessage.addParameter("FieldName", "CUSTOMER_ID");
        requestMessage.addParameter("FieldValue", txtSearchValue.Number);
      }
      else if (sSearchField.Equals(ClientSearchKeys.ActivationNotes))
      {
        requestMessage.addParameter("FieldName", "ACTIVATION_NOTES");
        requestMessage.addParameter("FieldValue", this.txtSearchValue.Text);
      }

      // Limits results to the stores where the user may view customers, sent as a comma-separated
      // list with a trailing comma added.
      requestMessage.addParameter("CurrentStoreID", applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), false) + ",");
      requestMessage.addParameter("ActiveStoreID", (long)ApplicationClient.GetCurrentStoreIdentity());
      requestMessage.addReturnTable("customers");

      // The button is disabled only when the request was actually sent, and enabled otherwise.
      // onResponse then re-enables it, and the wait loops above depend on that.
      btnSearch.Enabled = !SendRequest(new onResponseFunctionPointer(onResponse), requestMessage.ToString());
    }

    /// <summary>
    /// Handles the search reply. When TryResponse accepts it, both tables are cleared, the
    /// customers are loaded, the status bar shows the count, and the first customer is selected
    /// with its details reloaded. With no customers, the detail tables and file list are emptied
    /// instead. In every case btnSearch is enabled again, which ends the wait loops, and
    /// HasSelectedCustomer is reset.
    /// </summary>
    public void onResponse(string response)
    {
      if (TryResponse(response))
      {
        try
        {
          this.CheckCreateActivationProcess();
          this.CheckCreateRenewalProcess();
          dataset.customers.Clear();
          dataset.vw_account_activations.Clear();
          wscommon.ResponseMessage rsp = wscommon.ResponseMessage.RestoreObject(response);
          loadAccounts(rsp.Data);

          System.Data.DataSet accRegistry = new System.Data.DataSet();
          accRegistry.ReadXml(new System.IO.StringReader(rsp.Data));

          // A second table in the reply carries the server's total match count in its first cell;
          // without that table the total is taken as 0.
          System.String maxRows = "0";
          if (accRegistry.Tables.Count > 1)
          {
            maxRows = accRegistry.Tables[1].Rows[0].ItemArray[0].ToString();
          }

          int rows = int.Parse(maxRows);
          // When the server found more rows than it returned, the text shows both numbers; for
          // example, 50 returned out of 120 gives the label followed by "50 of 120".
          if (rows > accRegistry.Tables[0].Rows.Count)
          {
            this.sbrAccounts.Text = string.Format("{0} {1} of {2}", GetLocalizedString("sbrAccounts/"), dgAccounts.Rows.Count, rows.ToString());
          }
          else
          {
            this.sbrAccounts.Text = string.Format("{0} {1}", GetLocalizedString("sbrAccounts/"), dgAccounts.Rows.Count);
          }


          if (dgAccounts.Rows.Count > 0)
          {
            UltraGridRow dr = dgAccounts.Rows.GetItem(0);
            dr.Selected = true;
            dr.Activate();

            dgAccounts.Focus();

            // Details are loaded for the first row just selected.
            updateSalesOrActivations();

          }
          else
          {
            dataset.vw_account_activations.Clear();
            dataset.vw_CustomerSalesHistory.Clear();
            FileMetaDataSchema fileMetaDataDs = dgFiles.DataSource as FileMetaDataSchema;
            try
            {
              // BeginUpdate and EndUpdate bracket the clear so the file grid redraws once, and
              // EndUpdate runs even if clearing throws.
              dgFiles.BeginUpdate();
              if (fileMetaDataDs != null)
              {
                fileMetaDataDs.FileMetaData.Clear();
              }
            }
            finally
            {
              dgFiles.EndUpdate();
            }
          }

        }
        catch (Exception ex)
        {
          ApplicationClient.WriteExceptionToLog(ex);
        }
      }

      // Runs after both success and failure, so the search can be retried and waiting callers are
      // released.
      btnSearch.Enabled = true;

      this.HasSelectedCustomer = false;
    }

    /// <summary>
    /// Row captured when the delete request is sent, so the reply removes that row even if the
    /// selection changed in the meantime; it is reset to null after every reply.
    /// </summary>
    private UltraGridRow drPendingDelete;

    private void btnDeleteAccount_Click(object sender, System.EventArgs e)
    {
      DeleteSelectedRow();
    }

    /// <summary>
    /// Asks for confirmation using the selected customer's first and last names, then sends a
    /// delete for that customerID. The row leaves the grid only in onDeleteResponse.
    /// </summary>
    private void DeleteSelectedRow()
    {
      canDeletingRow = false;

      if (dgAccounts.Selected.Rows.Count == 0)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.MsgListNeedItemSelection)
          , ResManager.DefaultMessageCaption
          , MessageBoxButtons.OK
          , MessageBoxIcon.Information);
        return;
      }

      UltraGridRow drSelected = dgAccounts.Selected.Rows[0];

      // Null or DBNull names become empty strings, so the prompt can still be formatted.
      String fName = (drSelected.Cells["FirstName"].Value == null || drSelected.Cells["FirstName"].Value == System.DBNull.Value ? String.Empty : drSelected.Cells["FirstName"].Value.ToString());
      String lName = (drSelected.Cells["LastName"].Value == null || drSelected.Cells["LastName"].Value == System.DBNull.Value ? String.Empty : drSelected.Cells["LastName"].Value.ToString());

      if (MessageBox.Show(this, ResManager.GetString((ResourceMessage.MsgBoxConfirmDeleteCustomerPrompt), fName, lName)
        , ResManager.DefaultMessageCaption
        , MessageBoxButtons.YesNo
        , MessageBoxIcon.Question) == DialogResult.No)
      {
        return;
      }


      String customerID = drSelected.Cells["customerID"].Value.ToString();

      wscommon.DeleteMessage dMsg = new wscommon.DeleteMessage("customers");
      dMsg.Where = "customerID=" + customerID;

      drPendingDelete = drSelected;
      // The delete button stays disabled only while a request is actually pending;
      // onDeleteResponse enables it again.
      if (SendRequest(new onResponseFunctionPointer(onDeleteResponse), dMsg.ToString()))
        this.btnDeleteAccount.Enabled = false;
    }

    /// <summary>
    /// The referential integrity error code is passed to TryResponse, and a reply with that status
    /// shows a message that the customer cannot be deleted. Status 0 removes the row locally. The
    /// button, pending row and delete flags are reset after every reply.
    /// </summary>
    public void onDeleteResponse(string response)
    {
      if (TryResponse(response, (int)wscommon.ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode))
      {
        wscommon.ResponseMessage rspMsg = wscommon.ResponseMessage.RestoreObject(response);

        if (rspMsg.Status == 0)
        {
          // Falls back to the current selection when no pending row was recorded.
          UltraGridRow drSelected = drPendingDelete ?? dgAccounts.Selected.Rows[0];
          UltraGridRow drForSelection = null;

          // select the next customer on the list
          if (dgAccounts.Rows.Count > 1)
          {
            // Selects the neighbour above, or the second row when the first is deleted: deleting
            // index 0 selects index 1, and deleting index 3 selects index 2. With only one row,
            // nothing is selected.
            if (drSelected.Index - 1 < 0)
            {
              drForSelection = dgAccounts.Rows.GetItem(1);
            }
            else
            {
              drForSelection = dgAccounts.Rows.GetItem(drSelected.Index - 1);
            }
            drForSelection.Selected = true;
            drForSelection.Activate();
          }

          // delete a row
          breakMessageDelete = false;
          // Delete removes the row from the grid and its bound data; the status bar then shows the
          // new count without a server total.
          drSelected.Delete();
          sbrAccounts.Text = string.Format("{0} {1}", GetLocalizedString("sbrAccounts/"), dgAccounts.Rows.Count);
        }

        if (rspMsg.Status == wscommon.ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode)
        {
          MessageBox.Show(ResManager.GetString(ResourceMessage.UnableToDeleteMasterRecord)
            , ResManager.DefaultMessageCaption
            , MessageBoxButtons.OK
            , MessageBoxIcon.Information);
        }
      }

      this.btnDeleteAccount.Enabled = true;
      drPendingDelete = null;
      canDeletingRow = true;
      breakMessageDelete = true;
    }

    /// <summary>
    /// Loads data for whichever detail tab is selected: activations, sales, or otherwise files. The
    /// task completion handler is removed first and re-added only for the files tab, so repeated
    /// calls here do not stack subscriptions, and the handler stays subscribed only while files are
    /// shown.
    /// </summary>
    private void updateSalesOrActivations()
    {
      ValnoLia.Wireless.Client.TaskManager.Instance.TaskCompletedEvent -= (OnTaskCompletedEvent);

      if (tbcnlDetails.SelectedTab.Name == "tabActivations")
      {
        updateActivations();
      }
      else if (tbcnlDetails.SelectedTab.Name == "tabSales")
      {
        updateSales();
      }
      else
      {
        ValnoLia.Wireless.Client.TaskManager.Instance.TaskCompletedEvent += (OnTaskCompletedEvent);
        updateFiles();
      }
    }
    #endregion
    #endregion
  }
}
