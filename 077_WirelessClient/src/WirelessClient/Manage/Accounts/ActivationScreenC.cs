/*
 * Loads an existing activation record into the activation form for editing and fills the form's
 * plan option grid, history grid and lookup combos. The constructor checks permissions and fills
 * the state list, then copies the record into the fields through UpdateFormFields and sets up the
 * cancellation section. The Load event runs LoadScreen, which requests master dealers when none
 * are cached, decides whether the cancel button stays enabled and binds the history log. The
 * cancelled state is shared through _activationCancelDateSpecified: OnInternalCancelDataChanged
 * sets it from txtCancelDate, and IsCanceledActivation and FillPlanOptionForEdit read it. Because
 * UpdateFormFields calls OnInternalCancelDataChanged, the flag reflects the record once the
 * constructor has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace WirelessClient.Manage.Accounts
{
public partial class ActivationScreen : WirelessBaseForm
{
	#region Private Methods
    
    /// <summary>
    /// Rebuilds dtActivationPlanOptions from the activation's own options, then adds the plan's
    /// other options as unselected rows. It also refills the grid's "ServicePlanOptions" and
    /// "ContractTerms" value lists so that the IDs stored in the rows have display entries.
    /// </summary>
    private void FillPlanOptionForEdit(MelreVex.Wireless.Business2.ServicePlanManagements.CustomerActivation ca)
    {
        // Clearing first means a repeat call replaces the rows and does not add to them.
        dtActivationPlanOptions.Rows.Clear();

        // Collects every option object that the grid's option value list must be able to display.
        ArrayList planList = new ArrayList();

        foreach (MelreVex.Wireless.Contract.ServicePlanManagements.ActivationPlanOptionData apo in ca.CustomerPlanOptions)
        {
            DataRow dataRow = dtActivationPlanOptions.NewRow();
            // Copy() is called before the saved monthly fee is applied, so the override is set on
            // the returned object and not on the dictionary lookup result.
            MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOption ser = ServicePlanOptionDictionary.GetServicePlanOptionByID(apo.ServicePlanID).Copy();

            if (apo.MonthlyFeeSpecified)
                ser.MonthlyFee = apo.MonthlyFee;

            planList.Add(ser);

            dataRow["ServicePlanOptionID"] = apo.ServicePlanID;

            // The fee is read back from ser, so the override from the line above wins. With no fee
            // on either side, the cell is DBNull.
            if (ser.MonthlyFeeSpecified)
                dataRow["MonthlyFee"] = ser.MonthlyFee;
            else
                dataRow["MonthlyFee"] = DBNull.Value;

            dataRow["ContractTermID"] = apo.ContractTermID;
            // Options already on the activation are shown as selected and marked IsNew = false, so
            // they can be told apart from the candidate rows added below.
            dataRow["IsSelect"] = true;

            dataRow["ActivateData"] = apo.ActivationDateSpecified ? (object)apo.ActivationDate : DBNull.Value;
            dataRow["CancelDate"] = apo.CancelDateSpecified ? (object)apo.CancelDate : DBNull.Value;
            dataRow["CancelReason"] = apo.CancelReason;
            dataRow["IsNew"] = false;
            dataRow["CodeID"] = apo.CodeID;
            dataRow["Notes"] = apo.Notes;

            dtActivationPlanOptions.Rows.Add(dataRow);
        }

        // A cancelled activation gets no candidate rows, so only its saved options are listed.
        if (!IsCanceledActivation())
        {
            List<KeyValuePair<string, DataRow>> newPlanOptions = new List<KeyValuePair<string, DataRow>>();
            foreach (MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOpion2ServicePlan pt in GetSelectedServicePlan().ServicePlanOptions)
            {
                // Each plan option is added to the value list even if it is later skipped as
                // unavailable or already present, so the list can hold more entries than the grid
                // has rows.
                planList.Add(pt.PlanOption);
                // A candidate row is added only when the option is available at the current store
                // and is not already among the activation's options.
                if (ServicePlanManager.Instance.IsServicePlanOptionAvailable(ApplicationClient.GetCurrentStoreIdentity(), pt.PlanOption.Identity))
                    if (!ca.CustomerPlanOptions.Contains(pt.PlanOption.Identity))
                    {
                        DataRow dataRow = dtActivationPlanOptions.NewRow();

                        dataRow["ServicePlanOptionID"] = pt.PlanOption.Identity;
                        // New rows take the activation's contract term, not a term of their own.
                        dataRow["ContractTermID"] = ActivationContractTermID;

                        if (pt.PlanOption.MonthlyFeeSpecified)
                            dataRow["MonthlyFee"] = pt.PlanOption.MonthlyFee;
                        else
                            dataRow["MonthlyFee"] = DBNull.Value;

                        dataRow["IsSelect"] = false;
                        dataRow["IsNew"] = true;
                        // The sort key is the short name with the fee text appended, so two
                        // options with the same name are ordered by their fee string under
                        // Compare.
                        newPlanOptions.Add(new KeyValuePair<string, DataRow>(pt.PlanOption.ShortName + Convert.ToString(pt.PlanOption.MonthlyFee), dataRow));
                        // The list is re-sorted after each add, so it is in Compare order when the
                        // loop ends.
                        newPlanOptions.Sort(Compare);
                    }
            }
            // Candidate rows are appended after all existing rows, so saved options always come
            // first in the table.
            foreach (KeyValuePair<string, DataRow> pair in newPlanOptions)
            {
                dtActivationPlanOptions.Rows.Add(pair.Value);
            }
        }

        PlanOption2List(ultraGrid1.DisplayLayout.ValueLists["ServicePlanOptions"], (MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOption[])planList.ToArray(typeof(MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOption)));
        // The term list is cleared and rebuilt from cmbContractTerm, so it mirrors that combo's
        // current items.
        ultraGrid1.DisplayLayout.ValueLists["ContractTerms"].ValueListItems.Clear();

        foreach (Infragistics.Win.ValueListItem cc in cmbContractTerm.Items)
        {
            // Each DataValue must be a CarrierContractTerm. Its Identity becomes the stored value,
            // and the combo's text and image are copied so that grid cells look like the combo
            // entries.
            ultraGrid1.DisplayLayout.ValueLists["ContractTerms"].ValueListItems.Add((((MelreVex.Wireless.Business2.ServicePlanManagements.CarrierContractTerm)cc.DataValue).Identity), cc.DisplayText).Appearance.Image = cc.Appearance.Image;
        }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Opens the form for an existing activation row. Construction fails with
    /// UserHasNotPermissionForThisObject when access to the screen is denied, or when the row's
    /// store is missing from the user's store list, so callers must handle that exception.
    /// </summary>
    public ActivationScreen(ApplicationClient applicationClient, System.Data.DataRow activationRecord) : this()
    {
        // Initializing
        edProcessingType.Text = ProcessingTypeName;
        this.applicationClient = applicationClient;
        this.MdiParent = applicationClient;
        ScreenMode = ActivationScreen.ScreenModeType.Edit;

        System.Data.DataRow row = activationRecord;
        // The lineNumber column must hold a boxed int, or this cast throws.
        ActivationID = (int)activationRecord["lineNumber"];

        selectedActivationRecord = activationRecord;

        RecognizeProcessingType(Convert.ToString(row["ActivationProcessingTypeName"]));
        IsFeatureOnlyActivation = Convert.ToBoolean(row["IsFeatureOnly"]);

        SetServicePlan((int)row["PlanID"]);
        wscommon.UserAccessControl.ItemSignature temp;
        if (ActivationScreen.ScreenModeType.Add == ScreenMode)
            temp = new wscommon.UserAccessControl.ItemSignature("M002A001S002F001");
        else
            temp = new wscommon.UserAccessControl.ItemSignature("M002A001S002F002");

        // The warning is shown before the throw, so the user sees why the form does not open.
        if (isAccessAllowed("M002A001S002", this.applicationClient.MyPermissionManager.DEFAULT_STORE) != wscommon.Accessible.Allow)
        {
            System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.YouHaveNoPermissionForThisObject),
                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            throw new MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject();
        }
        // Each control added below is enabled or disabled through this manager according to its
        // signature.
        sfpManagerCBX = new WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);

        //access to activate unconditional
        sfpManagerCBX.Add(temp, btnAction, true);

        //access to change the dealer code
        sfpManagerCBX.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S002F005"), comboBox_DealerCode, true);


        // Permissions are evaluated for the store that is chosen in cbxUserStores.
        sfpManagerCBX.SetLocationInfoSource(cbxUserStores, new wscommon.UserAccessControl.ItemSignature("M002A001S002"));

        if (ActivationScreen.ScreenModeType.Edit == ScreenMode)
        {
            //access to change activation notes
            sfpManagerCBX.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S005"), btnNotes, true, false);

            //access to change the optional features
            sfpManagerCBX.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S006"), btnActivationUpgrades, true, false);

            //access to change device
            sfpManagerCBX.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S007"), btnESNChange, true, false);

            //access to change mobile phone number
            sfpManagerCBX.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S008"), btnMobilChange, true, false);

            //access to change sim card
            sfpManagerCBX.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S009"), btnSimChange, true, false);
        }

        if (ActivationScreen.ScreenModeType.Add == ScreenMode)
        {
            btnAction.Text = GetLocalizedString("ProcessWord");
            btnActivationUpgrades.Visible = false;
            btnESNChange.Visible = false;
            btnMobilChange.Visible = false;
            btnNotes.Visible = false;
        }
        else
        {
            btnAction.Text = GetLocalizedString("SaveWord");
            btnActivationUpgrades.Visible = true;
            btnESNChange.Visible = false;
            btnMobilChange.Visible = true;
            btnSimChange.Visible = false;
            btnNotes.Visible = true;

            btnPlanLookup.Visible = false;
            btnESNPicker.Visible = false;

            txtDeposit.ReadOnly = true;
            // The store is matched by its Nick text. Only when that text is found is the selection
            // set by StoreID.
            if (cbxUserStores.FindStringExact(row["Nick"].ToString()) >= 0)
                cbxUserStores.SelectedValue = row["StoreID"];
            else
            {
                throw new MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject();
            }
        }

        // The state list starts with a blank entry, and the fetched states are merged after it, so
        // index 0 below means no state.
        BusinessBase.FLCollection osc = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Dictionaries.State));
        MelreVex.Wireless.Business.Dictionaries.State empty = new MelreVex.Wireless.Business.Dictionaries.State();
        empty.Code = " ";
        osc.Add(empty);
        MelreVex.Wireless.Service.ServiceMessage msg = new MelreVex.Wireless.Service.ServiceMessage();
        msg.AddQuery("States", new MelreVex.Wireless.Business.Dictionaries.State());
        msg = MelreVex.Wireless.Client.TransportFacade.GetItems(msg, null);
        osc.Merge((BusinessBase.FLCollection)msg.GetValue("States"));
        cbxAddressState.DataSource = osc;
        cbxAddressState.DisplayMember = "Code";
        cbxAddressState.ValueMember = "Code";
        cbxAddressState.SelectedIndex = 0;

        WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] LLRstate
            = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'")
            as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
        WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] LLRzip
            = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'")
            as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
        // Each label lookup must return at least one LocalizationLabels row, or indexing [0]
        // throws.
        label10.Text = LLRzip[0].Caption;
        label9.Text = LLRstate[0].Caption;



        XMLDataRow lRow = new XMLDataRow(activationRecord);

        // Copies the record into the fields. This also sets the cancel flag through
        // OnInternalCancelDataChanged.
        UpdateFormFields(lRow);

        if (ActivationScreen.ScreenModeType.Add == ScreenMode)
        {
            txtCancelDate.Value = string.Empty;

            txtPhoneModel.Text = string.Empty; // Модель (наименование) телефона
            txtESN.Text = string.Empty; // IMEI
            txtSim.Text = string.Empty; // SIM-карта
            SetCustomerCellPhone(false);
            SetCustomerSimCard(false);
            txtMobilePhone.Text = string.Empty; // Номер телефона
            txtServicePlanDate.Value= System.DateTime.Today;
            txtActivationDate.Value= System.DateTime.Today;

            sfpManagerCBX.SetLocationInfoSource(cbxUserStores, new wscommon.UserAccessControl.ItemSignature("M002A001S002F001"));

        }
        else if (ActivationScreen.ScreenModeType.Edit == ScreenMode)
        {
            txtServicePlanDate.ReadOnly = true;
            txtPlanDescription.ReadOnly = true;

            txtMobilePhone.ReadOnly = true;
            txtESN.ReadOnly = true;
            txtPhoneModel.ReadOnly = true;
            txtSim.ReadOnly = true;
            cbxUserStores.Enabled = false;
        }

        // A DBNull CarrierCodeID is passed as -1. The other three columns must hold ints.
        ApplyActivationData((int)row["ContractTermID"], (int)row["ContractTypeID"], (int)row["lineNumber"],
            row["CarrierCodeID"] is DBNull ? -1 : ((int)((int?)row["CarrierCodeID"])));

        InitConfigurationParameter();
        // A missing carrier is passed as -1 to the validation reload.
        ReloadValidation(row["carrier_id"] is DBNull ? -1 : Convert.ToInt32(row["carrier_id"]));

        //Коды анулирования
        comboBox_cancelReasonCode.DataSource = ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetDictionary("ReasonCancellationCodes");
        comboBox_cancelReasonCode.ValueMember = "ID";
        comboBox_cancelReasonCode.DisplayMember = "Name";

        // An empty or "0" cancel date counts as not cancelled. Any other value shows the
        // cancellation group and hides the cancel button.
        if (!selectedActivationRecord["cancelDate"].ToString().Equals("") && !selectedActivationRecord["cancelDate"].ToString().Equals("0"))
        {
            groupBoxCancelOfActivation.Visible = true;
            buttonCancel.Visible = false;
            // The cancel date cannot be cleared once the activation is cancelled.
            txtCancelDate.Nullable = false;
            comboBox_cancelReasonCode.SelectedValue = selectedActivationRecord["CancelReasonCodeID"];
        }
        else
        {
            // A live activation defaults to the first reason code in the dictionary.
            comboBox_cancelReasonCode.SelectedIndex = 0;
        }

        // Convert.ToString returns an empty string for DBNull, so a missing note clears the
        // editor.
        textEditor_CancelNote.Text = Convert.ToString(selectedActivationRecord["CancelReasonNote"]);
    }

    /// <summary>
    /// Does nothing for this form; the record arrives through the constructor instead.
    /// </summary>
    public override void SetData(object[] objs)
    {
    }

    #endregion

    #region History

    /// <summary>
    /// Builds the one-column int table that is used as the argument of the history command.
    /// </summary>
    private DataTable CreateIdentityTable()
    {
        DataTable result = new DataTable() { Columns = { { "Id", typeof(int) } } };
        return result;
    }

    /// <summary>
    /// Sends this activation's ID as a single-row argument table to the LoadActivationHistoryLog
    /// command and binds the first returned table to the history grid after its timestamps are
    /// converted.
    /// </summary>
    private void LoadActivationHistoryLog()
    {
        DataSet ds = new DataSet();
        DataTable idTable = CreateIdentityTable();
        DataRow row = idTable.NewRow();
        row["Id"] = this.ActivationID;
        idTable.Rows.Add(row);
        ds.Tables.Add(idTable);
        DataSet dams = ServicePlanManager.Instance.ExecuteCustomCommand("LoadActivationHistoryLog", ds, null);
        // Timestamps are converted before binding, so the grid only ever shows local times.
        SetDateLocal(dams.Tables[0]);
        this.grActivationHistory.DataSource = dams.Tables[0];
    }

    /// <summary>
    /// Treats each stored CreatedTS as UTC and writes it back as local time. For example, 10:00
    /// stored with a local offset of +03:00 becomes 13:00. A DBNull in CreatedTS makes
    /// Convert.ToDateTime throw.
    /// </summary>
    private void SetDateLocal(DataTable dt)
    {
        foreach (DataRow dr in dt.Rows)
        {
            DateTime dtUtc = Convert.ToDateTime(dr["CreatedTS"]);
            dtUtc = DateTime.SpecifyKind(dtUtc, DateTimeKind.Utc);
            dtUtc = dtUtc.ToLocalTime();
            dr["CreatedTS"] = dtUtc;
        }
    }

    /// <summary>
    /// Needs the grid to be bound already, because the band's columns come from the history table
    /// and each named column must exist.
    /// </summary>
    private void InitActivationHistoryGrid(Infragistics.Win.UltraWinGrid.UltraGrid gr)
    {
        gr.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
        gr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        gr.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

        Infragistics.Win.UltraWinGrid.UltraGridBand band = gr.DisplayLayout.Bands[0];

        band.Columns["ActionType"].Header.Caption = "Action Type";
        band.Columns["EventDate"].Header.Caption = "Action Date";
        band.Columns["EventSource"].Header.Caption = "Action Source";
        band.Columns["CreatedTS"].Header.Caption = "Time Stamp";
        band.Columns["CreatedUser"].Header.Caption = "Created By";

        band.Columns["ActionType"].AutoEdit = false;
        band.Columns["EventDate"].AutoEdit = false;
        band.Columns["EventDate"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
        band.Columns["EventSource"].AutoEdit = false;
        band.Columns["CreatedTS"].AutoEdit = false;
        band.Columns["CreatedUser"].AutoEdit = false;
        band.Columns["CreatedTS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
    }

    #endregion History

    #region Event handlers

    /// <summary>
    /// Prepares the form when it is shown. For integration processing it returns at once and leaves
    /// all of this setup undone.
    /// </summary>
    public void LoadScreen(object sender, EventArgs e)
    {
        if (processingData.IsIntegration)
        {
            return;
        }

        custPhone = WirelessClient.Properties.Resources.CUSTOMERPHONEWords;
        messageProductIsNotAllowToSell = GetLocalizedString("PhoneCanNotBeSoldWithPlanWords");

        dataset = new WW.Common.Data.WirelessDataSet();

        oESN = new WirelessClient.Manage.Inventory.SerialItem();
        oSIM = new WirelessClient.Manage.Inventory.SerialItem();


        this.cbxUserStores.Enabled = false;
        cbxMasterDealer.DataSource = ApplicationClient.dataset.vw_MasterDealders;
        cbxMasterDealer.DisplayMember = "ShortName";
        cbxMasterDealer.ValueMember = "BAN";
        // With no cached master dealers, they are requested asynchronously, and
        // onLoadMasterDealersResponse fills the combo later.
        if (ApplicationClient.dataset.vw_MasterDealders.Rows.Count == 0)
        {
            wscommon.SelectMessage selectMsg = new wscommon.SelectMessage("vw_MasterDealders");
            this.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onLoadMasterDealersResponse), selectMsg.ToString());
        }

        if (this.comboBox_DealerCode.Items.Count == 0)
        {
            InitEmptyDealerCode();
        }
        MelreVex.Wireless.UIP.InfragisticsControls.ApplyDefaultGridSettings(this.ultraGrid1);
        // Permission decides first. Below, the button is further limited to rows from the current
        // store, unless the configuration allows returns from other shops.
        this.buttonCancel.Enabled = ApplicationClient.ItemPermission(ActivationScreen.signatureReturn) == wscommon.Accessible.Allow;
        this.txtFreeText.Enabled = ApplicationClient.ItemPermission(ActivationScreen.signatureAccountModify) == wscommon.Accessible.Allow;
        if (this.buttonCancel.Enabled)
        {
            try
            {
                // Any failure here, such as a missing column or a non-bool configuration value, is
                // swallowed and leaves the button as the permission check set it.
                if (this.selectedActivationRecordUltra != null)
                {
                    DataRowView rowView = this.selectedActivationRecordUltra.ListObject as DataRowView;
                    this.buttonCancel.Enabled = ((int)rowView.Row["StoreID"]) == ApplicationClient.GetCurrentStoreIdentity() || (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.AllowOtherShopReturn");
                }
            }
            catch { }
        }

        MelreVex.Wireless.UIP.InfragisticsControls.ApplyDefaultGridSettings(this.grActivationHistory);
        // Default grid settings go first, then the data, then the captions, because
        // InitActivationHistoryGrid needs the bound columns.
        LoadActivationHistoryLog();
        InitActivationHistoryGrid(this.grActivationHistory);

        ShowCarrierOriginalDataButton();
    }

    private void ActivationScreen_Load(object sender, EventArgs e)
    {
        LoadScreen(sender, e);
        // Grid styles are applied after LoadScreen, so they are laid over its default grid
        // settings.
        ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStylePOS(this.ultraGrid1);
        ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStylePOS(this.grActivationHistory);
    }

    /// <summary>
    /// Leaves the dealer code combo empty, with no extra element added.
    /// </summary>
    private void InitEmptyDealerCode()
    {
        comboBox_DealerCode.Items.Clear();
        MelreVex.Wireless.UIP.UltraComboBoxHelper.FillCombo(comboBox_DealerCode, new object[0],
            MelreVex.Wireless.UIP.ValueListHelper.AdditionalElementType.None
        );
    }

    /// <summary>
    /// Handles the asynchronous master dealer reply: it merges the returned rows into the shared
    /// dataset and appends a "&lt;None&gt;" row with identity 0.
    /// </summary>
    public void onLoadMasterDealersResponse(string response)
    {
        if (TryResponse(response))
        {
            try
            {
                wscommon.ResponseMessage responseMsg = wscommon.ResponseMessage.RestoreObject(response);

                using (System.Data.DataSet dataSet = new System.Data.DataSet())
                {
                    dataSet.ReadXml(new StringReader(responseMsg.Data));
                    // The rows are merged into ApplicationClient.dataset, which the combo is
                    // already bound to, so no rebinding is needed.
                    WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, dataSet);
                }

                ApplicationClient.dataset.vw_MasterDealders.Rows.Add(new object[] { 0 /*unknown identity*/, "<None>", "<None>" });
                // The "<None>" row was added last, so this selects it as the default.
                cbxMasterDealer.SelectedIndex = ApplicationClient.dataset.vw_MasterDealders.Rows.Count - 1;
            }
            catch (Exception err) { ApplicationClient.WriteExceptionToLog(err); }
        }
        // Runs whether or not the response succeeded, to bring this form back to the front.
        this.Activate();
    }
    #endregion

	#region IActivation Members

    public long LineNumberID
    {
        get
        {
            return _lineNumberID;
        }
        private set
        {
            _lineNumberID = value;
        }
    }

    /// <summary>
    /// Copies every column of the record into the form controls. Numeric columns that are empty are
    /// skipped or replaced by defaults, except lineNumber, which must parse.
    /// </summary>
    private void UpdateFormFields(XMLDataRow XMLrow)
    {
        // With no carrier_id, the carrier is found from the plan in iPlanID as it is before this
        // method sets it from PlanID below. If that plan is not found, no dealer codes are filled.
        if (XMLrow.getValueAtColumn("carrier_id") == string.Empty)
        {
            MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlan sp = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanDictionary.GetServicePlanByID(iPlanID, false);
            if (sp != null)
            {
                FillDealerCodesForCarrier(sp.OwnerServicePlanGroup.OwnerCarrier.Identity);
            }
        }
        else
        {
            FillDealerCodesForCarrier(Convert.ToInt32(XMLrow.getValueAtColumn("carrier_id")));
        }
        // An empty PlanID gives 0.
        if (XMLrow.getValueAtColumn("PlanID").Length > 0) iPlanID = Convert.ToInt32(XMLrow.getValueAtColumn("PlanID"));
        else iPlanID = 0;

        // The null-conditional makes a null value compare false, so the selected master dealer
        // stays unchanged.
        if (XMLrow.getValueAtColumn("MasterDealderID")?.Length > 0) cbxMasterDealer.SelectedKey = Convert.ToInt32(XMLrow.getValueAtColumn("MasterDealderID"));

        txtActivationDate.Text = XMLrow.getValueAtColumn("ActivationDate");
        txtServicePlanDate.Text = XMLrow.getValueAtColumn("ChangeDate");
        txtCancelDate.Text = XMLrow.getValueAtColumn("CancelDate");
        // Throws if lineNumber is empty or not a number.
        LineNumberID = long.Parse(XMLrow.getValueAtColumn("lineNumber"));
        // Must run after the cancel date text is set, because it derives the cancelled flag from
        // txtCancelDate.
        OnInternalCancelDataChanged();

        txtApplicationID.Text = XMLrow.getValueAtColumn("ApplicationID");

        txtApprovedLines.Text = XMLrow.getValueAtColumn("ApprovedLines");

        txtCarrier.Text = XMLrow.getValueAtColumn("Carrier");

        if (XMLrow.getValueAtColumn("carrier_id") != string.Empty)
            txtCarrier.Tag = int.Parse(XMLrow.getValueAtColumn("carrier_id"));

        txtServicePlan.Text = XMLrow.getValueAtColumn("ServicePlan");
        txtPlanDescription.Text = XMLrow.getValueAtColumn("PlanDescription");

        edActionStatus.Text = XMLrow.getValueAtColumn("ActivationActionStatusName");
        edProcessingType.Text = XMLrow.getValueAtColumn("ActivationProcessingTypeName");

        int code;
        // A failed parse leaves code at 0, and that value is then looked up in cbPlanCode.
        int.TryParse(XMLrow.getValueAtColumn("ServicePlanCodeID"), out code);
        cbPlanCode.SelectedIndex = GetIndexByValue(cbPlanCode, code);

        if (XMLrow.getValueAtColumn("AccessFee") != string.Empty)
            txtMonthlyFee.Value = Convert.ToDecimal(XMLrow.getValueAtColumn("AccessFee"));

        txtIncludedMinutes.Value = XMLrow.getValueAtColumn("IncludedMinutes");

        txtFreeText.Text = XMLrow.getValueAtColumn("AccountNumber");

        if (XMLrow.getValueAtColumn("Deposit") != string.Empty)
            txtDeposit.Value = Convert.ToDecimal(XMLrow.getValueAtColumn("Deposit"));

        txtDepositDescription.Text = XMLrow.getValueAtColumn("DepositDescription");
        txtPhoneUser.Text = XMLrow.getValueAtColumn("UserName");
        txtReferral.Text = XMLrow.getValueAtColumn("Referral");

        txtMobilePhone.Text = XMLrow.getValueAtColumn("PhoneNumber");
        txtESN.Text = XMLrow.getValueAtColumn("ESN_IMEI");
        txtPhoneModel.Text = XMLrow.getValueAtColumn("PhoneModel"); // Модель (наименование) телефона
        txtSim.Text = XMLrow.getValueAtColumn("Sim"); // SIM-карта

        txtAddressStreetOne.Text = XMLrow.getValueAtColumn("BillingAddressStreetOne");
        txtAddressStreetTwo.Text = XMLrow.getValueAtColumn("BillingAddressStreetTwo");
        txtAddressCity.Text = XMLrow.getValueAtColumn("BillingAddressCity");
        // FindStringExact returns -1 for an unknown state code, which leaves no state selected.
        cbxAddressState.SelectedIndex = cbxAddressState.FindStringExact(XMLrow.getValueAtColumn("BillingAddressState"));
        txtAddressZip.Text = XMLrow.getValueAtColumn("BillingAddressZip");

        // Only the exact value "Y" counts as true. Any other value, including empty, gives false.
        SetCustomerCellPhone(XMLrow.getValueAtColumn("CustomerPhone") == "Y");
        SetCustomerSimCard(XMLrow.getValueAtColumn("CustomerSim") == "Y");

        txtPinCode.Text = XMLrow.getValueAtColumn("PinCode");

        // A SimID that cannot be converted is stored as -1, the same value used when there is
        // none.
        if (XMLrow.getValueAtColumn("SimID").Length > 0)
        {
            int simId = -1;
            try { simId = Convert.ToInt32(XMLrow.getValueAtColumn("SimID")); }
            catch { }

            SIMID = simId;
        }
        else
        {
            SIMID = -1;
        }
    }

    /// <summary>
    /// Reports the flag last set by OnInternalCancelDataChanged, not the current control value.
    /// </summary>
    private bool IsCanceledActivation()
    {
        return _activationCancelDateSpecified;
    }

    #endregion

    private void OnInternalCancelDataChanged()
    {
        // A null or DBNull cancel date means not cancelled. Any other value counts as cancelled.
        _activationCancelDateSpecified = (txtCancelDate.Value != null) && (!(txtCancelDate.Value is DBNull));
        // When cancelled, the contract term column is locked. Nothing here makes it editable again
        // when the date is cleared.
        if (IsCanceledActivation() && this.ultraGrid1.DisplayLayout.Bands.Count > 0)
        {
            this.ultraGrid1.DisplayLayout.Bands[0].Columns["ContractTermID"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        }
    }

    #region Dispose

    /// <summary>
    /// Disposes the designer components before the base form disposes.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
}

public partial class ActivationScreen
{

    public string SIMSerial
    {
        get { return this.txtSim.Text; }
        set
        {
            // The Tag keeps the value last set through this property, even if the text is later
            // edited.
            this.txtSim.Text = value; this.txtSim.Tag = value;
        }
    }

    public string ESNSerial
    {
        get { return this.txtESN.Text; }
        set
        {
            // The Tag holds the value that was assigned through the property, separately from any
            // later edits to the text.
            this.txtESN.Text = value; this.txtESN.Tag = value;
        }
    }

	#region Properties

	/// <summary>
	/// Holds the SIM identity from the record, or -1 when there is none or it could not be parsed.
	/// </summary>
	public int SIMID
	{
        get { return this._simID; }
        set { this._simID = value; }
	}

	#endregion

}
}
