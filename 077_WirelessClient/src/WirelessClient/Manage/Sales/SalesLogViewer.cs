/*
 * A form that lists sales receipts, with their items, payments and commissions, and filter
 * controls for date, amount, store, payment type, reference, customer, serial, check and card. The
 * constructor that takes the application client sets everything up. It joins the form to that
 * client and checks access, then builds the controls and binds the header, item and payment grids
 * to three tables of one dataset. It then sets default filter values, sets toolbar state from
 * permissions and the pin pad, and fills the store, payment-type and reference selectors.
 * ShowWithCurrentDate can then show the form with a date range of today and start a search at
 * once.
 */
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.UIP.Commissions;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient.CommonLibrary.Permissions;
using WW.Common.Data;
using wscommon;

namespace WirelessClient.Manage.Sales
{
    public partial class SalesLogViewer : WirelessBaseForm
    {
        #region Property
        /// <summary>
        /// The composition attribute marks this property for filling when a container composes this
        /// object; nothing in the constructors sets it directly.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private IActivationModuleExtension Extension { get; set; }

        public const string signatureSplitEqualy = "M010A002F001";
        private Customer _curSelCustomer = null;
        /// <summary>
        /// Created in the client constructor from the application's permission manager, which then
        /// checks the screen's managed items at once.
        /// </summary>
        private ScreenFunctionPermissionManager sfpManager = null;
        #endregion

        public UltraDateTimeEditor txtDateTo;
        public UltraDateTimeEditor txtDateFrom;
        private Label lblTo;
        private Label lblActivationDate;
        private Button btnSearch;
        private Panel pnlDataGrid;
        private GroupBox gbxPanels;
        private Splitter splitter1;
        private Panel panel1;
        private Label sbrDetails;
        private Label sbrHeader;
        public UltraGrid dgHeaders;
        private Label label1;
        private ComboBox cbxUserStores;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        public UltraGrid dgItems;
        public UltraGrid dgPayments;
        private TabControl tabDetails;
        private TabPage Items;
        private TabPage Payments;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label2;
        private TextBox txtTtransactionID;
        private TabPage Commissions;
        private SalesPersonCommissionControl salesPersonCommissionControl1;
        private ExcelHelper.ExcelHelper excelHelper1;
        private ExcelHelper.ExportColumn exportColumnReceiptType;
        private ExcelHelper.ExportColumn exportColumnID;
        private ExcelHelper.ExportColumn exportColumnTransactionID;
        private ExcelHelper.ExportColumn exportColumnReference;
        private ExcelHelper.ExportColumn exportColumnCustomerName;
        private ExcelHelper.ExportColumn exportColumnStoreName;
        private ExcelHelper.ExportColumn exportColumnVoided;
        private ExcelHelper.ExportColumn exportColumnNotes;
        private ExcelHelper.ExportColumn exportColumnTotalSale;
        private ExcelHelper.ExportColumn exportColumnTotalPayment;
        private ExcelHelper.ExportColumn exportColumnBalance;
        private ExcelHelper.ExportColumn exportColumnBillingStreet;
        private ExcelHelper.ExportColumn exportColumnBillingStreet2;
        private ExcelHelper.ExportColumn exportColumnBillingCity;
        private ExcelHelper.ExportColumn exportColumnBillingState;
        private ExcelHelper.ExportColumn exportColumnBillingZip;
        private ExcelHelper.ExportColumn exportColumnShippingStreet;
        private ExcelHelper.ExportColumn exportColumnShippingStreet2;
        private ExcelHelper.ExportColumn exportColumnShippingCity;
        private ExcelHelper.ExportColumn exportColumnShippingState;
        private ExcelHelper.ExportColumn exportColumnShippingZip;
        private ExcelHelper.ExportColumn exportColumnCreatedDate;
        private ExcelHelper.ExportColumn exportColumnCreatedBy;
        private ExcelHelper.ExportColumn exportColumnModifiedDate;
        private ExcelHelper.ExportColumn exportColumnModifiedBy;
        private ExcelHelper.ExportColumn exportColumnCreditCardNumber;
        private ExcelHelper.ExportColumn exportColumnCreditCardExpDate;
        private ExcelHelper.ExportColumn exportColumnCreditCardType;
        private ExcelHelper.ExportColumn exportColumnStatus;
        private ExcelHelper.ExportColumn exportColumnEmvPaymentStatusID;
        private ExcelHelper.ExportColumn exportColumnCreditCardName;
        private ExcelHelper.ExportColumn exportColumnCreditCardProcessor;
        private Timer timer1;
        private IContainer components;
        private CheckBox chkActOnly;
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker backgroundWorker2;
        private BackgroundWorker backgroundWorker3;
        private BackgroundWorker backgroundWorker4;
        private LocationSelectorControl cbxPaymentTypes;
        private Label lblPaymentTypes;
        private Label label3;
        private LocationSelectorControl cbxTransactionsReference;
        public WW.Controls.SelectBox _sbCustomer;
        private InboxControlStyler inboxControlStyler1;
        private TextBox tbSerial;
        private Label lbCustomer;
        private Label lbSerial;
        private UltraCurrencyEditor txtAmountTo;
        private UltraCurrencyEditor txtAmountFrom;
        private Label label5;
        private Label label4;
        private TextBox tbCheckNumber;
        private TextBox tbCreditDebitCard;
        private Label lbCheckNumber;
        private Label lbCreditDebitCard;

        private const string _promoCode = " (Promo Code: ";
        private CompositionContainer _container;
        /// <summary>
        /// Holds the same value given to the Void tool's Enabled flag at construction, so the
        /// result of the permission check stays readable from the field.
        /// </summary>
        private bool _voidEnabledByPermission;
        /// <summary>
        /// Mirrors the Complete tool's visibility as set during construction; it is false when
        /// probing the pin pad throws.
        /// </summary>
        private bool _completeVisible;
        private DateTime time;
        private bool MessageShowed;
        private TimeSpan leave = new TimeSpan(0L);

        /// <summary>
        /// Builds the controls only; none of the dataset binding, access check, permission or
        /// filter setup of the client constructor runs here.
        /// </summary>
        public SalesLogViewer() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Cuts the time off the current moment so both ends of the range are midnight of today,
        /// for example 14:35 becomes 00:00 of the same day. The form is shown before the dates are
        /// set, and the search button's Click then runs whatever handler is attached, as a user
        /// click would.
        /// </summary>
        public void ShowWithCurrentDate()
        {
            var date = DateTime.Now;
            date = new DateTime(date.Year, date.Month, date.Day);
            this.Show();
            txtDateFrom.DateTime = date;
            txtDateTo.DateTime = date;
            this.btnSearch.PerformClick();
        }

        public SalesLogViewer(ApplicationClient applicationClient)
            : base()
        {
            // Compose is called before the access check, so it runs even when the form then stops
            // without building its controls.
            this.Compose();

            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            this.Signature = "M010A020";

            // When access is not Allowed the constructor returns before InitializeComponent, so no
            // controls, dataset or bindings exist for that instance.
            if (isAccessAllowed() != Accessible.Allowed)
            {
                return;
            }

            InitializeComponent();

            dataset = new WirelessDataSet();
            // With constraints off the dataset does not check unique or foreign-key rules, so its
            // tables can be filled one by one without failing on rows that do not match yet.
            dataset.EnforceConstraints = false;

            dgHeaders.DataSource = dataset.spSalesReceipts_GetList;
            dgItems.DataSource = dataset.vw_SalesReceiptsItems;
            dgPayments.DataSource = dataset.sl_SaleReceiptPayments;

            // Both dates keep the current time of day here, unlike ShowWithCurrentDate, which sets
            // midnight.
            txtDateFrom.DateTime = DateTime.Now;
            txtDateTo.DateTime = DateTime.Now;

            // A null value leaves the amount range blank rather than setting it to zero.
            txtAmountFrom.ValueObject = null;
            txtAmountTo.ValueObject = null;

            sfpManager = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            sfpManager.CheckManagedItemsPermissions();

            // The chained assignment gives the Void tool's Enabled flag and the field the same
            // value, true only when this item permission comes back Allowed.
            this._voidEnabledByPermission = this.ultraToolbarsManager1.Tools["toolbarVoid"].SharedProps.Enabled = ApplicationClient.ItemPermission("M010A020S001F001") == Accessible.Allowed;

            // Complete is made visible only when a terminal is acquired and reports
            // ProcessOnTerminal; a null terminal hides it.
            MelreVex.Wireless.Documents.Sales.IPinPadTerminal pinPadTerminal = null;
            try
            {
                pinPadTerminal = MelreVex.Wireless.Client.Sales.PinPadDirector.AcquirePinPad();
                if (pinPadTerminal != null && pinPadTerminal.ProcessOnTerminal)
                {
                    this._completeVisible = this.ultraToolbarsManager1.Tools["toolbarComplete"].SharedProps.Visible = true;
                }
                else
                {
                    this._completeVisible = this.ultraToolbarsManager1.Tools["toolbarComplete"].SharedProps.Visible = false;
                }
            }
            catch
            {
                this._completeVisible = false;
            }
            finally
            {
                // The pin pad is released only when it was acquired; if AcquirePinPad throws, the
                // variable is still null and no release is made.
                if (pinPadTerminal != null)
                {
                    MelreVex.Wireless.Client.Sales.PinPadDirector.ReleasePinPad();
                }
            }

            // The list holds only the stores that the permission manager allows for this form's
            // signature, showing NickName and yielding ID as the value.
            cbxUserStores.DataSource = this.applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(this.Signature, false, true);
            cbxUserStores.DisplayMember = "NickName";
            cbxUserStores.ValueMember = "ID";
            // SelectedIndex 0 is set first, and again below when the SelectedValue assignment finds
            // no match, so the list has a selection even when the current store is not allowed.
            this.cbxUserStores.SelectedIndex = 0;
            this.cbxUserStores.SelectedValue = ApplicationClient.GetCurrentStoreIdentity();
            if (this.cbxUserStores.SelectedIndex < 0)
                this.cbxUserStores.SelectedIndex = 0;

            this.SetPaymentTypes();

            // The reference filter gets two fixed entries, "Empty" tagged 1 and "Non-empty" tagged
            // 0, and starts with both selected.
            cbxTransactionsReference.Control.Items.Clear();
            cbxTransactionsReference.SetColum(new string[] { "ReferenceNumber" });
            cbxTransactionsReference.SelectedRecords = string.Empty;
            cbxTransactionsReference.Control.Items.Add(new ListViewItem(new string[] { "Empty" }));
            cbxTransactionsReference.Control.Items[0].Tag = 1;
            cbxTransactionsReference.Control.Items.Add(new ListViewItem(new string[] { "Non-empty" }));
            cbxTransactionsReference.Control.Items[1].Tag = 0;
            cbxTransactionsReference.SelectAll();

            this.ultraToolbarsManager1.Tools["toolbarPrint"].SharedProps.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the payment-type selector from the data call's result. Each row of the first
        /// table becomes one entry, showing PaymentMedia1 and carrying PaymentTypeID_Payment as its
        /// Tag, and all entries end up selected.
        /// </summary>
        private void SetPaymentTypes()
        {
            // The "as" cast yields null when the call returns anything other than a DataSet; the
            // list is then only cleared and stays empty.
            DataSet dsPaymentTypes = MelreVex.Wireless.Client.TransportFacade.CallDac("DynamicPaymentTypes.GetPaymentTypes", 0) as DataSet;
            cbxPaymentTypes.Control.Items.Clear();
            cbxPaymentTypes.SetColum(new string[] { "PaymentMedia1" });
            cbxPaymentTypes.SelectedRecords = string.Empty;
            if (dsPaymentTypes != null)
            {
                // Rows are added as they come, so duplicate payment media give duplicate entries.
                foreach (DataRow paymentRow in dsPaymentTypes.Tables[0].Rows)
                {
                    ListViewItem paymentMedia = new ListViewItem(new string[] { paymentRow["PaymentMedia1"].ToString() });
                    paymentMedia.Tag = paymentRow["PaymentTypeID_Payment"];
                    cbxPaymentTypes.Control.Items.Add(paymentMedia);
                }
            }
            cbxPaymentTypes.SelectAll();
        }

        /// <summary>
        /// Disposes the designer's component container when disposing from code, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
