/*
 * Partial form class for the tender step of a cash register sale. The constructor that takes a
 * cash register document and a sale slip shows the sale total and disables store-account tender
 * when there is no customer or the total is zero. When the total is zero and the slip has no
 * items, it shows payment and refund radio buttons and chooses between them by permission, then
 * calls RecalculateAmounts. Configuration values read through Config control card-processing
 * suspension and whether only the user who opened the register applies. Both constructors attach a
 * handler to OnCompleteSaleEvent, which RaiseOnCompleteSaleEvent fires.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using WW.Controls;
using ValnoLia.Common.Enums;
using wscommon;
using System.Threading;
using MelreVex.Wireless.Client.Common.Dialogs;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabControl;

namespace WirelessClient.Manage.Sales.New
{
    public partial class CashRegisterTender : WirelessBaseForm, MelreVex.Wireless.Documents.Sales.ICashRegisterTender
    {
        #region Attributes

        /// <summary>
        /// Assigned only by the constructor that takes a document; its Totals.SaleAmount and
        /// Customer.CustomerID drive the initial state of the form.
        /// </summary>
        internal MelreVex.Wireless.Documents.Sales.ICashRegister _documentCashRegister;
        /// <summary>
        /// Its item string and ForcedlyCashRegister value decide the payment/refund mode and
        /// whether the exchange checkbox is visible.
        /// </summary>
        private MelreVex.Wireless.Documents.Sales.RegisterSaleSlip oSlip;
        private decimal deBalance;
        private decimal deTotalDue;
        private decimal deTotalTendered;
        private decimal CreditAmount;
        private bool GatewaySupportsDebitCards = false;
        private bool GatewaySupportsEmv = false;
        private BusinessBase.FLCollection States;
        private const string MessageBeforePrint =
            "Transaction processed successfully! Would you like to print receipt?";

        private const string _RabbitMqServiceCode = "TRN_EXPORT";

        private const string signaturePaymentEnterCCManually = "M010A002S002F111S002";
        private const string signatureRefundEnterCCManually = "M010A002S002F110S002";

        private bool isProcessing;
        /// <summary>
        /// These three arrays are parallel by index, so index 0 holds split 1 and index 3 holds
        /// split 4. Only the parameterless constructor fills all three; the other constructor fills
        /// creditPanels alone, so creditLabels and creditText stay null after it.
        /// </summary>
        private Panel[] creditPanels;
        private Label[] creditLabels;
        private CurrencyBox[] creditText;
        private Image signatureImage;
        private bool pinpadNotReady;
        private Button currentAuthButton;
        private bool needToVoidAuth;
        private CreditCardTransactionProcessor _CCProc;
        private DataSet _gatewayProps;
        private WaitDialog waitDialog;
        private bool SalesLoaded;
        private bool _isFormWasLoaded;
        private System.Windows.Forms.Timer _timer;
        private bool _isPreAuth;
        private string messageText;
        private DataSet paymentTypeSelectorDataSet = new DataSet();

        #endregion

        #region Local

        //Members of this class to keep point payment information
        string GatewayTypeName = string.Empty;
        string GatewayPinpadsID = string.Empty;
        string GatewayPinpadsName = string.Empty;
        string GatewayID = string.Empty;
        string GatewayCurrencyLabel = string.Empty;

        CardPaymentType UserSelectedCard = CardPaymentType.Visa;
        private Guid _sessionhash = Guid.NewGuid();
        /// <summary>
        /// Maps each currency box to its ReturnAmounts and starts empty.
        /// </summary>
        private Dictionary<WW.Controls.CurrencyBox, ReturnAmounts> returnsDictionary = new Dictionary<WW.Controls.CurrencyBox, ReturnAmounts>();
        /// <summary>
        /// The initializer runs before either constructor body. It is true only when the config
        /// flag is true and the permission is ENABLED, and &amp;&amp; skips the permission check
        /// when the flag is false. The (bool) cast throws if the config value is not a boxed bool.
        /// </summary>
        private bool SalesPersonCommisionsRecordRequried = ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.EmployeeCommissionsRequired")) && ApplicationClient.ItemPermission(signatureSalesPersonCommissionRecords) == wscommon.Accessible.ENABLED;
        CreditCardInformationScreen fCCI;
        public const string signatureChangeCreditCardProvider = "M010A002S001F004";
        public const string signatureSalesPersonCommissionRecords = "M020A001";

        #endregion

        #region Events

        public event System.EventHandler TransactionCompleted;
        public event System.EventHandler TenderCompleted;
        public event System.EventHandler TenderClose;
        public event System.EventHandler TenderOKPressed;
        public event System.EventHandler CRUCMClose;

        public event System.EventHandler AuthorizationApproved;
        public event System.EventHandler AuthorizationVoidApproved;

        public event OnCompleteSaleDelegate OnCompleteSaleEvent;
        #endregion

        #region Properties

        /// <summary>
        /// GatewayTypeName starts empty, so this stays false until a gateway type is set, and it is
        /// also false whenever SuspendCCProcessing is true.
        /// </summary>
        bool RealGateWayIsAvailable
        {
            get
            {
                return GatewayTypeName != string.Empty && !SuspendCCProcessing;
            }
        }

        /// <summary>
        /// Re-reads configuration on every access, so a change to the setting takes effect without
        /// rebuilding the form.
        /// </summary>
        bool SuspendCCProcessing
        {
            get
            {
                bool suspendCC = false;
                // TryParse sets suspendCC to false on unparseable text, so a value such as "yes"
                // means not suspended, while "True" or "true" means suspended.
                bool.TryParse(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.SuspendCCProcessing").ToString(), out suspendCC);

                return suspendCC;
            }
        }
        #endregion

        private string _SigCaptureService = string.Empty;
        private CashRegisterUserConfirmationManager _crucm;
        private string _userOpen = string.Empty;
        private bool _isManualMonerisAllowed = true;


        /// <summary>
        /// Builds the form without a document or slip, so _documentCashRegister and oSlip stay null
        /// on this path.
        /// </summary>
        public CashRegisterTender()
        {
            InitializeComponent();
            creditPanels = new Panel[] { panelCredit1, panelCredit2, panelCredit3, panelCredit4 };
            creditLabels = new Label[] { creditNumberLabel1, creditNumberLabel2, creditNumberLabel3, creditNumberLabel4 };
            creditText = new CurrencyBox[] { txtCreditSplit1, txtCreditSplit2, txtCreditSplit3, txtCreditSplit4 };


            // Here the Tag values are integers (2 and 201 to 204). The other constructor stores
            // the matching CurrencyBox instead, so the type held in Tag depends on which
            // constructor built the form.
            buttonAuth0.Tag = 2;
            buttonAuth1.Tag = 201;
            buttonAuth2.Tag = 202;
            buttonAuth3.Tag = 203;
            buttonAuth4.Tag = 204;


            // Takes the shared client instance, whereas the other constructor receives it as a
            // parameter.
            applicationClient = ApplicationClient.Instance;

            // The same setting is checked in both constructors, so GetUserWhoOpenRegister runs on
            // either path when it is true.
            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.OnlyWhoOpenPOSEnabled"))
            {
                GetUserWhoOpenRegister();
            }
            OnCompleteSaleEvent += new OnCompleteSaleDelegate(CashRegisterTender_OnCompleteSaleEvent);
        }

        public CashRegisterTender(ApplicationClient applicationClient,
            MelreVex.Wireless.Documents.Sales.ICashRegister documentCashRegister, MelreVex.Wireless.Documents.Sales.RegisterSaleSlip oSlip)
        {
            this.applicationClient = applicationClient;
            // Assigning MdiParent before InitializeComponent makes the form an MDI child of the
            // application client window.
            this.MdiParent = applicationClient;

            // The handler is attached before the controls exist, so a handler that touches
            // controls must not run until construction finishes.
            OnCompleteSaleEvent += new OnCompleteSaleDelegate(CashRegisterTender_OnCompleteSaleEvent);

            InitializeComponent();

            creditPanels = new Panel[] { panelCredit1, panelCredit2, panelCredit3, panelCredit4 };

            // Each auth button carries its credit box: buttonAuth0 carries txtCredit, and
            // buttonAuthN carries txtCreditSplitN.
            buttonAuth0.Tag = txtCredit;
            buttonAuth1.Tag = txtCreditSplit1;
            buttonAuth2.Tag = txtCreditSplit2;
            buttonAuth3.Tag = txtCreditSplit3;
            buttonAuth4.Tag = txtCreditSplit4;

            // In the designer, the constructor stops here, leaving the document, the slip and the
            // totals unset.
            if (this.DesignMode)
                return;

            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.OnlyWhoOpenPOSEnabled"))
            {
                GetUserWhoOpenRegister();
            }

            _documentCashRegister = documentCashRegister;
            this.oSlip = oSlip;
            // The raw decimal is kept in Tag so that later checks use Convert.ToDecimal rather
            // than parsing the currency text. For example, 12.5 is stored as 12.5 while displaying
            // as "$12.50" under a US culture.
            lblTotalDue.Tag = _documentCashRegister.Totals.SaleAmount;
            lblTotalDue.Text = _documentCashRegister.Totals.SaleAmount.ToString("C");
            lblTotalTendered.Text = "$ 0.00";

            // Store account tender is blocked both for a sale with no customer attached and for a
            // zero total.
            if ((_documentCashRegister.Customer.CustomerID == ApplicationConstants.NO_CUSTOMER ||
                Convert.ToDecimal(lblTotalDue.Tag) == 0))
                txtStoreAccont.Enabled = false;

            // A zero total with an empty item string means no goods are being sold, so the form
            // switches to a standalone payment-or-refund choice.
            if (Convert.ToDecimal(lblTotalDue.Tag) == 0 && this.oSlip.GetItemsString().Length == 0)
            {
                lblPaymentRefund.Visible = false;

                rbtPayments.Visible = true;
                rbtRefunds.Visible = true;

                rbtPayments.Enabled = MelreVex.Wireless.Client.Sales.CashRegisterForm.GetAcceptPaymentPermision();
                rbtRefunds.Enabled = MelreVex.Wireless.Client.Sales.CashRegisterForm.GetIssueRefundPermision();

                // Payments are checked unless payment permission is off and refund permission is
                // on; in that one case Refunds is checked.
                if ((MelreVex.Wireless.Client.Sales.CashRegisterForm.GetAcceptPaymentPermision() == false) &&
                    MelreVex.Wireless.Client.Sales.CashRegisterForm.GetIssueRefundPermision() == true)
                    rbtRefunds.Checked = true;
                else
                    rbtPayments.Checked = true;

            }

            // Runs after the totals labels and radio buttons are set, so the recalculation sees
            // the final mode.
            RecalculateAmounts();

            OptionalInformationHidden = true;

            // Credit tender stays enabled for a zero total and is disabled only when SaleAmount is
            // negative, as with a refund balance.
            txtCredit.Enabled = _documentCashRegister.Totals.SaleAmount >= 0;
            salesPersonCommissionControl1.DefaultSalesPerson = this.applicationClient.UserName;
            // Shown only when the slip names a forced cash register; an empty string hides it.
            viewCalculateExchange.Visible = oSlip.ForcedlyCashRegister != string.Empty;
        }

        /// <summary>
        /// The null check skips raising when nothing is subscribed. DynamicInvoke boxes bStatus and
        /// calls every handler in the invocation list in order; an exception thrown by a handler
        /// arrives wrapped in a TargetInvocationException.
        /// </summary>
        public void RaiseOnCompleteSaleEvent(bool bStatus)
        {
            if (OnCompleteSaleEvent != null)
            {
                OnCompleteSaleEvent.DynamicInvoke(bStatus);
            }
        }

        #region Methods

        #region Designer

        private GroupBox gbxButtons;
        private UltraButton btnTender;
        private UltraButton btnCancel;
        private Panel pnlBottom;
        private GroupBox gbxPayments;
        private Label label14;
        public CurrencyBox txtCash;
        private Label label15;
        public CurrencyBox txtStoreAccont;
        public CurrencyBox txtCheck;
        public CurrencyBox txtCredit;
        private Label label18;
        private Label label17;
        private Label label1;
        private Label lblTotalDue;
        private Label lblTotalTendered;
        private Label lblChange;
        private Label lblChangeAmount;
        private Label lblPaymentRefund;
        private GroupBox gbxSummary;
        private ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private RadioButton rbtPayments;
        private RadioButton rbtRefunds;
        private UltraCheckEditor viewCalculateExchange;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private SalesPersonCommissionControl salesPersonCommissionControl1;
        private GroupBox groupBox2;
        private CheckBox checkStoreOnly;
        private UltraTabPageControl ultraTabPageControl3;
        private GroupBox groupBox1;
        private TextBox txtReference;
        private Label label3;
        private TextBox txtNote;
        private Label lblHideOptionalInformation;
        private Label label2;
        private UltraTabControl TabControlMain;
        public CurrencyBox txtGiftCard;
        private Label label4;
        private Label label16;
        private UltraTabPageControl ultraTabPageControl4;
        private ComboBox cbxReferrals;
        private Label labelRef;
        public UltraMaskedEdit txtAddressZipCode;
        public TextBox txtAddressCity;
        public TextBox txtAddressTwo;
        public TextBox txtAddressOne;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        public ComboBox cbAddressState;
        private FlowLayoutPanel layoutPanel;
        private Panel panelCash;
        private Panel panelCard;
        private Panel panelCheck;
        private Panel panelGiftCard;
        private Panel panelStoreAccount;
        private PictureBox pictureBox1;
        private Button buttonAuth0;
        private LinkLabel linkLabel1;
        private Panel panelCredit1;
        public CurrencyBox txtCreditSplit1;
        private Panel panelCredit2;
        private Button buttonAuth2;
        public CurrencyBox txtCreditSplit2;
        private Label label10;
        private Panel panelCredit3;
        private Button buttonAuth3;
        public CurrencyBox txtCreditSplit3;
        private Label label11;
        private Panel panelCredit4;
        private Button buttonAuth4;
        public CurrencyBox txtCreditSplit4;
        private Label label12;
        private Button buttonAuth1;
        private Label creditNumberLabel1;
        private Label creditNumberLabel2;
        private Label creditNumberLabel3;
        private Label creditNumberLabel4;
        private Label creditNumberLabel0;
        public ComboBox cbReturnCards;
        private ImageList imageList2;
        private PictureBox authMark1;
        private PictureBox authMark2;
        private PictureBox authMark3;
        private PictureBox authMark4;
        private PictureBox authMark0;
        private Panel panel1;
        private UltraButton btnDevices;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on explicit disposal, before the designer components are released.
                UnssignCallTimeoutError();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, so base cleanup happens even when disposing is false.
            base.Dispose(disposing);
        }
        #endregion

        #endregion
    }
}
