/*
 * Lets the user pick a store from a drop-down bound to a two-column table of store IDs and
 * nicknames, then enters that store. One constructor serves an in-session change and lists only
 * the permitted stores that are also active. The other fills the list from logon data and switches
 * the form into login mode, which hides Cancel and the control box. Pressing OK runs EnterToStore,
 * which updates the session, permissions, configuration and status bar, sets DialogResult to OK
 * and closes the form. When the master agent setting is on, it also requests the store's
 * departments and merges the reply. The Closing handler keeps the form open unless DialogResult is
 * OK or Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using wscommon;
using WirelessClient.CommonLibrary.Permissions;

namespace WirelessClient.Settings
{
    /// <summary>
    /// Summary description for SetDefaultStoreScreen.
    /// </summary>
    public class SetDefaultStoreScreen : WirelessBaseForm
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxUserStores;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the list from the permission manager's stores, keeping one only if the shared
        /// stores table has it as active, and preselects the current default store.
        /// </summary>
        public SetDefaultStoreScreen(ApplicationClient applicationClient)
        {
            // Written to the field, not the property, so OnIsLoginProcessChanged does not run; the
            // designer layout already is the non-login layout.
            _isLoginProcess = false;
            this.applicationClient = applicationClient;
            InitializeComponent();
            
            DataTable allAvailableUserStores = applicationClient.MyPermissionManager.AllUserAvailableStoresInDataTable();
            DataTable storePermissionDataTable = GetStorePermissionDataTable();

            // BeginLoadData and EndLoadData bracket the loop so notifications and constraints are
            // suspended while rows are loaded.
            storePermissionDataTable.BeginLoadData();
            DataView availableStoresDataView = new DataView(ApplicationClient.dataset.stores);
            string rowFilterExpression;
            foreach (DataRow availableUserStore in allAvailableUserStores.Rows)
            {
                // Narrows the shared stores view to this ID and the active flag; for example, with
                // user stores 3 and 7 where only store 3 has Active = 'Y', the list ends up
                // holding store 3 alone.
                rowFilterExpression = @"ID = " + availableUserStore["ID"].ToString() + " AND Active = 'Y'";
                availableStoresDataView.RowFilter = rowFilterExpression;
                if (availableStoresDataView.Count > 0)
                {
                    // The table has no primary key, so LoadDataRow appends a new row each time,
                    // marked unchanged because the second argument is true.
                    storePermissionDataTable.LoadDataRow(new object[] { availableUserStore["ID"], availableUserStore["NickName"] }, true);
                }
            }
            storePermissionDataTable.EndLoadData();

            cbxUserStores.DataSource = storePermissionDataTable;
            cbxUserStores.DisplayMember = "NickName";
            cbxUserStores.ValueMember = "ID";
            SetSelectedStore(this.applicationClient.MyPermissionManager.DEFAULT_STORE);
        }

        /// <summary>
        /// Builds the empty schema both constructors share: an int ID column, which btnClose_Click
        /// unboxes with a direct int cast, and a string NickName column.
        /// </summary>
        private DataTable GetStorePermissionDataTable()
        {
            DataTable StorePermissionDataTable =
                new DataTable("StorePermissions")
                {
                    Columns =
                        {
                            new DataColumn("ID", typeof (int)), 
                            new DataColumn("NickName")
                        }
                };
            return StorePermissionDataTable;
        }
        /// <summary>
        /// Copies each logon store's identity and name into a new row; an empty array gives an
        /// empty list, on which SetSelectedStore selects nothing.
        /// </summary>
        private DataTable GetStorePermissionDataTable(MelreVex.Wireless.Contract.Security.Messages.WASLogon.ShortStoreData[] logonStores)
        {
            DataTable StorePermissionDataTable = GetStorePermissionDataTable();
            foreach (MelreVex.Wireless.Contract.Security.Messages.WASLogon.ShortStoreData ss in logonStores)
            {
                DataRow StorePermissionData = StorePermissionDataTable.NewRow();
                StorePermissionData["ID"] = ss.Identity;
                StorePermissionData["NickName"] = ss.Name;
                StorePermissionDataTable.Rows.Add(StorePermissionData);
            }
            return StorePermissionDataTable;
        }

        /// <summary>
        /// Login-time entry point: the store list comes from the logon reply, and the application
        /// client is taken from the shared instance.
        /// </summary>
        public SetDefaultStoreScreen(MelreVex.Wireless.Contract.Security.Messages.WASLogon.ShortStoreData[] logonStores, int defaultStoreID)
        {
            applicationClient = ApplicationClient.Instance;
            InitializeComponent();
            cbxUserStores.DataSource = GetStorePermissionDataTable(logonStores);
            cbxUserStores.DisplayMember = "NickName";
            cbxUserStores.ValueMember = "ID";
            // Set through the property after InitializeComponent, because the change handler hides
            // and moves controls that must already exist.
            IsLoginProcess = true;
            SetSelectedStore(defaultStoreID);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.label2 = new System.Windows.Forms.Label();
            this.cbxUserStores = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 20);
            this.label2.TabIndex = 57;
            this.label2.Text = "Your Current Store:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxUserStores.Location = new System.Drawing.Point(121, 40);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.Size = new System.Drawing.Size(220, 21);
            this.cbxUserStores.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(157, 104);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 24);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "OK";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(8, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(337, 2);
            this.label1.TabIndex = 58;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Gainsboro;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(253, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 59;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SetDefaultStoreScreen
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(351, 136);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxUserStores);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetDefaultStoreScreen";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowInTaskbar = false;
            this.Text = "Set Login Location";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SetDefaultStoreScreen_Closing);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.cbxUserStores, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        delegate void SetSelectedStoreHandler(int storeID);
        /// <summary>
        /// Selects the row whose ID equals storeID, else the first row; for example, with rows 3
        /// and 5 and storeID 9, store 3 ends up selected.
        /// </summary>
        private void SetSelectedStore(int storeID)
        {
            DataTable dataTable = (DataTable)cbxUserStores.DataSource;
            // With no rows, setting SelectedIndex to 0 would throw, so the combo is left with no
            // selection and OK then does nothing.
            if (dataTable.Rows.Count == 0) return;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                if (Convert.ToInt32(storeID) == Convert.ToInt32(dataRow["ID"]))
                {
                    cbxUserStores.SelectedValue = storeID;
                    return;
                }
            }
            cbxUserStores.SelectedIndex = 0; // default store yoksa herhangi biri seçili gelsin.Ex: bölgesel bir çalışan home office localde seçili olsun.
        }

        /// <summary>
        /// Items of a combo bound to a DataTable are DataRowView objects; this returns the row
        /// behind the selected one, or null when nothing is selected.
        /// </summary>
        private static DataRow GetSelectedItem(ComboBox combo)
        {
            if (combo.SelectedItem == null) return null;
            return ((DataRowView)combo.SelectedItem).Row;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Runs on every OK press, before the selection is checked, so it also happens when no
            // store is selected and the form stays open.
            MelreVex.Wireless.Business2.Reports.OnlineReportManager.Logoff();
           
            DataRow selectedStoreRow = GetSelectedItem(cbxUserStores);
            if (selectedStoreRow != null)
            {
                int selectedStore = (int)selectedStoreRow["ID"];
                EnterToStore(selectedStore);
            }            
        }

        /// <summary>
        /// The department is entered first, so the current store identity read below reflects the
        /// chosen store. Permissions are refreshed for that identity only when the session returned
        /// department data.
        /// </summary>
        internal void EnterToStore(int store)
        {
            MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.EnterDepartment(store);
            ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserStores);
            MelreVex.Wireless.Client.Config.LOGINED_STORE = ApplicationClient.GetCurrentStoreIdentity();
            //Current Store bilgisini Status papa basıyoruz
            ((MelreVex.Wireless.Client.IStatusView)ApplicationClient.ApplicationMainForm).SetStoreStatus();
            if (MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.EnterDepartmentData != null)
            {
                MelreVex.Wireless.Client.ClientPermissionManager.Instance._UpdatePermissions(ApplicationClient.GetCurrentStoreIdentity(), MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.EnterDepartmentData.ActionPermissions);
            }
            ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState = MelreVex.Wireless.Client.LoginState.LoginStoreSet;
            // The state's Login case puts the profile's default store back: the store entered stays the default.
            ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE = MelreVex.Wireless.Client.Config.LOGINED_STORE;
            // The logged store's settings (its own, else the company's) read again from the server,
            // so a configuration change takes effect at the next login.
            MelreVex.Wireless.Client.Config.GetLocalEnvironment().SetActiveContext(MelreVex.Wireless.Client.Config.LOGINED_STORE);
            MelreVex.Wireless.Client.Config.GetLocalEnvironment().ReloadData();
            // Must be set before OnIsUsedCNCG closes the form; any other result would make the
            // Closing handler cancel the close.
            DialogResult = DialogResult.OK;
            OnIsUsedCNCG();
            //apc-114
            bool IsMasterAgentSolution = Convert.ToBoolean(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Product.MasterAgentSolution"));
            if (IsMasterAgentSolution)
            {
                wscommon.RequestMessage msg = new wscommon.RequestMessage("sp_execute", "spGetDepartmentsByCurrentLocation");
                msg.addParameter("storeid", store);
                msg.addReturnTable("Departments");
                // Sent after the form has already been asked to close;
                // OnLoadDepartmentsByLocationResponse handles the reply, merges the departments
                // and calls Close again.
                SendRequest(new onResponseFunctionPointer(OnLoadDepartmentsByLocationResponse), msg.ToString());
            }
        }

        /// <summary>
        /// Passes the database's invoice format flag to the purchase order and receiving detail
        /// types, then closes the form whether or not reading the flag succeeded.
        /// </summary>
        public void OnIsUsedCNCG()
        {
            //ASP-357 : Scheme in use should be determined by the Invoice Format of the store in WA during login. 
            try
            {
                // A missing column makes IndexOf return -1 so GetValue throws, and an empty table
                // throws at Rows[0]; the catch below swallows both and leaves the flags unchanged.
                int columnIndex = ApplicationClient.dataset.ww_DBInfo.Rows[0].Table.Columns.IndexOf("IsUseCNCGFormat");
                object IsUseCNCGFormatObject = ApplicationClient.dataset.ww_DBInfo.Rows[0].ItemArray.GetValue(columnIndex);
                // The flags change only when the stored value is boxed as sbyte; a positive value
                // such as 1 gives true, while 0 or a negative value gives false.
                if (IsUseCNCGFormatObject is sbyte)
                {
                    //apc - 73 For invoice description in PO , CNCG Id used
                    var boolVal = ((sbyte)IsUseCNCGFormatObject) > 0 ? 1 : 0;
                    MelreVex.Business.Entities.PurchaseOrder.Po_OrderDetailsItem.IsUseCNCGDescription = boolVal==1;
                    MelreVex.Business.Entities.PurchaseOrder.In_ReceivingDetailsItem.IsUseCNCGDescription = boolVal == 1;
                }
            }
            catch { }
            finally
            {
                this.Close(); 
            }
        }
        /// <summary>
        /// Failed responses are ignored. Only the first returned table is merged, and any error is
        /// reported to the user before closing.
        /// </summary>
        public void OnLoadDepartmentsByLocationResponse(String response)
        {
            try
            {
                //If the operation is successful assign the answer (ResponseMessage instance) 
                //to the message variable, if there is an error exit the method
                if (TryResponse(response) == true)
                {
                    ResponseMessage msg = ResponseMessage.RestoreObject(response);
                    using (DataSet result = new DataSet())
                    {
                        result.ReadXml(new StringReader(msg.Data));
                        if (result.Tables.Count > 0)
                        {
                            // With preserveChanges true, local edits in ps_DepartmentsByStore are
                            // kept, and columns it lacks are dropped because of
                            // MissingSchemaAction.Ignore.
                            ApplicationClient.dataset.ps_DepartmentsByStore.Merge(result.Tables[0], true, MissingSchemaAction.Ignore);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Departments for the selected location could not be loaded: " + ex.Message);
            }
            finally
            {
                this.Close();
            }
        }

        /// <summary>
        /// The button's own DialogResult of Cancel is already on the form when this runs, so the
        /// Closing handler lets the close through.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private bool _isLoginProcess;
        /// <summary>
        /// Setting the property, unlike writing the field, also re-lays out the buttons through
        /// OnIsLoginProcessChanged.
        /// </summary>
        public bool IsLoginProcess
        {
            get { return _isLoginProcess; }
            set
            {
                _isLoginProcess = value;
                OnIsLoginProcessChanged();
            }
        }

        /// <summary>
        /// In login mode, hides Cancel and the control box and moves OK right to x 250; otherwise
        /// it restores the designer's layout, with Cancel shown and OK at x 157.
        /// </summary>
        private void OnIsLoginProcessChanged()
        {
            try
            {
                MelreVex.Wireless.UIP.ObjectExplorerHelper.LockWindowUpdate(Handle);
                if (IsLoginProcess == true)
                {
                    btnCancel.Hide();
                    ControlBox = false;
                    btnClose.Location = new Point(250, 104);                    
                }
                else if (IsLoginProcess == false)
                {
                    btnCancel.Show();
                    ControlBox = true;
                    btnClose.Location = new Point(157, 104);
                }
            }
            finally
            {
                // Passing IntPtr.Zero in finally undoes the call above even when a layout step
                // throws.
                MelreVex.Wireless.UIP.ObjectExplorerHelper.LockWindowUpdate(IntPtr.Zero);
            }
        }
        /// <summary>
        /// Callback type handed to SendRequest; the reply string is passed to the target method.
        /// </summary>
        protected delegate void onResponseFunctionPointer(string message);

        private void SetDefaultStoreScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels any close whose result is neither OK nor Cancel, for example a Close call
            // while DialogResult is still None.
            if (DialogResult != DialogResult.OK && DialogResult != DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }
    }
}
