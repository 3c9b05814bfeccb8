/*
 * Runs the cash-register screen for a sale, return or exchange, with the working receipt held in
 * cashRegisterProcessComponent.CurrentReceipt and shown in the dgSaleItems grid. Product, ePin and
 * return requests come in through ICashRegister. The shorter overloads fill in defaults and
 * forward to the fullest one, which builds a SaleItem, starts a new grid line and hands the item
 * to SetCurrentSaleItem. Assigning Customer or Mode sets off a chain of updates: tax inclusion,
 * per-item tax lists, bill-to and ship-to panels, referrals, button enablement and totals. Open
 * resets the screen for a fresh document, and the lazily created totals object follows the current
 * customer once it exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DaldeNo.Api;
using ValnoLia.Client.JalneLor;
using ValnoLia.Client.CreditChecks;
using ValnoLia.Client.PoleDisplay;
using ValnoLia.Common.Calculation.Tax;
using ValnoLia.Contract.Coupons;
using ValnoLia.Contract.RabbitMQ;
using ValnoLia.CreditChecks.Contract;
using ValnoLia.Documents;
using ValnoLia.Service.Contract;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using Customer = MelreVex.Wireless.Business.Dictionaries.Customer;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Sales.PinPadManager;
using MelreVex.Wireless.Documents.Sales;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient;
using WirelessClient.CommonLibrary.Permissions;
using wscommon;
using Application = System.Windows.Forms.Application;
using ToolTip = System.Windows.Forms.ToolTip;

namespace MelreVex.Wireless.Client.Sales;

public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
{
	public SaleItem _returnactivationphone;

	public bool isTenderScreenCreated;

	private bool _IsOpen;

	private bool? _isProductExchangeSave;

	/// <summary>
	/// Created only on first read of ICashRegister.Totals. Until then the Customer setter has no
	/// totals object to update.
	/// </summary>
	private CashRegisterTotals _totals;

	private SaleItem _sellingactivationphone;

	/// <summary>
	/// Guards the locked flag; ICashRegister.IsLocked reads it only while holding this lock.
	/// </summary>
	private readonly object so_lock = new object();

	private bool locked;

	private const string _promoCode = " (Promo Code: ";

	/// <summary>
	/// These constants use the same key format as the string passed to
	/// ApplicationClient.ItemPermission in AddEPin.
	/// </summary>
	public const string signatureAcceptPayment = "M010A002S002F111";

	public const string signatureAcceptPaymentButton = "M010A002S001F007";

	public const string signatureAllowModifyUnitPrice = "M010A002S028";

	public const string signatureAllowDecreaseUnitPriceOnSold = "M010A002S001F023";

	public const string signatureAllowDecreaseUnitPriceReturn = "M010A002F028F001";

	public const string signatureAllowEditTax = "M010A002S001F009";

	public const string signatureAllowIncreaseUnitPriceOnSold = "M010A002S001F010";

	public const string signatureAllowIncreaseUnitPriceReturn = "M010A002F028F002";

	public const string signatureAllowEditDiscount = "M010A002S021";

	public const string signatureIncludeTax = "M010A002S001F006";

	public const string signatureIssueRefund = "M010A002S002F110";

	public const string signatureIssueRefundButton = "M010A002S001F008";

	public const string signatureReturnButton = "M010A002S001F005";

	public const string signatureAllowShowProductCost = "M010A002S030";

	public ICashRegisterTender cashRegisterTender;

	internal ICustomerInfo _customerPanel;

	internal ITotalsInfo _totalInfo;

	/// <summary>
	/// Holds the same -1 that AddProduct uses when no activation line number can be parsed from the
	/// special instructions.
	/// </summary>
	private const int WrongActivationLineNumber = -1;

	private readonly Hashtable _actions;

	private readonly UltraLabel _totalQty;

	private readonly bool btnDropCashPermission;

	private readonly bool btnPickUpCashPermission;

	private readonly Guid defaultReasonID;

	private readonly Guid defaultReasonIDFRU;

	private readonly Guid defaultReasonIDTradeIn;

	private readonly GridKeyActionMapping keyMappingEnter;

	private readonly GridKeyActionMapping keyMappingEnterSetEditMode;

	private readonly IPoleDisplay poleDisplay;

	private readonly ScreenFunctionPermissionManager sfpManager;

	private decimal _CustomerBalance;

	private bool _IsCashRegisterOpen;

	private bool _IsEdit;

	private bool _IsEditNewLine;

	private DateTime? _firstProductAddedTime;

	private Form _cashRegisterCloseForm;

	private Form _cashRegisterOpenForm;

	public TaxCalculator TaxCalculator;

	private CompositionContainer _container;

	private Customer _customer;

	private CashRegisterInfoControlNewButtons _customerPanelN;

	private System.Windows.Forms.Timer _focuslookertimer;

	private bool _internalUpdate;

	private bool _isTaxAllreadyIncluded;

	private bool _isciustomerinfoinitialized;

	private bool _isnewgui;

	private string _lookUpColumnnProductID;

	private SaleItem _newLineItem;

	private System.Windows.Forms.Timer _qtyTimer;

	private bool _skipCheckDublicates;

	private bool btnTenderPermission;

	private bool firtsCreate;

	private bool isProductExchange;

	private bool isTenderCompleted;

	private bool returnHasItemFromReceipt;

	private readonly PinPadManagerFactory _pinPadManagerFactory;

	private readonly WirelessSvcClient<IExternalApiService> svcClient;

	private CashRegisterProcessComponent.RegisterStateType _registerState;

	private WaitDialog waitDialog;

	public Label lb_CostAmount;

	public Label lb_AuthorizedAmount;

	public UltraPictureBox pictureBoxAuthorizedAmount;

	public Label lb_TaxAmount;

	private SaleItem _lastaddedsaleietem;

	private bool _quietDelete;

	private bool _doNotRefreshTotals;

	public bool IsClosed;

	internal Controller _controller;

	internal POSPages? _initialPage;

	private BackgroundControl _back;

	private UltraGridCell lastErrorCell;

	public bool IsFRU;

	private bool IsFRUProcessing;

	private bool IsReturnInProcess;

	private bool _islocaltender;

	private IContainer components;

	private UltraToolbarsDockArea _CashRegisterForm_Toolbars_Dock_Area_Left;

	private UltraToolbarsDockArea _CashRegisterForm_Toolbars_Dock_Area_Right;

	private UltraToolbarsDockArea _CashRegisterForm_Toolbars_Dock_Area_Top;

	private UltraToolbarsDockArea _CashRegisterForm_Toolbars_Dock_Area_Bottom;

	internal UltraToolbarsManager toolBarManager;

	public CashRegisterProcessComponent cashRegisterProcessComponent;

	private System.Windows.Forms.Panel panel1;

	private Label label11;

	private GroupBox gbxCustomer;

	private System.Windows.Forms.Panel gbxButtons;

	private Button btnAddActivation;

	private Button btnEddEPin;

	private Button btnDeleteSaleItem;

	private Button btnTaxIncluded;

	private Button btnAlreren;

	private Button btnTender;

	private Button btnClose;

	private GroupBox groupBox_SaleItems;

	public UltraGrid dgSaleItems;

	private TotalControlProxy panel_Totals;

	private ImageList imageList1;

	private ContextMenu contextMenu1;

	private MenuItem miOpenCloseRegister;

	private MenuItem miNewSale;

	private MenuItem miNewReturn;

	private MenuItem miDropCash;

	private MenuItem miPickUpCash;

	private MenuItem miAddActivation;

	private MenuItem miDeleteProduct;

	private MenuItem miIncludeTax;

	private MenuItem miStartEdit;

	private MenuItem miTender;

	private MenuItem miShowHideCustomer;

	private Label lb_DiscontAmount;

	private Label lb_TotalAmount;

	private GroupBox grSubTotal;

	private GroupBox grTax;

	private GroupBox grTotal;

	private GroupBox grSaving;

	private ToolTip toolTip1;

	private Splitter splitter3;

	private EditorWithMask numericEditor;

	private UGTextEditor gluckEditor;

	private UltraGridRow currentUtraGridRow;

	private UltraGridCell currentUtraGridCell;

	private System.Windows.Forms.Panel panelBlue;

	internal CashRegisterInfoControl customerPanel;

	internal MainPage midpanel;

	private List<string> _boostRTRCheckToolKeys;

	[DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
	private static extern IntPtr GetActiveWindow();

	public event CompleteSaleEventHandler CompletedSale;

	public event EventHandler DocumentBeginWork;

	public event EventHandler DocumentFinishWork;

	public event EventHandler DocumentSaved;

	public event EventHandler TransactionCompleted;

	public Customer Customer
	{
		get
		{
			return _customer;
		}
		set
		{
			// The value is stored and copied to the totals object if one exists before tender
			// enablement is checked, so that check sees the new customer.
			_customer = value;
			if (_totals != null)
			{
				_totals.Customer = value;
			}
			CheckTenderEnabled();
			// No customer means prices include tax; otherwise inclusion is the inverse of
			// IsNotTax. The IsIncludeTax setter only touches the items when the flag actually
			// changes.
			if (_customer == null)
			{
				IsIncludeTax = true;
			}
			else
			{
				IsIncludeTax = !_customer.IsNotTax;
			}
			// For a tax-exempt customer, each non-return item's TaxList keeps its first two tuple
			// values and gets 0 as the third. For example, (3, 0.08, 1.60) becomes (3, 0.08, 0).
			// Return items keep their tax.
			if (_customer != null && _customer.IsNotTax)
			{
				foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
				{
					if (item.TaxList != null && !item.IsReturnItem)
					{
						item.TaxList = (from t in item.TaxList.ToList()
							select new Tuple<int, decimal, decimal>(t.Item1, t.Item2, 0m)).ToArray();
					}
				}
			}
			if (_customer == null)
			{
				CustomerPanel.Slip.billToInfo.SetData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				CustomerPanel.Slip.shipToInfo.SetData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				// SelectedIndex = 0 throws when the combo box has no items. The empty catch lets
				// clearing go on in that case.
				try
				{
					CustomerPanel.Slip.cbxReferrals.SelectedIndex = 0;
				}
				catch
				{
				}
			}
			else
			{
				// Business accounts ("B") show the company name; every other account type shows
				// "LastName, FirstName".
				if (_customer.AccountType == "B")
				{
					CustomerPanel.Slip.etb_Customer.DisplayMask = "{CompanyName}";
				}
				else
				{
					CustomerPanel.Slip.etb_Customer.DisplayMask = "{LastName}, {FirstName}";
				}
				CustomerPanel.Slip.billToInfo.SetData(Value2String(_customer.AddressStreetOne), Value2String(_customer.AddressStreetTwo), Value2String(_customer.AddressCity), Value2String(_customer.AddressZip), Value2String(_customer.AddressState), Value2String(_customer.PrimaryPhone));
				// The shipping address is used only when street one, city, state and zip are all
				// non-empty. If any of them is blank, ship-to repeats the billing address. The
				// phone comes from PrimaryPhone in both cases.
				if (_customer.ShippingAddressStreetOne.ToString() != "" && _customer.ShippingAddressCity.ToString() != "" && _customer.ShippingAddressState.ToString() != "" && _customer.ShippingAddressZip.ToString() != "")
				{
					CustomerPanel.Slip.shipToInfo.SetData(Value2String(_customer.ShippingAddressStreetOne), Value2String(_customer.ShippingAddressStreetTwo), Value2String(_customer.ShippingAddressCity), Value2String(_customer.ShippingAddressZip), Value2String(_customer.ShippingAddressState), Value2String(_customer.PrimaryPhone));
				}
				else
				{
					CustomerPanel.Slip.shipToInfo.SetData(Value2String(_customer.AddressStreetOne), Value2String(_customer.AddressStreetTwo), Value2String(_customer.AddressCity), Value2String(_customer.AddressZip), Value2String(_customer.AddressState), Value2String(_customer.PrimaryPhone));
				}
			}
			// Referrals are loaded the first time the list is found empty. If loading or selecting
			// throws, the first entry is selected when the list has any items.
			try
			{
				if (CustomerPanel.Slip.cbxReferrals.Items.Count == 0)
				{
					LoadRefs();
				}
				if (_customer == null)
				{
					CustomerPanel.Slip.cbxReferrals.SelectedIndex = 0;
				}
			}
			catch
			{
				if (CustomerPanel.Slip.cbxReferrals.Items.Count > 0)
				{
					CustomerPanel.Slip.cbxReferrals.SelectedIndex = 0;
				}
			}
			// Balance, grid and totals are refreshed after every customer change, and tax cells
			// are validated after totals are recalculated.
			SetCustomerBalance();
			dgSaleItems.Refresh();
			RefreshTotals();
			ValidatingTaxCells();
		}
	}

	public bool IsOpen => _IsOpen;

	public bool IsReturn => Mode == CashRegisterModeType.Return;

	public CashRegisterModeType Mode
	{
		get
		{
			return _modeType;
		}
		set
		{
			// Any value other than the three handled modes keeps the default "SaleWord" text.
			_modeType = value;
			string modeText = GetLocalizedString("SaleWord");
			switch (_modeType)
			{
			case CashRegisterModeType.Sale:
				modeText = GetLocalizedString("SaleWord");
				// Sale and Return clear the stored base card transaction id and order id. Exchange
				// leaves them as they are.
				BaseCardTransactionIdForReturn = string.Empty;
				BaseCardTransactionOrderIDForReturn = string.Empty;
				break;
			case CashRegisterModeType.Return:
				modeText = GetLocalizedString("ReturnWord");
				BaseCardTransactionIdForReturn = string.Empty;
				BaseCardTransactionOrderIDForReturn = string.Empty;
				break;
			case CashRegisterModeType.Exchange:
				modeText = GetLocalizedString("ExchangeWord");
				break;
			}
			// Every mode change resets the receipt-return and product-exchange flags, then
			// recomputes which buttons are enabled for the new mode.
			ReturnHasItemFromReceipt = false;
			IsProductExchange = false;
			SetPOSModeText(modeText);
			CheckAddActivetionEnabled();
			CheckAddePinEnabled();
			CheckTIOEnabled();
			CheckSELTAVOEnabled();
			CheckButtonTaxIncludeEnabled();
			bool isReturnOrExchange = Mode == CashRegisterModeType.Return || Mode == CashRegisterModeType.Exchange;
			// The ReasonCode column is shown only for returns and exchanges, and referrals can be
			// edited only in Sale mode.
			dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].Hidden = !isReturnOrExchange;
			CustomerPanel.Slip.cbxReferrals.Enabled = _modeType == CashRegisterModeType.Sale;
		}
	}

	ICustomerAddress ICashRegister.BillTo => CustomerPanel.Slip.billToInfo;

	DataSet ICashRegister.CustomerReceipt { get; set; }

	public Semaphore Semaphore { get; set; }

	bool ICashRegister.IsEsnExchange { get; set; }

	ICustomerAddress ICashRegister.ShipTo => CustomerPanel.Slip.shipToInfo;

	ICashRegisterTotals ICashRegister.Totals
	{
		get
		{
			// The totals object is built once, on first access, and subscribed to TotalsChanged at
			// that time only, so the handler is never attached twice.
			if (_totals == null)
			{
				_totals = new CashRegisterTotals(cashRegisterProcessComponent)
				{
					TaxCalculator = TaxCalculator
				};
				_totals.TotalsChanged += _totals_TotalsChanged;
			}
			return _totals;
		}
	}

	private bool IsIncludeTax
	{
		get
		{
			return _IsIncludeTax;
		}
		set
		{
			// Each item in the current receipt is rewritten only when the flag changes. Items
			// added afterwards are not touched by this setter.
			if (_IsIncludeTax != value)
			{
				_IsIncludeTax = value;
				foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
				{
					item.IsTaxInclude = value;
				}
			}
		}
	}

	private bool SaleItemsIsEmpty
	{
		get
		{
			// A receipt counts as empty when it has no items, or when its only item is the
			// placeholder NewLineItem used for entry. For example, one row that is NewLineItem
			// gives true.
			if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count == 0)
			{
				return true;
			}
			if (cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count == 1 && cashRegisterProcessComponent.CurrentReceipt.SaleItems[0] == NewLineItem)
			{
				return true;
			}
			return false;
		}
	}

	bool ICashRegister.IsLocked
	{
		get
		{
			lock (so_lock)
			{
				return locked;
			}
		}
	}

	IPinPadTerminal ICashRegister.PinPad => PinPadDirector.PinPad;

	public void Clear()
	{
		// Any failure while starting a new sale is logged, so Clear never throws.
		try
		{
			NewSale();
		}
		catch (Exception ex)
		{
			WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
		}
	}

	public void CloseDocument()
	{
		Close();
	}

	/// <summary>
	/// Find returns the indexes of rows whose ProductID matches. The serial at each index is
	/// collected in row order, with duplicates kept, and an empty array is returned when nothing
	/// matches.
	/// </summary>
	public string[] GetSerialItemsInRegister(int productID)
	{
		int[] indexes = cashRegisterProcessComponent.CurrentReceipt.SaleItems.Find("ProductID", productID);
		if (indexes.Length != 0)
		{
			ArrayList serials = new ArrayList();
			foreach (int index in indexes)
			{
				serials.Add(cashRegisterProcessComponent.CurrentReceipt.SaleItems[index].Serial);
			}
			return (string[])serials.ToArray(typeof(string));
		}
		return new string[0];
	}

	public bool Open(CashRegisterModeType modeType)
	{
		// The customer selector becomes editable again. The second description box is enabled only
		// when it is empty.
		CustomerPanel.Slip.etb_Customer.ReadOnly = false;
		if (Convert.ToString(CustomerPanel.Slip.etb_Customer.txtEntityDescription2.Text).Length == 0)
		{
			CustomerPanel.Slip.etb_Customer.txtEntityDescription2.Enabled = true;
		}
		CustomerPanel.Slip.etb_Customer.Enabled = true;
		CheckCashState();
		// Active cell and row are cleared and the receipt is emptied between poleDisplay.Lock and
		// UnLock, and DoEvents lets pending UI messages run before the display is unlocked.
		poleDisplay.Lock();
		dgSaleItems.ActiveCell = null;
		dgSaleItems.ActiveRow = null;
		cashRegisterProcessComponent.CurrentReceipt.SaleItems.Clear();
		Application.DoEvents();
		poleDisplay.UnLock();
		// Setting Mode resets the exchange flags and button states and hides or shows ReasonCode.
		// The next two lines set ReasonCode the same way again.
		Mode = modeType;
		bool isReturnOrExchange = Mode == CashRegisterModeType.Return || Mode == CashRegisterModeType.Exchange;
		dgSaleItems.DisplayLayout.Bands[0].Columns["ReasonCode"].Hidden = !isReturnOrExchange;
		// A fresh placeholder line is started, and the tender reference and flag are reset, so no
		// tender from the previous document carries over.
		SetNewLineItem(null);
		BeginEditNewLine();
		IsTaxAllReadyIncluded = false;
		cashRegisterTender = null;
		isTenderScreenCreated = false;
		currentUtraGridCell = dgSaleItems.ActiveCell;
		currentUtraGridRow = dgSaleItems.ActiveRow;
		// The title is built from localized words and the register number. For example, with CRRN
		// 3 and an open register it reads "<CashRegisterWords> # 3 [<OpenWord>] ".
		Text = GetLocalizedString("CashRegisterWords") + $" # {Config.CRRN} [{(IsCashRegisterOpen ? GetLocalizedString("OpenWord") : GetLocalizedString("CloseWord"))}] ";
		firtsCreate = false;
		_IsOpen = true;
		CustomerPanel.Slip.textNote.Text = string.Empty;
		CustomerPanel.Slip.txtReference.Text = string.Empty;
		Application.DoEvents();
		// Open always returns true; failures surface only as exceptions.
		return true;
	}

	public void Save()
	{
		// Callers reaching Save through the form's interfaces always get NotSupportedException.
		throw new NotSupportedException();
	}

	public void SetCustomer(Customer customer, bool isReadonly)
	{
		// Assigning the property runs the whole Customer setter. Totals are refreshed again once
		// the receipt also holds the customer.
		Customer = customer;
		cashRegisterProcessComponent.CurrentReceipt.Customer = Customer;
		RefreshTotals();
		CustomerPanel.Slip.etb_Customer.SelectedObject = customer;
		CustomerPanel.Slip.etb_Customer.ReadOnly = isReadonly;
	}

	public void SetCustomerBy(int CustomerID, string customerName)
	{
		// Only the ID and last name are filled in, and only the selector display changes. The
		// Customer property is not set, so tax, addresses and totals stay as they are.
		Customer customer = new Customer
		{
			CustomerID = CustomerID,
			LastName = customerName
		};
		CustomerPanel.Slip.etb_Customer.SelectedObject = customer;
	}

	public void SetCustomerRemote(Customer customer, bool isReadonly)
	{
		// In GUI mode 0 the form switches to the POS page first unless the main page is already
		// the last page shown. A form not loaded yet has no pages, and only the customer is set.
		if ((int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") == 0 && _controller != null)
		{
			SaleChooserController saleChooserController = _controller.Pages[POSPages.SaleChooserPage].Controller as SaleChooserController;
			if (_controller.LastPageControl == null || _controller.LastPageControl.GetType() != typeof(MainPage))
			{
				saleChooserController.GoToPOS();
			}
		}
		// From here on the method does the same as SetCustomer.
		Customer = customer;
		cashRegisterProcessComponent.CurrentReceipt.Customer = Customer;
		RefreshTotals();
		CustomerPanel.Slip.etb_Customer.SelectedObject = customer;
		CustomerPanel.Slip.etb_Customer.ReadOnly = isReadonly;
	}

	public void ShowDocument()
	{
		// The grid is hidden while the form is shown and made visible after Show returns. The
		// customer selector is locked when rows exist and a customer is set.
		dgSaleItems.Visible = false;
		Show();
		dgSaleItems.Visible = true;
		if (dgSaleItems.Rows.Count > 0 && Customer != null)
		{
			CustomerPanel.Slip.etb_Customer.Enabled = false;
		}
	}

	void ICashRegister.ActivateDocument()
	{
		Activate();
	}

	void ICashRegister.AddEPin(int ePinID)
	{
		// Denied and Hidden access each show their own message and stop before anything is added.
		Accessible accessible = ApplicationClient.ItemPermission("M010A005S001");
		if (Accessible.Denied == accessible)
		{
			MessageBox.Show(ResManager.GetString(ResourceMessage.PermissionDenied), ResManager.DefaultMessageCaption);
			return;
		}
		if (Accessible.Hidden == accessible)
		{
			MessageBox.Show(ResManager.GetString(ResourceMessage.PermissionHidden), ResManager.DefaultMessageCaption);
			return;
		}
		if ((int)Config.GetConfigurationParameter("CashRegister.GuiPOSMode") == 0)
		{
			// In GUI mode 0 the method polls every 100 ms, pumping messages, until the controller
			// has been created, and then switches to the POS page.
			while (_controller == null)
			{
				Thread.Sleep(100);
				Application.DoEvents();
			}
			(_controller.Pages[POSPages.SaleChooserPage].Controller as SaleChooserController).GoToPOS();
		}
		// The ePin item is marked as type EPN and completed before a new line is started for it.
		SaleItem saleItem = GetEPinDescription(ePinID);
		saleItem.ProductType = "EPN";
		saleItem.IsCompleted = true;
		BeginEditNewLine();
		SetCurrentSaleItem(saleItem);
	}

	void ICashRegister.AddProduct(object productID, int bundleID, string description, int quantity, object unitPrice, object inventoryType, object productSystemCategory, object taxCode, object serial, string productSpecialInstructions, object minPrice, decimal productCost)
	{
		((ICashRegister)this).AddProduct("PRD", productID, bundleID, description, quantity, unitPrice, inventoryType, productSystemCategory, taxCode, serial, productSpecialInstructions, minPrice, "", productCost);
	}

	void ICashRegister.AddProduct(string productType, object productID, int bundleID, string description, int quantity, object unitPrice, object inventoryType, object productSystemCategory, object taxCode, object serial, string productSpecialInstructions, object minPrice, string lookup, decimal productCost)
	{
		SaleItem saleItem = new SaleItem();
		saleItem.ProductID = (int)productID;
		saleItem.BundleID = bundleID;
		saleItem.BundleIDInternal = bundleID;
		saleItem.Description = description;
		saleItem.Quantity = quantity;
		decimal price = ((unitPrice == null || unitPrice is DBNull) ? decimal.Zero : Convert.ToDecimal(unitPrice));
		saleItem.UnitPrice = ((price < 0m) ? 0m : price);
		saleItem.Discount = ((price < 0m) ? Math.Abs(price) : 0m);
		saleItem.ProductCost = productCost;
		saleItem.Serial = ((serial == null || serial is DBNull) ? string.Empty : Convert.ToString(serial));
		saleItem.ReasonCode = defaultReasonID;
		// The third argument is true only for a positive quantity, so returns (negative quantity)
		// are looked up differently.
		ProductDescription productDescriptionStock = GetProductDescriptionStock(saleItem.ProductID, saleItem.Serial, quantity > 0);
		if (productDescriptionStock == null)
		{
			// With no stock description, one is built from the arguments: a null or DBNull
			// category becomes 0, a DBNull minimum price becomes 0, and the store and tax come
			// from the client defaults.
			productDescriptionStock = new ProductDescription((int)productID, string.Empty, string.Empty, saleItem.UnitPrice, string.Empty, ((productSystemCategory == null || productSystemCategory is DBNull) ? 0 : ((int)productSystemCategory)), saleItem.Serial, ApplicationClient.Instance.UserDefaultStore, ApplicationClient.Instance.GetTaxByStore((int)taxCode), saleItem.Quantity, (InventoryType)inventoryType, Convert.ToDecimal((minPrice is DBNull) ? 0 : minPrice), decimal.Zero, (int)taxCode, saleItem.ProductCost, false);
		}
		else
		{
			// For returns, the minimum price comes from the stock description rather than from the
			// argument.
			if (quantity < 0)
			{
				minPrice = productDescriptionStock.MinPrice;
			}
			// The stock description gets the caller's price, tax code, tax for that code and cost,
			// and its maximum price is reset to zero.
			productDescriptionStock.SalePrice = saleItem.UnitPrice;
			productDescriptionStock.TaxValue = ApplicationClient.Instance.GetTaxByStore((int)taxCode);
			ProductDescription productDescription = productDescriptionStock;
			productDescription.MinPrice = ((productDescriptionStock.Discount > 0m) ? Convert.ToDecimal((minPrice is DBNull) ? 0 : minPrice) : Convert.ToDecimal((minPrice is DBNull) ? 0 : minPrice));
			productDescriptionStock.MaxPrice = decimal.Zero;
			productDescriptionStock.TaxCode = (int)taxCode;
			productDescriptionStock.ProductCost = saleItem.ProductCost;
			saleItem.Discount = productDescriptionStock.Discount;
		}
		productDescriptionStock.ProductInstructionsData = productSpecialInstructions;
		saleItem.ProductDescription = productDescriptionStock;
		saleItem.Tax = productDescriptionStock.TaxValue;
		saleItem.IsCompleted = true;
		BeginEditNewLine();
		int activationLineNumber = -1;
		// The activation line number is the text between the first two carets. For "A^12^B", start
		// is 2 and end is 4, which gives 12. With no caret, end is -1 and Substring throws.
		// Non-numeric text fails to convert as well. Both failures leave -1.
		if (productSpecialInstructions != null && productSpecialInstructions.Length > 0)
		{
			int start = productSpecialInstructions.IndexOf("^") + 1;
			int end = productSpecialInstructions.IndexOf("^", start);
			try
			{
				activationLineNumber = Convert.ToInt32(productSpecialInstructions.Substring(start, end - start));
			}
			catch
			{
				activationLineNumber = -1;
			}
		}
		SetCurrentSaleItem(saleItem, activationLineNumber);
		// Runs after the item has been placed in the grid.
		SetPreviusObserverStateEmpty();
	}

	/// <summary>
	/// Forwards with bundle 0, product type "PRD" and an empty lookup.
	/// </summary>
	void ICashRegister.AddProduct(object productID, string description, int quantity, object unitPrice, object inventoryType, object productSystemCategory, object taxCode, object serial, string productSpecialInstructions, object minPrice, decimal productCost)
	{
		((ICashRegister)this).AddProduct("PRD", productID, 0, description, quantity, unitPrice, inventoryType, productSystemCategory, taxCode, serial, productSpecialInstructions, minPrice, "", productCost);
	}

	void ICashRegister.AddProductActivation(object productID, int bundleID, string description, int quantity, object unitPrice, object inventoryType, object productSystemCategory, object taxCode, object serial, string productSpecialInstructions, object minPrice, decimal productCost, string ActivationSpecialInstructString)
	{
		// Forwards to the class's own activation overload with product type "PRD" and an empty
		// lookup.
		AddProductActivation("PRD", productID, bundleID, description, quantity, unitPrice, inventoryType, productSystemCategory, taxCode, serial, productSpecialInstructions, minPrice, "", productCost, ActivationSpecialInstructString);
	}

	void ICashRegister.AddReturn(int bundle, int productID, string description, string serial, int quantity, decimal unitPrice, decimal discount, decimal taxRate, decimal taxValue, int taxMethod, decimal productCost, bool isSaleTaxOption, InventoryType inventoryType, int systemCategory, decimal minPrice, string productSpecialInstructions, int activationLineNumber)
	{
		((ICashRegister)this).AddReturn(bundle, productID, description, serial, quantity, unitPrice, discount, taxRate, taxValue, taxMethod, productCost, isSaleTaxOption, inventoryType, systemCategory, minPrice, productSpecialInstructions, activationLineNumber, 0, isFinancing: false);
	}

	void ICashRegister.AddReturn(int bundle, int productID, string description, string serial, int quantity, decimal unitPrice, decimal discount, decimal taxRate, decimal taxValue, int taxMethod, decimal productCost, bool isSaleTaxOption, InventoryType inventoryType, int systemCategory, decimal minPrice, string productSpecialInstructions, int activationLineNumber, int saleTransactionId, bool isFinancing)
	{
		((ICashRegister)this).AddReturn(bundle, productID, description, serial, quantity, unitPrice, discount, taxRate, taxValue, taxMethod, productCost, isSaleTaxOption, inventoryType, systemCategory, minPrice, productSpecialInstructions, activationLineNumber, saleTransactionId, isFinancing, isNotTax: false, isCompensated: false, 0m, isProfitProduct: false);
	}
}
