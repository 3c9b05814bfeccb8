/*
 * Holds part of a form class that creates or edits a wireless line activation for a customer: its
 * constants, control fields, state flags, constructors and a few derived properties. Each public
 * constructor chains to the parameterless one, which builds the controls, sets the zip mask and
 * hooks Closing. It then sets ScreenMode to CreateNew, checks create permission (throwing when
 * denied), binds permission signatures to controls and loads a state list whose first entry is
 * blank. The cash-register constructor fills the billing address from the register's BillTo. The
 * service-agreement constructor fills fields from saInfo and posts ExternalSetESNSIM, which stores
 * the ESN and SIM and runs the inventory checks.
 */
namespace WirelessClient.Manage.Accounts
{
    using NorneMex;
    using ValnoLia.Client.CreditChecks;
    using ValnoLia.Localization;
    using MelreVex.DataValidation.Interfaces;
    using MelreVex.Wireless.Business.Dictionaries;
    using MelreVex.Wireless.Business2.ServicePlanManagements;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.Client.Exceptions;
    using MelreVex.Wireless.Client.Products;
    using MelreVex.Wireless.Documents.Sales;
    using MelreVex.Wireless.Service;
    using MelreVex.Wireless.UIP;
    using DataValidation.Controls;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using WirelessClient.CommonLibrary.Permissions;
    using WirelessClient.UIProcess;
    using WW.Common.Data;
    using WW.Controls;
    using wscommon;
    using wscommon.UserAccessControl;
    using Customer = MelreVex.Wireless.Business.Dictionaries.Customer;

    [ManagedForm]
    public partial class ActivationScreen : WirelessBaseForm, IActivation
    {
        /// <summary>
        /// Constant with value 0 exposed for callers comparing plan identifiers; nothing in this
        /// part reads it.
        /// </summary>
        public const int PLAN_NOT_ASSIGNED = 0;
        /// <summary>
        /// Permission signature strings handed to the permission layer as they are; the
        /// constructors build their own ItemSignature literals instead of using these.
        /// </summary>
        public const string signatureReturn = "M010A002S001F005";
        public const string signatureView = "M002A001S002F004";
        public const string signatureAccountModify = "M002A001S010";
        /// <summary>
        /// Composite format for string.Format: {0} receives the search criteria and {1} the type,
        /// producing a single FaultSearch XML element.
        /// </summary>
        private const string FAULT_SEARCH_FORMAT = "<FaultSearch><searchCriteria>{0}</searchCriteria><type>{1}</type></FaultSearch>";
        private const string vw_SerialItemInventoryLookupTable = "vw_SerialItemInventoryLookup";
        /// <summary>
        /// Equipment selectors: ESN and SIM are 0 and 1, and SIMNULL is -1 as a value outside both.
        /// </summary>
        public const int ESN = 0;
        public const int SIM = 1;
        public const int SIMNULL = -1;

        #region Controls
        private IContainer components;
        private DataColumn dataColumn7;
        private Panel WirelessBaseForm_Fill_Panel;
        private Panel panelPlanOptionButtons;
        private UltraGrid ultraGrid1;
        private UltraButton btnIncludePlanOption;
        private UltraButton btnCancelPlanOption;
        private LegentItem legentCheckForIncluding;
        private UltraButton btnReactivatePlanOption;
        private TabPage tabBillingAddress;
        private TabPage tabMoreOptions;
        public UltraMaskedEdit txtAddressZip;
        private Label label1;
        private ComboBox cbxAddressState;
        private Label lblBillingAddress;
        private Button btnBillingAddressChange;
        private UltraTextEditor txtAddressStreetOne;
        private UltraTextEditor txtAddressCity;
        private UltraTextEditor txtAddressStreetTwo;
        private NorneMex.MaskedTextBox txtApprovedLines;
        private Label lblPhoneUser;
        private Label lblApprovedLines;
        private UltraTextEditor txtPhoneUser;
        private UltraTextEditor txtFreeText;
        private Panel panel1;
        private UltraTextEditor txtDepositDescription;
        private Label lblPinCode;
        public CurrencyBox txtDeposit;
        private UltraDateTimeEditor txtCancelDate;
        private Label lblCancelDate;
        private Label lblDepositDescription;
        private Label lblDeposit;
        private GroupBox groupBox1;
        private UltraTextEditor txtServicePlan;
        private UltraTextEditor txtApplicationID;
        private Label lblApplicationID;
        private Label label9;
        private Label label10;
        private LegentItem legendCancelOption;
        private DataColumn dataColumn8;
        private MaskValidatingControl esnMaskValidating;
        private MaskValidatingControl simMaskValidating;
        private MaskValidatingControl phoneMaskValidating;
        private MaskValidatingControl pinCodeMaskValidating;
        private UltraButton buttonCancel;
        private GroupBox groupBoxCancelOfActivation;
        private UltraTextEditor textEditor_CancelNote;
        private Label label11;
        private Label label8;
        private ComboBox comboBox_cancelReasonCode;
        private UltraGrid grActivationHistory;
        private UltraTextEditor edActionStatus;
        private Label label13;
        private UltraTextEditor edProcessingType;
        private Label label12;
        private UltraComboEditor cbPlanCode;
        private Label label14;
        private Label lbFeatureOnlyFlag;
        private DataColumn dataColumn9;
        private UltraPanel ultraPanel1;
        private UltraLabel labelLine;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private UltraTextEditor txtPinCode;
        private UltraButton btnCancel;
        private UltraButton btnAction;
        private Label lblCarrier;
        private GroupBox gbxActivationDetails;
        private Label lblActivationDate;
        private Label lblAccessFee;
        private Label lblContractTerms;
        private Label lblIncludedMinutes;
        private Button btnActivationUpgrades;
        private Label lblFeeTextOne;
        private Label lblReferral;
        private NorneMex.MaskedTextBox txtReferral;
        private GroupBox gbxMobilPhone;
        private GroupBox gbxESN;
        private GroupBox gbxSim;
        private Button btnMobilChange;
        private Button btnESNChange;
        private Button btnSimChange;
        private Label lblPhoneModel;
        public UltraTextEditor txtPhoneModel;
        private Label lblESN;
        private Label lblSim;
        private Label label2;
        private UltraButton btnNotes;
        private Label lblStores;
        public ComboBox cbxUserStores;
        public UltraDateTimeEditor txtActivationDate;
        public CurrencyBox txtMonthlyFee;
        private Label label3;
        private Label label4;
        public UltraDateTimeEditor txtServicePlanDate;
        private DropDownBox cbxMasterDealer;
        private Label lblInventoryStatusImage;
        private ImageList imageList1;
        private Label lblInventoryStatusImage2;
        public UltraMaskedEdit txtMobilePhone;
        private Label lblPrimaryPhone;
        private Button btnESNPicker;
        public TextBox txtESN;
        public TextBox txtSim;
        private TabControl tabControl;
        private TabPage tabPagePlans;
        private TabPage tabPageOptions;
        private ContextMenu contextMenuPlanOptions;
        private MenuItem menuItemRefreshPlanOptionList;
        private Label label6;
        private Label _lblCustomerPhone;
        private Label _lblCustomerSIMCard;
        private UltraComboEditor cmbContractTerm;
        private UltraComboEditor comboBox_DealerCode;
        private Label label7;
        private UltraTextEditor txtIncludedMinutes;
        private GroupBox groupBox2;
        private UltraTextEditor txtPlanDescription;
        private UltraButton btnPlanLookup;
        private UltraTextEditor txtCarrier;
        private UltraComboEditor cmbContractType;
        private DataSet dsPlanOptions;
        private DataTable dtActivationPlanOptions;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private UltraButton btnCarrierOriginalData;
        #endregion

        #region Properties
        /// <summary>
        /// Validator instance created with the form, before any constructor body runs.
        /// </summary>
        private IDataValidate dv = new MelreVex.DataValidation.Carrier.DataValidate();
        /// <summary>
        /// Format with three placeholders: {0} is the phone, {1} and {2} are two parts of the plan
        /// text; the \n splits the message into two lines.
        /// </summary>
        private string messageProductIsNotAllowToSell = "[{0}] phone can not be sold with [{1}] [{2}] plan.\nPlease select a different phone or a different plan!";
        #region ReferenceToOtherObjects
        /// <summary>
        /// Starts as the no-customer marker until a constructor assigns the real customer.
        /// </summary>
        private long lCustomerID = ApplicationConstants.NO_CUSTOMER;
        private string sCustomerName = string.Empty;
        /// <summary>
        /// -1 marks an activation that has no stored identifier yet.
        /// </summary>
        public int ActivationID = -1;

        public int m_iPlanID;
        /// <summary>
        /// Wraps the public field m_iPlanID, so writes through either name change the same value,
        /// and ServicePlan below follows it.
        /// </summary>
        public int iPlanID
        {
            get { return m_iPlanID; }
            set { m_iPlanID = value; }
        }
        private string sESN = string.Empty;
        private string sSIM = string.Empty;
        private string sExternalSim = string.Empty;
        #endregion

        #region FlagsProperties
        private bool _isCustomerCellPhone = true;
        private bool _isCustomerSimCard = true;
        public bool IsESNCustomer
        {
            // Taken from the visibility of the customer-phone label rather than from
            // _isCustomerCellPhone, so it reflects what the screen currently shows.
            get { return _lblCustomerPhone.Visible; }
        }
        public bool IsSIMCustomer
        {
            get { return _lblCustomerSIMCard.Visible; }
        }
        #endregion

        #region Properties

        public int ActivationContractTermID
        {
            get
            {
                // Returns 0 when nothing is selected; otherwise the item's DataValue must be a
                // CarrierContractTerm, or the cast throws InvalidCastException.
                if (cmbContractTerm.SelectedItem == null)
                    return 0;
                return ((CarrierContractTerm)cmbContractTerm.SelectedItem.DataValue).Identity;
            }
        }

        public int ActivationContractTypeID
        {
            get
            {
                // Same pattern as the term: 0 with no selection, and the DataValue must be a
                // CarrierContractType.
                if (cmbContractType.SelectedItem == null)
                    return 0;
                return ((CarrierContractType)cmbContractType.SelectedItem.DataValue).Identity;
            }
        }

        public string SerialNumber
        {
            get { return txtESN.Text; }
        }

        public ServicePlan ServicePlan
        {
            // Looked up again on every read, so a change to iPlanID is reflected at once.
            get
            {
                return ServicePlanDictionary.GetServicePlanByID(iPlanID);
            }
        }

        public Carrier Carrier
        {
            // Null when the plan lookup yields null or either owner link is missing; the ?. chain
            // stops at the first null instead of throwing.
            get { return ServicePlan?.OwnerServicePlanGroup?.OwnerCarrier; }
        }


        public string ActivationContractTypeReferenceNumber
        {
            get
            {
                // Yields an empty string rather than null when no contract type is selected.
                if (cmbContractType.SelectedItem == null)
                    return "";
                return ((CarrierContractType)cmbContractType.SelectedItem.DataValue).ReferenceNumber;
            }
        }
        #endregion

        #region Variables

        public DataRow selectedActivationRecord;
        private UltraGridRow selectedActivationRecordUltra;
        private SortedList planOptionCodes;
        private SortedList unavailablePlanOptionCodes;
        private int lookupCode;
        private ICashRegister _documentCashRegister;
        private WirelessClient.Manage.Inventory.SerialItem oESN;
        private WirelessClient.Manage.Inventory.SerialItem oSIM;
        public ScreenFunctionPermissionManager sfpManagerCBX;
        private ActivationNotes scrActivationNotes;
        private ActivationUpgradeScreen scrActivationUpgradeScreen;
        private ActivationCellPhoneChangeScreen scrActivationCellPhoneChangeScreen;
        private ActivationESNChangeScreen scrActivationESNChangeScreen;
        private ActivationSimCardChangeScreen scrActivationSimCardChangeScreen;

        private ScreenModeType _screenMode;
        /// <summary>
        /// The setter always calls OnScreenModeChanged, even when the new value equals the old one,
        /// so assigning the mode reapplies the layout.
        /// </summary>
        private ScreenModeType ScreenMode
        {
            get { return _screenMode; }
            set
            {
                _screenMode = value;
                OnScreenModeChanged();
            }
        }

        private void OnScreenModeChanged()
        {
            // Returns without changes while the grid does not exist yet, so the mode can be
            // assigned before the controls are built.
            if (ultraGrid1 == null)
                return;

            // Only the first band is adjusted, and the columns are looked up by name, so the
            // grid's band must contain ActivateData, CancelDate and CancelReason.
            var layoutBand = ultraGrid1.DisplayLayout.Bands[0];

            switch (ScreenMode)
            {
                // A new activation hides the activation and cancel columns, both legends and the
                // cancel/reactivate option buttons, and allows choosing contract term and type.
                case ScreenModeType.CreateNew:
                    layoutBand.Columns["ActivateData"].Hidden = true;
                    layoutBand.Columns["CancelDate"].Hidden = true;
                    layoutBand.Columns["CancelReason"].Hidden = true;
                    legendCancelOption.Visible = false;
                    legentCheckForIncluding.Visible = false;
                    btnReactivatePlanOption.Visible = btnCancelPlanOption.Visible = false;
                    cmbContractTerm.Enabled = true;
                    cmbContractType.Enabled = true;
                    break;
                // Edit mode shows the history columns and option buttons and locks contract term
                // and type, so an existing activation's contract cannot be changed here.
                case ScreenModeType.Edit:
                    layoutBand.Columns["ActivateData"].Hidden = false;
                    layoutBand.Columns["CancelDate"].Hidden = false;
                    layoutBand.Columns["CancelReason"].Hidden = false;
                    legendCancelOption.Visible = true;
                    legentCheckForIncluding.Visible = true;
                    btnReactivatePlanOption.Visible = btnCancelPlanOption.Visible = true;
                    cmbContractTerm.Enabled = false;
                    cmbContractType.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Variable defines the element of top level (customer or agent), to
        /// which the screen is connected.
        /// </summary>
        public MelreVex.Wireless.Documents.Sales.ICashRegister ParentCashRegister;
        /// <summary>
        /// Unique ID of each session.
        /// </summary>
        private Guid _sessionID;
        /// <summary>
        /// represents how line with current activation is presented in ultraGrid1
        /// </summary>
        public UltraGridRow _activationRecord;
        /// <summary>
        /// Represents line number at Phone system. (LineNumberID field of Activations table)
        /// </summary>
        private long _lineNumberID;
        /// <summary>
        /// current value specify whatever cancel date is required or not
        /// </summary>
        private bool _activationCancelDateSpecified;
        private int _simID;
        private bool bESN_Edited;
        private bool bSIM_Edited;

        /// <summary>
        /// Specify which kind of equipment is activating with this Activation.
        /// Can be Cell Phone or Sim Card.
        /// </summary>
        /// <see cref="ActivationType"/>
        private ActivationType _activationType;
        /// <summary>
        /// Tri-state flag: null means no value has been recorded yet, as distinct from true or
        /// false.
        /// </summary>
        private bool? _savedplancode = null;

        private bool _beginESNCheckInput;
        private bool _linkedUpdating;
        private bool _productsLinked;
        private object m_EsnMinPrice;
        private object m_EsnSimMinPrice;
        private bool bEsnMultiply;
        private bool bSimMultiply;
        private bool _ESNChecked;
        private bool CustomerSIMMessageShown;
        private ActivationScreenPlanOptionEmptyPage emptyPage;
        private bool _creditCheckActivation;
        private bool _completeInit;
        private ValnoLia.Client.CreditChecks.Activation _activation;
        private Customer _currentCustomer;
        private int SelectedContractTypeId;
        private bool wrongActivationDate;
        private bool _AllowAutomation = true;
        /// <summary>
        /// Created with the form, so it is never null when constructors run.
        /// </summary>
        private ActivationProcessingData processingData = new ActivationProcessingData();
        private bool _cashRegisterHasTendered = true;
        /// <summary>
        /// Resolved from the container as a field initializer, which runs before the constructor
        /// body.
        /// </summary>
        private IActivationEsnChangeScreenFactory _activationEsnChangeScreenFactory = SimpleInjectorContainer.Instance.GetInstance<IActivationEsnChangeScreenFactory>();
        #endregion
        #endregion

        /// <summary>
        /// Defaults to Manually until RecognizeProcessingType assigns another value.
        /// </summary>
        private ProcessingType processingType = ProcessingType.Manually;

        private void RecognizeProcessingType(string processingType)
        {
            // Case-insensitive substring test: "Processed MANUALLY" gives Manually, while any text
            // without that word, including an empty string, gives ViaInterface; a null argument
            // throws on ToLower.
            if (processingType.ToLower().Contains("manually"))
                this.processingType = ProcessingType.Manually;
            else
                this.processingType = ProcessingType.ViaInterface;
        }

        private string ProcessingTypeName
        {
            get
            {
                // Maps the enum to a localized caption: Manually uses "ManuallyWord" and every
                // other value uses "ViaInterfaceWords".
                return processingType != ProcessingType.Manually
                           ? GetLocalizedString("ViaInterfaceWords")
                           : GetLocalizedString("ManuallyWord");
            }
        }

        private LastChooseAction lastChooseAction;

        #region Constructors

        public ActivationScreen()
        {
            // A new GUID per screen instance; the service-agreement constructor later overwrites
            // it with the caller's session ID.
            this._sessionID = Guid.NewGuid();
            InitializeComponent();
            // Set after InitializeComponent because txtAddressZip exists only once the designer
            // code has run; the mask follows the localization settings.
            this.txtAddressZip.InputMask = LocalizationUtil.ZipCodeMask;

            InitConfigurationParameter();
            Closing += ActivationScreen_Closing;
        }

        /// <summary>
        /// To create activation
        /// </summary>
        /// <param name="applicationClient"></param>
        /// <param name="documentCashRegister"></param>
        public ActivationScreen(ApplicationClient applicationClient, ICashRegister documentCashRegister) : this()
        {
            // Reads processingType, which at this point still holds its Manually default.
            edProcessingType.Text = ProcessingTypeName;
            // Screen permission
            this.applicationClient = applicationClient;
            // Makes the form an MDI child of the application client window.
            MdiParent = applicationClient;
            // Assigned after InitializeComponent in the chained constructor, so the grid exists
            // and the create-mode layout is applied.
            ScreenMode = ScreenModeType.CreateNew;
            _documentCashRegister = documentCashRegister;

            ItemSignature isActivationCreate = new ItemSignature("M002A001S002F001");
            // With the "SELTAVORalbeLia" external service active, both the create-permission check
            // and the binding of btnAction to that signature are skipped.
            if (!ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("SELTAVORalbeLia"))
                if (isAccessAllowed(isActivationCreate.OriginalSignature, applicationClient.MyPermissionManager.DEFAULT_STORE) != Accessible.Yes)
                {
                    // The warning appears first; the exception then stops construction, so the
                    // caller receives no form.
                    MessageBox.Show(ResManager.GetString(ResourceMessage.UserHasNotPermissionForThisObject), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw new UserHasNotPermissionForThisObject();
                }
            // Created after the permission check, so it is built only for users allowed to
            // proceed.
            sfpManagerCBX = new CommonLibrary.Permissions.ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            if (!ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("SELTAVORalbeLia"))
                sfpManagerCBX.Add(isActivationCreate, btnAction);

            // The dealer-code combo is bound to its own signature, independent of the create
            // permission on btnAction.
            sfpManagerCBX.Add(new ItemSignature("M002A001S002F005"), comboBox_DealerCode);
            sfpManagerCBX.SetLocationInfoSource(cbxUserStores, new ItemSignature("M002A001S002"));

            btnAction.Text = GetLocalizedString("ProcessWord");
            // The register must have a Customer; the customer ID and display name are copied from
            // it.
            CustomerID = _documentCashRegister.Customer.CustomerID;
            CustomerName = _documentCashRegister.Customer.DisplayName;
            // A blank State with code " " is added before the server list is merged, so index 0 is
            // the empty choice selected below.
            BusinessBase.FLCollection states = new BusinessBase.FLCollection(typeof(State));
            State emptyState = new State();
            emptyState.Code = " ";
            states.Add(emptyState);
            var request = new ServiceMessage();
            request.AddQuery("States", new State());
            // Round trip to the service; the "States" value in the reply is cast to FLCollection
            // and merged after the blank entry.
            request = TransportFacade.GetItems(request);
            states.Merge((BusinessBase.FLCollection)request.GetValue("States"));
            cbxAddressState.DataSource = states;
            cbxAddressState.DisplayMember = "Code";
            cbxAddressState.ValueMember = "Code";
            cbxAddressState.SelectedIndex = 0;
            // Captions come from the first matching localization row; at least one "State" and one
            // "Zip" row must exist, since [0] on an empty array throws IndexOutOfRangeException.
            WirelessDataSet.LocalizationLabelsRow[] stateLabels = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'");
            WirelessDataSet.LocalizationLabelsRow[] zipLabels = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'");
            label10.Text = zipLabels[0].Caption;
            label9.Text = stateLabels[0].Caption;
            txtAddressStreetOne.Text = _documentCashRegister.BillTo.StreetOne;
            txtAddressStreetTwo.Text = _documentCashRegister.BillTo.StreetTwo;
            txtAddressCity.Text = _documentCashRegister.BillTo.City;
            // FindStringExact returns -1 when no code matches, which clears the selection; a null
            // StateName is searched as an empty string, for example giving -1 unless a code is
            // empty.
            cbxAddressState.SelectedIndex = cbxAddressState.FindStringExact(_documentCashRegister.BillTo.StateName ?? string.Empty);
            txtAddressZip.Text = _documentCashRegister.BillTo.ZipCode;
            //
            InitConfigurationParameter();
            // The cancel group and button are hidden because this constructor creates a new
            // activation.
            groupBoxCancelOfActivation.Visible = false;
            buttonCancel.Visible = false;
            // Made non-nullable here, so the editor always holds a date value in this mode.
            txtCancelDate.Nullable = false;
        }

        public Guid SessionID
        {
            get
            {
                return _sessionID;
            }
        }
        #endregion

        private bool IsFeatureGotFormActivation;

        /// <summary>
        /// To create activation.
        /// </summary>
        public ActivationScreen(ApplicationClient applicationClient, Customer customer, ServiceAgreementInfo saInfo, Guid sessionID) : this()
        {
            edProcessingType.Text = ProcessingTypeName;
            // Screen permission
            this._sessionID = sessionID;
            this.applicationClient = applicationClient;
            MdiParent = applicationClient;
            ScreenMode = ScreenModeType.CreateNew;
            Customer = customer;
            ItemSignature isActivationCreate = new ItemSignature("M002A001S002F001");
            // This check uses the screen-level signature, while btnAction below is bound to the
            // F001 create signature.
            if (isAccessAllowed("M002A001S002", applicationClient.MyPermissionManager.DEFAULT_STORE) != Accessible.Yes)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.UserHasNotPermissionForThisObject), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new UserHasNotPermissionForThisObject();
            }
            sfpManagerCBX = new CommonLibrary.Permissions.ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            sfpManagerCBX.Add(isActivationCreate, btnAction);
            sfpManagerCBX.Add(new ItemSignature("M002A001S002F005"), comboBox_DealerCode);
            // NewRow makes a row with the view's schema without adding it to the table; it serves
            // as the working record for the new activation.
            selectedActivationRecord = ApplicationClient.dataset.vw_account_activations.NewRow();

            btnAction.Text = GetLocalizedString("ProcessWord");
            // The upgrade, ESN-change, phone-change and notes buttons are hidden for an activation
            // that has not been created yet.
            btnActivationUpgrades.Visible = false;
            btnESNChange.Visible = false;
            btnMobilChange.Visible = false;
            btnNotes.Visible = false;

            BusinessBase.FLCollection states = new BusinessBase.FLCollection(typeof(State));
            State emptyState = new State();
            emptyState.Code = " ";
            states.Add(emptyState);
            var request = new ServiceMessage();
            request.AddQuery("States", new State());
            request = TransportFacade.GetItems(request);
            states.Merge((BusinessBase.FLCollection)request.GetValue("States"));
            cbxAddressState.DataSource = states;
            cbxAddressState.DisplayMember = "Code";
            cbxAddressState.ValueMember = "Code";
            cbxAddressState.SelectedIndex = 0;
            WirelessDataSet.LocalizationLabelsRow[] stateLabels = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'");
            WirelessDataSet.LocalizationLabelsRow[] zipLabels = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'");
            label10.Text = zipLabels[0].Caption;
            label9.Text = stateLabels[0].Caption;
            // Empty Cancel date 
            txtCancelDate.Value = string.Empty;
            //
            txtApplicationID.Text = saInfo.ApplicationID;
            // The service-agreement account number is placed in the free-text field.
            txtFreeText.Text = saInfo.AccountNumber;
            txtPhoneModel.Text = saInfo.ProductDescription;
            txtMobilePhone.Value = saInfo.WirelessNumber;
            // Blank or whitespace text yields 0; otherwise Convert.ToDecimal parses it with the
            // current culture, so " 150.00 " gives 150.00 in a culture whose decimal separator is
            // a period; non-numeric text throws FormatException, and a null DepositToCarrier
            // throws on Trim.
            txtDeposit.Value = (saInfo.DepositToCarrier.Trim() != string.Empty) ? System.Convert.ToDecimal(saInfo.DepositToCarrier) : 0;
            txtServicePlanDate.Value = DateTime.Today;
            txtActivationDate.Value = DateTime.Today;

            // Both texts come from the fresh, unsaved row, so they show that row's column
            // defaults; a DBNull value prints as an empty string, replacing the caption set at the
            // start of this constructor.
            edProcessingType.Text = selectedActivationRecord["ActivationProcessingTypeName"].ToString();
            edActionStatus.Text = selectedActivationRecord["ActivationActionStatusName"].ToString();
            // The lookup passes the row's "ActivationActionStatusName" column through an int cast,
            // so it runs only when that column of the fresh row holds a boxed int; any other
            // value leaves the plan code selection as it is.
            if (selectedActivationRecord["ActivationActionStatusName"] is int)
                cbPlanCode.SelectedIndex = GetIndexByValue(cbPlanCode, (int)selectedActivationRecord["ActivationActionStatusName"]);

            // Store selection for this form is tied to the F001 signature, unlike the
            // cash-register constructor, which uses the screen signature.
            sfpManagerCBX.SetLocationInfoSource(cbxUserStores, new ItemSignature("M002A001S002F001"));

            // insert data from device
            InitConfigurationParameter();
            // The ESN is used when it is not the empty string, otherwise the IMEI: ESN "" with
            // IMEI "X" passes "X". A null ESN does not equal string.Empty, so it is passed on as
            // null.
            string esn = (saInfo.ESN != string.Empty) ? saInfo.ESN : saInfo.IMEI;
            // BeginInvoke queues the call on the UI thread, so the inventory checks run after the
            // constructor has returned rather than during construction.
            BeginInvoke(new ExternalSetESNSIMHandler(ExternalSetESNSIM), new object[] { esn, saInfo.SIM });
        }

        private void ExternalSetESNSIM(string esn, string sim)
        {
            // sESN is assigned before the ESN check runs, and sSIM only after it.
            sESN = esn;
            checkESNIneventoryStatus(false);
            sSIM = sim;
            sExternalSim = sim;
            // The SIM check runs only when bEsnMultiply is false after the ESN check; in that case
            // sExternalSim is cleared once the check finishes, otherwise it keeps the device SIM
            // value.
            if (!bEsnMultiply)
            {
                checkSimIneventoryStatus(false);
                sExternalSim = string.Empty;
            }
        }

        /// <summary>
        /// Private readonly object used as a lock target; being readonly, the instance cannot be
        /// swapped between lock and unlock.
        /// </summary>
        private readonly object syncLockObj = new object();
    }
}
