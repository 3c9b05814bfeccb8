/*
 * Builds and prepares the cash register screen. The constructor gets service clients, rejects
 * users without register access, and subscribes to customer and grid events. It ties toolbar and
 * menu items to screen-function permissions and keeps the resulting enabled states, then starts
 * the pole display and pin pad behind a wait dialog, settling any pending terminal transaction or
 * payment. It then sets grid editors and hidden columns, fills three return-reason lists from a
 * reason-code data set, adds images, a quantity label and timers, and finally builds the tax
 * calculator from configuration. Failures inside the main try block are passed to
 * WorkspaceCore.HandleException instead of reaching the caller. Small helpers keep at most one
 * wait dialog open, check pending pin-pad payments and send requests through the communication
 * manager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Common.Calculation.Entities;
using ValnoLia.Common.Calculation.Tax;
using ValnoLia.Contract.Coupons;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Client.Branding;
using ValnoLia.Client.BillPayment;
using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.Opos;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.ProductCatalogService.Contract;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;
using WirelessClient;
using WirelessClient.CommonLibrary;
using WirelessClient.CommonLibrary.Permissions;
using wscommon.UserAccessControl;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Exceptions;
using static MelreVex.Wireless.Client.Sales.Coupon;
using MelreVex.Wireless.Client.Sales.PinPadManager;
using MelreVex.Wireless.Client.Sales.Properties;
using log4net;
using MelreVex.Wireless.Client.Common.Dialogs;
using DaldeNo.Api;
using MelreVex.Wireless.Service.Facade.Interfaces;
using System.Collections.Generic;
using ValnoLia.Client.BinRuleManager;
using System.Security.Cryptography;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Documents.Sales;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, ICashRegisterFormPager, ValnoLia.Client.JalneLor.IJalneLor
    {
        #region Attributes

        private bool _IsIncludeTax = true;
        /// <summary>
        /// The form starts in New mode, and the constructor also calls Open with New.
        /// </summary>
        private CashRegisterModeType _modeType = CashRegisterModeType.New;
        private string _activationSpecialInstructString = string.Empty;
        private readonly List<string> MarkedProducts = new List<string>();
        private readonly Hashtable _saleLinkedProduct = new Hashtable();
        private readonly UltraCheckEditor includeTax = new UltraCheckEditor();
        private readonly RequestComponent messaging = new RequestComponent();
        private string _ForcedlyCashRegister = string.Empty;

        private decimal _balance = 0.0M;
        private Guid _sessionID = Guid.Empty;
        /// <summary>
        /// Starts at -1, which no zero-based index can equal.
        /// </summary>
        private int _skipPoleItemIndex = -1;
        /// <summary>
        /// Starts as DBNull.Value rather than null.
        /// </summary>
        private object firstLookUpValue = DBNull.Value;

        public int _storeForProductDescription = -1;

        private bool _suggestedProcessed = true;

        /// <summary>
        /// Field initializers run before the constructor body, so the session manager must already
        /// be available when the form is created.
        /// </summary>
        private readonly WirelessSvcClient<ValnoLia.Service.Contract.IServiceFacade> _serviceFacade =
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Service.Contract.IServiceFacade>();

        /// <summary>
        /// The constructor attaches a Tick handler to this timer but does not start it.
        /// </summary>
        private Timer _timerFocus = new Timer();
        private int _bundleID = -1;
        private int _productID = -1;
        private string _receiptNum = string.Empty;
        private ToolTip toolTipCostAmount = new ToolTip();

        #endregion

        #region Properties

        /// <summary>
        /// Reads the configured tax method and keeps it only in the range 1 to 3. Anything else
        /// becomes None: a value of 4 or a missing value returns None, while 2 is returned
        /// unchanged. The null check short-circuits before the int casts. A non-int configuration
        /// value would throw on the cast.
        /// </summary>
        private static object MethodOfTaxCalculation
        {
            get
            {
                var method = Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation");
                if (method == null || ((int)method < 1 || (int)method > 3))
                {
                    method = Business.Sales.SaleItem.MethodOfTaxCalculationType.None;
                }
                return method;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Order matters throughout this constructor. Permissions are checked before the designer
        /// code runs, the pin pad is set up before the grid, and the tax calculator is built last
        /// and then handed to the totals object.
        /// </summary>
        public CashRegisterForm()
        {
            svcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalApiService>();
            _pinPadManagerFactory = new PinPadManagerFactory(this);
            FinManager = new FinancingManager();
            // Compose runs before anything else is added, so the splash page below is placed over
            // whatever it creates.
            Compose();

            // The mode is read once and reused later to style the quantity label in Dashboard
            // mode.
            int executionMode = (int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode");
            if (executionMode == (int)GuiPosMode.Full)
            {
                var splashPage = new SplashPage
                {
                    Dock = DockStyle.Fill
                };
                // Index 0 puts the splash page at the front of the z-order, and DoEvents lets it
                // paint before the long setup below blocks the UI thread.
                Controls.Add(splashPage);
                Controls.SetChildIndex(splashPage, 0);
                Application.DoEvents();
            }
            firtsCreate = true;
            cashRegisterTender = null;
            isTenderScreenCreated = false;

            // This check sits outside the try block, so UserHasNotPermissionForThisObject reaches
            // whoever creates the form. Nothing after this point runs for a user without access.
            if (!IsAccessAllowed("M010A002", WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE))
            {
                throw new UserHasNotPermissionForThisObject();
            }

            try
            {
                InitializeComponent();
                Application.Idle += Application_Idle;
                CustomerPanel.Slip.etb_Customer.SelectedObjectChanged += etb_Customer_SelectedObjectChanged;
                CustomerPanel.Slip.etb_Customer.BeforeSelectedObjectChanged += etb_Customer_BeforeSelectedObjectChanged;
                CustomerPanel.Slip.etb_Customer.ClearButtonClick += etb_Customer_ClearButtonClick;

                // Every item is checked against the default store of the current permission
                // manager.
                sfpManager = new ScreenFunctionPermissionManager(WirelessClient.ApplicationClient.Instance.MyPermissionManager)
                {
                    CurrentStoreID = WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE
                };
                // The tender button and the miTender menu item share one signature, so they are
                // enabled or disabled together. The register, cash-drop and pickup items are
                // paired the same way.
                sfpManager.Add(new ItemSignature("M010A002S001F001"), _totalInfo.Slip.btnTender, true);

                // When only the user who opened the POS may use it, the open and close toolbar
                // tools are not registered here, so this permission manager leaves them unchanged.
                if (!(bool)Config.GetConfigurationParameter("CashRegister.OnlyWhoOpenPOSEnabled"))
                {
                    sfpManager.Add(new ItemSignature("M010A002S001F002"), toolBarManager.Tools["miOpenRegister"], true);
                    sfpManager.Add(new ItemSignature("M010A002S001F002"), toolBarManager.Tools["miCloseRegister"], true);
                }

                sfpManager.Add(new ItemSignature("M010A002S001F003"), toolBarManager.Tools["miDropCash"], true);
                sfpManager.Add(new ItemSignature("M010A002S027"), toolBarManager.Tools["miPickupCash"], true);

                sfpManager.Add(new ItemSignature("M010A002S001F001"), miTender, true);
                sfpManager.Add(new ItemSignature("M010A002S001F002"), miOpenCloseRegister, true);
                sfpManager.Add(new ItemSignature("M010A002S001F003"), miDropCash, true);
                sfpManager.Add(new ItemSignature("M010A002S027"), miPickUpCash, true);

                sfpManager.CheckManagedItemsPermissions();

                // These flags are read after CheckManagedItemsPermissions, so they hold the
                // permission result and not the designer defaults.
                btnTenderPermission = _totalInfo.Slip.btnTender.Enabled;
                btnPickUpCashPermission = toolBarManager.Tools["miPickupCash"].SharedProps.Enabled;
                btnDropCashPermission = toolBarManager.Tools["miDropCash"].SharedProps.Enabled;

                // The tax calculator assigned here is whatever the property holds at this moment.
                // The new calculator is created near the end of the try block and assigned to the
                // totals object again there.
                _totals = new CashRegisterTotals(cashRegisterProcessComponent) { TaxCalculator = this.TaxCalculator };
                locked = false;
                so_lock = new object();

                // The wait dialog stays up while the pole display and pin pad start, including the
                // pending-transaction check, and is closed after the pending-payment check.
                ShowWaitDialog();

                poleDisplay = PoleDisplayDirector.InitPoleDisplay();

                PinPadDirector.InitializePinPad();
                if (!PinPadDirector.PinPad.IsUIA)
                {
                    PinPadDirector.ShowProdListForm();
                }

                PinPadDirector.ClearTextLines();
                // If the terminal has a pending transaction, the void-or-refund dialog is shown.
                // The show and close wait-dialog methods are passed in so the pin pad can hide and
                // restore the wait dialog around it.
                PinPadDirector.PinPad.CheckPendingTransaction(
                    delegate
                    {
                        var pendingTransaction = new VoidOrRefundPaxTransaction();
                        pendingTransaction.ShowDialog();
                    },
                    ShowWaitDialog,
                    CloseWaitDialog);

                // A pending payment found at startup is handled through the non-preauthorized
                // path.
                if (PinPadDirector.PinPad.HasPendingPayment)
                {
                    CheckPendingPayment(false);
                }

                CloseWaitDialog();

                gluckEditor = new UGTextEditor();

                dgSaleItems.DisplayLayout.Bands[0].Columns["LookUp"].Editor = gluckEditor;

                // One editor instance serves four columns, so its ValueChanged handler fires for
                // edits in Discount, UnitPrice, Tax or Quantity.
                numericEditor = new Infragistics.Win.EditorWithMask();

                dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].Editor = numericEditor;
                dgSaleItems.DisplayLayout.Bands[0].Columns["UnitPrice"].Editor = numericEditor;
                dgSaleItems.DisplayLayout.Bands[0].Columns["Tax"].Editor = numericEditor;
                dgSaleItems.DisplayLayout.Bands[0].Columns["Quantity"].Editor = numericEditor;

                dgSaleItems.DisplayLayout.Bands[0].Columns["IsReturnItem"].Hidden = true;

                dgSaleItems.DisplayLayout.Bands[0].Columns["EdlpPrice"].Hidden = true;

                numericEditor.ValueChanged += numericEditor_ValueChanged;
                dgSaleItems.Enter += dgSaleItems_Enter;
                Activated += CashRegisterForm_Activated;

                _IsOpen = false;

                SetLookUpColumn("LookUp");

                // Maps tool keys to their handlers. Keys with no entry here have no action in this
                // table.
                _actions = new Hashtable
                {
                    ["miOpenRegister"] = new actionDelegate(OpenCash),
                    ["miCloseRegister"] = new actionDelegate(CloseCash),
                    ["miNewSale"] = new actionDelegate(NewSale),
                    ["miNewReturn"] = new actionDelegate(NewReturn),
                    ["miDropCash"] = new actionDelegate(DropMoney),
                    ["miPickupCash"] = new actionDelegate(PickUpMoney),
                    ["miTender"] = new actionDelegate(ShowTender),
                    ["miPayment"] = new actionDelegate(ShowPayment),
                    ["miRefund"] = new actionDelegate(ShowRefund),
                    ["FRU"] = new actionDelegate(NewFRU),
                    ["TradeIn"] = new actionDelegate(NewTradeIn)
                };

                // Six images are added after any already in the list, in this order, so their
                // relative positions run from StandardProduct to Deposit.
                imageList1.Images.Add(ImageHelper.GetImage16("StandardProduct").ToBitmap());
                imageList1.Images.Add(ImageHelper.GetImage16("CellPhone").ToBitmap());
                imageList1.Images.Add(ImageHelper.GetImage16("SIM").ToBitmap());
                imageList1.Images.Add(ImageHelper.GetImage16("EPins").ToBitmap());
                imageList1.Images.Add(ImageHelper.GetImage16("Activations").ToBitmap());
                imageList1.Images.Add(ImageHelper.GetImage16("Deposit").ToBitmap());
                // The handler is attached to the sale-item list of the receipt that is current at
                // construction time.
                cashRegisterProcessComponent.CurrentReceipt.SaleItems.ListChanged += _saleItemsDataSource_ListChanged;
                // Both mappings use the Return key, one to leave edit mode and one to enter it,
                // and they are added to the grid in that order.
                keyMappingEnter = new GridKeyActionMapping(Keys.Return, UltraGridAction.ExitEditMode, 0, 0, 0, 0);
                keyMappingEnterSetEditMode = new GridKeyActionMapping(Keys.Return, UltraGridAction.EnterEditMode, 0, 0, 0, 0);

                CustomerPanel.Slip.lblBalance.ForeColor = BalanceColor_EmptyCustomer;
                CustomerPanel.Slip.lblBalance.Text = "$0.00";
                dgSaleItems.KeyActionMappings.Add(keyMappingEnter);
                dgSaleItems.KeyActionMappings.Add(keyMappingEnterSetEditMode);
                Closed += CashRegisterForm_Closed;
                InitializeToolbar();

                // The form is opened in New mode only after the toolbar is built.
                Open(CashRegisterModeType.New);
                LostFocus += CashRegisterForm_LostFocus;
                panel_Totals_Resize(this, new EventArgs());

                dgSaleItems.DisplayLayout.Bands[0].Columns["ProductCost"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["QUAVONIXId"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["RealID"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["BundleIDInternal"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["SI_BundleID"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["FruBundle"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["TradeInGradeCode"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["IsTradeInProduct"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["TradeInGradeCodeName"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCodeName"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["ActivationInfo"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["UnitPriceOriginal"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["TaxList"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["EquipmentRebate"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["SystemCategory"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["CartBundleId"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["ActivatedPhoneRetailPrice"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["ActivatedReturnPhoneTaxValue"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["IsActivatedPhone"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["IsActivatedPhoneReturn"].Hidden = true;
                dgSaleItems.DisplayLayout.Bands[0].Columns["IsPhoneActivatedforCoupons"].Hidden = true;
                // This flag actually records whether the CouponDiscount column exists. The column
                // is hidden only if it is present.
                var isProductId = dgSaleItems.DisplayLayout.Bands[0].Columns.Exists("CouponDiscount");
                if (isProductId)
                {
                    dgSaleItems.DisplayLayout.Bands[0].Columns["CouponDiscount"].Hidden = true;
                }


                // These columns may be absent, so each is hidden only when it exists; the empty
                // catch stops any other failure in the block from failing the constructor.
                try
                {
                    if (dgSaleItems.DisplayLayout.Bands[0].Columns.Exists("CapTaxList")) dgSaleItems.DisplayLayout.Bands[0].Columns["CapTaxList"].Hidden = true;
                    if (dgSaleItems.DisplayLayout.Bands[0].Columns.Exists("ReceiptProducts")) dgSaleItems.DisplayLayout.Bands[0].Columns["ReceiptProducts"].Hidden = true;
                    if (dgSaleItems.DisplayLayout.Bands[0].Columns.Exists("PhoneNumber")) dgSaleItems.DisplayLayout.Bands[0].Columns["PhoneNumber"].Hidden = true;
                    if (dgSaleItems.DisplayLayout.Bands[0].Columns.Exists("IsValidProperties")) dgSaleItems.DisplayLayout.Bands[0].Columns["IsValidProperties"].Hidden = true;
                    // The Discount column is hidden when the new discount mode is on. A failed
                    // cast here is swallowed by the empty catch.
                    dgSaleItems.DisplayLayout.Bands[0].Columns["Discount"].Hidden = (bool)Config.GetConfigurationParameter("Sales.NewDiscountMode");
                }
                catch
                {
                }


                // Table 1 holds the general return reasons and is read without a table-count
                // check. Tables 3 and 4 are read only when the set has enough tables.
                DataSet ds1 = BinRuleManager.BinRuleManagerGetList(4);
                var reasonCodeNew = dgSaleItems.DisplayLayout.ValueLists.Add("ReturnReason");
                int L1;
                foreach (DataRow row in ds1.Tables[1].Rows)
                {
                    // Only active rows with L1 equal to 1 or 2 become list items. The default is
                    // the last row with L1 equal to 2, whether it is active or not. For example,
                    // with rows (L1 1, active), (L1 2, inactive), (L1 2, active), two items are
                    // listed and the third row's ID becomes the default.
                    L1 = int.Parse((string)row["L1"]);
                    if ((bool)row["IsActive"])
                    {
                        if (L1 == 1 || L1 == 2)
                        {
                            reasonCodeNew.ValueListItems.Add(row["ID"], (string)row["ReasonCodeName"]);
                        }
                    }

                    if (int.Parse(row["L1"].ToString()) == 2) defaultReasonID = (Guid)row["ID"];
                }
                dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].ValueList = reasonCodeNew;
                dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].Style = ColumnStyle.DropDownList;
                // If no row has L1 equal to 2, the first list item becomes the default. An empty
                // list would throw here, and the outer catch would handle it.
                if (defaultReasonID.Equals(Guid.Empty))
                {
                    defaultReasonID = (Guid)dgSaleItems.DisplayLayout.ValueLists["ReturnReason"].ValueListItems[0].DataValue;
                }

                // Built like the return list, but with no fallback: if no row has L1 equal to 2,
                // defaultReasonIDTradeIn keeps its earlier value.
                var reasonCodeTradeIn = dgSaleItems.DisplayLayout.ValueLists.Add("ReturnReasonTradeIn");
                if (ds1.Tables.Count >= 4)
                    foreach (DataRow row in ds1.Tables[3].Rows)
                    {
                        L1 = int.Parse((string)row["L1"]);
                        if ((bool)row["IsActive"])
                        {
                            if (L1 == 1 || L1 == 2)
                            {
                                reasonCodeTradeIn.ValueListItems.Add(row["ID"], (string)row["ReasonCodeName"]);
                            }
                        }

                        if (int.Parse(row["L1"].ToString()) == 2) defaultReasonIDTradeIn = (Guid)row["ID"];
                    }

                // Built the same way from table 4, again with no fallback default.
                var reasonCodeFRU = dgSaleItems.DisplayLayout.ValueLists.Add("ReturnReasonFRU");
                if (ds1.Tables.Count >= 5)
                    foreach (DataRow row in ds1.Tables[4].Rows)
                    {
                        L1 = int.Parse((string)row["L1"]);
                        if ((bool)row["IsActive"])
                        {
                            if (L1 == 1 || L1 == 2)
                            {
                                reasonCodeFRU.ValueListItems.Add(row["ID"], (string)row["ReasonCodeName"]);
                            }
                        }

                        if (int.Parse(row["L1"].ToString()) == 2) defaultReasonIDFRU = (Guid)row["ID"];
                    }
                CustomerPanel.Slip.etb_Customer.ShowLargeSelector = true;
                toolBarManager.Tools["miOpenRegister"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("ShowOpenPOS").ToBitmap();
                toolBarManager.Tools["miCloseRegister"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("ShowClosePOS").ToBitmap();
                toolBarManager.Tools["miNewSale"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("NewSale").ToBitmap();
                toolBarManager.Tools["miNewReturn"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("NewReturn").ToBitmap();
                toolBarManager.Tools["miDropCash"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("DropCash").ToBitmap();
                toolBarManager.Tools["miPickupCash"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("PickupCash").ToBitmap();
                toolBarManager.Tools["miPayment"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("AcceptPayment").ToBitmap();
                toolBarManager.Tools["miRefund"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetImage16("IssueRefund").ToBitmap();
                btnAddActivation.Image = ImageHelper.GetImage16("Activations").ToBitmap();
                btnEddEPin.Image = ImageHelper.GetImage16("EPins").ToBitmap();
                btnDeleteSaleItem.Image = ImageHelper.GetImage16("Delete").ToBitmap();
                btnTaxIncluded.Image = ImageHelper.GetImage16("IncludeTax").ToBitmap();
                btnTender.Image = ImageHelper.GetImage16("Tender").ToBitmap();
                Icon = ImageHelper.GetImage("CashRegister");
                dgSaleItems.KeyDown += dgSaleItems_KeyDown;
                // The label is placed at a fixed x of 800 and anchored top-right inside the sale
                // items group, so it moves with the right edge when the group resizes.
                _totalQty = new UltraLabel();
                _totalQty.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                _totalQty.Location = new Point(800, 0);
                _totalQty.Name = "_totalQty";
                _totalQty.Size = new Size(75, 19);
                _totalQty.TabIndex = 1;
                if (executionMode == (int)GuiPosMode.Dashboard)
                {
                    _totalQty.Appearance.BackColor = SystemColors.ButtonFace;
                }
                _totalQty.Appearance.FontData.Name = "Tahoma";
                _totalQty.Appearance.FontData.SizeInPoints = 8;
                _totalQty.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                _totalQty.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                // Starts at zero and is replaced with the localized caption plus a count.
                _totalQty.Text = GetLocalizedString("TotalQtyWords") + ": 0";
                _totalQty.Visible = true;
                groupBox_SaleItems.Controls.Add(_totalQty);

                // Ticks every 300 ms from construction onward. It is started here, unlike the
                // focus timer.
                _qtyTimer = new Timer();
                _qtyTimer.Interval = 300;
                _qtyTimer.Tick += qtyTimer_Tick;
                _qtyTimer.Start();
                _timerFocus.Tick += _timerFocus_Tick;
                // Activating and deactivating the middle panel drives scanner focus, and
                // deactivation stops it.
                midpanel.OnActivated += midpanel_OnActivated;
                midpanel.OnDeactivated += Midpanel_OnDeactivated;
                RepositionBrowser();
                // Customer flags are captured once from _customer as it stands after Open.
                // PriceIncludeDiscount is true for the First or Third method, and PriceIncludeER
                // for First or Second. For example, method 2 gives discount false and ER true,
                // while None gives both false.
                TaxCalculator = new TaxCalculator(new Options()
                {
                    BundledWithServiceEquipment = (int)Config.GetConfigurationParameter("CashRegister.BundledActivated"),
                    CostBased = (bool)Config.GetConfigurationParameter("Sales.TaxOption"),
                    CustomerSpecified = (_customer != null),
                    CustomerTaxExempt = (_customer != null && _customer.IsNotTax),
                    PriceIncludeDiscount = ((int)MethodOfTaxCalculation == (int)Business.Sales.SaleItem.MethodOfTaxCalculationType.First ||
                                            (int)MethodOfTaxCalculation == (int)Business.Sales.SaleItem.MethodOfTaxCalculationType.Third),
                    PriceIncludeER = ((int)MethodOfTaxCalculation == (int)Business.Sales.SaleItem.MethodOfTaxCalculationType.First ||
                                      (int)MethodOfTaxCalculation == (int)Business.Sales.SaleItem.MethodOfTaxCalculationType.Second)
                });
                // Replaces the calculator the totals object received when it was created.
                _totals.TaxCalculator = this.TaxCalculator;
            }
            catch (Exception ex)
            {
                // After an exception the constructor still returns normally, and any steps after
                // the failing one are skipped.
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Leaving the middle panel stops the scanner from holding focus.
        /// </summary>
        private void Midpanel_OnDeactivated(object sender, EventArgs e)
        {
            StopScannerFocus();
        }

        /// <summary>
        /// The manager is chosen by the pin pad's ProcessOnTerminal setting. Exceptions are logged
        /// and not rethrown, so the constructor continues after a failed check.
        /// </summary>
        private void CheckPendingPayment(bool isPreAuthorization)
        {
            var pinPadManager = _pinPadManagerFactory.GetPinPadManager(PinPadDirector.PinPad.ProcessOnTerminal);
            try
            {
                if (isPreAuthorization)
                {
                    pinPadManager.CheckPendingPaymentPreAuthorized();
                }
                else
                {
                    pinPadManager.CheckPendingPaymentNonPreAuthorized();
                }
            }
            catch (Exception exception)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exception);
            }
        }

        /// <summary>
        /// Clearing the field lets the next ShowWaitDialog create a new dialog. When no dialog is
        /// open, nothing happens.
        /// </summary>
        private void CloseWaitDialog()
        {
            if (waitDialog != null)
            {
                waitDialog.Close();
                waitDialog = null;
            }
        }

        /// <summary>
        /// At most one dialog exists at a time, and calling this while one is open does nothing.
        /// </summary>
        private void ShowWaitDialog()
        {
            if (waitDialog == null)
            {
                waitDialog = new WaitDialog("Initializing terminal... Please wait", false);
                DoModal(waitDialog);
            }
        }
        /// <summary>
        /// Returns false if Request throws and true otherwise. True means only that the request was
        /// handed off without an exception, not that a reply arrived.
        /// </summary>
        public bool SendRequest(Delegate callback, string message)
        {
            try
            {
                WirelessClient.ApplicationClient.Instance.cltCommunicationManager.Request(callback, message);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
