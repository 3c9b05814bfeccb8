/*
 * Holds the client's process-wide state behind one lazily created instance: the main form, the
 * shared WirelessDataSet, the communication manager and the permission manager. User, store,
 * company and tax lookups read the first matching rows of that static dataset, so they return
 * empty text, 0 or -1 until the dataset has been filled. After logon, RefreshUserPermissions loads
 * the stores the user may work in and the default store, and the permission checks and store
 * lookups then use them. Setting ConnectionState switches the main form between its logon and
 * logoff views, and static helpers handle logging, the wait dialog, captions, combo boxes and
 * placing forms over the MDI area.
 */
using System;
using MelreVex.Wireless.Client;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using Infragistics.Win.UltraWinStatusBar;
using System.IO;

namespace WirelessClient
{
    using ValnoLia.Common;
    using WW.Common.Data;
    using wscommon;
    public class ApplicationClient
    {
        public bool NeedLogWindowsVersion { get; set; } = true;

        private static ApplicationClient _instanceApplicationClient = null;
        /// <summary>
        /// Runs once, on the first read of Instance. It keeps the first row the WMI
        /// Win32_OperatingSystem query returns, then ties the lock and logoff actions to the login
        /// action.
        /// </summary>
        private ApplicationClient()
        {
            try
            {
                // Version.Parse throws on a version text it cannot read, and the catch below
                // handles only NotImplementedException, so such a failure leaves the constructor.
                using (var searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
                    foreach (var os in searcher.Get())
                    {
                        OsInfo = new OsInfo
                        {
                            Version = Version.Parse(os["Version"].ToString()),
                            Caption = os["Caption"].ToString(),
                            OsArchitecture = os["OSArchitecture"].ToString()
                        };
                        break;
                    }
            }
            catch (NotImplementedException)
            {
                // Mono has no WMI: as when the query returns nothing, OsInfo stays null.
            }

            // The handler is hooked only when a "login" action is registered; without one, lock
            // and logoff never follow logon availability.
            if (ActionManager.Instance.FindAction("login") != null)
                ActionManager.Instance.FindAction("login").ActionEnabledChanged += new ActionEnabledChangedHandler(ApplicationClient_ActionLogonEnabledChanged);
        }

        public static ApplicationClient Instance
        {
            get
            {

                // Not locked, so this relies on the first read happening before other threads use
                // Instance.
                if (_instanceApplicationClient == null)
                {
                    _instanceApplicationClient = new ApplicationClient();
                }
                return _instanceApplicationClient;
            }

        }

        /// <summary>
        /// Static and shared by every caller; the casts, BeginInvoke and MDI lookups below need it
        /// to be set through ApplicationMainForm first.
        /// </summary>
        public static Form _MainForm = null;
        public WorkingWithExternalServices workingWithExternalServices = null;
        public static ApplicationClient appClient;




        #region CarrierQUAVONIXId
        private string _carrierQUAVONIXId;
        public string CarrierQUAVONIXId
        {
            get
            {
                // The value is cached once fetched, but a blank value or "UNAVAILABLE" (in any
                // case) is asked for again on every read. This needs workingWithExternalServices
                // to be set on the instance.
                if (
                    string.IsNullOrWhiteSpace(_carrierQUAVONIXId)
                    || string.Equals(_carrierQUAVONIXId, "UNAVAILABLE", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    // The stored value is upper-cased, so "ab12" from the service is returned as
                    // "AB12".
                    _carrierQUAVONIXId = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierQUAVONIXId").ToUpper();
                }
                return _carrierQUAVONIXId;
            }
        }

        #endregion

        #region cltCommunicationManager

        private ClientCommunicationManager _cltCommunicationManager;
        public ClientCommunicationManager cltCommunicationManager
        {
            get
            {
                if (_cltCommunicationManager == null)
                {
                    // Created on first use and kept for the life of the process; UserName below
                    // comes from this object.
                    _cltCommunicationManager = new ClientCommunicationManager();
                }
                return _cltCommunicationManager;
            }
        }
        #endregion

        #region MyPermissionManager
        private wscommon.UserAccessControl.PermissionManager _MyPermissionManager;
        public wscommon.UserAccessControl.PermissionManager MyPermissionManager
        {
            get
            {
                if (_MyPermissionManager == null)
                {
                    // Built once; its DEFAULT_STORE also backs UserDefaultStore, so both always
                    // show the same store.
                    _MyPermissionManager = new wscommon.UserAccessControl.PermissionManager();
                    // An item's access is what the logon brought for the store (EnterDepartment's
                    // permissions, else the server's allowed actions); logged off, none.
                    // A screen with no signature (the web applications' windows) needs no permission.
                    _MyPermissionManager.ItemPermissionSource = (signature, storeID) =>
                        !WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated ? wscommon.Accessible.AuthenticationFailed
                        : string.IsNullOrEmpty(signature) ? wscommon.Accessible.AccessAllowed
                        : ClientPermissionManager.Instance.IsAccessAllowed(GetCurrentLoggedUser(), storeID, signature);
                }
                return _MyPermissionManager;
            }
        }
        #endregion

        #region dataset
        /// <summary>
        /// Static and shared by every lookup in this class; the properties below index Rows[0] of
        /// its tables directly.
        /// </summary>
        public static WirelessDataSet dataset;
        #endregion
        private ConnectionStateType _connectionState = ConnectionStateType.ConnectionDisconected;

        public UltraStatusBar statusBar;

        #region User Information Methods and Properties
        /// <summary>
        /// Read the Login User's UserName from DataBase.
        /// </summary>
        public string UserName
        {
            get
            {
                // The super-user flag is set by RefreshUserPermissions, so before that runs the
                // name comes from the profile row.
                if (MyPermissionManager.isSuperUser)
                    return wscommon.
                        ApplicationConstants.SUPER_USER;

                if (dataset.vw_user_profile != null && dataset.vw_user_profile.Rows.Count > 0)
                {
                    return dataset.vw_user_profile.Rows[0]["username"].ToString();
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Read the Login User's UserID from DataBase.
        /// </summary>
        public int UserId
        {
            get
            {
                if (dataset.vw_user_profile != null && dataset.vw_user_profile.Rows.Count > 0)
                {
                    // A direct cast, so the ID column must hold an int; 0 means no profile has
                    // been loaded.
                    return (int)(dataset.vw_user_profile.Rows[0]["ID"]);
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Read the Login User's Email from DataBase.
        /// </summary>
        public string UserEmail
        {
            get
            {
                if (dataset.vw_user_profile != null && dataset.vw_user_profile.Rows.Count > 0)
                {
                    return dataset.vw_user_profile.Rows[0]["email"].ToString();
                }
                else
                    return string.Empty;
            }
        }

        public string ClientIdentity
        {
            get
            {
                if (dataset.ww_DBInfo != null && dataset.ww_DBInfo.Rows.Count > 0)
                {
                    return dataset.ww_DBInfo.Rows[0]["ClientIdentity"].ToString();
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Read the Login User's FullName [FirstName + LastName] from DataBase.
        /// </summary>
        public string UserFullName
        {
            get
            {
                if (dataset.vw_user_profile != null && dataset.vw_user_profile.Rows.Count > 0)
                {
                    // First and last name joined by one space, e.g. "Ann" and "Lee" give "Ann
                    // Lee".
                    return dataset.vw_user_profile.Rows[0]["firstname"].ToString() + " " + dataset.vw_user_profile.Rows[0]["lastname"].ToString();
                }
                else
                    return string.Empty;
            }
        }

        #endregion


        public static void WriteExceptionToLog(Exception e)
        {
            // Changes the working directory for the whole process, so any relative path used later
            // resolves against the application folder.
            System.Environment.CurrentDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            MelreVex.BUGReport.SystemEventHandler.GetInstance().DoProcess(e);            
        }

        public static void WriteToEventLog(object logEntry)
        {
            // Shares one lock with WriteToDebugLog, so the two loggers never write at the same
            // time.
            lock (typeof(ApplicationClient))
            {
                try
                {
                    // The log goes to the "ValnoLia" folder under My Documents. The path always has
                    // a length of at least one, so the check below always passes.
                    string path = string.Format("{0}\\{1}", Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ValnoLia"), Config.EVENT_LOG);
                    if (path.Length > 0)
                    {
                        Stream stream = File.Open(path, FileMode.Append, FileAccess.Write);

                        // Each entry is one line: local time, a colon and two spaces, then the
                        // text. ASCII encoding turns any other character into '?'.
                        string logText = System.DateTime.Now.ToString() + ":  " + logEntry.ToString() + Environment.NewLine;
                        byte[] line = System.Text.Encoding.ASCII.GetBytes(logText);

                        try
                        {
                            stream.Write(line, 0, line.Length);
                        }
                        finally
                        {
                            stream.Close();
                        }
                    }
                }
                catch {;}
            }
        }

        /// <summary>
        /// Same format, lock and silent failure as WriteToEventLog, but it appends to the file
        /// named by Config.DEBUG_LOG.
        /// </summary>
        public static void WriteToDebugLog(object logEntry)
        {
            lock (typeof(ApplicationClient))
            {
                try
                {
                    string path = string.Format("{0}\\{1}", Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ValnoLia"), Config.DEBUG_LOG);
                    if (path.Length > 0)
                    {
                        Stream stream = File.Open(path, FileMode.Append, FileAccess.Write);

                        string logText = System.DateTime.Now.ToString() + ":  " + logEntry.ToString() + Environment.NewLine;
                        byte[] line = System.Text.Encoding.ASCII.GetBytes(logText);
                        try
                        {
                            stream.Write(line, 0, line.Length);
                        }
                        finally
                        {
                            stream.Close();
                        }
                    }
                }
                catch {;}
            }
        }

        #region Connection Methods and Properties
        public ConnectionStateType ConnectionState
        {
            get
            {
                return _connectionState;
            }

            set
            {
                // Setting the current value again is ignored, so the main form is notified only on
                // a real change.
                if (_connectionState == value)
                {
                    return;
                }

                _connectionState = value;
                this.OnConnectionStateChanged();
            }
        }

        private void OnConnectionStateChanged()
        {
            // The main form must implement IStatusView. ConnectionSucceded shows the logon view,
            // and every other state shows the logoff view.
            if (ConnectionState == ConnectionStateType.ConnectionSucceded)
                ((IStatusView)_MainForm).OnLogon();
            else
                ((IStatusView)_MainForm).OnLogoff();
        }

        public void RefreshUserPermissions(bool setUserDefaultStore)
        {
            // This runs before the local store list is rebuilt, so it uses the default store as it
            // stood before this refresh.
            ClientPermissionManager.Instance.UpdatePermissions(GetCurrentLoggedUser(), GetCurrentStoreIdentity());

            try
            {
                MyPermissionManager.Clear(MyPermissionManager.DEFAULT_STORE);

                // The name is upper-cased before it is compared, so any casing of the super-user
                // name matches.
                if ((cltCommunicationManager.UserName.ToUpper() == ApplicationConstants.SUPER_USER))
                {
                    MyPermissionManager.isSuperUser = true;

                    DataView dv = new DataView(dataset.stores);
                    // The super user gets every store marked active 'Y'; inactive stores are left
                    // out.
                    dv.RowFilter = "active='Y'";

                    for (int i = 0; i < dv.Count; i++)
                    {
                        MyPermissionManager.AddStore(Convert.ToInt32(dv[i]["ID"]), Convert.ToString(dv[i]["Nick"]));
                    }
                }
                else
                {
                    // Any other user works in the stores the logon brought as the user's.
                    foreach (DataRow store in dataset.vw_user_StorePermissions.Rows)
                        MyPermissionManager.AddStore(Convert.ToInt32(store["StoreID"]), Convert.ToString(store["StoreName"]));
                }

                // The default store changes only when the caller asks for it and a profile row
                // exists; otherwise the previous default stays.
                if ((dataset.vw_user_profile.Rows.Count > 0) && setUserDefaultStore)
                {
                    MyPermissionManager.DEFAULT_STORE =
                          Convert.ToInt32(dataset.vw_user_profile.Rows[0]["Default_Store_ID"]);
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                // The failure is logged and then rethrown to the caller, so a failed refresh is
                // not hidden.
                throw;
            }
        }

        public static int GetCurrentStoreIdentity()
        {
            return Instance.UserDefaultStore;
        }

        public static Accessible ItemPermission(string signature)
        {
            return Instance.MyPermissionManager.ItemPermission(signature);
        }

        public static Accessible ItemPermission(string signature, int storeID)
        {
            return Instance.MyPermissionManager.ItemPermission(signature, storeID);
        }

        /// <summary>
        /// Returns true only for ACCESS_GRANTED. A message box is shown only for the two denial
        /// results; any other result returns false with no message.
        /// </summary>
        public static bool CheckPermission(string signature, bool showMessage = true)
        {
            var permission = ApplicationClient.ItemPermission(signature);
            if (showMessage)
            {
                if (permission == Accessible.ACCESS_PACKAGE_DENIED)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.WBFRM_ERR_ACCESS_PACKAGEDENIED),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (permission == Accessible.ACCESS_DENIED)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.WBFRM_ERR_ACCESS_DENIED),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return permission == Accessible.ACCESS_GRANTED;
        }

        public static bool CheckPermission(string signature, int storeID, bool showMessage = true)
        {
            var permission = ApplicationClient.ItemPermission(signature, storeID);
            if (showMessage)
            {
                if (permission == Accessible.ACCESS_PACKAGE_DENIED)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.WBFRM_ERR_ACCESS_PACKAGEDENIED),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (permission == Accessible.ACCESS_DENIED)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.WBFRM_ERR_ACCESS_DENIED),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            return permission == Accessible.ACCESS_GRANTED;
        }

        public static int GetCurrentStoreIdentityByStoreID(int storeID)
        {
            // Returns the ID given when a store row with it exists, e.g. 7 gives 7, and -1 when
            // none does.
            DataRow[] storeArr = ApplicationClient.dataset.stores.Select
                (string.Format("ID = '{0}'", storeID));
            if (storeArr == null || storeArr.Length == 0)
                return -1;
            return (int)storeArr[0]["ID"];
        }

        public static string GetCurrentStoreName()
        {
            return GetCurrentStoreNameByStoreID(Instance.UserDefaultStore);
        }

        public static string GetCurrentStoreNameByStoreID(int storeID)
        {
            DataRow[] storeArr = ApplicationClient.dataset.stores.Select
                (string.Format("ID = '{0}'", storeID));

            if (storeArr == null || storeArr.Length == 0)
                return string.Empty;

            // The cast needs Nick to hold a string; a DBNull value would throw here.
            return (string)storeArr[0]["Nick"];
        }

        public static WirelessDataSet.storesRow GetLoginedStore()
        {
            DataRow[] dataRows = dataset.stores.Select(String.Format("ID = '{0}'", Instance.UserDefaultStore));
            // Null when the default store, 0 for example, has no row in stores.
            return dataRows == null || dataRows.Length == 0 ? null : (WirelessDataSet.storesRow)dataRows[0];
        }

        public static string GetCurrentLoggedUser()
        {
            return ApplicationClient.Instance.cltCommunicationManager.UserName;
        }

        static WirelessClient.Dialogs.WaitRequestDialog waitDialog;
        static volatile Thread waitDialogThread;

        /// <summary>
        /// Runs on its own background thread, so the modal dialog keeps its own message loop while
        /// the calling thread is busy.
        /// </summary>
        private static void WaitDialogThread()
        {
            WirelessClient.Dialogs.WaitRequestDialog dialog = new WirelessClient.Dialogs.WaitRequestDialog();
            // When Hide ran before the dialog appeared, the dialog closes itself once shown.
            dialog.Shown += delegate { if (waitDialogThread != Thread.CurrentThread) dialog.Close(); };
            waitDialog = dialog;

            dialog.ShowDialog(ApplicationClient.ApplicationMainForm);
            // Clears the shared reference only if it still points at this dialog, so it never
            // removes a newer dialog's reference.
            Interlocked.CompareExchange(ref waitDialog, null, dialog);
            dialog.Dispose();
        }

        /// <summary>
        /// Each thread runs once, and Hide clears the reference so the next call builds a new one.
        /// </summary>
        public static void WaitRequesDialogShow()
        {
            if (waitDialogThread == null)
            {
                waitDialogThread = new Thread(new ThreadStart(WaitDialogThread));
                waitDialogThread.IsBackground = true;
            }

            waitDialogThread.Start();
        }

        public static void WaitRequesDialogHide()
        {
            if (waitDialogThread == null)
                return;

            // Clearing the reference lets the next Show create a fresh thread, and makes a
            // dialog that is not shown yet close itself as soon as it appears.
            waitDialogThread = null;

            WirelessClient.Dialogs.WaitRequestDialog dialog = waitDialog;
            // A dialog without a handle has not been shown yet; the Shown check in
            // WaitDialogThread closes it instead.
            if (dialog != null && !dialog.Disposing && dialog.IsHandleCreated)
            {
                // Close runs on the thread that shows the dialog; that thread then disposes it.
                dialog.BeginInvoke(new MethodInvoker(dialog.Close));
            }
        }

        public static string GetProductVersion()
        {
            return Config.VersionRelease;
        }

        public static string GetProductRelease()
        {
            return Config.VersionRelease;
        }

        #endregion

        private delegate void RunUpdaterDelegate();

        #region Methods

        public void Invoke(Delegate callBackDelegate, params object[] param)
        {
            // Queued to the main form's UI thread and returns at once, without waiting for the
            // delegate to finish.
            _MainForm.BeginInvoke(callBackDelegate, param);
        }

        /// <summary>
        /// Ignores its argument: any ApplicationClient converts to the shared main form.
        /// </summary>
        public static implicit operator Form(ApplicationClient m)
        {
            return _MainForm;
        }

        #endregion
        public static Infragistics.Win.UltraWinToolbars.UltraToolbarsManager UltraToolbarsManager { get; set; }

        public static Form ApplicationMainForm
        {
            get { return _MainForm; }
            set { _MainForm = value; }
        }


        #region external app check

        public void SetServiceAvailability(Infragistics.Win.UltraWinToolbars.SharedProps spUltraControl, string strServiceName)
        {
            // Starts hidden and disabled. An installed service shows with its title, and it is
            // enabled only if it is also activated.
            spUltraControl.Visible = false;
            spUltraControl.Enabled = false;
            if (workingWithExternalServices.isServiceInstalled(strServiceName))
            {
                spUltraControl.Caption = workingWithExternalServices.getServiceTitle(strServiceName);
                spUltraControl.Visible = true;
                if (workingWithExternalServices.isServiceActivated(strServiceName))
                {
                    spUltraControl.Enabled = true;
                }
            }
        }

        #endregion

        public System.Windows.Forms.Form GetActiveForm(string formTypeFullName)
        {
            // Returns the first visible MDI child whose full type name matches exactly; hidden
            // matches are skipped, and null means none.
            foreach (System.Windows.Forms.Form child in _MainForm.MdiChildren)
            {
                string childTypeFullName = child.GetType().FullName;
                if (childTypeFullName == formTypeFullName)
                {
                    if (child.Visible)
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        public static string MainCaption { get; set; }

        public void SetApplicationCaption()
        {
            if (_MainForm != null)
            {
                // With company rows the caption reads, e.g., "Main [Legal Co] [Session: ADMIN] ",
                // and without them only "Main ".
                _MainForm.Text = ApplicationClient.MainCaption + " ";
                if (ApplicationClient.dataset.ww_MyCompany.Rows.Count > 0)
                {
                    _MainForm.Text = _MainForm.Text + "[" + ApplicationClient.dataset.ww_MyCompany.Rows[0]["CompanyLegalName"].ToString() + "] " +
                                "[" + MelreVex.Wireless.Client.Properties.Resource.SessionWord + ": " + ApplicationClient.Instance.cltCommunicationManager.UserName
                                + "] ";
                }
            }
        }

        public static void LoadCarriersComboBox(ComboBox cmb, bool needClear)
        {
            if (needClear)
            {
                // The copy starts with Id 0 shown as "<All Carriers>". Rows.Add fills columns by
                // position, so Id and carriername must be the table's first two columns.
                DataTable dt = new DataTable();
                dt = ApplicationClient.dataset.carrier.Clone();
                dt.Rows.Add(0, "<All Carriers>");
                foreach (DataRow dr in dataset.carrier)
                {
                    dt.Rows.Add(dr["Id"], dr["carriername"]);
                }
                cmb.DataSource = dt;
                cmb.DisplayMember = "carriername";
                cmb.ValueMember = "Id";
            }
            else
            {
                // Bound directly to the shared table, so later edits to it show in the combo box.
                cmb.DataSource = ApplicationClient.dataset.carrier;
                cmb.DisplayMember = "carriername";
                cmb.ValueMember = "Id";
            }
        }

        #region Properties

        public string Text
        {
            get
            {
                // Reading Text always throws NotSupportedException.
                throw new NotSupportedException();
            }
        }

        public int UserDefaultStore
        {
            get
            {
                // MyPermissionManager creates its object on first read, so this reads and writes
                // that manager's DEFAULT_STORE.
                return MyPermissionManager != null ?
                               MyPermissionManager.DEFAULT_STORE : 0;
            }
            set
            {
                if (MyPermissionManager != null)
                    MyPermissionManager.DEFAULT_STORE = value;
            }
        }

        public string CurrentPaxIp { get; set; }
        #endregion
        void ApplicationClient_ActionLogonEnabledChanged(object sender,
            ActionEnabledChangedEventArgs e)
        {
            // Lock and logoff are enabled exactly when login is disabled: once login is enabled,
            // both turn off.
            ActionManager.Instance.FindAction("lock").Enabled =
            ActionManager.Instance.FindAction("logoff").Enabled = !e.IsEnable;
        }
        public event EventHandler UpdateFinished;

        public double GetTaxByStore(int taxCode)
        {
            foreach (DataRow taxRow in ApplicationClient.dataset.vw_TaxByStore)
            {
                // The first row that matches both the tax code and the current default store wins.
                // 0 means no match, and the casts need int and double columns.
                if ((int)taxRow["TaxID"] == taxCode && (int)taxRow["StoreID"] == this.UserDefaultStore)
                {
                    return (double)taxRow["TaxValue"];
                }
            }
            return 0;
        }

        public static void ResizeAndRepositionControls(ContainerControl containerControl)
        {
            foreach (Control control in _MainForm.Controls)
            {
                if (control is MdiClient)
                {
                    // A 1024 by 768 working area fills the whole MDI client area. Any other size,
                    // including 1024 wide with a different height, uses the capped sizing below.
                    if (Screen.PrimaryScreen.WorkingArea.Width == 1024)
                    {
                        if (Screen.PrimaryScreen.WorkingArea.Height == 768)
                        {
                            containerControl.Top = _MainForm.PointToScreen(new System.Drawing.Point(control.Left, control.Top)).Y;
                            containerControl.Left = _MainForm.PointToScreen(new System.Drawing.Point(control.Left, control.Top)).X;
                            containerControl.Height = control.ClientRectangle.Height;
                            containerControl.Width = control.ClientRectangle.Width;
                            break;
                        }
                    }

                    // The MDI client's top-left corner is converted from form coordinates to
                    // screen coordinates, so the container lines up over it.
                    containerControl.Top = _MainForm.PointToScreen(
                        new System.Drawing.Point(control.Left, control.Top)).Y;
                    containerControl.Left = _MainForm.PointToScreen(
                        new System.Drawing.Point(control.Left, control.Top)).X;
                    // The size is capped at 1150 by 685, so a 1400 by 900 client area gives 1150
                    // by 685, and 1000 by 600 is kept as it is.
                    containerControl.Height =
                        control.ClientRectangle.Height > 685
                        ? 685 : control.ClientRectangle.Height;
                    containerControl.Width =
                        control.ClientRectangle.Width > 1150
                        ? 1150 : control.ClientRectangle.Width;
                    break;
                }
            }
        }

        /// <summary>
        /// Null when WMI is unavailable or the query returned no rows, so readers must check for
        /// null.
        /// </summary>
        public OsInfo OsInfo { get; private set; }
    }
}
