/*
 * A Windows Forms screen for creating a customer account, editing one picked from a grid, or
 * showing one from a typed data row. Every constructor first runs the parameterless one, which
 * composes optional extensions, builds the controls, registers them with pageControl, loads lookup
 * lists and hides panels the extension turns off. The overloaded constructors then set mode, which
 * re-applies button access, and pass an argument array to SetData, whose first element picks the
 * initialiser. The edit and load paths also request the customer's reference number, and the reply
 * fills both account-number boxes. ProcessCmdKey turns Enter and Tab in the phone, zip and grid
 * fields into lookups or cell moves.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using System.Data.OleDb;
using System.Globalization;
using NorneMex;

using System.Threading;
using System.IO;
using System.Reflection;
using wscommon;

namespace WirelessClient.Manage.Accounts {
    [WirelessClient.UIProcess.ManagedForm]
    public sealed partial class CustomerScreen : WirelessBaseForm {
        /// <summary>
        /// Permission signature keys. CanEditCreditLimit checks the credit-limit key and grants
        /// editing only when ApplicationClient.ItemPermission returns Accessible.Edit for it.
        /// </summary>
        public const string signatureView = "M002A001S001";
        public const string signatureCreateAccount = "M002A001S001F001";
        public const string signatureDeleteAccount = "M002A001S001F003";
        public const string signatureRunCreditCheck = "M002A001S001F004";
        public const string signatureShowFullSSN = "M002A001S001F005";
        public const string signature_EditCreditLimit = "M002A001S001F008";
        public const string signatureModifyAccount = "M002A001S001F002";
        public const string signature_EditPersonalInfo = "M002A001S001F002F001";
        public const string signature_EditAddress = "M002A001S001F002F002";
        public const string signature_EditPhoneNumbers = "M002A001S001F002F003";
        public const string signature_EditEmail = "M002A001S001F007";
        public const string signature_EditNotes = "M002A001S001F002F005";
        public const string signature_EditMarketingInfo = "M002A001S001F002F006";
        public const string signature_EditSettings = "M002A001S001F002F007";
        public const string signature_EditInvoicing = "M002A001S001F002F008";

        /// <summary>
        /// A public delegate field rather than an event, so outside code can assign it, replace it
        /// or invoke it directly.
        /// </summary>
        public EventHandler CustomerCreated;
        /// <summary>
        /// The field initializer does not go through the mode setter, so the starting value of
        /// ADD_NEW_MODE does not run OnModeChanged.
        /// </summary>
        private int _mode = CustomerScreen.ADD_NEW_MODE;
                        
        /// <summary>
        /// Each assignment calls OnModeChanged, even when the value is unchanged, so setting mode
        /// always re-runs SetButtonAccess. The constructors set mode before they call SetData.
        /// </summary>
        public int mode {
            get { return _mode; } 
            set {
                _mode = value;
                OnModeChanged();
            }
        }
        public string customerID;

		public EventHandler CustomerScreenClosed;


        public UltraGridRow updatedRow;
        /// <summary>
        /// Set by the customersRow constructor to the row it receives.
        /// </summary>
        private WW.Common.Data.WirelessDataSet.customersRow customerRow;

        public Infragistics.Win.Misc.UltraButton btnAction;
        public Infragistics.Win.Misc.UltraButton btnCancel;
        

        public UltraGridRow selectedCustomerRecord;
        public AccountsManager scrAccountsManager;

        /// <summary>
        /// Integer mode values for the mode property. They are separate from the
        /// CustomerScreen.Mode enum that SetData reads, and each constructor pairs them the same
        /// way: New with 0, Edit with 1, Load with 2.
        /// </summary>
        public const int ADD_NEW_MODE = 0;
        public const int EDIT_MODE = 1;
        public const int LOAD_MODE = 2;
                
        private Infragistics.Win.Misc.UltraButton btnCreditCheck;
        public System.Windows.Forms.ComboBox cbxCarrier;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.GroupBox gbxPersonal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblReferral;
        private System.Windows.Forms.ComboBox cbxReferral;
        public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtSSN;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDOB;
        public System.Windows.Forms.ComboBox cbxDLState;
        private System.Windows.Forms.Label lblDrvLicense;
        public NorneMex.MaskedTextBox txtDrvLicense;
        private System.Windows.Forms.Label lblDrvLicenseState;
        public NorneMex.MaskedTextBox txtMI;
        private System.Windows.Forms.Label lblMI;
        public MelreVex.Wireless.Windows.Controls.CapitalizeTextBox txtLastName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.Label lblDOB;
        public MelreVex.Wireless.Windows.Controls.CapitalizeTextBox txtFirstName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.GroupBox gbxBusiness;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxReferral2;
        public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTaxID;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDBNumber;
        private System.Windows.Forms.Label lblDBNumber;
        public MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox txtCFirstName;
        private System.Windows.Forms.Label lblCFirstName;
        public NorneMex.MaskedTextBox txtCMI;
        private System.Windows.Forms.Label lblCMI;
        public MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox txtCLastName;
        private System.Windows.Forms.Label lblCLastName;
        private System.Windows.Forms.Label lblTaxID;
        public MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox txtCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblNoneSelected;
        private System.Windows.Forms.GroupBox groupPhoneSearch;
        private System.Windows.Forms.Label lblStartPhoneSearchFirst;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtPrimaryPhoneSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpAccountType;
        public System.Windows.Forms.RadioButton rbtnPersonalAccount;
        public System.Windows.Forms.RadioButton rbtnBusinessAccount;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chbCreditLimetDefault;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCreditLimit;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbAcceptCheck;
        private System.Windows.Forms.ComboBox cmbCustomers;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbxGeneral;
        public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtFax;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraButton thisIsDefaultButton;
        private System.Windows.Forms.CheckBox _chbxTaxExampt;
        private System.Windows.Forms.TextBox txtNotes;
        public System.Windows.Forms.TextBox txtEmail;
        public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtPrimaryPhone;
        private System.Windows.Forms.Label lblPrimaryPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblCity;
        public MelreVex.Wireless.Windows.Controls.CapitalizeTextBox txtAddressStreet2;
        public System.Windows.Forms.ComboBox cbxAddressState;
        public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtAddressZip;
        public MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox txtAddressCity;
        private System.Windows.Forms.Label lblPrimaryAddress;
        public MelreVex.Wireless.Windows.Controls.CapitalizeTextBox txtAddressStreet;
        private System.Windows.Forms.Label lblNotes;
        private Infragistics.Win.Misc.UltraButton btnAddressBook;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorStores;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.Misc.UltraLabel labelGradient;
        public Infragistics.Win.Misc.UltraButton buttonDebug;
        public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtWorkPhone;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDistricts;
        private System.Windows.Forms.CheckBox checkBoxSubDealer;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorPriceProfileChooser;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetMartial;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetKids;
        private Infragistics.Win.Misc.UltraLabel labelCarrier;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorCarriers;
        private Infragistics.Win.Misc.UltraLabel labelOtherCarrier;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorOtherCarrier;
        private Infragistics.Win.Misc.UltraLabel labelMobilePhone;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorExpire;
        private Infragistics.Win.Misc.UltraLabel labelExpire;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFeatureCategories;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor editorKidsCount;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorCustomerPhone;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private WW.Controls.SelectBox sbxCustomerPhone;
        private Infragistics.Win.Misc.UltraGroupBox gbMaritalStatus;
        private Infragistics.Win.Misc.UltraGroupBox gbKids;
        private Infragistics.Win.Misc.UltraGroupBox gbMarketingCampaign;
        private Infragistics.Win.Misc.UltraLabel lblCustomerType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor teCustomerType;
        private Infragistics.Win.Misc.UltraLabel lblCustomerMarketingPreferences;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDoNotSMS;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDoNotDirectMail;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDoNotEmail;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDoNotCall;
        private Infragistics.Win.Misc.UltraGroupBox gbProspect;
        public Infragistics.Win.Misc.UltraButton btnSaveAndClose;
        private System.Windows.Forms.Label label16;
        public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtMobilePhone;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraGroupBox gbProductFeatures;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSelectAll;
        private System.Windows.Forms.GroupBox grpPreCash;
        private System.Windows.Forms.Panel pnlPreCash;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlPreCash_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlPreCash_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlPreCash_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlPreCash_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgAccNumbers;
        private Infragistics.Win.Misc.UltraLabel lblCounter;
        private System.Windows.Forms.Panel panelBottom;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        public System.Windows.Forms.TextBox txtAccPasswd;
        private System.Windows.Forms.Label lblAccPasswd;
        public System.Windows.Forms.TextBox txtBsnPassword;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox edPrimaryAccNumber;
        private System.Windows.Forms.Label lblPrimaryAccNumber;
        private System.Windows.Forms.Label lblBillingType;
        private System.Windows.Forms.ComboBox cbxBillingType;
        public System.Windows.Forms.TextBox edPrimaryAccNumberBis;
        private System.Windows.Forms.Label label18;

        /// <summary>
        /// Stays null when the extensions assembly is missing, because Compose returns before
        /// creating it. Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.Composition.Hosting.CompositionContainer _container;
        private System.Guid _sessionID;
        private System.Threading.ThreadStart entry;
        private System.Threading.Thread thread;
        private System.Data.DataTable districts;
        private bool _isChecked;
        private bool _hasDublicates;
        private bool isMarketingInitialized;
        private MelreVex.Wireless.Business2.ServicePlanManagements.CarrierDictionary _dict;
        private MelreVex.Wireless.Business.Dictionaries.Customer customer;
        private Infragistics.Win.UltraWinGrid.UltraGridRow accountToDeleteRow;
        private bool _afterUpperCase;

        /// <summary>
        /// Field initializers run before any constructor body, so this URL is read from the
        /// external-services settings before Compose and InitializeComponent run.
        /// </summary>
        private string _ZipServiceSiteURL = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("ZipWebService", "URL");
        /// <summary>
        /// -1 is the starting value before any customer ID is assigned.
        /// </summary>
        private int _customerIDToUpdate = -1;
        private string ssnOriginal = string.Empty;
        /// <summary>
        /// A name-to-control map that AttachmentControls fills. The overloaded constructors call
        /// DeattachControls and then AttachControls after they have re-registered the controls.
        /// </summary>
        public MelreVex.Wireless.UIP.Locations.PageControlChanged pageControl = new MelreVex.Wireless.UIP.Locations.PageControlChanged();
        /// <summary>
        /// Holds the ReferenceNumber that onLoadCustomerAdditional reads from the server reply.
        /// </summary>
        private CustomerAdditinalData customerAdditionalData = new CustomerAdditinalData();
        private bool _allowChangeData = true;
        private int _carrierID = -1;

        /// <summary>
        /// The checks run in order and the first one that matches decides the result. A match that
        /// returns true consumes the key, so the form never sees it. Shift+Tab arrives as Keys.Tab
        /// | Keys.Shift, which is not equal to Keys.Tab, so only a plain Tab or Return is
        /// intercepted.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // While a grid cell is being edited, Tab and Return both move to the next cell. The
            // key is consumed, so Return does not reach the form.
            if (this.dgAccNumbers.ActiveCell != null && this.dgAccNumbers.ActiveCell.IsInEditMode) {
                if (keyData == Keys.Tab || keyData == Keys.Return) {
                    this.dgAccNumbers.PerformAction(UltraGridAction.NextCellByTab);
                    return true;
                }
            }

            if (this.txtPrimaryPhoneSearch.Focused && keyData == Keys.Return) {
                // A search value shorter than 10 characters is rejected. For example, "55512" has
                // length 5, so the user sees the invalid-number message and the key passes on to
                // the base handler with no search.
                if (this.txtPrimaryPhoneSearch.Value.ToString().Length < 10) {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.InvalidPhoneNumber), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                this.OnStartAddressSearch(this.txtPrimaryPhoneSearch.Value.ToString());
                return true;
            }

            // Unlike the search box, this field starts the address search with no length check.
            if (this.txtPrimaryPhone.Focused && keyData == Keys.Return) {
                this.OnStartAddressSearch(this.txtPrimaryPhone.Value.ToString());
                return true;
            }

            // A zip is looked up only when it is not blank and the database language accepts its
            // format; the trimmed text is searched. The key is not consumed, so Tab still moves
            // focus afterwards.
            if (this.txtAddressZip.Focused && (keyData == Keys.Return || keyData == Keys.Tab)) {
                if (this.txtAddressZip.Text.Trim().Length > 0
                    && MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(this.txtAddressZip.Text)) {
                    this.OnStartSearchZipData(this.txtAddressZip.Text.Trim());
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public CustomerScreen() {
            // Compose must run first. It fills the imported Extension property, which the end of
            // this constructor reads. InitializeComponent then creates the controls that every
            // later step uses.
            this.Compose();
            this.InitializeComponent();

            // Runs after InitializeComponent because the control must exist. The localized zip
            // mask replaces whatever mask the designer set.
            this.txtAddressZip.InputMask = ValnoLia.Localization.LocalizationUtil.ZipCodeMask;

            // The Tag starts at -1. Each overloaded constructor that takes an AccountsManager sets
            // it to -1 again after this constructor has run.
            textEditorPriceProfileChooser.Tag = -1;

            // Registers the controls, then applies permissions, loads the referral lists and loads
            // the billing types with -1. The overloaded constructors repeat the first two steps
            // after SetData.
            this.AttachmentControls();
            this.SetButtonAccess();
            this.LoadReferrals();

            // выпадающий список для типа счету
            this.LoadBillingTypes(-1);
            
            // форматування вікна
            ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(this.dgAccNumbers);
            // Shared styling for the account-numbers grid and the PreCash toolbar.
            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(this.toolbarsManager);

            // что показывать на закладке продуктовые характеристики
            if (Extension != null) {
                
                // When the extension hides the prospect profile, the prospect group box is emptied
                // and panel5 is left holding only the product-features group. When Extension is
                // null, because the extensions assembly is missing, neither the prospect panel nor
                // PreCash visibility is changed from the designer layout.
                if (!Extension.IsProspectProfileVisible) {
                    this.gbProspect.Controls.Clear();
                    this.panel5.Controls.Clear();
                    this.panel5.Controls.Add(this.gbProductFeatures);
                }
                // вимкнути PreCash
                grpPreCash.Visible = Extension.IsPreCashAccountVisible;
            }
        }

        /// <summary>
        /// New-account constructor. The default setup has already run through this(). Setting mode
        /// applies button access, SetData runs InitScreen and then InitModeNew, and SetDLState
        /// pre-selects the store's state. Controls are then re-registered and pageControl is
        /// reattached so the rebuilt map takes effect.
        /// </summary>
        public CustomerScreen(AccountsManager scrAccountsManager) : this() {
            
            textEditorPriceProfileChooser.Tag = -1;

            // The argument layout is [0] the Mode enum that SetData switches on, [1] the accounts
            // manager and, in edit mode, [2] the grid row.
            object[] args = new object[2] { CustomerScreen.Mode.New, scrAccountsManager };
            this.mode = CustomerScreen.ADD_NEW_MODE;
            this.SetData(args);
            // Only this constructor defaults the driver-license state; the edit and load paths
            // leave it to their initialisers.
            this.SetDLState();

            this.AttachmentControls();
                    this.SetButtonAccess();
			
            pageControl.DeattachControls();
            pageControl.AttachControls();
        }

        /// <summary>
        /// Edit constructor for a row chosen in the accounts grid. The referral combos are set
        /// after SetData so the row's ReferralID is applied after the screen has been
        /// re-initialised. The customerID cell is converted to an int for the reference-number
        /// request.
        /// </summary>
        public CustomerScreen(AccountsManager scrAccountsManager, UltraGridRow row) : this() {
            
            textEditorPriceProfileChooser.Tag = -1;

            object[] args = new object[3] { CustomerScreen.Mode.Edit, scrAccountsManager, row };
            this.mode = CustomerScreen.EDIT_MODE;
            this.SetData(args);
            this.AttachmentControls();
                this.SetButtonAccess();
            
            this.SetCombo_Refferal(row.Cells["ReferralID"].Value);

            pageControl.DeattachControls();
            pageControl.AttachControls();

            this.LoadCustomerAdditionalData(
                Convert.ToInt32(row.Cells["customerID"].Value));
        }

        /// <summary>
        /// Builds a select on the customers table for the ReferenceNumber column. InvariantCulture
        /// keeps the ID in plain digits whatever the UI culture, so 42 gives the filter
        /// "CustomerId=42;". The reply goes to onLoadCustomerAdditional through the callback passed
        /// to SendRequest.
        /// </summary>
        public void LoadCustomerAdditionalData(int customerId) {
            wscommon.SelectMessage selectMessage = new wscommon.SelectMessage("customers");
            selectMessage.Select = "ReferenceNumber";
            selectMessage.Where = string.Format(CultureInfo.InvariantCulture, "CustomerId={0};", customerId);

            this.SendRequest(new onResponseFunctionPointer(this.onLoadCustomerAdditional), selectMessage.ToString());
        }

        /// <summary>
        /// Returns early when TryResponse rejects the reply. Otherwise it unpacks the
        /// ResponseMessage and reads its Data XML into a DataSet. With no table or no row, nothing
        /// changes. Any exception is swallowed by the empty catch, so a reply that cannot be parsed
        /// leaves the screen without a message.
        /// </summary>
        public void onLoadCustomerAdditional(string response) {
            if (!TryResponse(response)) {
                return;
            }
            try {
                ResponseMessage rm = ResponseMessage.RestoreObject(response);

                DataSet ds = new DataSet();
                ds.ReadXml(new System.IO.StringReader(rm.Data));

                if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return;

                // Only the first row is used. Convert.ToString turns a DBNull column into an empty
                // string, which then clears both boxes.
                this.customerAdditionalData.ReferenceNumber = Convert.ToString(ds.Tables[0].Rows[0]["ReferenceNumber"]);

                // The same reference number is shown in both account-number boxes.
                edPrimaryAccNumber.Text = customerAdditionalData.ReferenceNumber;
                edPrimaryAccNumberBis.Text = customerAdditionalData.ReferenceNumber;

            } catch { }
        }

        /// <summary>
        /// Load constructor for a typed customers row. It keeps the row in customerRow and passes
        /// only [Load, row] to SetData, with no accounts manager. It does not reset the
        /// price-profile Tag as the other two overloads do.
        /// </summary>
        public CustomerScreen(WW.Common.Data.WirelessDataSet.customersRow row) : this() {
                        
            this.customerRow = row;
            object[] args = new object[2] { CustomerScreen.Mode.Load, row };
            this.mode = CustomerScreen.LOAD_MODE;

            this.SetData(args);
            this.AttachmentControls();
                this.SetButtonAccess();
			
            this.SetCombo_Refferal(row["ReferralID"]);

            pageControl.DeattachControls();
            pageControl.AttachControls();

            this.LoadCustomerAdditionalData(
                Convert.ToInt32(row["customerID"]));
        }

        #region  --------------- Setting CustomDataBinding ---------------

        /// <summary>
        /// Pre-selects the logged-in store's address state in the driver-license combo. When that
        /// state is not among the items, IndexOf returns -1 and the current selection is left
        /// alone.
        /// </summary>
        public void SetDLState() {
            if (this.cbxDLState.Items.IndexOf(ApplicationClient.GetLoginedStore().AddressState) != -1) {
                this.cbxDLState.SelectedIndex = this.cbxDLState.Items.IndexOf(ApplicationClient.GetLoginedStore().AddressState);
            }
        }

        #endregion

        
        /// <summary>
        /// All three known modes call SetButtonAccess. Any other value falls out of the switch and
        /// does nothing.
        /// </summary>
        private void OnModeChanged() {
            
            switch(mode) {
                case ADD_NEW_MODE: {
                    SetButtonAccess();
                    break;
                }
                
                case EDIT_MODE: {
                    SetButtonAccess();
                    break;
                }
                case LOAD_MODE: {
                    SetButtonAccess();
                    break;
                }
                    
            }
        }

        
        
        #region --------------- Private region ---------------
        /// <summary>
        /// Loads the extensions assembly by display name and adds this form as a part, then
        /// composes it. Composition fills the [Import] Extension property. A required import like
        /// this one expects exactly one matching export, so an assembly with none, or with several,
        /// makes Compose throw from the constructor.
        /// </summary>
        private void Compose() {
            // A missing Client.Extensions.dll is not an error: composition is skipped and the
            // screen works without extensions. The file is looked up relative to the
            // application folder.
            if (!System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll"))) {
                return;
            }
			
            var catalog = new System.ComponentModel.Composition.Hosting.AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

            var batch = new System.ComponentModel.Composition.Hosting.CompositionBatch();
            var composition = System.ComponentModel.Composition.AttributedModelServices.AddPart(batch, this);
            _container = new System.ComponentModel.Composition.Hosting.CompositionContainer(catalog);
            _container.Compose(batch);
        }

        /// <summary>
        /// Stays null when composition is skipped, which is why the constructor checks it before
        /// use.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        ValnoLia.Contract.Extensions.Wireless.UIP.Accounts.ICustomerScreenExtension Extension { get; set; }

        /// <summary>
        /// The personal and business referral combos are both set to the same referral ID, so
        /// either account type shows it.
        /// </summary>
        private void SetCombo_Refferal(object referralID) {
            this.cbxReferral.SelectedValue = referralID;

            this.cbxReferral2.SelectedValue = referralID;
        }

        /// <summary>
        /// Управление PageControlChanger.
        /// </summary>
        private void AttachmentControls() {           
            // Each control is stored under a key equal to its field name. Calling this method
            // again assigns the same keys to the same controls.
            pageControl["rbtnPersonalAccount"] = this.rbtnPersonalAccount;
            pageControl["rbtnBusinessAccount"] = this.rbtnBusinessAccount;
            pageControl["txtPrimaryPhoneSearch"] = this.txtPrimaryPhoneSearch;
            pageControl["txtFirstName"] = this.txtFirstName;
            pageControl["txtMI"] = this.txtMI;
            pageControl["txtLastName"] = this.txtLastName;
            pageControl["txtSSN"] = this.txtSSN;
            pageControl["dtpDOB"] = this.dtpDOB;
            pageControl["txtDrvLicense"] = this.txtDrvLicense;
            pageControl["cbxDLState"] = this.cbxDLState;
            pageControl["cbxReferral"] = this.cbxReferral;
            pageControl["cbxBillingType"] = this.cbxBillingType;
            
            // Business-account fields follow, then the shared credit, address, contact, tax-exempt
            // and notes controls.
            pageControl["txtCompanyName"] = this.txtCompanyName;
            pageControl["txtCFirstName"] = this.txtCFirstName;
            pageControl["txtCMI"] = this.txtCMI;
            pageControl["txtCLastName"] = this.txtCLastName;
            pageControl["txtTaxID"] = this.txtTaxID;
            pageControl["txtDBNumber"] = this.txtDBNumber;
            pageControl["cbxReferral2"] = this.cbxReferral2;
            pageControl["cmbAcceptCheck"] = this.cmbAcceptCheck;
            pageControl["txtCreditLimit"] = this.txtCreditLimit;
            pageControl["cmbCustomers"] = this.cmbCustomers;
            pageControl["txtAddressStreet"] = this.txtAddressStreet;
            pageControl["txtAddressStreet2"] = this.txtAddressStreet2;
            pageControl["txtAddressCity"] = this.txtAddressCity;
            pageControl["cbxAddressState"] = this.cbxAddressState;
            pageControl["txtAddressZip"] = this.txtAddressZip;
            pageControl["txtPrimaryPhone"] = this.txtPrimaryPhone;            
            pageControl["txtWorkPhone"] = this.txtWorkPhone;            
            pageControl["txtFax"] = this.txtFax;            
            pageControl["txtEmail"] = this.txtEmail;            
            pageControl["_chbxTaxExampt"] = this._chbxTaxExampt;            
            pageControl["txtNotes"] = this.txtNotes;

            #region Marketing Info

            pageControl["txtMobilePhone"] = this.txtMobilePhone;

            pageControl["optionSetMartial"] = this.optionSetMartial;

            pageControl["optionSetKids"] = this.optionSetKids;
            pageControl["editorKidsCount"] = this.editorKidsCount;

            pageControl["cbDoNotCall"] = this.cbDoNotCall;
            pageControl["cbDoNotDirectMail"] = this.cbDoNotDirectMail;
            pageControl["cbDoNotEmail"] = this.cbDoNotEmail;
            pageControl["cbDoNotSMS"] = this.cbDoNotSMS;

            #endregion

            // Carrier, other-carrier and expiry editors, then the customer-phone selector and its
            // text editor.
            pageControl["comboEditorCarriers"] = this.comboEditorCarriers;
            pageControl["textEditorOtherCarrier"] = this.textEditorOtherCarrier;
            pageControl["dateTimeEditorExpire"] = this.dateTimeEditorExpire;

            pageControl["sbxCustomerPhone"] = this.sbxCustomerPhone;
            pageControl["textEditorCustomerPhone"] = this.textEditorCustomerPhone;
            
        }

        #endregion

        /// <summary>
        /// True only for the Edit permission level. Any other level returned for the credit-limit
        /// signature gives false.
        /// </summary>
        private static bool CanEditCreditLimit() {
            return (ApplicationClient.ItemPermission(signature_EditCreditLimit) == wscommon.Accessible.Edit);
        }

        /// <summary>
        /// Both containers are released only when disposing is true, so the finalizer path does not
        /// touch managed objects. The base class is disposed last.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The designer components container and the composition container are disposed here.
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing && _container != null) {
                _container.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitScreen always runs first, and the initialiser is then picked by objs[0]. That
        /// element must be a boxed CustomerScreen.Mode (or its underlying integer) or the unboxing
        /// cast throws. A value outside the three cases leaves the screen with only InitScreen
        /// applied. Only Edit mode also calls setUpPermissions, after InitModeEdit.
        /// </summary>
        public override void SetData(object[] objs) {
            this.InitScreen();

            switch ((CustomerScreen.Mode)objs[0]) {
                case CustomerScreen.Mode.New: {
                    this.InitModeNew(objs);
                    break;
                }
                case CustomerScreen.Mode.Edit: {
                    this.InitModeEdit(objs);
                    this.setUpPermissions();
                    break;
                }
                case CustomerScreen.Mode.Load: {
                    this.InitModeLoad(objs);
                    break;
                }
            }
        }
    }
}
