/*
 * Shows the phone-serial history of one activation line in a grid and lets the user exchange the
 * phone, or modify or delete history records. The constructor sets up permission groups and a view
 * sorted by descending ID, so grid row 0 is the record with the highest ID, and Load fills that
 * view from the server. Typing or picking a serial runs an inventory lookup that sets the new
 * product ID and any SIM linked to that phone. The exchange button either records a swap between
 * customer-owned phones directly or looks up both phones in inventory and fills a cash-register
 * document with return and sale lines. Flags and cloned product rows set in one step are read by
 * the asynchronous handlers that follow it.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using wscommon;

using WW.Common.Data;

using MelreVex.Business;
using MelreVex.Wireless.Business.Dictionaries;

using MelreVex.DataValidation.Interfaces;

using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;

using DataValidation.Controls;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.Manage.Accounts
{
    /// <summary>
    /// Summary description for ActivationESNChangeScreen.
    /// </summary>
    public partial class ActivationESNChangeScreen : WirelessBaseForm
    {
        #region Extract Validation Section

        #region Private Fields
        /// <summary>
        /// Optional serial validator passed in by the caller. When present, its data is kept in
        /// step with txtESN and its result is shown through esnMaskValidating.
        /// </summary>
        private IDataValidator esnValidator;
        /// <summary>
        /// Optional SIM validator, fed from txtSIM. It is consulted only when the new phone has a
        /// linked SIM and the SIM text is not the customer-SIM word.
        /// </summary>
        private IDataValidator simValidator;
        /// <summary>
        /// Balloon error display for txtSIM, created and placed by InitializeComponent.
        /// </summary>
        private MaskValidatingControl simMaskValidating;
        /// <summary>
        /// Balloon error display for txtESN, filled with the serial validator's message after each
        /// validation.
        /// </summary>
        private MaskValidatingControl esnMaskValidating;

        /// <summary>
        /// Sentinel words. When the upper-cased serial or SIM text equals one of them, the exchange
        /// and modify steps skip the matching validator. Both fields are static, so the localized
        /// text Load writes into them is shared by every instance of the form.
        /// </summary>
        private static string custPhone = "CUSTOMER PHONE";
        private static string custSim = "CUSTOMER SIM";
        #endregion

        #region Private Help Methods
        /// <summary>
        /// Reports whether the activation's current SIM is tied to a master product, that is,
        /// linked to a phone. It answers false at once when the activation has no SIM (ID -1).
        /// Otherwise it looks the SIM up once, in the store chosen on the activation screen, and
        /// caches the result in desc, so later reads make no server call until desc is set back to
        /// null after an unlink.
        /// </summary>
        private bool IsESNLinked
        {
            get
            {
                if (activationScreen.SIMID == -1)
                {
                    return false;
                }

                // Look at the current ESN to see if its linked
                if (desc == null)
                {
                    // Unboxes the store selected on the activation screen's store list.
                    int iStoreID = (int)activationScreen.cbxUserStores.SelectedValue;

                    desc = TransportFacade.GetProductDescriptionInStock(activationScreen.SIMID, activationScreen.SIMSerial, iStoreID);
                    // A missing description is replaced by an empty one, so the cache is filled
                    // and the lookup is not repeated on the next read.
                    if (desc == null)
                    {
                        desc = new ProductDescription();
                    }
                }

                return desc.MasterProductID != null;
            }
        }

        /// <summary>
        /// Cached description of the activation's SIM, used by IsESNLinked. The exchange step sets
        /// it to null whenever it unlinks that SIM, so the next check asks the server again.
        /// </summary>
        private ProductDescription desc;
        #endregion

        #region Constructor
        /// <summary>
        /// Product ID of the phone found by the last inventory lookup or product choice. 0 means
        /// none was found, and the exchange step treats 0 as matching the current phone.
        /// </summary>
        private int iNewESNProductID = 0;
        /// <summary>
        /// Activation line the history belongs to, copied from the activation screen at
        /// construction. It is used in every request and every event the form raises.
        /// </summary>
        private long lineNumber;
        private ActivationScreen activationScreen;
        /// <summary>
        /// Holds the two named groups "DG" and "CBX", so setFields, resetFields and the edit
        /// response can find them by name and point them at a store.
        /// </summary>
        private WirelessClient.CommonLibrary.Permissions.OnScreenFunctionPermissionManager osfpmManager;

        /// <summary>
        /// Builds the screen for the activation's line. The order of steps matters: the permission
        /// groups must exist before resetFields runs, because it sets the "CBX" group's store, and
        /// the data view must exist before the grid is bound to it.
        /// </summary>
        public ActivationESNChangeScreen(ActivationScreen activationScreen, IDataValidator esnVldt, IDataValidator simVldt)
        {
            this.activationScreen = activationScreen;
            this.applicationClient = activationScreen.applicationClient;
            this.MdiParent = activationScreen.applicationClient;
            this.Signature = "M002A001S007";
            // When access is denied the constructor stops here, before InitializeComponent, so the
            // form gets no controls, no data view and no validator hookups.
            if (this.isAccessAllowed() != wscommon.Accessible.Allowed)
            {
                return;
            }
            InitializeComponent();
            // Group "DG" ties the modify and delete buttons to the store of the selected grid row.
            WirelessClient.CommonLibrary.Permissions.OnScreenFunctionPermissionManagedGroups osfpmDGESN = new WirelessClient.CommonLibrary.Permissions.OnScreenFunctionPermissionManagedGroups(this.applicationClient.MyPermissionManager);
            osfpmDGESN.Name = "DG";

            osfpmDGESN.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S007F002"), this.btnModify, true);
            osfpmDGESN.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S007F003"), this.btnDelete, true);
            osfpmDGESN.SetLocationInfoSource(this.dgESN);

            // Group "CBX" ties the modify and exchange buttons to the store list, with the
            // screen's own signature as its location item.
            WirelessClient.CommonLibrary.Permissions.OnScreenFunctionPermissionManagedGroups osfpmCBX = new WirelessClient.CommonLibrary.Permissions.OnScreenFunctionPermissionManagedGroups(this.applicationClient.MyPermissionManager);
            osfpmCBX.Name = "CBX";
            osfpmCBX.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S007F002"), this.btnModify, true);
            osfpmCBX.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S007F001"), this.btnChange, true);
            osfpmCBX.SetLocationInfoSource(this.cbxUserStores, new wscommon.UserAccessControl.ItemSignature("M002A001S007"));

            this.osfpmManager = new WirelessClient.CommonLibrary.Permissions.OnScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            this.osfpmManager.AddManagedGroup(osfpmDGESN);
            this.osfpmManager.AddManagedGroup(osfpmCBX);

            // A second manager checks the exchange, modify and delete functions against the
            // default store and applies the result to the buttons right away.
            _sfpManager = new WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager(ApplicationClient.Instance.MyPermissionManager);
            _sfpManager.CurrentStoreID = ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE;
            _sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S007F001"), btnChange, true, true);
            _sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S007F002"), btnModify, true, true);
            _sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S007F003"), btnDelete, true, true);
            _sfpManager.CheckManagedItemsPermissions();

            this.lineNumber = activationScreen.LineNumberID;

            //Creates the Dataview
            this.dataset = new WirelessDataSet();

            // Sorting by descending ID puts the record with the highest ID in grid row 0. The
            // exchange, lookup and cash-register steps all read the old phone from row 0.
            this.dvESN = new DataView(this.dataset.esnHistory);
            this.dvESN.Sort = "ID desc";
            this.dgESN.DataSource = this.dvESN;
            // Starts with empty fields and the current date. This step needs the "CBX" group
            // registered above.
            this.resetFields();

            // Each validator is optional. Each one that is given is subscribed, so its result
            // shows in a balloon next to its field.
            if (esnVldt != null)
            {
                this.esnValidator = esnVldt;
                this.esnValidator.OnAfterValidation += new AfterValidationEventHandler(this.esn_OnAfterValidation);
            }

            if (simVldt != null)
            {
                this.simValidator = simVldt;
                this.simValidator.OnAfterValidation += new AfterValidationEventHandler(this.sim_OnAfterValidation);
            }

            // Runs last, so a cancelled activation can hide the exchange button before the form is
            // shown.
            CheckButtonStatus();
        }
        #endregion
        #endregion

        /// <summary>
        /// Expose the serial box, the exchange button and the picker button to other screens.
        /// </summary>
        public TextBox TxtEsn
        {
            get
            {
                return txtESN;
            }
        }

        public Button BtnChange
        {
            get
            {
                return btnChange;
            }
        }

        public Button BtnEsnPicker
        {
            get
            {
                return btnESNPicker;
            }
        }

        /// <summary>
        /// Слать расход от родителя не из кэша
        /// </summary>
        public ICashRegister ParentCashRegister { get; set; }

        /// <summary>
        /// Hides the real exchange button and shows the disabled placeholder when the selected
        /// activation has a cancel date and the configuration does not allow exchanging cancelled
        /// activations. A cancel date that prints as empty or "0" counts as not cancelled. This
        /// method only ever hides the button; nothing here shows it again. It is run again after
        /// each server response that re-enables the button.
        /// </summary>
        private void CheckButtonStatus()
        {
            if ( activationScreen.selectedActivationRecord == null)
              return;
            Object cancelDate = activationScreen.selectedActivationRecord["cancelDate"];
            // The configuration value is unboxed to bool, so the parameter must be present and
            // must hold a boolean.
            if (!cancelDate.ToString().Equals("") && !cancelDate.ToString().Equals("0") && !((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Activation.AllowCancelledExchange")))
            {   
                btnChange.Visible = false;
                buttonFake.Visible = true;
            }
        }

        #region Events
        /// <summary>
        /// Raised with the new history ID after an exchange recorded directly, or with ID 0 after
        /// the cash-register document for an exchange is saved.
        /// </summary>
        public event OnESNExchangeCompleletedDelegate OnESNExchangeCompleletedEvent;
        public void RaiseOnESNExchangeCompleletedEvent(long iLineNumber, int ID, string sESN, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID)
        {
            if (OnESNExchangeCompleletedEvent != null)
            {
                OnESNExchangeCompleletedEvent(iLineNumber, ID, sESN, sPhoneModel, dtChangeDate, sNotes, StoreID);
            }
        }

        /// <summary>
        /// Raised after an edit, but only when the edited row was the current phone's record at the
        /// time the edit was sent.
        /// </summary>
        public event OnESNHistocialRecordUpdatedDelegate OnESNHistocialRecordUpdatedEvent;
        public void RaiseOnESNHistocialRecordUpdatedEvent(long iLineNumber, int ID, string sESN, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID)
        {
            if (OnESNHistocialRecordUpdatedEvent != null)
            {
                OnESNHistocialRecordUpdatedEvent(iLineNumber, ID, sESN, sPhoneModel, dtChangeDate, sNotes, StoreID);
            }
        }

        #endregion

        #region Dispose() Method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {   
            // Designer components are released only on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

		/// <summary>
		/// Sorted view over dataset.esnHistory; the grid is bound to it.
		/// </summary>
		public System.Data.DataView dvESN;

		/// <summary>
		/// Inventory rows chosen for the returned phone and for the new phone. They are cloned, so
		/// clearing the lookup table for a later request leaves them intact. The inventory check
		/// may set the new-phone record early, and the exchange reuses it while its serial still
		/// matches.
		/// </summary>
		private WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow oOldPhoneProductRecord;
		private WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow oNewPhoneProductRecord;

		/// <summary>
		/// Whether the new and the old phone are customer-owned rather than stock. The exchange
		/// step sets them; the lookup response, the product pickers and OnCompleteChangeESN read
		/// them.
		/// </summary>
		private bool bNewPhoneCustomer = false;
		private bool bOldPhoneCustomer = false;
		/// <summary>
		/// Set by any text change in the serial box, and cleared when a lookup starts or a grid row
		/// is loaded. A lookup on Leave or on Enter/Tab runs only while it is set.
		/// </summary>
		private bool bESN_Edited = false;

        /// <summary>
        /// Cash-register document reused across exchanges while it stays open; it is replaced once
        /// it has been closed.
        /// </summary>
        private MelreVex.Wireless.Documents.Sales.ICashRegister _documentCashRegister;
        private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager _sfpManager;

        #region Сиамское время
        /// <summary>
        /// Sale receipt item of the current phone's history row, passed to each return line. It is
        /// 0 when the history has no matching row.
        /// </summary>
        private int OriginalSaleReceiptItemsID;
        #endregion

        #region SIM-linking
        /// <summary>
        /// Whether the activation's old SIM should be added as a returned item. It is set from the
        /// user's answers in the exchange step and cleared by ReturnOldSIM.
        /// </summary>
        private bool _returnSIM = false;
        #endregion

        #region Existing Sim is linked information
        /// <summary>
        /// This is the linked sim id name
        /// </summary>
        private int _newLinkedSIMID = -1;

        /// <summary>
        /// The linked SIM Serial
        /// </summary>
        private string _newLinkedSIMSerial = string.Empty;

        #endregion

        /// <summary>
        /// Starts signaled. It is reset while an inventory lookup is outstanding, and set when the
        /// lookup's response handler ends, when the not-in-inventory question is answered, or when
        /// a cash-register document finishes. The exchange and modify steps are run through
        /// SyncOperation.DoOperation together with this event.
        /// </summary>
        System.Threading.AutoResetEvent so_checkesnstate = new System.Threading.AutoResetEvent(true);

        /// <summary>
        /// ID of the current phone's history record, taken when an edit is sent. The edit response
        /// compares the edited row against it.
        /// </summary>
        private long prevCurrentESNID;

        /// <summary>
        /// Closes the screen by disposing the form directly.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Replaces the sentinel words with localized text, loads the history and primes the serial
        /// validator. It then selects the newest row, which fills the fields through the selection
        /// handler.
        /// </summary>
        public void ActivationCellPhoneChangeScreen_Load(object sender, System.EventArgs e)
        {
            custPhone = WirelessClient.Properties.Resources.CUSTOMERPHONEWords;
            custSim = WirelessClient.Properties.Resources.CUSTOMERSIMWords;
            LoadESN_History();
            if (esnValidator != null)
            {
                esnValidator.Data = txtESN.Text;
            }
            if (dgESN.Rows.Count > 0)
            {
                dgESN.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Fetches the line's history, limited to the stores where the user may open this screen.
        /// When the user has no such store nothing is requested and the grid keeps its current
        /// rows.
        /// </summary>
        private void LoadESN_History()
        {
            // ExtendedPrice is added to the typed table only once, so repeated loads do not add it
            // again. Its grid column gets a currency format.
            if (!dataset.esnHistory.Columns.Contains("ExtendedPrice"))
            {
                dataset.esnHistory.Columns.Add("ExtendedPrice", typeof(decimal));
                dgESN.DisplayLayout.Bands[0].Columns["ExtendedPrice"].Format = "$####0.00";
            }
            string sStores = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature("M002A001S007"), false);
            if (sStores.Length > 0)
            {
                // The store list is a comma-separated string of numeric IDs; for example "1,4,7"
                // becomes {1, 4, 7}. A non-numeric entry makes int.Parse throw.
                string[] storeItems = sStores.Split(new char[] { ',' });
                int[] storeIDs = new int[storeItems.Length];
                for (int i = 0; i < storeItems.Length; i++)
                {
                    storeIDs[i] = int.Parse(storeItems[i]);
                }
                Hashtable parameters = new Hashtable();
                parameters["LineNumber"] = (int)lineNumber;
                parameters["Stores"] = storeIDs;
                // The call waits for its result. The returned data set is handed to onLoadResponse
                // and disposed after the merge.
                using (DataSet dsHistory = (DataSet)(DataSetResponse)TransportFacade.CallDac("Accounts.ESHHistory", parameters))
                {
                    onLoadResponse(dsHistory);
                }
            }
        }

        /// <summary>
        /// Replaces the local history with the server result. The original sale item is read from
        /// the raw result before the merge. Errors in these steps are logged, and the record count
        /// and bold highlight are refreshed either way.
        /// </summary>
        private void onLoadResponse(DataSet resultDataSet)
        {
            try
            {
                OriginalSaleReceiptItemsID = GetOriginalSaleReceiptItemsID(resultDataSet);
                dataset.esnHistory.Clear();
                CDataSetUtils.MergeColumnDataTypeAware(dataset, resultDataSet);
                dgESN.DisplayLayout.Bands[0].Columns["ExtendedPrice"].Format = "$####0.00";
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
            sbrESN.Text = GetLocalizedString("RecordsWord") + ": " + dvESN.Count.ToString();
            HighlightCurrentESNRecord();
        }

        /// <summary>
        /// Returns the highest history ID whose serial equals the serial now on the activation
        /// screen, or 0 when no row matches. For rows with IDs 12 and 9 for serial A and ID 15 for
        /// serial B, with the activation showing A, the result is 12.
        /// </summary>
        private long GetCurrentESNID()
        {
            long currentID = 0;
            foreach (UltraGridRow row in dgESN.Rows)
            {
                if (Convert.ToInt32(row.Cells["ID"].Value) > currentID && row.Cells["esn_imei"].Value.ToString() == activationScreen.txtESN.Text)
                {
                    currentID = Convert.ToInt32(row.Cells["ID"].Value);
                }
            }
            return currentID;
        }

        /// <summary>
        /// Applies the same highest-matching-ID rule as GetCurrentESNID to the raw result table and
        /// returns that row's SaleReceiptItemsID. An empty result or no matching row gives 0.
        /// </summary>
        private int GetOriginalSaleReceiptItemsID(DataSet ds)
        {
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            long currentID = 0;
            DataRow currentRow = null;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (Convert.ToInt32(row["ID"]) > currentID && row["esn_imei"].ToString() == activationScreen.txtESN.Text)
                {
                    currentID = Convert.ToInt32(row["ID"]);
                    currentRow = row;
                }
            }
            if (currentRow != null)
            {
                return Convert.ToInt32(currentRow["SaleReceiptItemsID"]);
            }
            return 0;
        }

        /// <summary>
        /// Clears bold from every row, then bolds the row GetCurrentESNID would pick, so the user
        /// sees which record holds the phone now on the activation.
        /// </summary>
        private void HighlightCurrentESNRecord()
        {
            UltraGridRow currentRow = null;
            long currentID = 0;
            foreach (UltraGridRow row in dgESN.Rows)
            {
                row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                if (Convert.ToInt32(row.Cells["ID"].Value) > currentID && row.Cells["esn_imei"].Value.ToString() == activationScreen.txtESN.Text)
                {
                    currentID = Convert.ToInt32(row.Cells["ID"].Value);
                    currentRow = row;
                }
            }
            if (currentRow != null)
            {
                currentRow.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Copies the selected history row into the edit fields, and does nothing when no row is
        /// selected. A row without ChangeDate shows the current time; otherwise the absolute change
        /// date is shown. Both permission groups are pointed at the row's store.
        /// </summary>
        private void setFields()
        {
            if (dgESN.Selected.Rows.Count == 0)
            {
                return;
            }
            txtESN.Text = Convert.ToString(dgESN.Selected.Rows[0].Cells["esn_imei"].Value);
            txtPhoneModel.Text = Convert.ToString(dgESN.Selected.Rows[0].Cells["phoneModel"].Value);
            if (dgESN.Selected.Rows[0].Cells["ChangeDate"].Value == DBNull.Value)
            {
                txtDate.Value = DateTime.Now;
            }
            else
            {
                txtDate.Value = dgESN.Selected.Rows[0].Cells["ChangeDateAbsolute"].Value;
            }
            txtNote.Text = Convert.ToString(dgESN.Selected.Rows[0].Cells["Notes"].Value);
            osfpmManager.GetManagedGroup("DG").SetCurrentStoreID(dgESN.Selected.Rows[0].Cells["storeID"].Value);
            osfpmManager.GetManagedGroup("CBX").SetCurrentStoreID(dgESN.Selected.Rows[0].Cells["storeID"].Value);
            // The customer-phone label also acts as the form's customer-phone flag: the exchange,
            // modify and request steps read its Visible state. The phone model is editable only
            // while it is visible.
            lblCustomerPhone.Visible = dgESN.Selected.Rows[0].Cells["CustomerPhone"].Value.ToString() == "Y";
            txtPhoneModel.ReadOnly = !lblCustomerPhone.Visible;
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            resetFields();
        }

        /// <summary>
        /// Returns the form to a blank entry: empty fields, the current date, no selection, the
        /// "CBX" group back on the default store and no inventory status icon (index -1).
        /// </summary>
        private void resetFields()
        {
            txtESN.Text = "";
            txtPhoneModel.Text = "";
            txtDate.Value = DateTime.Now;
            txtNote.Text = "";
            txtSIM.Text = string.Empty;
            if (dgESN.Selected.Rows.Count > 0)
            {
                dgESN.Selected.Rows[0].Selected = false;
            }
            osfpmManager.GetManagedGroup("CBX").SetCurrentStoreID(applicationClient.MyPermissionManager.DEFAULT_STORE);
            lblCustomerPhone.Visible = false;
            txtESN.Enabled = true;
            btnESNPicker.Enabled = true;
            txtSIM.Text = string.Empty;
            lblInventoryStatusImage.ImageIndex = -1;
        }

        /// <summary>
        /// Checks the entry, settles what happens to linked SIMs, and then either records a swap
        /// between customer phones at once or asks the server to look up both phones in inventory.
        /// It stops with a message when the serial is empty, when it is already current, or when
        /// the newest history serial differs from the activation's.
        /// </summary>
        private void invoke_btnChange_Click()
        {
            if (txtESN.Text.Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PhoneSerialRequired), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The serial counts as already current when it matches the newest history row and
            // either the product is the same or no inventory product was found (0). The same
            // serial with a different product passes.
            if (dgESN.Rows.Count > 0 && dgESN.Rows[0].Cells["ESN_IMEI"].Value.ToString() == txtESN.Text)
            {
                if ((int)dgESN.Rows[0].Cells["ProductID"].Value == iNewESNProductID || iNewESNProductID == 0)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.PhoneAlreadyCurrent), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // The newest history row must show the serial the activation screen has. Otherwise the
            // history is out of step and nothing is done.
            if (dgESN.Rows.Count > 0 && dgESN.Rows[0].Cells["ESN_IMEI"].Value.ToString() != activationScreen.txtESN.Text)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PhoneHistoryOutOfSync), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ProductDescription newPhoneDesc = null;
            // The new phone's description is fetched only when a linked SIM is shown, because it
            // is needed only to decide on SIM validation.
            if (0 < txtSIM.Text.Length)
            {
                newPhoneDesc = TransportFacade.GetProductDescriptionInStock(iNewESNProductID, txtESN.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
            }
            bool bHasErrors = false;
            // Both validators run, so both fields can show their errors. Serial validation is
            // skipped when the upper-cased serial is the customer-phone word. SIM validation runs
            // only for a phone with a linked SIM whose text is not the customer-SIM word.
            if (custPhone != txtESN.Text.ToUpper() && esnValidator != null && !esnValidator.Validate())
            {
                bHasErrors = true;
            }
            if (newPhoneDesc != null && newPhoneDesc.LinkedSIMProductId != null && custSim != txtSIM.Text.ToUpper() && simValidator != null && !simValidator.Validate())
            {
                bHasErrors = true;
            }
            if (bHasErrors)
            {
                return;
            }

            bNewPhoneCustomer = lblCustomerPhone.Visible;
            // With no history the old phone counts as customer-owned. The branches below that read
            // row 0 for the old phone are therefore reached only when a row exists.
            if (dgESN.Rows.Count == 0)
            {
                bOldPhoneCustomer = true;
            }
            else
            {
                bOldPhoneCustomer = dgESN.Rows[0].Cells["CustomerPhone"].Value.ToString() == "Y";
            }
            // A swap between two customer phones involves no inventory, so it is recorded
            // directly, without the cash register.
            if (bOldPhoneCustomer && bNewPhoneCustomer)
            {
                RecordPhoneChange();
                return;
            }

            int iOldStoreID = 0;
            if (dgESN.Rows.Count > 0)
            {
                iOldStoreID = Convert.ToInt32(dgESN.Rows[0].Cells["StoreID"].Value);
            }
            // The new phone is always taken from the user's default store; the old phone's store
            // comes from the newest history row.
            int iNewStoreID = applicationClient.MyPermissionManager.DEFAULT_STORE;

            RequestMessage request = new RequestMessage("sp_execute", "spSerialItemInventoryLookupPhoneChange");
            request.addParameter("ServicePlanID", (long)activationScreen.iPlanID);
            request.addParameter("TermID", (long)activationScreen.ActivationContractTermID);
            request.addParameter("ContractTypeID", (long)activationScreen.ActivationContractTypeID);

            _returnSIM = false;
            // -1 means the new phone has no linked SIM. If the activation's SIM is then linked to
            // a phone, the user chooses: Cancel stops, No unlinks that SIM and drops the cached
            // description, and Yes marks the SIM for return.
            if (_newLinkedSIMID == -1)
            {
                if (IsESNLinked)
                {
                    switch (MessageBox.Show(ResManager.GetString(ResourceMessage.ReturnLinkedSimQuestion), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
                    {
                        case DialogResult.Cancel:
                            return;
                        case DialogResult.No:
                            TransportFacade.GetProductManager().ServiceOperation(new Action<IProductManager>(manager => manager.UnlinkSIM2(activationScreen.SIMID, activationScreen.SIMSerial)));
                            desc = null;
                            break;
                        case DialogResult.Yes:
                            _returnSIM = true;
                            break;
                    }
                }
            }
            else
            {
                // The new phone carries a linked SIM. The question is asked first, and the answer
                // is then handled according to whether the activation's SIM is also linked.
                DialogResult answer = MessageBox.Show(ResManager.GetString(ResourceMessage.NewPhoneLinkedSimQuestion), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (IsESNLinked)
                {
                    // Both SIMs linked: No unlinks both and forgets the new phone's SIM, and Yes
                    // leaves _returnSIM false.
                    switch (answer)
                    {
                        case DialogResult.Cancel:
                            return;
                        case DialogResult.No:
                            TransportFacade.GetProductManager().ServiceOperation(new Action<IProductManager>(manager => manager.UnlinkSIM2(activationScreen.SIMID, activationScreen.SIMSerial)));
                            TransportFacade.GetProductManager().ServiceOperation(new Action<IProductManager>(manager => manager.UnlinkSIM2(_newLinkedSIMID, _newLinkedSIMSerial)));
                            _newLinkedSIMID = -1;
                            _newLinkedSIMSerial = string.Empty;
                            desc = null;
                            break;
                    }
                }
                else
                {
                    // Only the new phone's SIM is linked: No unlinks it, and Yes marks the
                    // activation's SIM for return.
                    switch (answer)
                    {
                        case DialogResult.Cancel:
                            return;
                        case DialogResult.No:
                            TransportFacade.GetProductManager().ServiceOperation(new Action<IProductManager>(manager => manager.UnlinkSIM2(_newLinkedSIMID, _newLinkedSIMSerial)));
                            _newLinkedSIMID = -1;
                            _newLinkedSIMSerial = string.Empty;
                            break;
                        case DialogResult.Yes:
                            _returnSIM = true;
                            break;
                    }
                }
            }

            // Old phone customer-owned: only the new phone is sold, so no old store (-1) and no
            // return serial are sent.
            if (bOldPhoneCustomer && !bNewPhoneCustomer)
            {
                request.addParameter("NewStoreId", (long)iNewStoreID);
                request.addParameter("OldStoreId", -1L);
                request.addParameter("SaleSerial1", txtESN.Text);
                request.addParameter("SaleProductsID", iNewESNProductID.ToString());
            }
            // New phone customer-owned: only the old phone is returned, with no new store (-1).
            if (!bOldPhoneCustomer && bNewPhoneCustomer)
            {
                request.addParameter("NewStoreId", -1L);
                request.addParameter("OldStoreId", (long)iOldStoreID);
                // The returned serial and its product ID both come from Rows[0], the newest row.
                request.addParameter("ReturnSerial1", dgESN.Rows[0].Cells["esn_imei"].Value);
                request.addParameter("ReturnProductsID", Convert.ToInt32(dgESN.Rows[0].Cells["ProductID"].Value).ToString());
            }
            // Both phones from stock: both the sale side and the return side are sent for the
            // lookup.
            if (!bOldPhoneCustomer && !bNewPhoneCustomer)
            {
                request.addParameter("NewStoreId", (long)iNewStoreID);
                request.addParameter("OldStoreId", (long)iOldStoreID);
                request.addParameter("SaleSerial1", txtESN.Text);
                request.addParameter("SaleProductsID", iNewESNProductID.ToString());
                request.addParameter("ReturnSerial1", dgESN.Rows[0].Cells["esn_imei"].Value);
                request.addParameter("ReturnProductsID", Convert.ToInt32(dgESN.Rows[0].Cells["ProductID"].Value).ToString());
            }
            request.addParameter("ActivationID", (long)activationScreen.ActivationID);
            request.addReturnTable("vw_SerialItemInventoryLookup");
            // The button stays disabled until onPhoneProductInfoLookupResponse re-enables it.
            if (SendRequest(new onResponseFunctionPointer(onPhoneProductInfoLookupResponse), request.ToString()))
            {
                btnChange.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the exchange step through SyncOperation.DoOperation with so_checkesnstate, the same
        /// event an outstanding inventory lookup resets.
        /// </summary>
        public void btnChange_Click(object sender, System.EventArgs e)
        {
            System.Threading.ThreadStart operation = new System.Threading.ThreadStart(invoke_btnChange_Click);
            SyncOperation.DoOperation(so_checkesnstate, operation);
        }

        /// <summary>
        /// Records a customer-owned phone for the given line and passes no response handler. It
        /// sends fixed serial text, product 0, an empty model, today's local date at midnight, the
        /// default store and the current user.
        /// </summary>
        public static void RecordPhoneChangeAsCustomer(long atvLineNumber)
        {
            RequestMessage request = new RequestMessage("sp_execute", "spCellPhoneExchange");
            request.addParameter("linenumber", atvLineNumber);
            request.addParameter("esn", "Customer ESN");
            request.addParameter("esn_prod_id", 0L);
            request.addParameter("phoneModel", string.Empty);
            request.addParameter("IsCustomerPhone", "Y");
            request.addParameter("ChangeDate", DateTime.Now.ToString("yyyy-MM-dd") + "T00:00:00");
            request.addParameter("Notes", string.Empty);
            request.addParameter("StoreID", (long)ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
            request.addParameter("User", ApplicationClient.Instance.cltCommunicationManager.UserName);
            request.addParameter("RETURN_VALUE", "NEXT_ID");
            TransportFacade.CallSendToServer(request.ToString(), null);
        }

        /// <summary>
        /// Records an exchange from the form's fields with the chosen date and time. The server
        /// returns the new history ID, which onChangePhoneResponse adds to the grid.
        /// </summary>
        public void RecordPhoneChange()
        {
            RequestMessage request = new RequestMessage("sp_execute", "spCellPhoneExchange");
            request.addParameter("linenumber", lineNumber);
            request.addParameter("esn", txtESN.Text);
            request.addParameter("esn_prod_id", 0L);
            request.addParameter("phoneModel", txtPhoneModel.Text);
            request.addParameter("IsCustomerPhone", lblCustomerPhone.Visible ? "Y" : "N");
            request.addParameter("ChangeDate", ((DateTime)txtDate.Value).ToString("yyyy-MM-ddTHH:mm:ss"));
            request.addParameter("Notes", txtNote.Text);
            request.addParameter("StoreID", (long)applicationClient.MyPermissionManager.DEFAULT_STORE);
            request.addParameter("User", applicationClient.cltCommunicationManager.UserName);
            request.addParameter("RETURN_VALUE", "NEXT_ID");
            if (SendRequest(new onResponseFunctionPointer(onChangePhoneResponse), request.ToString()))
            {
                btnChange.Enabled = false;
            }
        }

        public string GetCellPhoneSpecialInstructionsString()
        {
            return "CellPhoneExchange^" + lineNumber.ToString() + "^" + txtESN.Text + "^" + iNewESNProductID.ToString() + "^" + txtPhoneModel.Text + "^" + (lblCustomerPhone.Visible ? "Y" : "N") + "^" + DateTime.UtcNow.ToString("yyyy-MM-dd") + "T00:00:00^" + txtNote.Text + "^" + applicationClient.MyPermissionManager.DEFAULT_STORE.ToString() + "^" + applicationClient.cltCommunicationManager.UserName;
        }

        /// <summary>
        /// Handles the inventory lookup for the exchange. It re-enables the button, replaces the
        /// lookup table with the result and pins one inventory row for each stock-side phone. When
        /// a serial matches several rows a selector is shown and its callback carries the flow on,
        /// so this method returns early.
        /// </summary>
        public void onPhoneProductInfoLookupResponse(string response)
        {
            btnChange.Enabled = true;
            CheckButtonStatus();
            if (TryResponse(response))
            {
                try
                {
                    // Clearing first makes sure only this response's rows are matched.
                    dataset.vw_SerialItemInventoryLookup.Clear();
                    ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                    using (DataSet dsResult = new DataSet())
                    {
                        dsResult.ReadXml(new System.IO.StringReader(responseMessage.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, dsResult);
                    }
                    string sOldSerial = "";
                    string sOldProductID = "";
                    if (dgESN.Rows.Count > 0)
                    {
                        sOldSerial = dgESN.Rows[0].Cells["ESN_IMEI"].Value.ToString();
                        sOldProductID = dgESN.Rows[0].Cells["ProductID"].Value.ToString();
                    }
                    // The old phone is matched by the serial and product ID of the newest history
                    // row; the new phone by the typed serial and the product ID found for it.
                    DataView dvOldPhone = new DataView(dataset.vw_SerialItemInventoryLookup);
                    // Single quotes in the values are doubled so each stays one literal in the
                    // filter expression.
                    dvOldPhone.RowFilter = "Serial1='" + sOldSerial.Replace("'", "''") + "' AND ProductID='" + sOldProductID.Replace("'", "''") + "'";
                    DataView dvNewPhone = new DataView(dataset.vw_SerialItemInventoryLookup);
                    dvNewPhone.RowFilter = "Serial1='" + txtESN.Text.Replace("'", "''") + "' AND ProductID='" + iNewESNProductID.ToString() + "'";
                    if (!bOldPhoneCustomer)
                    {
                        // With no match the old record keeps whatever it held before;
                        // OnCompleteChangeESN then decides from its own serial-only view.
                        if (dvOldPhone.Count == 1)
                        {
                            // Cloned so the choice survives the Clear at the start of the next
                            // lookup.
                            oOldPhoneProductRecord = (WirelessDataSet.vw_SerialItemInventoryLookupRow)WirelessClient.CommonLibrary.HelperFunctions.CloneRow(dvOldPhone[0].Row);
                        }
                        else if (dvOldPhone.Count > 1)
                        {
                            WirelessClient.Manage.Products.SerialProductSelector oldSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, dvOldPhone);
                            oldSelector.OnSelectSerialProductEvent += new OnSelectSerialProductDelegate(OnOldESNSelectProductResponse);
                            oldSelector.Show();
                            return;
                        }
                    }
                    if (!bNewPhoneCustomer)
                    {
                        if (dvNewPhone.Count == 1)
                        {
                            oNewPhoneProductRecord = (WirelessDataSet.vw_SerialItemInventoryLookupRow)WirelessClient.CommonLibrary.HelperFunctions.CloneRow(dvNewPhone[0].Row);
                        }
                        else if (dvNewPhone.Count > 1)
                        {
                            // With several matches, the earlier pick is reused only when it has
                            // the same serial; otherwise, or with no earlier pick, the user
                            // chooses.
                            if (oNewPhoneProductRecord == null)
                            {
                                WirelessClient.Manage.Products.SerialProductSelector newSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, dvNewPhone);
                                newSelector.OnSelectSerialProductEvent += new OnSelectSerialProductDelegate(OnNewESNSelectProductResponse);
                                newSelector.Show();
                                return;
                            }
                            if (oNewPhoneProductRecord["Serial1"].ToString() != txtESN.Text)
                            {
                                WirelessClient.Manage.Products.SerialProductSelector newSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, dvNewPhone);
                                newSelector.OnSelectSerialProductEvent += new OnSelectSerialProductDelegate(OnNewESNSelectProductResponse);
                                newSelector.Show();
                                return;
                            }
                        }
                    }
                    OnCompleteChangeESN();
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Stores the user's choice for the old phone, then resolves the new phone as the lookup
        /// response does, but matching by serial alone.
        /// </summary>
        private void OnOldESNSelectProductResponse(DataRow drSerialProduct)
        {
            try
            {
                oOldPhoneProductRecord = (WirelessDataSet.vw_SerialItemInventoryLookupRow)WirelessClient.CommonLibrary.HelperFunctions.CloneRow(drSerialProduct);
                DataView dvNewPhone = new DataView(dataset.vw_SerialItemInventoryLookup);
                dvNewPhone.RowFilter = "Serial1='" + txtESN.Text.Replace("'", "''") + "'";
                if (!bNewPhoneCustomer)
                {
                    if (dvNewPhone.Count == 1)
                    {
                        oNewPhoneProductRecord = (WirelessDataSet.vw_SerialItemInventoryLookupRow)WirelessClient.CommonLibrary.HelperFunctions.CloneRow(dvNewPhone[0].Row);
                    }
                    else if (dvNewPhone.Count > 1)
                    {
                        if (oNewPhoneProductRecord == null)
                        {
                            WirelessClient.Manage.Products.SerialProductSelector newSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, dvNewPhone);
                            newSelector.OnSelectSerialProductEvent += new OnSelectSerialProductDelegate(OnNewESNSelectProductResponse);
                            newSelector.Show();
                            return;
                        }
                        if (oNewPhoneProductRecord["Serial1"].ToString() != txtESN.Text)
                        {
                            WirelessClient.Manage.Products.SerialProductSelector newSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, dvNewPhone);
                            newSelector.OnSelectSerialProductEvent += new OnSelectSerialProductDelegate(OnNewESNSelectProductResponse);
                            newSelector.Show();
                            return;
                        }
                    }
                }
                OnCompleteChangeESN();
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Stores the user's choice for the new phone and carries on with the exchange.
        /// </summary>
        private void OnNewESNSelectProductResponse(DataRow drSerialProduct)
        {
            oNewPhoneProductRecord = (WirelessDataSet.vw_SerialItemInventoryLookupRow)WirelessClient.CommonLibrary.HelperFunctions.CloneRow(drSerialProduct);
            OnCompleteChangeESN();
        }

        /// <summary>
        /// True only when a SIM return was requested, the activation has a SIM and that SIM is not
        /// customer-owned.
        /// </summary>
        private bool IsReturnSIM
        {
            get
            {
                return _returnSIM && activationScreen.SIMID != -1 && !activationScreen.IsSIMCustomer;
            }
        }

        /// <summary>
        /// Adds the activation's old SIM to the document as a returned item at the price of its
        /// last exchange. When the SIM is not linked to a phone the user confirms first; when it is
        /// linked, the return goes ahead without asking. The request flag is cleared at the end
        /// whatever the outcome.
        /// </summary>
        private void ReturnOldSIM(ICashRegister _documentCashRegister, CashRegisterModeType mode)
        {
            if (IsReturnSIM)
            {
                DialogResult answer = DialogResult.Yes;
                if (!IsESNLinked)
                {
                    answer = MessageBox.Show(this, ResManager.GetString(ResourceMessage.ReturnSimQuestion, new object[] { activationScreen.SIMSerial }), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (answer == DialogResult.Yes)
                {
                    _documentCashRegister.Mode = mode;
                    _returnSIM = false;
                    // Price, tax and cost come from the line's last SIM exchange; an invalid
                    // result adds nothing.
                    SoldProductInfo soldInfo = TransportFacade.GetProductManager().ServiceOperation<SoldProductInfo>(manager => manager.GetSIMLastExchangeInfo((int)lineNumber), null);
                    if (soldInfo.Valid)
                    {
                        MelreVex.Wireless.Service.ServiceMessage message = new MelreVex.Wireless.Service.ServiceMessage();
                        // Loads the SIM product by ID in the default store for its description;
                        // when no product comes back, no line is added.
                        message.AddQuery("SIM", new Ps_ProductsItem(soldInfo.ProductID, applicationClient.MyPermissionManager.DEFAULT_STORE));
                        BusinessBase.FLCollection products = TransportFacade.GetItems(message, null).GetValue("SIM") as BusinessBase.FLCollection;
                        if (products != null && products.Count > 0)
                        {
                            Ps_ProductsItem simProduct = (Ps_ProductsItem)products[0];
                            MelreVex.Wireless.Client.Sales.CashRegisterForm cashRegisterForm = _documentCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm;
                            try
                            {
                                int originalSaleReceiptItemsID = OriginalSaleReceiptItemsID;
                                // Linked-item handling is turned off while the SIM line is added
                                // and always restored in finally. Errors from AddReturn are
                                // logged and shown, and the SIM line is then missing.
                                cashRegisterForm.IsIgnoreLinkedInSetSaleItem = true;
                                this._documentCashRegister.AddReturn((int)lineNumber, simProduct.ID, simProduct.ShortDescription, activationScreen.SIMSerial, -1, soldInfo.UnitPrice, soldInfo.Discount, soldInfo.Tax, soldInfo.TaxValue, soldInfo.TaxMethod, soldInfo.ProductCost, soldInfo.IsSalesTaxOption, InventoryType.Serialized, WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value, decimal.Zero, string.Empty, -1, originalSaleReceiptItemsID, false);
                            }
                            catch (Exception ex)
                            {
                                ApplicationClient.WriteExceptionToLog(ex);
                                MessageBox.Show(this, ex.Message, ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            finally
                            {
                                cashRegisterForm.IsIgnoreLinkedInSetSaleItem = false;
                            }
                        }
                    }
                }
            }
            _returnSIM = false;
        }

        /// <summary>
        /// Fills a cash-register document for the exchange. It finds or creates the register, then
        /// handles three cases by who owns each phone: a customer phone swapped for stock, a stock
        /// phone swapped for a customer one, and stock for stock. Each case opens the document in
        /// sale, return or exchange mode and adds the return and activation lines. The document is
        /// then shown with the billing address and the save handlers.
        /// </summary>
        private void OnCompleteChangeESN()
        {
            try
            {
                // A register handed in by the parent is used only when none is held yet.
                if (_documentCashRegister == null && ParentCashRegister != null)
                {
                    _documentCashRegister = ParentCashRegister;
                }
                string sOldSerial = "";
                if (dgESN.Rows.Count > 0)
                {
                    sOldSerial = dgESN.Rows[0].Cells["ESN_IMEI"].Value.ToString();
                }
                // Unlike the lookup response, these views match by serial alone. They decide
                // whether each phone was found in inventory at all.
                DataView dvOldPhone = new DataView(dataset.vw_SerialItemInventoryLookup);
                dvOldPhone.RowFilter = "Serial1='" + sOldSerial.Replace("'", "''") + "'";
                DataView dvNewPhone = new DataView(dataset.vw_SerialItemInventoryLookup);
                dvNewPhone.RowFilter = "Serial1='" + txtESN.Text.Replace("'", "''") + "'";
                // A held register that has been closed is dropped, and a new one is requested.
                if (_documentCashRegister != null && (_documentCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm).IsClosed)
                {
                    _documentCashRegister = null;
                }
                if (_documentCashRegister == null)
                {
                    using (MelreVex.Wireless.Client.Sales.CashRegisterProcessComponent processComponent = new MelreVex.Wireless.Client.Sales.CashRegisterProcessComponent())
                    {
                        // When no register can be had, the exchange ends here with nothing
                        // changed.
                        _documentCashRegister = processComponent.CallCashRegister(false);
                        if (_documentCashRegister == null)
                        {
                            return;
                        }
                    }
                }
                if (!(_documentCashRegister as Form).IsHandleCreated)
                {
                    MelreVex.Wireless.Client.Sales.CashRegisterForm cashRegisterForm = _documentCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm;
                    cashRegisterForm.MakePOSInitialPage();
                    cashRegisterForm.Show();
                }
                // Updates are batched until EndUpdate in finally, which runs on every path after
                // this point, early returns included.
                _documentCashRegister.BeginUpdate();

                // Customer phone out, stock phone in: only the SIM can come back, and the new
                // phone is sold at its regular prices.
                if (bOldPhoneCustomer && !bNewPhoneCustomer && dvNewPhone.Count > 0)
                {
                    if (IsReturnSIM)
                    {
                        ReturnOldSIM(_documentCashRegister, CashRegisterModeType.Exchange);
                    }
                    else
                    {
                        _documentCashRegister.Open(CashRegisterModeType.Sale);
                    }
                    _documentCashRegister.AddProductActivation(oNewPhoneProductRecord["ProductID"], (int)lineNumber, oNewPhoneProductRecord["ShortDescription"].ToString(), 1, oNewPhoneProductRecord["SalePrice"], WirelessClient.Manage.Inventory.INVENTORY_TYPE.SERIALIZED, WirelessClient.Manage.Products.ProductSystemCategories.Cellphone_Value, oNewPhoneProductRecord["TaxCode"], oNewPhoneProductRecord["Serial1"], GetCellPhoneSpecialInstructionsString(), oNewPhoneProductRecord["MinSalePrice"], oNewPhoneProductRecord.ProductCost, activationScreen.GetActivationSpecialInstructionsString());
                }

                // Stock phone out, customer phone in: the old phone may come back as a return.
                if (!bOldPhoneCustomer && bNewPhoneCustomer)
                {
                    if (dvOldPhone.Count > 0)
                    {
                        // Yes opens a return priced from the sale values in the history row. No
                        // just records the swap, and also records the SIM as customer-owned when
                        // its return was requested. Both paths that return here skip the document
                        // display below.
                        if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.ReturnOldPhoneQuestion, new object[] { dgESN.Rows[0].Cells["ESN_IMEI"].Value.ToString() }), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            _documentCashRegister.Open(CashRegisterModeType.Return);
                            UltraGridRow historyRow = dgESN.Rows[0];
                            string sSerial = oOldPhoneProductRecord["Serial1"].ToString();
                            int iProductID = (int)oOldPhoneProductRecord["ProductID"];
                            string sDescription = oOldPhoneProductRecord["ShortDescription"].ToString();
                            decimal unitPrice = (decimal)historyRow.Cells["UnitPrice"].Value;
                            decimal discount = (decimal)historyRow.Cells["Discount"].Value;
                            decimal tax = (decimal)historyRow.Cells["Tax"].Value;
                            decimal taxValue = (decimal)historyRow.Cells["TaxValue"].Value;
                            int taxMethod = (int)historyRow.Cells["TaxMethod"].Value;
                            decimal productCost = (decimal)historyRow.Cells["ProductCost"].Value;
                            bool isSalesTaxOption = (bool)historyRow.Cells["IsSalesTaxOption"].Value;
                            decimal minSalePrice = (decimal)oOldPhoneProductRecord["MinSalePrice"];
                            bool isFinancing = !string.IsNullOrEmpty(oOldPhoneProductRecord["IsFinancing"].ToString()) && (bool)oOldPhoneProductRecord["IsFinancing"];
                            bool isCompensated = historyRow.Cells["IsCompensated"].Value.GetType() != typeof(DBNull) && (bool)historyRow.Cells["IsCompensated"].Value;
                            decimal financedAmount = historyRow.Cells["FinancedAmount"].Value is DBNull ? decimal.Zero : (decimal)historyRow.Cells["FinancedAmount"].Value;
                            bool isProfitProduct = (bool)historyRow.Cells["IsProfitProduct"].Value;
                            int originalSaleReceiptItemsID = OriginalSaleReceiptItemsID;
                            _documentCashRegister.AddReturn((int)lineNumber, iProductID, sDescription, sSerial, 1, unitPrice, discount, tax, taxValue, taxMethod, productCost, isSalesTaxOption, InventoryType.Serialized, WirelessClient.Manage.Products.ProductSystemCategories.Cellphone_Value, minSalePrice, GetCellPhoneSpecialInstructionsString(), (int)lineNumber, originalSaleReceiptItemsID, isFinancing, false, isCompensated, financedAmount, isProfitProduct);
                        }
                        else
                        {
                            RecordPhoneChange();
                            if (_returnSIM)
                            {
                                ActivationSimCardChangeScreen.RecordSimCardChangeAsCustomer(lineNumber);
                            }
                            return;
                        }
                    }
                    else
                    {
                        // The old phone is not in inventory: No cancels, and Yes opens the
                        // document and then records the swap directly.
                        if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.OldPhoneNotInInventoryQuestion, new object[] { dgESN.Rows[0].Cells["ESN_IMEI"].Value.ToString() }), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                        _documentCashRegister.Open(CashRegisterModeType.Sale);
                        RecordPhoneChange();
                        return;
                    }
                }

                // Every path that goes on past this point sets the activation's customer on the
                // document.
                _documentCashRegister.SetCustomer(activationScreen.Customer, true);

                // Stock for stock. When both phones are found, the user may return the old one in
                // an exchange while the new one is sold. When only the new one is found, the user
                // is asked whether to go on. Otherwise a sale document opens with no lines.
                if (!bOldPhoneCustomer && !bNewPhoneCustomer)
                {
                    if (dvOldPhone.Count > 0 && dvNewPhone.Count > 0)
                    {
                        int iActivationLineNumber = (int)lineNumber;
                        DialogResult answer = MessageBox.Show(this, ResManager.GetString(ResourceMessage.ReturnOldPhoneQuestion, new object[] { dgESN.Rows[0].Cells["ESN_IMEI"].Value.ToString() }), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        bool bOldPhoneReturned = false;
                        if (answer == DialogResult.Yes)
                        {
                            _documentCashRegister.Open(CashRegisterModeType.Exchange);
                            UltraGridRow historyRow = dgESN.Rows[0];
                            string sSerial = oOldPhoneProductRecord["Serial1"].ToString();
                            int iProductID = (int)oOldPhoneProductRecord["ProductID"];
                            string sDescription = oOldPhoneProductRecord["ShortDescription"].ToString();
                            decimal unitPrice = (decimal)historyRow.Cells["UnitPrice"].Value;
                            decimal discount = (decimal)historyRow.Cells["Discount"].Value;
                            decimal tax = (decimal)historyRow.Cells["Tax"].Value;
                            decimal taxValue = (decimal)historyRow.Cells["TaxValue"].Value;
                            int taxMethod = (int)historyRow.Cells["TaxMethod"].Value;
                            decimal productCost = (decimal)historyRow.Cells["ProductCost"].Value;
                            bool isSalesTaxOption = (bool)historyRow.Cells["IsSalesTaxOption"].Value;
                            decimal minSalePrice = (decimal)oOldPhoneProductRecord["MinSalePrice"];
                            bool isFinancing = !string.IsNullOrEmpty(oOldPhoneProductRecord["IsFinancing"].ToString()) && (bool)oOldPhoneProductRecord["IsFinancing"];
                            // Here, as in the return-only branch above, the optional columns
                            // tolerate DBNull.
                            bool isNotTax = (bool)historyRow.Cells["IsNotTax"].Value;
                            bool isCompensated = historyRow.Cells["IsCompensated"].Value.GetType() != typeof(DBNull) && (bool)historyRow.Cells["IsCompensated"].Value;
                            decimal financedAmount = historyRow.Cells["FinancedAmount"].Value is DBNull ? decimal.Zero : (decimal)historyRow.Cells["FinancedAmount"].Value;
                            bool isProfitProduct = (bool)historyRow.Cells["IsProfitProduct"].Value;
                            MelreVex.Wireless.Client.Sales.CashRegisterForm cashRegisterForm = _documentCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm;
                            try
                            {
                                int originalSaleReceiptItemsID = OriginalSaleReceiptItemsID;
                                // Linked-item handling and the store used for product descriptions
                                // are overridden for this return line and restored in finally.
                                cashRegisterForm.IsIgnoreLinkedInSetSaleItem = true;
                                cashRegisterForm.StoreForProductDescription = (int)activationScreen.cbxUserStores.SelectedValue;
                                // A discount on the original sale sends -99999 as the minimum
                                // price instead of the old record's value. With a discount of 5.00
                                // the value is -99999; with 0 it is the old MinSalePrice.
                                _documentCashRegister.AddReturn(iActivationLineNumber, iProductID, sDescription, sSerial, -1, unitPrice, discount, tax, taxValue, taxMethod, productCost, isSalesTaxOption, InventoryType.Serialized, WirelessClient.Manage.Products.ProductSystemCategories.Cellphone_Value, discount > decimal.Zero ? new decimal(-99999) : minSalePrice, string.Empty, (int)lineNumber, originalSaleReceiptItemsID, isFinancing, isNotTax, isCompensated, financedAmount, isProfitProduct);
                            }
                            finally
                            {
                                cashRegisterForm.IsIgnoreLinkedInSetSaleItem = false;
                                cashRegisterForm.StoreForProductDescription = -1;
                            }
                            bOldPhoneReturned = true;
                            // After the phone return, the SIM is returned only when the new phone
                            // brings its own linked SIM and the old SIM is not linked to a phone.
                            _returnSIM = !IsESNLinked && !(_newLinkedSIMID == -1);
                            ReturnOldSIM(_documentCashRegister, CashRegisterModeType.Exchange);
                        }
                        else
                        {
                            // Same SIM rule as above, applied when the old phone is kept.
                            _returnSIM = _newLinkedSIMID != -1 && !IsESNLinked;
                            if (IsReturnSIM)
                            {
                                ReturnOldSIM(_documentCashRegister, CashRegisterModeType.Exchange);
                            }
                            else
                            {
                                _documentCashRegister.Open(CashRegisterModeType.Sale);
                            }
                        }
                        _documentCashRegister.IsEsnExchange = true;
                        // With the old phone returned, the new phone is priced at its store sale
                        // and minimum prices; otherwise at the regular ones.
                        _documentCashRegister.AddProductActivation(oNewPhoneProductRecord["ProductID"], iActivationLineNumber, oNewPhoneProductRecord["ShortDescription"].ToString(), 1, bOldPhoneReturned ? oNewPhoneProductRecord["StoreSalePrice"] : oNewPhoneProductRecord["SalePrice"], WirelessClient.Manage.Inventory.INVENTORY_TYPE.SERIALIZED, WirelessClient.Manage.Products.ProductSystemCategories.Cellphone_Value, oNewPhoneProductRecord["TaxCode"], oNewPhoneProductRecord["Serial1"], GetCellPhoneSpecialInstructionsString(), bOldPhoneReturned ? oNewPhoneProductRecord["StoreMinSalePrice"] : oNewPhoneProductRecord["MinSalePrice"], oNewPhoneProductRecord.ProductCost, activationScreen.GetActivationSpecialInstructionsString());
                    }
                    else if (dvNewPhone.Count == 0 || MessageBox.Show(this, ResManager.GetString(ResourceMessage.OldPhoneNotInInventoryQuestion, new object[] { dgESN.Rows[0].Cells["ESN_IMEI"].Value.ToString() }), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Reached when the new phone is not in inventory, or when the old one is
                        // not and the user answers No. The document opens as a sale without lines.
                        _documentCashRegister.Open(CashRegisterModeType.Sale);
                    }
                    else
                    {
                        // The new phone is in inventory but the old one is not: only the new phone
                        // is sold, possibly with the SIM returned.
                        if (IsReturnSIM)
                        {
                            ReturnOldSIM(_documentCashRegister, CashRegisterModeType.Exchange);
                        }
                        else
                        {
                            _documentCashRegister.Open(CashRegisterModeType.Sale);
                        }
                        // Takes the chosen new-phone record.
                        WirelessDataSet.vw_SerialItemInventoryLookupRow newPhoneRecord = oNewPhoneProductRecord;
                        _documentCashRegister.IsEsnExchange = true;
                        _documentCashRegister.AddProductActivation(newPhoneRecord["ProductID"], (int)lineNumber, newPhoneRecord["ShortDescription"].ToString(), 1, newPhoneRecord["SalePrice"], WirelessClient.Manage.Inventory.INVENTORY_TYPE.SERIALIZED, WirelessClient.Manage.Products.ProductSystemCategories.Cellphone_Value, newPhoneRecord["TaxCode"], newPhoneRecord["Serial1"], GetCellPhoneSpecialInstructionsString(), newPhoneRecord["MinSalePrice"], newPhoneRecord.ProductCost, activationScreen.GetActivationSpecialInstructionsString());
                    }
                }

                // Ship-to is filled from the billing address as well.
                _documentCashRegister.BillTo.SetData(activationScreen.BillingAddressStreetOne, activationScreen.BillingAddressStreetTwo, activationScreen.BillingAddressCity, activationScreen.BillingAddressZip, activationScreen.BillingAddressState, string.Empty);
                _documentCashRegister.ShipTo.SetData(activationScreen.BillingAddressStreetOne, activationScreen.BillingAddressStreetTwo, activationScreen.BillingAddressCity, activationScreen.BillingAddressZip, activationScreen.BillingAddressState, string.Empty);
                // These handlers are removed again in DocumentFinishWork, so a reused register
                // does not call them twice on the next exchange.
                _documentCashRegister.DocumentFinishWork += new EventHandler(_documentCashRegister_DocumentFinishWork);
                _documentCashRegister.DocumentSaved += new EventHandler(_documentCashRegister_DocumentSaved);
                _documentCashRegister.AutoClosingAfterSaved = true;
                _documentCashRegister.ShowDocument();
            }
            finally
            {
                if (_documentCashRegister != null)
                {
                    _documentCashRegister.EndUpdate();
                }
            }
        }

        /// <summary>
        /// On a successful sale, reloads the history, closes the document, scrolls to the top and
        /// raises the completion event with ID 0.
        /// </summary>
        private void OnCompleteSaleEventHandler(object sender, CompleteSaleEventArgs e)
        {
            if (e.Status)
            {
                LoadESN_History();
                if (_documentCashRegister != null)
                {
                    _documentCashRegister.CloseDocument();
                }
                ScrollUp();
                RaiseOnESNExchangeCompleletedEvent(lineNumber, 0, txtESN.Text, txtPhoneModel.Text, txtDate.Value, txtNote.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
            }
        }

        /// <summary>
        /// Activates the first cell of the first row; any exception is ignored.
        /// </summary>
        public void ScrollUp()
        {
            try
            {
                dgESN.Rows[0].Cells[0].Activate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a sale receipt item row from an inventory row without adding it to its table:
        /// product type PRD, product ID (0 when null), description, serial and sale price.
        /// </summary>
        public DataRow ConvertRecordFromSerialToSales(DataRow oSerialItemRecord)
        {
            DataRow salesRecord = dataset.sl_SaleReceiptItems.NewRow();
            salesRecord["ProductType"] = "PRD";
            if (oSerialItemRecord["ProductID"].GetType() != typeof(DBNull))
            {
                salesRecord["ProductID"] = oSerialItemRecord["ProductID"];
            }
            else
            {
                salesRecord["ProductID"] = 0;
            }
            salesRecord["Description"] = oSerialItemRecord["ShortDescription"];
            salesRecord["Serial"] = oSerialItemRecord["Serial1"];
            salesRecord["UnitPrice"] = oSerialItemRecord["SalePrice"];
            return salesRecord;
        }

        /// <summary>
        /// Handles the answer to an exchange recorded directly. The response data is the new
        /// history ID. A matching row is added locally instead of reloading, the bold highlight
        /// moves to it, the completion event carries that ID, and the form closes. Errors are
        /// logged and leave the form open.
        /// </summary>
        public void onChangePhoneResponse(string response)
        {
            btnChange.Enabled = true;
            CheckButtonStatus();
            if (TryResponse(response))
            {
                try
                {
                    int iNewID = Convert.ToInt32(ResponseMessage.RestoreObject(response).Data);
                    DataRow drESN = dataset.esnHistory.NewRow();
                    drESN["ID"] = iNewID;
                    drESN["lineNumber"] = lineNumber;
                    drESN["esn_imei"] = txtESN.Text;
                    drESN["ProductID"] = iNewESNProductID;
                    drESN["phoneModel"] = txtPhoneModel.Text;
                    drESN["ChangeDate"] = txtDate.Value.ToString();
                    drESN["Notes"] = txtNote.Text;
                    drESN["StoreID"] = applicationClient.MyPermissionManager.DEFAULT_STORE;
                    drESN["CreatedUser"] = applicationClient.cltCommunicationManager.UserName;
                    drESN["CustomerPhone"] = lblCustomerPhone.Visible ? "Y" : "N";
                    dataset.esnHistory.Rows.Add(drESN);
                    sbrESN.Text = GetLocalizedString("RecordsWord") + ": " + dvESN.Count.ToString();
                    HighlightCurrentESNRecord();
                    RaiseOnESNExchangeCompleletedEvent(lineNumber, iNewID, txtESN.Text, txtPhoneModel.Text, txtDate.Value, txtNote.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
                    MessageBox.Show(ResManager.GetString(ResourceMessage.PhoneChangeRecorded), ResManager.GetString(ResourceMessage.MessageCaption));
                    this.Close();
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Deletes the selected history row after three checks: a row must be selected, the current
        /// phone's record cannot be deleted, and the user must confirm. The row leaves the grid
        /// only in onDeleteResponse.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (dgESN.Selected.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.NoRecordSelected), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Convert.ToInt32(dgESN.Selected.Rows[0].Cells["ID"].Value) == GetCurrentESNID())
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.CannotDeleteCurrentPhone), ResManager.GetString(ResourceMessage.MessageCaption));
                return;
            }
            if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.ConfirmDeleteRecord), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The delete procedure takes a case name and the record ID as text.
            RequestMessage request = new RequestMessage("sp_execute", "spActivationAdditionalInfoDelete");
            request.addParameter("vCase", "ESN");
            request.addParameter("vKey", Convert.ToString(dgESN.Selected.Rows[0].Cells["ID"].Value));
            if (SendRequest(new onResponseFunctionPointer(onDeleteResponse), request.ToString()))
            {
                // The delete button stays disabled until the response arrives.
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// On success, moves the selection to a neighbour before deleting the row: the row above,
        /// or the second row when the first one is deleted. With three rows, deleting index 0
        /// selects index 1, and deleting index 2 also selects index 1. The deleted row is captured
        /// first because selecting the neighbour replaces the single selection. The button is
        /// re-enabled whatever the response.
        /// </summary>
        public void onDeleteResponse(string response)
        {
            if (TryResponse(response))
            {
                UltraGridRow deletedRow = dgESN.Selected.Rows[0];
                UltraGridRow nextRow = null;
                if (dgESN.Rows.Count > 1)
                {
                    if (deletedRow.Index - 1 < 0)
                    {
                        nextRow = dgESN.Rows[1];
                    }
                    else
                    {
                        nextRow = dgESN.Rows[deletedRow.Index - 1];
                    }
                    nextRow.Selected = true;
                    nextRow.Activate();
                }
                deletedRow.Delete();
                HighlightCurrentESNRecord();
            }
            btnDelete.Enabled = true;
        }

        /// <summary>
        /// Saves date and note changes to the selected history row, and the serial too for rows not
        /// marked "N". A stock phone's serial cannot be changed, and marking a stock row as a
        /// customer phone does not allow a serial change either.
        /// </summary>
        private void invoke_btnModify_Click()
        {
            if (dgESN.Selected.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.NoRecordSelected), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (txtESN.Text.Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PhoneSerialRequired), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!lblCustomerPhone.Visible && dgESN.Selected.Rows[0].Cells["esn_imei"].Value.ToString() != txtESN.Text)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.CannotChangePhoneSerial), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (lblCustomerPhone.Visible && dgESN.Selected.Rows[0].Cells["CustomerPhone"].Value.ToString() == "N" && dgESN.Selected.Rows[0].Cells["esn_imei"].Value.ToString() != txtESN.Text)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.CannotChangePhoneSerial), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Same validation as in the exchange step.
            ProductDescription newPhoneDesc = null;
            if (0 < txtSIM.Text.Length)
            {
                newPhoneDesc = TransportFacade.GetProductDescriptionInStock(iNewESNProductID, txtESN.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
            }
            bool bHasErrors = false;
            if (custPhone != txtESN.Text.ToUpper() && esnValidator != null && !esnValidator.Validate())
            {
                bHasErrors = true;
            }
            if (newPhoneDesc != null && newPhoneDesc.LinkedSIMProductId != null && custSim != txtSIM.Text.ToUpper() && simValidator != null && !simValidator.Validate())
            {
                bHasErrors = true;
            }
            if (bHasErrors)
            {
                return;
            }

            // The serial is written only when the row's customer flag is not "N"; the modified
            // time is local.
            UpdateMessage update = new UpdateMessage("esnHistory");
            if (dgESN.Selected.Rows[0].Cells["CustomerPhone"].Value.ToString() != "N")
            {
                update.setParameter("esn_imei", txtESN.Text);
            }
            update.setParameter("changeDate", ((DateTime)txtDate.Value).ToString("yyyy-MM-ddTHH:mm:ss"));
            update.setParameter("notes", txtNote.Text);
            update.setParameter("ModifiedUser", applicationClient.cltCommunicationManager.UserName);
            update.setParameter("ModifiedTS", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
            update.Where = "ID = " + Convert.ToString(dgESN.Selected.Rows[0].Cells["ID"].Value);
            if (SendRequest(new onResponseFunctionPointer(onEditResponse), update.ToString()))
            {
                btnModify.Enabled = false;
                // Remembers which record was current before the edit, because changing a serial
                // can change which row is current.
                prevCurrentESNID = GetCurrentESNID();
            }
        }

        private void btnModify_Click(object sender, System.EventArgs e)
        {
            // Runs the modify step through SyncOperation.DoOperation with the same event as the
            // exchange step.
            System.Threading.ThreadStart operation = new System.Threading.ThreadStart(invoke_btnModify_Click);
            SyncOperation.DoOperation(so_checkesnstate, operation);
        }

        /// <summary>
        /// Re-enables the button and, on success, copies the entered values into the selected row.
        /// The updated event is raised only when that row was the current phone's record when the
        /// edit was sent. Grid errors are logged; the count, the highlight and the confirmation
        /// follow either way.
        /// </summary>
        public void onEditResponse(string response)
        {
            btnModify.Enabled = true;
            if (TryResponse(response))
            {
                try
                {
                    dgESN.Selected.Rows[0].Cells["esn_imei"].Value = txtESN.Text;
                    dgESN.Selected.Rows[0].Cells["phoneModel"].Value = txtPhoneModel.Text;
                    dgESN.Selected.Rows[0].Cells["ChangeDateAbsolute"].Value = (DateTime)txtDate.Value;
                    dgESN.Selected.Rows[0].Cells["Notes"].Value = txtNote.Text;
                    dgESN.Selected.Rows[0].Cells["StoreID"].Value = osfpmManager.GetManagedGroup("CBX").CurrentStoreID;
                    if (prevCurrentESNID == Convert.ToInt64(dgESN.Selected.Rows[0].Cells["ID"].Value))
                    {
                        int iID = Convert.ToInt32(dgESN.Selected.Rows[0].Cells["ID"].Value);
                        RaiseOnESNHistocialRecordUpdatedEvent(lineNumber, iID, txtESN.Text, txtPhoneModel.Text, txtDate.Value, txtNote.Text, osfpmManager.GetManagedGroup("CBX").CurrentStoreID);
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
                sbrESN.Text = GetLocalizedString("RecordsWord") + ": " + dvESN.Count.ToString();
                HighlightCurrentESNRecord();
                MessageBox.Show(ResManager.GetString(ResourceMessage.RecordUpdated), ResManager.GetString(ResourceMessage.MessageCaption));
            }
        }

        /// <summary>
        /// Hides ID, audit and price columns, sets captions and widths, and turns the store column
        /// into a list that shows each store's Nick for its ID. The store items are added to the
        /// first value list from the designer.
        /// </summary>
        private void dgESN_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["ID"].Hidden = true;
            e.Layout.Bands[0].Columns["lineNumber"].Hidden = true;
            e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
            e.Layout.Bands[0].Columns["rebateReceived"].Hidden = true;
            e.Layout.Bands[0].Columns["ModifiedUser"].Hidden = true;
            e.Layout.Bands[0].Columns["ModifiedTS"].Hidden = true;
            e.Layout.Bands[0].Columns["CreatedTS"].Hidden = true;
            e.Layout.Bands[0].Columns["changeDate"].Hidden = true;
            e.Layout.Bands[0].Columns["CreatedUser"].Header.Caption = "Created By User";
            e.Layout.Bands[0].Columns["esn_imei"].Header.Caption = "Phone Serial #";
            e.Layout.Bands[0].Columns["esn_imei"].Width = 120;
            e.Layout.Bands[0].Columns["eligibleforrebate"].Hidden = true;
            e.Layout.Bands[0].Columns["phoneModel"].Header.Caption = "Phone Model";
            e.Layout.Bands[0].Columns["ChangeDateAbsolute"].Header.Caption = "Change Date";
            e.Layout.Bands[0].Columns["ChangeDateAbsolute"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            e.Layout.Bands[0].Columns["storeID"].Header.Caption = "Store";
            e.Layout.Bands[0].Columns["storeID"].Width = 120;
            e.Layout.Bands[0].Columns["notes"].Width = 200;
            e.Layout.Bands[0].Columns["CustomerPhone"].Header.Caption = "Customer Phone";
            e.Layout.Bands[0].Columns["UnitPrice"].Hidden = true;
            e.Layout.Bands[0].Columns["Discount"].Hidden = true;
            e.Layout.Bands[0].Columns["Tax"].Hidden = true;
            e.Layout.Bands[0].Columns["TaxValue"].Hidden = true;
            e.Layout.Bands[0].Columns["TaxMethod"].Hidden = true;
            e.Layout.Bands[0].Columns["ProductCost"].Hidden = true;
            e.Layout.Bands[0].Columns["IsSalesTaxOption"].Hidden = true;
            e.Layout.Bands[0].Columns["IsNotTax"].Hidden = true;
            Infragistics.Win.ValueList storesList = dgESN.DisplayLayout.ValueLists[0];
            foreach (DataRow storeRow in ApplicationClient.dataset.stores.Rows)
            {
                Infragistics.Win.ValueListItem storeItem = new Infragistics.Win.ValueListItem();
                storeItem.DataValue = Convert.ToInt32(storeRow["ID"]);
                storeItem.DisplayText = Convert.ToString(storeRow["Nick"]);
                storesList.ValueListItems.Add(storeItem);
            }
            dgESN.DisplayLayout.ValueLists.Add(storesList);
            e.Layout.Bands[0].Columns["storeID"].ValueList = dgESN.DisplayLayout.ValueLists[0];
            // Set at band level, so header clicks select columns instead of sorting them.
            e.Layout.Bands[0].Override.HeaderClickAction = HeaderClickAction.Select;
        }

        /// <summary>
        /// setFields writes txtESN, whose TextChanged sets the edited flag. Clearing the flag
        /// afterwards keeps a serial loaded from history from starting an inventory lookup on
        /// Leave.
        /// </summary>
        private void dgESN_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            setFields();
            bESN_Edited = false;
        }

        private void dgESN_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's own prompt is turned off because btnDelete_Click has already asked.
            e.DisplayPromptMsg = false;
        }

        private void txtESN_Leave(object sender, System.EventArgs e)
        {
            // Runs the leave logic synchronously through Invoke.
            this.Invoke(new System.Threading.ThreadStart(invoke_txtESNLeave));
        }

        /// <summary>
        /// An edited non-empty serial starts the inventory lookup. An edited empty one clears the
        /// model, the customer flag and the new phone's linked SIM, and shows status icon 0.
        /// </summary>
        private void invoke_txtESNLeave()
        {
            if (txtESN.Text.Length > 0 && bESN_Edited)
            {
                checkESNIneventoryStatus();
            }
            if (txtESN.Text.Length == 0 && bESN_Edited)
            {
                txtPhoneModel.Text = "";
                lblCustomerPhone.Visible = false;
                lblInventoryStatusImage.ImageIndex = 0;
                _newLinkedSIMID = -1;
                _newLinkedSIMSerial = string.Empty;
                txtSIM.Text = string.Empty;
            }
        }

        /// <summary>
        /// Enter or Tab repeats the leave logic, but an empty serial here does not clear the linked
        /// SIM. A lookup clears the edited flag, so a following Leave sends no second lookup.
        /// </summary>
        private void txtESN_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (txtESN.Text.Length > 0 && bESN_Edited)
                {
                    checkESNIneventoryStatus();
                }
                if (txtESN.Text.Length == 0 && bESN_Edited)
                {
                    txtPhoneModel.Text = "";
                    lblCustomerPhone.Visible = false;
                    lblInventoryStatusImage.ImageIndex = 0;
                }
            }
        }

        /// <summary>
        /// Marks the serial as edited and keeps the validator's data in step with the text.
        /// </summary>
        private void txtESN_TextChanged(object sender, System.EventArgs e)
        {
            bESN_Edited = true;
            if (esnValidator != null)
            {
                esnValidator.Data = txtESN.Text;
            }
        }

        /// <summary>
        /// Asks for matching inventory items in the default store with the fixed status and
        /// category filters; quotes in the serial are doubled. The edited flag is cleared first, so
        /// Leave and Enter/Tab do not send duplicates.
        /// </summary>
        private void checkESNIneventoryStatus()
        {
            bESN_Edited = false;
            SelectMessage select = new SelectMessage("vw_SerialItemInventoryLookup");
            select.Where = " StoreID=" + applicationClient.MyPermissionManager.DEFAULT_STORE.ToString() + " AND Serial1='" + txtESN.Text.Replace("'", "''") + "' AND InventoryStatus='I' AND SystemCategory=1";
            if (SendRequest(new onResponseFunctionPointer(onCheckESNIneventoryStatus), select.ToString()))
            {
                // Reset while the lookup is outstanding; the response handler sets it again.
                so_checkesnstate.Reset();
            }
        }

        /// <summary>
        /// Handles the inventory check. No match asks whether the phone is customer-owned. One
        /// match fills the model, the product ID and the phone's linked SIM. Several matches open a
        /// selector whose callback does the same. The event is set in finally on every path, and
        /// permissions are checked again on every path except the selector path, where the callback
        /// does it.
        /// </summary>
        private void onCheckESNIneventoryStatus(string response)
        {
            try
            {
                so_checkesnstate.Reset();
                if (TryResponse(response))
                {
                    try
                    {
                        ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                        dataset.vw_SerialItemInventoryLookup.Clear();
                        lblCustomerPhone.Visible = false;
                        using (DataSet dsResult = new DataSet())
                        {
                            dsResult.ReadXml(new System.IO.StringReader(responseMessage.Data));
                            CDataSetUtils.MergeColumnDataTypeAware(dataset, dsResult);
                        }
                        if (dataset.vw_SerialItemInventoryLookup.Rows.Count == 0)
                        {
                            txtPhoneModel.Text = "";
                            lblInventoryStatusImage.ImageIndex = 0;
                            iNewESNProductID = 0;
                            // The event is held reset while the question is open and set once it
                            // is answered.
                            so_checkesnstate.Reset();
                            DialogResult answer = MessageBox.Show(this, ResManager.GetString(ResourceMessage.PhoneNotInInventoryQuestion), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            so_checkesnstate.Set();
                            if (answer == DialogResult.Yes)
                            {
                                // Yes treats the serial as a customer phone, with no SIM and the
                                // model left editable.
                                lblCustomerPhone.Visible = true;
                                txtSIM.Text = "";
                                txtDate.Focus();
                            }
                            else
                            {
                                // No clears the entry; this text change marks the serial as edited
                                // again.
                                txtESN.Text = "";
                                txtSIM.Text = "";
                                txtPhoneModel.Text = "";
                                lblInventoryStatusImage.ImageIndex = -1;
                            }
                        }
                        else if (dataset.vw_SerialItemInventoryLookup.Rows.Count == 1)
                        {
                            // One stock match: the store group goes back to the default store and
                            // status icon 1 is shown.
                            osfpmManager.GetManagedGroup("CBX").SetCurrentStoreID(applicationClient.MyPermissionManager.DEFAULT_STORE);
                            txtPhoneModel.Text = dataset.vw_SerialItemInventoryLookup.Rows[0]["ShortDescription"].ToString();
                            lblInventoryStatusImage.ImageIndex = 1;
                            iNewESNProductID = Convert.ToInt32(dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductID"]);
                            txtDate.Focus();
                            ProductDescription newPhoneDesc = TransportFacade.GetProductDescriptionInStock(iNewESNProductID, txtESN.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
                            // When the phone has a linked SIM, its ID and serial are kept for the
                            // exchange step and shown in the read-only txtSIM. Otherwise they are
                            // reset to none (-1).
                            if (newPhoneDesc != null && newPhoneDesc.LinkedSIMProductId != null)
                            {
                                _newLinkedSIMID = (int)newPhoneDesc.LinkedSIMProductId;
                                _newLinkedSIMSerial = newPhoneDesc.LinkedSIMSerial;
                                txtSIM.Text = newPhoneDesc.LinkedSIMSerial;
                                MessageBox.Show(ResManager.GetString(ResourceMessage.PhoneLinkedToSim), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                _newLinkedSIMID = -1;
                                _newLinkedSIMSerial = string.Empty;
                                txtSIM.Text = string.Empty;
                            }
                        }
                        else
                        {
                            // Several matches: the user chooses, and the finally block still sets
                            // the event.
                            WirelessClient.Manage.Products.SerialProductSelector selector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, new DataView(dataset.vw_SerialItemInventoryLookup));
                            selector.OnSelectSerialProductEvent += new OnSelectSerialProductDelegate(OnNewMultipleESNSelectWhileCheckingInventoryResponse);
                            selector.Show();
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                }
                osfpmManager.CheckManagedItemsPermissions();
                _sfpManager.CheckManagedItemsPermissions();
            }
            finally
            {
                so_checkesnstate.Set();
            }
        }

        /// <summary>
        /// Applies the choice from the inventory check. It becomes the new-phone record the
        /// exchange reuses while the serial still matches, and fills the model, product ID, icon
        /// and linked SIM as a single match would.
        /// </summary>
        private void OnNewMultipleESNSelectWhileCheckingInventoryResponse(DataRow drSerialProduct)
        {
            oNewPhoneProductRecord = (WirelessDataSet.vw_SerialItemInventoryLookupRow)WirelessClient.CommonLibrary.HelperFunctions.CloneRow(drSerialProduct);
            txtPhoneModel.Text = drSerialProduct["ShortDescription"].ToString();
            iNewESNProductID = Convert.ToInt32(drSerialProduct["ProductID"]);
            lblInventoryStatusImage.ImageIndex = 1;
            txtDate.Focus();
            ProductDescription newPhoneDesc = TransportFacade.GetProductDescriptionInStock(iNewESNProductID, txtESN.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
            if (newPhoneDesc != null && newPhoneDesc.LinkedSIMProductId != null)
            {
                _newLinkedSIMID = (int)newPhoneDesc.LinkedSIMProductId;
                _newLinkedSIMSerial = newPhoneDesc.LinkedSIMSerial;
                txtSIM.Text = newPhoneDesc.LinkedSIMSerial;
                MessageBox.Show(ResManager.GetString(ResourceMessage.PhoneLinkedToSim), ResManager.GetString(ResourceMessage.MessageCaption));
            }
            else
            {
                _newLinkedSIMID = -1;
                _newLinkedSIMSerial = string.Empty;
                txtSIM.Text = string.Empty;
            }
            osfpmManager.CheckManagedItemsPermissions();
            _sfpManager.CheckManagedItemsPermissions();
        }

        /// <summary>
        /// Opens the product catalogue in select mode, limited to cellphones; the chosen product
        /// goes to OnGetSelectedProduct. Errors are logged.
        /// </summary>
        private void btnESNPicker_Click(object sender, System.EventArgs e)
        {
            try
            {
                MelreVex.Manage.Product.ProductManager productManager = new MelreVex.Manage.Product.ProductManager(applicationClient);
                if (productManager.isAccessAllowed() == wscommon.Accessible.Allowed)
                {
                    productManager.SetSelectMode();
                    productManager.EnableSelect();
                    productManager.SetSystemCategory(WirelessClient.Manage.Products.ProductSystemCategories.Cellphone_Value, false);
                    productManager.OnSelectProductEventOld += new WirelessClient.Manage.Products.OnSelectProductRowDelegate(OnGetSelectedProduct);
                    productManager.Show();
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// For a serialized product, opens that product's inventory in the default store for a
        /// single serial choice. Any other product gets a message instead.
        /// </summary>
        private void OnGetSelectedProduct(DataRow p_DataRow)
        {
            try
            {
                if ((int)p_DataRow["InventoryType"] == (int)WirelessClient.Manage.Inventory.INVENTORY_TYPE.Serial)
                {
                    WirelessClient.Manage.Inventory.ProductInventoryViewer inventoryViewer = new WirelessClient.Manage.Inventory.ProductInventoryViewer(applicationClient, 2, applicationClient.MyPermissionManager.DEFAULT_STORE, (int)p_DataRow["ID"], (string)p_DataRow["ShortDescription"], -10);
                    if (inventoryViewer.isAccessAllowed() == wscommon.Accessible.Allowed)
                    {
                        inventoryViewer.SetSelectMode(WirelessClient.Manage.Inventory.SelectModeState.SingleSelect);
                        inventoryViewer.OnSelectSerialItemEvent += new OnSelectSerialItemDelegate(OnSelectSerialItem);
                        inventoryViewer.Show();
                    }
                }
                else
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ProductNotSerialized), ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Puts each chosen serial into the box and runs the inventory check for it; with several
        /// rows the box ends on the last serial.
        /// </summary>
        private void OnSelectSerialItem(DataRow[] v_DataRow)
        {
            foreach (DataRow serialRow in v_DataRow)
            {
                txtESN.Text = serialRow["Serial"].ToString();
                checkESNIneventoryStatus();
            }
        }

        /// <summary>
        /// The model field is editable only for customer phones; for stock phones focus moves on to
        /// the date.
        /// </summary>
        private void txtPhoneModel_Enter(object sender, System.EventArgs e)
        {
            txtPhoneModel.ReadOnly = !lblCustomerPhone.Visible;
            if (!lblCustomerPhone.Visible)
            {
                txtDate.Focus();
            }
        }

        /// <summary>
        /// Runs when the document's work ends: it releases the event and removes both handlers.
        /// Removing with new delegates works because delegates with the same target and method
        /// compare equal.
        /// </summary>
        private void _documentCashRegister_DocumentFinishWork(object sender, System.EventArgs e)
        {
            so_checkesnstate.Set();
            _documentCashRegister.DocumentFinishWork -= new EventHandler(_documentCashRegister_DocumentFinishWork);
            _documentCashRegister.DocumentSaved -= new EventHandler(_documentCashRegister_DocumentSaved);
        }

        /// <summary>
        /// A saved document completes the exchange: the event is raised with ID 0 and the form
        /// closes.
        /// </summary>
        private void _documentCashRegister_DocumentSaved(object sender, System.EventArgs e)
        {
            RaiseOnESNExchangeCompleletedEvent(lineNumber, 0, txtESN.Text, txtPhoneModel.Text, txtDate.Value, txtNote.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
            this.Close();
        }

        private void cbxUserStores_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

		#region Extract Validation Section

		#region Private Methods
		/// <summary>
		/// Shows the SIM validator's message only when the new phone has a linked SIM and txtSIM
		/// has text; otherwise the error is cleared. The local desc hides the cached field of the
		/// same name.
		/// </summary>
		public void sim_OnAfterValidation(MelreVex.DataValidation.Interfaces.IDataValidator validator)
		{   
			ProductDescription desc = TransportFacade.GetProductDescriptionInStock(iNewESNProductID, 
				txtESN.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);

			if( desc == null || string.Empty == txtSIM.Text )
			{
				simMaskValidating.SetError(txtSIM, string.Empty);
				return;
			}
			
			
			if ( desc != null && desc.LinkedSIMProductId == null )
			{
				simMaskValidating.SetError(txtSIM, string.Empty);
				return;
			}

			simMaskValidating.SetError(txtSIM, validator.ErrorMessage);
		}

		/// <summary>
		/// Shows the serial validator's message on txtESN.
		/// </summary>
		public void esn_OnAfterValidation(MelreVex.DataValidation.Interfaces.IDataValidator validator)
		{   
			esnMaskValidating.SetError(txtESN, validator.ErrorMessage);
		}
		#endregion

		#region Extract Events Validation
		/// <summary>
		/// txtSIM is read-only, so this handler follows text set by the lookups and resets and
		/// passes it on to the SIM validator.
		/// </summary>
		public void txtSIM_TextChanged(object sender, System.EventArgs e)
		{
			if (simValidator != null)
			{
				simValidator.Data = this.txtSIM.Text;
			}
		}
		#endregion

		#endregion
    }
}
