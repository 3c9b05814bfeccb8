/*
 * Edits one employee account in a form that runs in one of two modes. The first constructor opens
 * an empty profile in ADD_NEW_MODE; the second fills every control from a row of the caller's user
 * grid in EDIT_MODE. Both constructors bind the store, home store, language, commission profile
 * and state pickers from the shared client dataset and from service calls. They then relabel the
 * SSN, zip and state captions from localization rows, apply permissions and load rules.
 * selectedUser, screen_mode, userManager and CUPProperties are the state the constructors set up
 * for the form's later handlers. The two email helpers change how the email field behaves when the
 * VALIDATE_EMAIL external service is both activated and installed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;

using WirelessClient;

using BusinessBase;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Windows.Controls;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business2.Commissions;

using static WW.Common.Data.WirelessDataSet;
using ValnoLia.Localization;
using MelreVex.Wireless.Client;
using Infragistics.Win.Misc;
using WirelessClient.Manage;
using Newtonsoft.Json;

namespace WirelessClient.Manage.Admin.UserManagement
{
    public partial class UserAccountScreen : WirelessBaseForm
    {
        #region  Member Fields and Constants / Variables
        /// <summary>
        /// Left false by the add constructor and set to true by the edit constructor.
        /// </summary>
        private bool isModified;
        private const string ALL_EMPLOYEE_VALUE_LIST_KEY = "AllEmployeeValueList";
        /// <summary>
        /// Text written into the email box by EmailNewUserWillBeValidated so a new user starts with
        /// this note instead of an address.
        /// </summary>
        private const string emailPlaceHolder = "Email should be specified by user and confirmed during login";
        /// <summary>
        /// Holds ADD_NEW_MODE or EDIT_MODE, chosen by which constructor built the form.
        /// </summary>
        private int screen_mode;
        private bool isOKClickInProcess = false;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTip1;
        /// <summary>
        /// Null in add mode; in edit mode it is the grid row whose cells supply every field the
        /// edit constructor loads.
        /// </summary>
        private UltraGridRow selectedUser = null;
        /// <summary>
        /// Source of the application client and MDI parent in both constructors.
        /// </summary>
        private UserManager userManager = null;
        private System.Windows.Forms.Label lblUSerName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUserLogin;
        private System.Windows.Forms.Label lblPasword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassword;
        private GroupBox groupBoxBiometrics;
        private Button btnEnroll;
        public UltraGrid gridEnrolledFingers;
        private Button btnCancel;
        private Button btnSet;
        private GroupBox groupBox1;
        private UltraTextEditor txtFullName;
        private Label label1;
        private Label label3;
        private ComboBox cbxUserStores;
        private CheckBox chbActive;
        private Label lblUserID;
        private UltraTextEditor txtUserIDValue;
        private Label lblExternalPosId;
        private UltraTextEditor txtExternalPosIdValue;
        private UltraLabel ultraLabel1;
        private UltraComboEditor viewSaleCommissionProfile;
        private Label label4;
        private ComboBox cbxUserHomeStores;
        private UltraTabControl tabsControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControlSyncStatus;
        private Label lblSyncStatus;
        private Label lblSyncStatusMessage;
        private Label lbAdditionalhours;
        private Label lbOvertimehours;
        private Label lbNormalhours;
        private NumericUpDown edAdditionalHours;
        private NumericUpDown edOvertimeHours;
        private NumericUpDown edNormalHours;
        private GroupBox groupBox2;
        private RadioButton rbFullTime;
        private RadioButton rbPartTime;
        private Label lbAdditionalLocations;
        private CheckedListBox listLocations;
        private GroupBox groupBox3;
        private Label lbRegularHourlyRate;
        private Label lbPersonalDays;
        private Label lbSickDays;
        private Label lbVacationDays;
        private NumericUpDown edOvertimeRate;
        private NumericUpDown edPersonalDays;
        private NumericUpDown edSickDays;
        private NumericUpDown edVacationDays;
        private NumericUpDown edRegularRate;
        private Label lbOvertimeHourlyRate;
        private CheckBox chVacationDaysPaid;
        private CheckBox chPersonalDaysPaid;
        private CheckBox chSickDaysPaid;
        private UltraGrid gridHistory;
        private DateTimePicker edEmployedSince;
        private Label lbEmplSince;
        private Panel ultraTabPageControl4_Fill_Panel;
        private UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ultraTabPageControl4_Toolbars_Dock_Area_Bottom;
        private Panel WirelessBaseForm_Fill_Panel;

        private UltraButton btUncheckAll;
        private UltraButton btCheckAll;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private TextBox edLastName;
        private Label label7;
        private Label label6;
        private TextBox edUserMI;
        private Label label5;
        private TextBox edFirstName;
        private Label label8;
        private Label lblSSN;
        private UltraDateTimeEditor edUserDOB;
        private Label label9;
        private GroupBox groupBox6;
        private RadioButton rbFemale;
        private RadioButton rbMale;
        private Label lblDrvLicense;
        private Label lblDrvLicenseState;
        private UltraTabPageControl ultraTabPageControl5;
        private Label label11;
        private TextBox edAddress2;
        private Label label10;
        private TextBox edAddress1;
        private Label lblPrimaryPhone;
        private Label label12;
        public System.Windows.Forms.TextBox edEmail;
        private Label lblEmail;
        private UltraToolTipManager ultraToolTipManager1;
        private UltraDateTimeEditor edEmployedSince1;
        private Label label13;
        private UltraComboEditor comboEditorGroups;
        private UltraTextEditor txtUserRole;
        private Label label2;
        private UltraTabPageControl PageCelluphone;
        private GroupBox gbCelluphonePortal;
        private TextBox tbLoginName;
        private Label lLoginName;
        private CheckBox cbActive;
        private ComboBox cbAccessRoles;
        private Label lAccessRole;
        private Label lPermissions;
        private DataGridView dgvPermissions;
        private TextBox tbPassword2;
        private TextBox tbPassword1;
        private Label lPassword2;
        private Label lPassword1;
        private GroupBox groupBox7;
        private Label label14;
        private UltraComboEditor comboEditorDiscount;
        private UltraTabPageControl ultraTabPageControl6;
        private MappingControl mappingControl1;
        private ExternalUserMappingControl _externalUserMappingMappingControl1;
        private Button btnConfirmEmail;
        private Label label15;
        private TextBox textBoxRules;
        public UltraMaskedEdit edUserSSN;
        public NorneMex.MaskedTextBox edDrLicenseNum;
        public ComboBox cbLicenseState;
        public UltraMaskedEdit edAdditionalPhone;
        public UltraMaskedEdit edHomePhone;
        public FirstBigLetterTextBox edCity;
        public ComboBox cbState;
        public UltraMaskedEdit txtAddressZip;
        private System.ComponentModel.IContainer components;
        private ComboBox cbUserLanguage;
        private Label label16;
        private UltraTabPageControl ultraTabPageControl7;
        #endregion

        #region CelluphonePortal
        private const string _errorMessage = "There was an issue during synchronization of this User. Please try to synchronize again by clicking the button below.";

        private int _canBeParsed;
        private static int currentColumnPosition;
        /// <summary>
        /// Both sets of external portal user values, current and modifying, are reset by the add
        /// constructor to empty text, Unknown activity and role 0.
        /// </summary>
        private CelluphoneProperties CUPProperties;
        private bool _istosavecelluphone;
        #endregion
        private System.Data.DataView CUPPermissions;

        private int lastinsertedid = -1;

        /// <summary>
        /// Builds the form for a new employee: every picker is bound and the fields are reset, but
        /// no user row is read.
        /// </summary>
        public UserAccountScreen(UserManager userManager)
        {
            InitializeComponent();
            // The sync status tab stays hidden in add mode.
            this.ultraTabPageControlSyncStatus.Tab.Visible = false;
            // The external POS id is never shown for a new user; the edit constructor shows it
            // only to the vendorsupport login.
            this.lblExternalPosId.Visible = this.txtExternalPosIdValue.Visible = false;
            txtAddressZip.InputMask = LocalizationUtil.ZipCodeMask;

            applicationClient = userManager.applicationClient;
            this.MdiParent = userManager.applicationClient;
            this.userManager = userManager;
            selectedUser = null;
            screen_mode = ADD_NEW_MODE;
             this.Text="Employee Profile Editor";
            // Stores sorted by Nick and filtered to Active='Y', so only active stores can be
            // picked as the default store.
            DataView dv = new DataView(ApplicationClient.dataset.stores, null, "Nick", DataViewRowState.CurrentRows);
            dv.RowFilter = "Active='Y'";

            DataView dv1 = new DataView(ApplicationClient.dataset.stores, null, "Nick", DataViewRowState.CurrentRows);
            dv1.RowFilter = "Active='Y'";
            cbxUserStores.DataSource = dv;
            cbxUserStores.DisplayMember = "Nick";
            cbxUserStores.ValueMember = "ID";

            // The home store list is bound separately and, unlike the default store list, has no
            // Active filter.
            SetupHomeStoresCombo();
            SetLanguageCombo();
            SetEnrolledFingers();
            UltraComboBoxHelper.FillCombo(viewSaleCommissionProfile, SaleCommissionProfiler.GetAll(), ValueListHelper.AdditionalElementType.Null);
            FillAvailableStores(listLocations, "");
            // Runs after the combos are bound so the reset acts on populated lists.
            resetFields();

            // A blank state with code " " is added first, so index 0 means no state is chosen; the
            // service result is merged after it.
            FLCollection states = new FLCollection(typeof(State));
            MelreVex.Wireless.Business.Dictionaries.State blankState = new MelreVex.Wireless.Business.Dictionaries.State();
            blankState.Code = " ";
            states.Add(blankState);
            ServiceMessage message = new ServiceMessage();
            message.AddQuery("States", new MelreVex.Wireless.Business.Dictionaries.State());
            // One service round trip fills both state lists; the license list below reuses this
            // same message.
            message = TransportFacade.GetItems(message);
            states.Merge((FLCollection)message.GetValue("States"));
            this.cbState.DataSource = states;
            this.cbState.DisplayMember = "Code";
            this.cbState.ValueMember = "Code";
            this.cbState.SelectedIndex = 0;

            // A separate collection for the license state keeps its selection independent, because
            // WinForms controls bound to the same list share one current position.
            FLCollection statesDRVLicense = new FLCollection(typeof(State));
            MelreVex.Wireless.Business.Dictionaries.State blankDLState = new MelreVex.Wireless.Business.Dictionaries.State();
            blankDLState.Code = " ";
            statesDRVLicense.Add(blankDLState);
            statesDRVLicense.Merge((FLCollection)message.GetValue("States"));
            this.cbLicenseState.DataSource = statesDRVLicense;
            this.cbLicenseState.DisplayMember = "Code";
            this.cbLicenseState.ValueMember = "Code";
            this.cbLicenseState.SelectedIndex = 0;

            // Each lookup expects at least one localization row; an empty result throws when [0]
            // is read below.
            LocalizationLabelsRow[] labelSSN = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'SSN'") as LocalizationLabelsRow[];
            LocalizationLabelsRow[] labelState = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as LocalizationLabelsRow[];
            LocalizationLabelsRow[] labelZip = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as LocalizationLabelsRow[];
			
            // The leading & makes the caption's first letter the access key, e.g. a caption "SSN"
            // shows as SSN with S as the mnemonic.
            this.lblSSN.Text = string.Format("&{0}", labelSSN[0].Caption);

			// Builds one caption such as "&Zip/City/State" from the zip and state localization
			// rows and the localized word for city.
			this.label11.Text = string.Format("&{0}/{1}/{2}", labelZip[0].Caption,GetLocalizedString("City"), labelState[0].Caption);

            // Joins the localized license text with the state caption, putting the access key on
            // the state word.
            this.lblDrvLicenseState.Text = string.Format("{0} &{1}", GetLocalizedString("DrvLicense"), labelState[0].Caption);
            edUserSSN.InputMask = LocalizationUtil.SSNMask;

            // An empty login loads the notes for no user; the edit constructor passes the selected
            // login instead.
            LoadNotes("");
            FormatNotesGrid(this.gridHistory);
            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(this.ultraToolbarsManager1);

            // The modifying and current portal user values are cleared so nothing carries over
            // into a new account.
            CUPProperties.ModifyingExtServUserName = String.Empty;
            CUPProperties.ModifyingExtServUserPassword = String.Empty;
            CUPProperties.ModifyingUserActivity = ExtUserAtivity.Unknown;
            CUPProperties.ModifyingExtServUserAccessRoleID = 0;

            CUPProperties.CurrentExtServUserName = String.Empty;
            CUPProperties.CurrentExtServUserPassword = String.Empty;
            CUPProperties.CurrentUserActivity = ExtUserAtivity.Unknown;
            CUPProperties.CurrentExtServUserAccessRoleID = 0;

            CUPProperties.DealerSiteCode = String.Empty;
            CUPProperties.CompanyCode = String.Empty;
            CUPProperties.Password = String.Empty;

            CUPProperties.POSInterfaceServiceURL = String.Empty;

            CUPProperties.ModifyingExtServUserAvailablePermission = String.Empty;

            CUPProperties.ModifyingExtServUserID = String.Empty;
            CUPProperties.NewLoginFirstName = String.Empty;
            CUPProperties.NewLoginLastName = String.Empty;

            // Applied after every control is filled, so it acts on the final state of the form.
            ApplyPermissions();
            
			try
			{
				// Rules are loaded only outside the designer; any failure here is swallowed so the
				// form still opens.
				if (this.Site == null || !this.Site.DesignMode)
				{
					this.Rules_Load();
				}
			}
			catch
			{
				// Ignore errors here if this cannot be determined.
			}
        }

        /// <summary>
        /// Builds the home store list with a "&lt;Select Store&gt;" entry of ID -1 at the top.
        /// </summary>
        private void SetupHomeStoresCombo()
        {
            // ToTable copies the sorted stores into a new table, so the placeholder row is added
            // to the copy and not to the shared client dataset.
            var dt = new DataView(
                ApplicationClient.dataset.stores, null, "Nick",
                DataViewRowState.CurrentRows)
                .ToTable();

            var newRow = dt.NewRow();
            newRow["ID"] = -1;
            newRow["Nick"] = "<Select Store>";

            // Inserting at index 0 makes the placeholder the default selection when no home store
            // is set.
            dt.Rows.InsertAt(newRow, 0);

            cbxUserHomeStores.DataSource = new DataView(dt);
            cbxUserHomeStores.DisplayMember = "Nick";
            cbxUserHomeStores.ValueMember = "ID";
        }

        /// <summary>
        /// The service returns the used languages as JSON text, which Json.NET turns into a
        /// DataTable; the rows must carry Name and Id columns for the bindings below.
        /// </summary>
        private void SetLanguageCombo()
        {
            DataTable table = JsonConvert.DeserializeObject<DataTable>(TransportFacade.GetUsedLanguages());
            cbUserLanguage.DataSource = new DataView(table);
            cbUserLanguage.DisplayMember = "Name";
            cbUserLanguage.ValueMember = "Id";
        }

        /// <summary>
        /// Binds the fingerprint grid to a table built from an empty id set.
        /// </summary>
        private void SetEnrolledFingers()
        {
            DataTable dt = FingerPrintsManager.CreateEnrolledFingersTable(new int[0]);
            gridEnrolledFingers.DataSource = dt;
        }

        /// <summary>
        /// Builds the form in edit mode from a grid row: it binds the same pickers as the add
        /// constructor, then copies each cell into its control. Cells read with a direct (int) or
        /// (decimal) cast must hold exactly that type; DBNull there throws.
        /// </summary>
        public UserAccountScreen(UserManager userManager, UltraGridRow _selecteduser)
        {
            InitializeComponent();
            // Marks the form as modified from the start in edit mode.
            this.isModified = true;
            // The case-insensitive check against one login decides whether the external POS id is
            // visible at all.
            if (ApplicationClient.Instance.UserName.Equals("vendorsupport", StringComparison.InvariantCultureIgnoreCase))
            {
                this.lblExternalPosId.Visible = this.txtExternalPosIdValue.Visible = true;
                // A DBNull id leaves the text box empty rather than showing text.
                if (_selecteduser.Cells["ExternalPOSId"].Value != DBNull.Value)
                {
                    this.txtExternalPosIdValue.Text = _selecteduser.Cells["ExternalPOSId"].Value.ToString();
                }
            }
            else
            {
                this.lblExternalPosId.Visible =
                this.txtExternalPosIdValue.Visible = false;
            }

            // Only the edit constructor makes the email field depend on the validation service.
            EmailWillBeValidated();

            this.ultraTabPageControlSyncStatus.Tab.Visible = false;
            txtAddressZip.InputMask = LocalizationUtil.ZipCodeMask;

            applicationClient = userManager.applicationClient;
            this.MdiParent = userManager.applicationClient;
            this.userManager = userManager;
            screen_mode = EDIT_MODE;
            this.Text = "Employee Profile Editor";
            btnSet.Text = "Save";

            DataView dv = new DataView(ApplicationClient.dataset.stores, null, "Nick", DataViewRowState.CurrentRows);
            dv.RowFilter = "Active='Y'";

            DataView dv1 = new DataView(ApplicationClient.dataset.stores, null, "Nick", DataViewRowState.CurrentRows);
            dv1.RowFilter = "Active='Y'";
            cbxUserStores.DataSource = dv;
            cbxUserStores.DisplayMember = "Nick";
            cbxUserStores.ValueMember = "ID";

            SetupHomeStoresCombo();
            SetLanguageCombo();
            SetEnrolledFingers();
            selectedUser = _selecteduser;
            // The password is not read from the row; the field is locked and shows fixed text.
            txtPassword.ReadOnly = true;
            txtPassword.Text = "12345";
            txtUserLogin.Text = Convert.ToString(selectedUser.Cells["username"].Value);
            // The login cannot be changed once the account exists; it is also the key used for the
            // notes below.
            txtUserLogin.ReadOnly = true;

            //to restrict store nick display to store setted for selected user
            try
            {
                SetSelectedStore(cbxUserStores, Convert.ToInt32(selectedUser.Cells["default_store_id"].Value));
                // The home store is set only when its cell has text, so an empty cell leaves the
                // "<Select Store>" entry chosen.
                if (!string.IsNullOrEmpty(Convert.ToString(selectedUser.Cells["home_store_id"].Value)))
                    SetSelectedStore(cbxUserHomeStores, Convert.ToInt32(selectedUser.Cells["home_store_id"].Value));
                SetSelectedStore(cbUserLanguage, Convert.ToInt32(selectedUser.Cells["LanguageID"].Value));
            }
            catch(Exception ex) 
            {
                ApplicationClient.WriteToDebugLog(ex.ToString());
            }
            
            txtFullName.Text = Convert.ToString(selectedUser.Cells["fullname"].Value);
            txtUserRole.Text = Convert.ToString(selectedUser.Cells["role"].Value);
            chbActive.Checked = Convert.ToBoolean(selectedUser.Cells["Active"].Value);
            UltraComboBoxHelper.FillCombo(viewSaleCommissionProfile, SaleCommissionProfiler.GetAll(), ValueListHelper.AdditionalElementType.Null);
            // Selects the commission profile whose Identity matches the row's value; the null
            // entry added by FillCombo is available for rows without a profile.
            UltraComboBoxHelper.SetCombo(viewSaleCommissionProfile, selectedUser.Cells["SaleCommissionProfileID"].Value, "Identity");
            // An EmploymentStatus of 1 means full time; any other value selects part time.
            rbFullTime.Checked = (int)selectedUser.Cells["EmploymentStatus"].Value == 1;
            rbPartTime.Checked = !rbFullTime.Checked;
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored number lies
            // outside the control's Minimum..Maximum range.
            edNormalHours.Value = (int)selectedUser.Cells["NormalHours"].Value;
            edOvertimeHours.Value = (int)selectedUser.Cells["OvertimeHours"].Value;
            edAdditionalHours.Value = (int)selectedUser.Cells["AdditionalHours"].Value;
            edEmployedSince1.Value = selectedUser.Cells["EmployeedSince"].Value;
            edVacationDays.Value = (int)selectedUser.Cells["VocationDays"].Value;
            edSickDays.Value = (int)selectedUser.Cells["SickDays"].Value;
            edPersonalDays.Value = (int)selectedUser.Cells["PersonalDays"].Value;
            edRegularRate.Value = (decimal)selectedUser.Cells["RegularRate"].Value;
            edOvertimeRate.Value = (decimal)selectedUser.Cells["OvertimeRate"].Value;
            // Each paid flag is stored as an int; only 1 checks the box.
            chVacationDaysPaid.Checked = (int)selectedUser.Cells["VocationDaysPaid"].Value == 1;
            chSickDaysPaid.Checked = (int)selectedUser.Cells["SickDaysPaid"].Value == 1;
            chPersonalDaysPaid.Checked = (int)selectedUser.Cells["PersonalDaysPaid"].Value == 1;

            // A DBNull cell becomes "" through ToString, so no extra locations are checked.
            FillAvailableStores(listLocations, selectedUser.Cells["AvailableStores"].Value.ToString());
            LoadNotes(txtUserLogin.Text);
            FormatNotesGrid(this.gridHistory);
            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(this.ultraToolbarsManager1);

            FLCollection states = new FLCollection(typeof(State));
            MelreVex.Wireless.Business.Dictionaries.State blankState = new MelreVex.Wireless.Business.Dictionaries.State();
            blankState.Code = " ";
            states.Add(blankState);
            ServiceMessage message = new ServiceMessage();
            message.AddQuery("States", new MelreVex.Wireless.Business.Dictionaries.State());
            message = TransportFacade.GetItems(message);
            states.Merge((FLCollection)message.GetValue("States"));
            this.cbState.DataSource = states;
            this.cbState.DisplayMember = "Code";
            this.cbState.ValueMember = "Code";
            this.cbState.SelectedIndex = 0;

            // As in the add constructor, the license states get their own collection from the same
            // service message.
            FLCollection statesDRVLicense = new FLCollection(typeof(State));
            MelreVex.Wireless.Business.Dictionaries.State blankDLState = new MelreVex.Wireless.Business.Dictionaries.State();
            blankDLState.Code = " ";
            statesDRVLicense.Add(blankDLState);
            statesDRVLicense.Merge((FLCollection)message.GetValue("States"));
            this.cbLicenseState.DataSource = statesDRVLicense;
            this.cbLicenseState.DisplayMember = "Code";
            this.cbLicenseState.ValueMember = "Code";
            this.cbLicenseState.SelectedIndex = 0;

            LocalizationLabelsRow[] labelSSN = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'SSN'") as LocalizationLabelsRow[];
            LocalizationLabelsRow[] labelState = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as LocalizationLabelsRow[];
            LocalizationLabelsRow[] labelZip = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as LocalizationLabelsRow[];

            this.lblSSN.Text = string.Format("&{0}", labelSSN[0].Caption);

            this.label11.Text = string.Format("&{0}/{1}/{2}", labelZip[0].Caption, GetLocalizedString("City"), labelState[0].Caption);

            this.lblDrvLicenseState.Text = string.Format("{0} &{1}", GetLocalizedString("DrvLicense"), labelState[0].Caption);
            edUserSSN.InputMask = LocalizationUtil.SSNMask;

            edFirstName.Text = Convert.ToString(selectedUser.Cells["FirstName"].Value);
            edLastName.Text = Convert.ToString(selectedUser.Cells["LastName"].Value);
            // The middle initial is trimmed before display, so a padded stored value such as "A "
            // shows as "A".
            edUserMI.Text = Convert.ToString(selectedUser.Cells["UserMI"].Value.ToString().Trim());
            edUserSSN.Text = Convert.ToString(selectedUser.Cells["UserSSN"].Value);
            edUserDOB.Value = selectedUser.Cells["UserDOB"].Value;
            // A Gender of 1 checks Male; any other value checks Female.
            rbMale.Checked = (int)selectedUser.Cells["Gender"].Value == 1;
            rbFemale.Checked = !rbMale.Checked;
            edDrLicenseNum.Text = Convert.ToString(selectedUser.Cells["DrLicenseNum"].Value);
            // Setting Text picks the entry whose code matches the row's value, overriding the
            // index 0 blank selected above.
            cbLicenseState.Text = Convert.ToString(selectedUser.Cells["DrLicenseState"].Value);

            // The mapping control gets the operator id, dealer code and user id before the linked
            // external users are loaded for the same user id.
            mappingControl1.OperatorID = Convert.ToString(selectedUser.Cells["TMOPOSOperatorID"].Value);
            mappingControl1.DealerCode = Convert.ToString(selectedUser.Cells["TMODealerCode"].Value);
            mappingControl1.CurrentUserID = GetSelectedUserID();
            LinkedExternalUsers(GetSelectedUserID());

            edAddress1.Text = Convert.ToString(selectedUser.Cells["Address1"].Value);
            edAddress2.Text = Convert.ToString(selectedUser.Cells["Address2"].Value);
            txtAddressZip.Text = Convert.ToString(selectedUser.Cells["Zip"].Value);
            edCity.Text = Convert.ToString(selectedUser.Cells["City"].Value);
            // As with the license state, the matching state code replaces the blank entry chosen
            // during binding.
            cbState.Text = Convert.ToString(selectedUser.Cells["State"].Value);
            edHomePhone.Text = Convert.ToString(selectedUser.Cells["HomePhone"].Value);
            edAdditionalPhone.Text = Convert.ToString(selectedUser.Cells["AdditionalPhone"].Value);
            edEmail.Text = Convert.ToString(selectedUser.Cells["email"].Value);


            // Runs after every field is loaded, as in the add constructor.
            ApplyPermissions();
            
            try
			{
				if (this.Site == null || !this.Site.DesignMode)
				{
					this.Rules_Load();
				}
			}
			catch
			{
				// Ignore errors here if this cannot be determined.
			}
        }

        /// <summary>
        /// Only when the VALIDATE_EMAIL service is both activated and installed does this show the
        /// confirm button and lock the email box; otherwise the email box keeps its designer
        /// settings.
        /// </summary>
        private void EmailWillBeValidated()
        {
            if (ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("VALIDATE_EMAIL") && ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("VALIDATE_EMAIL"))
            {
                this.btnConfirmEmail.Visible = true;
                edEmail.ReadOnly = true;
            }
        }

        /// <summary>
        /// Under the same two service checks, fills the email box with the placeholder note and
        /// attaches click and lost-focus handlers. Each call adds another pair of handlers.
        /// </summary>
        private void EmailNewUserWillBeValidated()
        {
            if (ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("VALIDATE_EMAIL") && ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("VALIDATE_EMAIL"))
            {
                edEmail.Text = emailPlaceHolder;
                edEmail.Click += new EventHandler(edEmail_Click);
                edEmail.LostFocus += new EventHandler(edEmail_LostFocus);
            }
        }


    }
}
