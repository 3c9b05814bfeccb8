/*
 * Fetches and shows a selected customer's activations and sales history, and handles the related
 * grid events, toolbar state, deletion and form cleanup. updateActivations and updateSales build a
 * select message limited to the chosen customerID and to the stores the user's permissions allow,
 * then send it with SendRequest, naming onGetActivationsResponse or onGetSalesResponse as the
 * callback. Those callbacks pass the response data to loadActivations or loadSales and update the
 * status bar. Before the activations table is cleared, updateActivations stores the selected line
 * number in prevLineNumber, and the activations callback's finally block uses it to select that
 * line again.
 */
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Contract;
using ValnoLia.Contract.Extensions.Configuration;
using ValnoLia.Contract.Extensions.Wireless.UIP;
using ValnoLia.Contract.Extensions.Wireless.UIP.Accounts;
using ValnoLia.Service.Alreren.Contract;
using ValnoLia.Modules.Contract;
using WirelessClient.CommonLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using wscommon;
using wscommon.UserAccessControl;
using WW.Common.Data;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using SimpleInjector;
using ValnoLia.Client.CreditChecks.Pull;
namespace WirelessClient.Manage.Accounts
{
  public partial class AccountsManager : WirelessBaseForm, ISearchPage, IIntellectualSearch, MelreVex.Wireless.Client.Client.Interfaces.IShowCustomer, ValnoLia.Client.CreditChecks.Pull.ICustomerChooser, INotifyPropertyChanged, IObserver, IAccountsManager
  {
    /// <summary>
    /// Reloads activations for the first selected account row; does nothing beyond a message when
    /// no account row is selected.
    /// </summary>
    private void updateActivations()
    {
      // The edit button is disabled first and only re-enabled when an account row is selected, so
      // dgActivations_DoubleClick cannot open an edit screen without an account.
      btnEditActivation.Enabled = false;
      if (dgAccounts.Selected.Rows.Count == 0)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.SelectOneRecord), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        btnEditActivation.Enabled = true;
        try
        {
          // Returns the store IDs the user may view activations for as a comma-separated list; an
          // empty string means no store is allowed and no request is sent.
          string allowedStoresForItem = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new ItemSignature(ITEM_VIEW_ACTIVATIONS), false);
          if (allowedStoresForItem.Length > 0)
          {
            // With allowed stores "1,4" the view filter becomes "StoreID in (1,4)", so rows from
            // other stores stay hidden even if they are already in the table.
            this.dvAcrivations.RowFilter = "StoreID in (" + allowedStoresForItem + ")";
            // The customerID cell is converted to long and back to text, so the where clause
            // receives a plain integer.
            string str = Convert.ToInt64(this.dgAccounts.Selected.Rows.GetItem(0).Cells["customerID"].Value).ToString();
            SelectMessage selectMessage = new SelectMessage("vw_account_activations");
            selectMessage.Where = " customerID=" + str + " AND StoreID in (" + allowedStoresForItem + ")";
            // The previous selection is captured and the table cleared only when SendRequest
            // reports that the request was sent; otherwise the grid keeps its current rows.
            if (this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onGetActivationsResponse), selectMessage.ToString(), false))
            {
              this.prevRow = null;
              // Zero means no line to reselect; the finally block of onGetActivationsResponse
              // skips reselection in that case.
              this.prevLineNumber = 0L;
              if (this.dgActivations.Selected.Rows.Count > 0)
              {
                this.prevRow = this.dgActivations.Selected.Rows[0];
                // The cell is cast to int and then widened to long; a null or DBNull line number
                // leaves prevLineNumber at zero.
                if (this.prevRow.Cells["lineNumber"].Value != null && !(this.prevRow.Cells["lineNumber"].Value is System.DBNull))
                  this.prevLineNumber = (long) (int) this.prevRow.Cells["lineNumber"].Value;
              }
              this.dataset.vw_account_activations.Clear();
            }
          }
        }
        catch (Exception ex)
        {
          ApplicationClient.WriteExceptionToLog(ex);
        }
      }
    }
    /// <summary>
    /// Same flow as updateActivations for the sales history view, but without saving a previous
    /// selection and without touching the edit button.
    /// </summary>
    private void updateSales()
    {
      if (dgAccounts.Selected.Rows.Count == 0)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.SelectOneRecord), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        try
        {
          string allowedStoresForItem = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV("M010A020", false);
          // No allowed store returns at once, leaving the sales filter and the table unchanged.
          if (allowedStoresForItem.Length <= 0)
            return;
          this.dvSales.RowFilter = "StoreID in (" + allowedStoresForItem + ")";
          string customerId = Convert.ToInt64(this.dgAccounts.Selected.Rows.GetItem(0).Cells["customerID"].Value).ToString();
          SelectMessage selectMessage = new SelectMessage("vw_CustomerSalesHistory");
          selectMessage.Where = " customerID=" + customerId + " AND StoreID in (" + allowedStoresForItem + ")";
          // The sales table is cleared only after the request has been sent.
          if (!this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onGetSalesResponse), selectMessage.ToString(), false))
            return;
          this.dataset.vw_CustomerSalesHistory.Clear();
        }
        catch (Exception ex)
        {
          ApplicationClient.WriteExceptionToLog(ex);
        }
      }
    }

    /// <summary>
    /// Callback for the sales request: loads the returned data, then shows the sales row count in
    /// panel 0 and the balance in panel 1.
    /// </summary>
    public void onGetSalesResponse(string response)
    {
      if (!base.TryResponse(response)) return;
      try
      {
        ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
        this.loadSales(responseMessage.Data);
        this.sbrDetails.Panels[0].Text = string.Format("{0} {1}", this.GetLocalizedString("sbrAccounts/"), dgSales.Rows.Count);
        // Panel 1 is widened to 150 because UpdateSelectedCustomerBalance writes the balance text
        // there; the activations callback sets it back to width 0.
        this.sbrDetails.Panels[1].Width = 150;
        this.UpdateSelectedCustomerBalance();
      }
      catch (Exception ex)
      {
        ApplicationClient.WriteExceptionToLog(ex);
      }
    }

    /// <summary>
    /// Sums Balance over all rows of vw_CustomerSalesHistory whose Voided text differs from the
    /// localized "Voided" string. For example, balances 10, 5 (voided) and 2.5 give 12.5, shown in
    /// the current culture's currency format.
    /// </summary>
    public void UpdateSelectedCustomerBalance()
    {
      double d = 0.0;
      foreach (DataRow row in dataset.vw_CustomerSalesHistory.Rows)
      {
        if (row["Voided"].ToString() != base.GetLocalizedString("Voided"))
          d += Convert.ToDouble(row["Balance"]);
      }
      this.sbrDetails.Panels[1].Text = string.Format("{0} {1}", this.GetLocalizedString("Balance"), d.ToString("C"));
    }

    /// <summary>
    /// Callback for the activations request: loads the data, updates the status bar, selects the
    /// first row that matches the search value, and finally restores the row saved by
    /// updateActivations.
    /// </summary>
    public void onGetActivationsResponse(string response)
    {
      if (response == null || !base.TryResponse(response))
        return;
      try
      {
        ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
        this.loadActivations(responseMessage.Data);
        // Status bar failures are swallowed here so that selecting the matching row still runs.
        try
        {
        this.sbrDetails.Panels[0].Text = string.Format("{0} {1}", this.GetLocalizedString("sbrAccounts/"), this.dgActivations.Rows.Count);
        this.sbrDetails.Panels[1].Width = 0;
        }
        catch { }
        // The search field's key decides which activation column is compared with the search box:
        // the phone number as a number, or ESN/IMEI as text.
        string str = ((MelreVex.Wireless.Windows.Controls.ComboItem)this.cbSearchField.SelectedItem).Key.ToString();
        if (str.Equals(ClientSearchKeys.CellPhone))
        {
          int index = -1;
          // A linear scan of the filtered view finds the first row whose phoneNumber equals
          // txtSearchValue.Number; rows with DBNull are skipped before the Int64 conversion.
          for (int i = 0; i < this.dvAcrivations.Count; ++i)
          {
            if (this.dvAcrivations[i]["phoneNumber"].GetType() != typeof (DBNull) && Convert.ToInt64(this.dvAcrivations[i]["phoneNumber"]) == this.txtSearchValue.Number)
            {
              index = i;
              break;
            }
          }
          // The view index is used directly as the grid row index, so this selects the right row
          // only while the grid lists the view's rows in the same order; the range check only
          // prevents out-of-range access.
          if (index >= 0 && index < this.dgActivations.Rows.Count)
          {
            UltraGridRow row = this.dgActivations.Rows.GetItem(index);
            row.Selected = true;
            row.Activate();
          }
        }
        else if (str.Equals(ClientSearchKeys.PhoneEsnImei))
        {
          int index = -1;
          for (int i = 0; i < this.dvAcrivations.Count; ++i)
          {
            // ESN/IMEI values are compared as strings with string.Equals, which is exact and
            // case-sensitive.
            if (this.dvAcrivations[i]["esn_imei"].GetType() != typeof (DBNull) && Convert.ToString(this.dvAcrivations[i]["esn_imei"]).Equals(this.txtSearchValue.Text))
            {
              index = i;
              break;
            }
          }
          if (index >= 0 && index < this.dgActivations.Rows.Count)
          {
            UltraGridRow row = this.dgActivations.Rows.GetItem(index);
            row.Selected = true;
            row.Activate();
          }
        }
      }
      catch (Exception ex)
      {
        ApplicationClient.WriteExceptionToLog(ex);
      }
      finally
      {
        // Runs even when loading failed. It selects the grid row whose lineNumber equals the one
        // saved before the refresh, if that row is still present.
        if (this.prevLineNumber != 0L)
        {
          foreach (UltraGridRow row in this.dgActivations.Rows)
          {
            if (row.Cells["lineNumber"].Value != null && !(row.Cells["lineNumber"].Value is System.DBNull) && (long) (int) row.Cells["lineNumber"].Value == this.prevLineNumber)
            {
              row.Selected = true;
              break;
            }
          }
        }
      }
    }
    /// <summary>
    /// Deletes the selected activation on the server after a Yes/No confirmation, using its
    /// lineNumber as the key.
    /// </summary>
    private void btnDeleteActivation_Click(object sender, EventArgs e)
    {
      if (dgActivations.Selected.Rows.Count == 0)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.SelectOneRecord), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        try
        {
          if (MessageBox.Show((IWin32Window) this, ResManager.GetString(ResourceMessage.PromptingForDeleteAccountEvenActivations), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;
          // The lineNumber is converted to long and then to text so the where clause holds a plain
          // integer, for example "lineNumber=42".
          string str = Convert.ToInt64(this.dgActivations.Selected.Rows[0].Cells["lineNumber"].Value).ToString();
          DeleteMessage deleteMessage = new DeleteMessage("activations");
          deleteMessage.Where = "lineNumber=" + str;
          if (!this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onDeleteActivationResponse), deleteMessage.ToString()))
            return;
          // The button is disabled only once the request is sent; onDeleteActivationResponse
          // enables it again whatever the outcome.
          this.btnDeleteActivation.Enabled = false;
        }
        catch (Exception ex)
        {
          ApplicationClient.WriteExceptionToLog(ex);
        }
      }
    }

    /// <summary>
    /// On a successful response, the selection moves to a neighbouring row before the deleted row
    /// is removed from the grid. Deleting row 0 of 3 selects row 1, and deleting row 2 selects row
    /// 1; when only one row exists, no row is selected.
    /// </summary>
    public void onDeleteActivationResponse(string response)
    {
      if (base.TryResponse(response))
      {
        UltraGridRow row = this.dgActivations.Selected.Rows.GetItem(0);
        UltraGridRow newRow = null;
        if (this.dgActivations.Rows.Count > 1)
        {
          if (row.Index - 1 < 0)
            newRow = this.dgActivations.Rows.GetItem(1);
          else
            newRow = this.dgActivations.Rows.GetItem(row.Index - 1);
          newRow.Selected = true;
          newRow.Activate();
        }
        // dgActivations_BeforeRowsDeleted turns off the grid's own prompt, because the user
        // already confirmed in btnDeleteActivation_Click.
        row.Delete();
        this.sbrDetails.Panels[0].Text = string.Format("{0} {1}", this.GetLocalizedString("sbrAccounts/"), this.dgActivations.Rows.Count);
      }
      // Re-enabled on failure too, so a rejected delete does not leave the button disabled.
      this.btnDeleteActivation.Enabled = true;
    }

    private void dgAccounts_KeyUp(object sender, KeyEventArgs e)
    {
      // Only the Up and Down keys move the selection and trigger a reload; other keys are ignored.
      if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
        return;
      this.updateSalesOrActivations();
    }

    /// <summary>
    /// Clears the customer and activation tables and notifies listeners when the form closes.
    /// </summary>
    private void AccountsManager_Closed(object sender, EventArgs e)
    {
      this.dataset.customers.Clear();
      this.dataset.vw_account_activations.Clear();
      // A registered selection callback is given null when no customer was chosen, so the caller
      // learns that nothing was picked.
      if (this._onSelectCustomer != null && !this._IsCustomerSelected)
        this._onSelectCustomer((object) null);
      if (this.closeEvent != null)
        this.closeEvent(sender, e);
      // Unsubscribes from the TaskManager singleton's event so that the singleton no longer
      // references this closed form.
      ValnoLia.Wireless.Client.TaskManager.Instance.TaskCompletedEvent -= new EventHandler(this.OnTaskCompletedEvent);
    }

    /// <summary>
    /// Empties the customer and activation tables, resets the search field to its first entry, and
    /// recomputes both toolbar tools' enabled state.
    /// </summary>
    public void ResetData()
    {
      this.dataset.customers.Clear();
      this.dataset.vw_account_activations.Clear();
      this.cbSearchField.SelectedIndex = 0;
      this.CheckCreateRenewalProcess();
      this.CheckCreateActivationProcess();
    }
    /// <summary>
    /// Opens the notes window for the selected activation; both an activation row and an account
    /// row must be selected.
    /// </summary>
    private void btnActivationNotes_Click(object sender, EventArgs e)
    {
      if (this.dgActivations.Selected.Rows.Count == 0)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.SelectOneRecord), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        if (this.dgAccounts.Selected.Rows.Count == 0)
        {
          MessageBox.Show(ResManager.GetString(ResourceMessage.SelectOneRecord), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
          try
          {
            long linenumber = Convert.ToInt64(this.dgActivations.Selected.Rows[0].Cells["lineNumber"].Value);
            this.scrActivationNotes = new ActivationNotes(this.applicationClient, linenumber);
            // The window is shown only when access is allowed; otherwise it is never shown and no
            // handler is attached.
            if (this.scrActivationNotes.isAccessAllowed() != Accessible.AccessAllowed)
              return;
            this.scrActivationNotes.Show();
            // OnNoteAddedDeleted keeps the notesexists flag in the activations table in step with
            // notes added or deleted in the window.
            this.scrActivationNotes.OnAddDeleteActivationNoteEvent += new OnAddDeleteActivationNoteDelegate(this.OnNoteAddedDeleted);
          }
          catch (Exception ex)
          {
            ApplicationClient.WriteExceptionToLog(ex);
            return;
          }
        }
      }
    }

    /// <summary>
    /// Sets notesexists to "Y" after an add or "N" after a delete on the activation with the given
    /// line number; an unknown line number changes nothing.
    /// </summary>
    private void OnNoteAddedDeleted(long linenumber, bool bAdd)
    {
      DataView dataView = new DataView(this.dataset.vw_account_activations);
      // DataView.Find searches on the sort key, so lineNumber must be the Sort column for the
      // lookup to work.
      dataView.Sort = "lineNumber";
      int index = dataView.Find((object) linenumber);
      if (index < 0)
        return;
      if (bAdd)
        dataView[index]["notesexists"] = "Y";
      else
        dataView[index]["notesexists"] = "N";
    }

    /// <summary>
    /// Acts only when a row, not a header or blank area, was double-clicked. When btnSelect is
    /// visible the form picks the customer; otherwise it opens the customer edit screen.
    /// </summary>
    private void dgAccounts_DoubleClick(object sender, EventArgs e)
    {
      if (!WirelessClient.CommonLibrary.UIHelperFunctions.isUltraGridRowClicked(this.dgAccounts))
        return;
      if (this.btnSelect.Visible)
        this.SelectCustomer();
      else
        this.OpenCustomerEditScreen();
    }
    private void dgActivations_DoubleClick(object sender, EventArgs e)
    {
      // btnEditActivation is enabled by updateActivations only when an account is selected, so its
      // state also gates double-click editing.
      if (!WirelessClient.CommonLibrary.UIHelperFunctions.isUltraGridRowClicked(this.dgActivations) || !this.btnEditActivation.Enabled)
        return;
      this.OpenActivationEditScreen();
    }

    /// <summary>
    /// Sets captions, widths, masks, visibility and order for the accounts grid. The first sixteen
    /// columns are addressed by index, so their captions depend on the fixed column order of the
    /// bound data.
    /// </summary>
    private void dgAccounts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      UltraGridBand band = e.Layout.Bands[0];
      band.Columns[0].Header.Caption = "Cust #";
      band.Columns[0].Width = 60;
      band.Columns[1].Header.Caption = "Account Type";
      band.Columns[1].ValueList = this.dgAccounts.DisplayLayout.ValueLists[0];
      band.Columns[1].Width = 75;
      band.Columns[2].Header.Caption = "Company Name";
      band.Columns[3].Header.Caption = "Last Name";
      band.Columns[4].Header.Caption = "MI";
      band.Columns[4].Width = 25;
      band.Columns[5].Header.Caption = "First Name";
      // Localized captions come from LocalizationLabels by ReferenceCaption; element [0] is read,
      // so the SSN, State and Zip labels must each exist.
      WirelessDataSet.LocalizationLabelsRow[] localizationLabelsRowArray1 = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'SSN'") as WirelessDataSet.LocalizationLabelsRow[];
      band.Columns[6].Header.Caption = localizationLabelsRowArray1[0].Caption;
      // Users without the full-SSN permission see the hidden mask with '*' as the prompt
      // character; others see the full SSN mask.
      if (ApplicationClient.ItemPermission(ITEM_SHOWFULLSSN_ACCOUNT) != Accessible.AccessAllowed)
      {
        band.Columns[6].PromptChar = '*';
        band.Columns[6].Format = ValnoLia.Localization.LocalizationUtil.SSNGridMaskHidden;
      }
      else
        band.Columns[6].Format = ValnoLia.Localization.LocalizationUtil.SSNGridMask;
      band.Columns[6].Width = 80;
      band.Columns[7].Header.Caption = "DOB";
      band.Columns[8].Header.Caption = "D&B Number";
      band.Columns[9].Header.Caption = "Driver License #";
      WirelessDataSet.LocalizationLabelsRow[] localizationLabelsRowArray2 = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WirelessDataSet.LocalizationLabelsRow[];
      band.Columns[10].Header.Caption = string.Format("{0} {1}", this.GetLocalizedString("DriverLicense"), localizationLabelsRowArray2[0].Caption);
      band.Columns[11].Header.Caption = "Address Street";
      band.Columns[12].Header.Caption = "Address Street";
      band.Columns[13].Header.Caption = "Address City";
      band.Columns[14].Header.Caption = localizationLabelsRowArray2[0].Caption;
      band.Columns[14].Width = 40;
      WirelessDataSet.LocalizationLabelsRow[] localizationLabelsRowArray3 = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
      band.Columns[15].Header.Caption = string.Format("{0} {1}", this.GetLocalizedString("Address"), localizationLabelsRowArray3[0].Caption);
      // The phone columns store raw digits and display or copy them through the (###) ###-####
      // mask with literals and prompts included.
      band.Columns["PrimaryPhone"].Header.Caption = "Primary Phone";
      band.Columns["PrimaryPhone"].MaskInput = "(###) ###-####";
      band.Columns["PrimaryPhone"].MaskDataMode = MaskMode.Raw;
      band.Columns["PrimaryPhone"].MaskClipMode = MaskMode.IncludeBoth;
      band.Columns["PrimaryPhone"].MaskDisplayMode = MaskMode.IncludeBoth;
      band.Columns["PrimaryPhone"].Width = 90;
      band.Columns["WorkPhone"].Header.Caption = "Work Phone";
      band.Columns["WorkPhone"].MaskInput = "(###) ###-####";
      band.Columns["WorkPhone"].MaskDataMode = MaskMode.Raw;
      band.Columns["WorkPhone"].MaskClipMode = MaskMode.IncludeBoth;
      band.Columns["WorkPhone"].MaskDisplayMode = MaskMode.IncludeBoth;
      band.Columns["WorkPhone"].Width = 90;
      band.Columns["Fax"].Header.Caption = "Fax";
      band.Columns["Fax"].MaskInput = "(###) ###-####";
      band.Columns["Fax"].MaskDataMode = MaskMode.Raw;
      band.Columns["Fax"].MaskClipMode = MaskMode.IncludeBoth;
      band.Columns["Fax"].MaskDisplayMode = MaskMode.IncludeBoth;
      band.Columns["Fax"].Width = 90;
      band.Columns["Email"].Width = 150;
      band.Columns["Email"].Header.Caption = "E-MAIL";
      band.Columns["Notes"].Header.Caption = "Customer Account Notes";
      band.Columns["Notes"].Width = 250;
      band.Columns["IsNotTax"].Header.Caption = "Tax Exempt";
      band.Columns["ReferralID"].Hidden = true;
      band.Columns["SSNOriginal"].Hidden = true;
      band.Columns["AcceptCheck"].Hidden = true;
      band.Columns["CreditLimit"].Hidden = true;
      band.Columns["Representative"].Hidden = true;
      band.Columns["SubDealer"].Hidden = false;
      band.Columns["PriceProfileID"].Hidden = true;
      band.Columns["LocationID"].Hidden = true;
      band.Columns["PriceProfileName"].Hidden = true;
      band.Columns["ReferenceNumber"].Header.Caption = "Primary Account No";
      band.Columns["ReferenceNumber"].Header.VisiblePosition = 6;
      // The billing system column is shown only when the IsGCICustomizationEnabled flag in the
      // first ww_DBInfo row is true.
      if ((bool) ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsGCICustomizationEnabled"])
      {
        band.Columns["CustomerBillingTypesName"].Header.Caption = "Billing System";
        band.Columns["CustomerBillingTypesName"].Header.VisiblePosition = 7;
      }
      else
        band.Columns["CustomerBillingTypesName"].Hidden = true;
      band.Columns["CustomerBillingTypesID"].Hidden = true;
      // The Password column is visible only to users with the ITEM_SHOW_ACCOUNTNUM permission.
      band.Columns["Password"].Hidden = ApplicationClient.ItemPermission(ITEM_SHOW_ACCOUNTNUM) != Accessible.AccessAllowed;
      band.Columns["Password"].Header.VisiblePosition = 8;
      band.Columns["CreatedUser"].Header.Caption = "Created User";
      band.Columns["CreatedUser"].Header.VisiblePosition = 46;
      band.Columns["strCreatedTS"].Header.Caption = "Created Date";
      // Created and modified stamps use the current culture's short date and short time patterns,
      // joined by a space.
      band.Columns["strCreatedTS"].Format = DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
      band.Columns["strCreatedTS"].Header.VisiblePosition = 47;
      band.Columns["ModifiedUser"].Header.Caption = "Modified User";
      band.Columns["ModifiedUser"].Header.VisiblePosition = 48;
      band.Columns["strModifiedTS"].Header.Caption = "Modified Date";
      band.Columns["strModifiedTS"].Format = DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
      band.Columns["strModifiedTS"].Header.VisiblePosition = 49;
      band.Columns["MaritalStatus"].Hidden = true;
      band.Columns["Kids"].Hidden = true;
      band.Columns["KidsCount"].Hidden = true;
      band.Columns["Ethnicity"].Hidden = true;
      band.Columns["CarrierID"].Hidden = true;
      band.Columns["CarrierName"].Hidden = true;
      band.Columns["PhoneID"].Hidden = true;
      band.Columns["PhoneName"].Hidden = true;
      band.Columns["ExpirationDate"].Hidden = true;
      band.Columns["MobilePhone"].Hidden = true;
      band.Columns["CustomerType"].Hidden = true;
      band.Columns["IsMarketingDoNotCall"].Hidden = true;
      band.Columns["IsMarketingDoNotEmail"].Hidden = true;
      band.Columns["IsMarketingDoNotSMS"].Hidden = true;
      band.Columns["IsMarketingDoNotDirectMail"].Hidden = true;
      // The same value list is used by column 1 and ReferralID, and each referral row is added to
      // it as an ID-to-name pair.
      Infragistics.Win.ValueList valueList = this.dgAccounts.DisplayLayout.ValueLists[0];
      foreach (DataRow row in dataset.referrals.Rows)
      {
        // A referral added by an earlier layout initialisation is not added again.
        if (valueList.FindByDataValue((object) Convert.ToInt32(row["ID"])) != null)
          continue;
        ValueListItem valueListItem = new ValueListItem();
        valueListItem.DataValue = Convert.ToInt32(row["ID"]);
        valueListItem.DisplayText = Convert.ToString(row["Name"]);
        valueList.ValueListItems.Add(valueListItem);
      }
      band.Columns["ReferralID"].ValueList = this.dgAccounts.DisplayLayout.ValueLists[0];
      // Column 7 (DOB) is sorted with DOBSortComparer instead of the default comparison.
      band.Columns[7].SortComparer = new AccountsManager.DOBSortComparer();
    }

    /// <summary>
    /// Marks that a customer is selected, resets MessageShowed, stores a moment 1.5 seconds from
    /// now in time, and enables timer1.
    /// </summary>
    private void dgAccounts_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
    {
      this.HasSelectedCustomer = true;
      this.MessageShowed = false;
      this.time = DateTime.Now.AddSeconds(1.5);
      this.timer1.Enabled = true;
    }

    private void CheckCreateActivationProcess()
    {
      // The NewActivation tool is enabled only when an account row is both selected and active.
      this.ultraToolbarsManager2.Tools["NewActivation"].SharedProps.Enabled = this.dgAccounts.Selected.Rows.Count != 0 && this.dgAccounts.ActiveRow != null;
    }

    private void CheckCreateRenewalProcess()
    {
      // The CreateNewRenewal tool follows the same rule for the activations grid.
      this.ultraToolbarsManager2.Tools["CreateNewRenewal"].SharedProps.Enabled = this.dgActivations.Selected.Rows.Count != 0 && this.dgActivations.ActiveRow != null;
    }

    /// <summary>
    /// Cancels the removal with a message when the user lacks the delete permission. Otherwise it
    /// suppresses the grid's own prompt, and breakMessageDelete cancels the grid removal without
    /// returning, so DeleteSelectedRow still runs when canDeletingRow is true.
    /// </summary>
    private void dgAccounts_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
    {
      if (ApplicationClient.ItemPermission(ITEM_DELETE_ACCOUNT) != Accessible.AccessAllowed)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.PromptingForDeleteAccountAccsessDenied), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        e.Cancel = true;
      }
      else
      {
        e.DisplayPromptMsg = false;
        if (this.breakMessageDelete)
          e.Cancel = true;
        if (!this.canDeletingRow)
          return;
        this.DeleteSelectedRow();
      }
    }

    private void dgActivations_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
    {
      // Activation deletion is confirmed in btnDeleteActivation_Click, so the grid's built-in
      // prompt would ask a second time.
      e.DisplayPromptMsg = false;
    }

    /// <summary>
    /// Opens the address book for the first selected account row and subscribes to its
    /// primary-address change event.
    /// </summary>
    private void btnAddressBook_Click(object sender, EventArgs e)
    {
      if (this.dgAccounts.Selected.Rows.Count == 0)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.SelectOneRecord), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        try
        {
          UltraGridRow selectedRow = this.dgAccounts.Selected.Rows[0];
          AddressBookManager addressBookManager = new AddressBookManager(this.applicationClient, selectedRow, true);
          addressBookManager.OnPrimaryAddressChanged += new PrimaryAddressChanged(this.addressbook_OnPrimaryAddressChanged);
          addressBookManager.Show();
        }
        catch (Exception ex)
        {
          ApplicationClient.WriteExceptionToLog(ex);
        }
      }
    }
  }
}
