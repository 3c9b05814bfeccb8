/*
 * Lazily builds one of two cashier layouts, chosen by the "CashRegister.GuiPOSMode" setting, and
 * exposes the register's state, such as open or closed, balance, session and edit flags. Product
 * lookups fill a Hashtable of parameters, call the "CashRegister.ReceiveProductDescription" data
 * call and return its first result or null. Several setters, such as IsCashRegisterOpen,
 * ReturnHasItemFromReceipt and IsTaxAllReadyIncluded, re-run the button enablement checks. That
 * way toolbar and button states follow each change at once. The private edit helpers switch the
 * grid between editing an existing row and editing the placeholder new line, and never leave both
 * modes on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Documents.Sales;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ValnoLia.Common.Calculation;
using wireless.exchange;
using System.Collections.Generic;
using MelreVex.Wireless.Business.Sales;
using System.Diagnostics.CodeAnalysis;
using ValnoLia.Client.BinRuleManager;
using wireless.configuration.uip;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Products;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using MelreVex.Wireless.Client.Common.Forms;
using ValnoLia.Client.JalneLor;
using wscommon;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class CashRegisterForm : ModalForm, ICashRegister, IWirelessForm, IJalneLor, ICashRegisterFormPager
    {
		/// <summary>
		/// For Cashier GUI
		/// </summary>
        internal ICustomerInfo CustomerPanel
        {
		    // Built only on first read: _isciustomerinfoinitialized gates the layout work, so
		    // later reads return the cached _customerPanel without touching controls again.
		    get
            {
                if (!_isciustomerinfoinitialized)
                {
				    // A value of 0 selects the button layout. Any other value keeps the designer
				    // panels. The cast to int requires the setting to hold a boxed int.
				    if ((int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.GuiPOSMode") == 0)
                    {  // New Button design panel
					    CashRegisterInfoControlNewButtons c = new CashRegisterInfoControlNewButtons();
					    // customerPanel
					    c.BackColor = System.Drawing.Color.Transparent;
					    c.Dock = System.Windows.Forms.DockStyle.Top;
					    c.Location = new System.Drawing.Point(0, 27);
					    c.Name = "customerPanel";
					    c.Size = new System.Drawing.Size(900, 200);
					    c.TabIndex = 3;
					    // The designer panel is taken out before the replacement is added, so
					    // midpanel holds only one top-docked customer panel.
					    this.midpanel.Controls.Remove(this.customerPanel);
					    this.midpanel.Controls.Add(c);
					    _customerPanel = c;
                        // The toolbar is hidden in this layout; the panel's own button events
                        // below carry its commands instead.
                        this.toolBarManager.Visible = false;
					    c.OnReturnClicked += new EventHandler(customerPanelN_OnReturnClicked);
					    c.OnSellClicked += new EventHandler(customerPanelN_OnSellClicked);
					    c.OnScanned += new EventHandler(customerPanelN_OnScanned);
					    c.OnStartOver += new EventHandler(customerPanelN_OnStartOver);
					    c.ReturnClick += new EventHandler(customerPanelN_ReturnClick);
					    c.OnProductManagerClicked += new EventHandler(customerPanelN_OnProductManagerClicked);
					    c.OnOperationsClicked += new EventHandler(customerPanelN_OnOperationsClicked);
					    // Change-customer goes through the pre-check handler, so pre-authorized
					    // cards can be dealt with before the customer is switched.
					    c.OnChangeCustomerClicked += new EventHandler(customerPanelN_OnPreChangeCustomerClicked);
					    
					    this.dgSaleItems.DisplayLayout.Bands[0].Columns["Lookup"].Header.Caption= "ID";
					    // _isnewgui is later read by BeginEditNewLine to move focus to the
					    // scanner, and _customerPanelN is used when a change-customer resumes
					    // after an authorization void.
					    _isnewgui = true;
					    _customerPanelN = c;
					    
					    TotalControlButtons c2 = new TotalControlButtons();
					    // totalsPanel
					    c2.Dock = System.Windows.Forms.DockStyle.Fill;
					    c2.Location = new System.Drawing.Point(0, 27);
					    c2.Name = "customerPanel";
					    c2.Size = new System.Drawing.Size(900, 245);
					    c2.TabIndex = 3;
					    c2.Click += this.GotoCoupons;
					    // Move Tender Button to totals panel
					    this.gbxButtons.Controls.Remove(this.panel_Totals);
					    this.gbxButtons.Controls.Remove(this.btnTender);
					    this.gbxButtons.Controls.Add(c2);
					    this.gbxButtons.Height = 85;
					    this.groupBox_SaleItems.BackColor = Color.FromArgb(66,91,122);
					    this.groupBox_SaleItems.ForeColor = Color.White;
					    this.BackColor = Color.FromArgb(66,91,122);
					    panelBlue.Visible = false;
					    // From here on totals are written through _totalInfo, which now points at
					    // the new control rather than panel_Totals.
					    _totalInfo = c2;
					    ((TotalControlButtons) c2).includeTax.CheckedChanged += this.includeTax_CheckedChanged;
					    ((TotalControlButtons) c2).OnStartOver += this.customerPanelN_OnStartOver;
					    ((TotalControlButtons) c2).ReturnClick += this.customerPanelN_ReturnClick;
					    // The cost hover handler is attached only when showing product cost is
					    // allowed, so without that permission hovering the cost label does
					    // nothing.
					    if (GetAllowShowProductCost())
						    ((TotalControlButtons) c2).lb_CostAmount.MouseEnter+= this.LbCostAmount_OnMouseEnter;
					    // This assignment comes after the earlier one, so the form ends with this
					    // color.
					    this.BackColor = Color.FromArgb(54, 101, 144);
					    // Only direct child controls of the form are hidden here, and nothing in
					    // this getter shows them again.
					    foreach (Control zcontrol in this.Controls)
					    {
						    zcontrol.Visible = false;
					    }
					    this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
					    this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
					    this.SetStyle( ControlStyles.EnableNotifyMessage, true );
					    groupBox_SaleItems.BackColor = Color.FromArgb(54, 101, 144);
					    // A WinForms timer raises Tick through the message loop, so attaching the
					    // handler just after Start loses no tick; it fires every 350 ms.
					    _focuslookertimer = new Timer();
					    _focuslookertimer.Interval = 350;
					    _focuslookertimer.Enabled = true;
					    _focuslookertimer.Start();
					    _focuslookertimer.Tick += this._focuslookertimer_Tick;
				    }
				    else
                    {  // old pos gui
					    // The old layout keeps the designer panel and hands the form's own labels,
					    // checkbox and Tender button to panel_Totals.Slip, so the slip updates the
					    // controls already on screen.
					    this._customerPanel = this.customerPanel;
					    this.panel_Totals.Slip.btnTender = btnTender;
					    this.panel_Totals.Slip.lb_CostAmount = lb_CostAmount;
					    this.panel_Totals.Slip.lb_DiscontAmount = lb_DiscontAmount;
					    this.panel_Totals.Slip.lb_TaxAmount = lb_TaxAmount;
					    this.panel_Totals.Slip.lb_TotalAmount = lb_TotalAmount;
					    this.panel_Totals.Slip.includeTax = includeTax;
					    this.panel_Totals.Slip.lb_AuthorizedAmount = lb_AuthorizedAmount;
					    this.panel_Totals.Slip.pictureBoxAuthorizedAmount = pictureBoxAuthorizedAmount;
					    _totalInfo = panel_Totals;
					    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashRegisterForm));
					    this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
					    this.BackgroundImageLayout = ImageLayout.Tile;
				    }
                    // Set after either branch, so the layout is built once per form instance.
                    _isciustomerinfoinitialized = true;
                }
                return _customerPanel;
            }
		}

        
        
        /// <summary>
        /// OK voids the pre-authorizations and resumes the change in the callback. Cancel abandons
        /// the change. Any other result switches the customer at once.
        /// </summary>
        private void customerPanelN_OnPreChangeCustomerClicked(object sender, EventArgs e)
        {
            var checkResult = this.CheckPreAuthorizedCards();

            switch (checkResult)
            {
                case DialogResult.OK:
                    this.cashRegisterTender.AuthorizationVoid(this.AuthorizationReversalOnChangeCustomer);
                    break;
                case DialogResult.Cancel:
                    break;
                default:
                    // Only the button-layout panel can start the change; a sender of any other
                    // type leaves the customer as is.
                    var customerInfo = sender as CashRegisterInfoControlNewButtons;
                    if (customerInfo != null)
                        customerInfo.InitiateCustomerChangeClick();
                    break;
            }
        }



        /// <summary>
        /// Runs after the authorization void: it drops the tender screen so it is rebuilt, hides
        /// the authorized amount, then resumes the change on _customerPanelN, which is null in the
        /// old layout.
        /// </summary>
        private void AuthorizationReversalOnChangeCustomer()
        {
            this.cashRegisterTender = null;
            this.isTenderScreenCreated = false;
            this.ShowAuthorizationAmountLable(false);
            if(_customerPanelN != null)
                this._customerPanelN.InitiateCustomerChangeClick();
        }
        

        /// <summary>
        /// Imports an interface that allows access to the activation module extension.
        /// </summary>
        /// <value>The extension.</value>
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        // Activation enabled by default.
        private bool IsActivationEnabled
        {
            // A missing import leaves Extension null, and activation then counts as enabled.
            get { return this.Extension == null || this.Extension.IsActivationEnabled; }
        }

        #region ICashRegister Members
		public ModalForm ActivePresentationForm
		{
			get
			{
				return this;
			}
		}

		public bool AutoClosingAfterSaved { get; set; }
		/// <summary>
		/// Balance
		/// </summary>
		public decimal Balance
		{
			get
			{
				return _balance;
			}

			set
			{
				_balance = value;
			}
		}
        
        /// <summary>
        /// Indicates if we are ignoring a set of linked items when doing the SetSaleItem method
        /// </summary>
        public bool IsIgnoreLinkedInSetSaleItem { get; set; }
        
        public bool IsProductExchange
		{
			get
			{
				return this.isProductExchange;
			}
			set
			{
				this.isProductExchange = value;
			}
		}

		/// <summary>
		/// Setting the value re-runs four enablement checks so those buttons follow it at once.
		/// </summary>
		public bool ReturnHasItemFromReceipt
		{
			get
			{
				return this.returnHasItemFromReceipt;
			}
			set
			{
				this.returnHasItemFromReceipt = value;
				this.CheckAddePinEnabled();
				this.CheckTIOEnabled();
				this.CheckSELTAVOEnabled();
				this.CheckAddActivetionEnabled();
			}
		}

		/// <summary>
		/// The cash register session identity.
		/// </summary>
        /// <remarks>This identity is used to distinguish different CashRegisterForm instances on the Process Component,
        /// when there is more than one open CashRegisterForm instance.</remarks>
		public Guid SessionIdentity
		{
			get { return _sessionID; }
            set{ _sessionID = value;}
		}

	    /// <summary>
	    /// The setter is private, so only this form records when the first product was added.
	    /// </summary>
	    public DateTime? FirstProductAddedTime
	    {
	        get { return this._firstProductAddedTime; }
	        private set { this._firstProductAddedTime = value; }
	    }

		#endregion

        /// <summary>
        /// Formats the cellphone serial number and returns instructions to be used when adding an item.
        /// </summary>
        /// <param name="lineNumber">The cell phone line number.</param>
        /// <param name="esnSerial">The cell phone electronic serial number.</param>
        /// <param name="esnProductID">The cell phone ESN product ID.</param>
        /// <param name="esnShortDescription">The cell phone ESN short description.</param>
        /// <returns>a string containing the specified instructions for the ESN</returns>
        public string GetCellPhoneSpecialInstructionsString(int lineNumber, string esnSerial, int esnProductID, string esnShortDescription)
        {
			return String.Format("CellPhoneExchange^{0}^{1}^{2}^{3}^N^{4}^^{5}^{6}",
                lineNumber,
                esnSerial,
                esnProductID,
                esnShortDescription,
                DateTime.UtcNow.ToString("yyyy-MM-dd") + "T00:00:00",
                WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                WirelessClient.ApplicationClient.Instance.UserName);
        }

        /// <summary>
        /// Formats the SIM card serial number and returns instructions to be used when adding an item.
        /// </summary>
        /// <param name="lineNumber">The cell phone line number.</param>
        /// <param name="simSerial">The SIM card serial number.</param>
        /// <param name="simProductID">The SIM Card product ID</param>
        /// <returns>a string containing the specified instructions for the SIM card</returns>
        public string GetSIMCardSpecialInstructionsString(int lineNumber, string simSerial, int simProductID)
        {
            // Same layout as the cell phone string without the description field, e.g.
            // "SIMCardExchange^2^S9^7^N^<date>T00:00:00^^<store>^<user>".
            return String.Format("SIMCardExchange^{0}^{1}^{2}^N^{3}^^{4}^{5}",
                lineNumber,
                simSerial,
                simProductID,
                DateTime.UtcNow.ToString("yyyy-MM-dd") + "T00:00:00",
                WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                WirelessClient.ApplicationClient.Instance.UserName);
        }

		/// <summary>
		/// Indicates if the cash register is closed. If it is, it generates the appropriate message.
		/// </summary>
		/// <returns></returns>
		public bool IsCashRegisterClosed()
		{
			// CheckCashState refreshes the state before it is read.
			CheckCashState();
			// The message appears only when the flag is false and the state is Closed; other
			// non-open states return true silently.
			if (!IsCashRegisterOpen && _registerState == CashRegisterProcessComponent.RegisterStateType.Closed)
			{
				WirelessClient.ApplicationClient.WriteToDebugLog("CASH_REGISTER_CASH_ALREADY_CLOSED! in IsCashRegisterClosed(); IsCashRegisterOpen=" + IsCashRegisterOpen.ToString() + "; _registerState=" + _registerState.ToString());
				ShowCashRegisterClosedMsg();
			}
			return !IsCashRegisterOpen;
		}

		public static void ShowCashRegisterClosedMsg()
		{		
			// Static so it can be shown without a form instance; the text includes the register
			// number Config.CRRN.
			MessageBox.Show(ResManager.GetString(ResourceMessage.CASH_REGISTER_CASHISCLOSED, Config.CRRN), 
				ResManager.GetString(ResourceMessage.MessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		#region Properties
		
		public bool IsCashRegisterOpen
		{
			get { return _IsCashRegisterOpen; }
			// Besides storing the flag, the setter refreshes buttons and tender, and rewrites the
			// caption, e.g. "<CashRegisterWords> # 3 [<OpenWord>] ".
			set {
				this._IsCashRegisterOpen = value;
				this.CheckButtonsEnbled();
				this.CheckTenderEnabled();
				this.Text = GetLocalizedString("CashRegisterWords") +	String.Format(" # {0} [{1}] ", Config.CRRN, IsCashRegisterOpen ? GetLocalizedString("OpenWord") : GetLocalizedString("ClosedWord"));
				// Mono repaints an MDI child's caption only when another child is activated, not
				// when its Text changes: its non-client area is painted again here.
				if (Type.GetType("Mono.Runtime") != null && this.IsHandleCreated)
				{
					var ncPaint = System.Windows.Forms.Message.Create(this.Handle, 0x85 /* WM_NCPAINT */, IntPtr.Zero, IntPtr.Zero);
					this.WndProc(ref ncPaint);
				}
			}
		}
        
		public int StoreForProductDescription
        {
			get { return this._storeForProductDescription; }
			set { this._storeForProductDescription = value; }
		}
        
		/// <summary>
		/// Indicates if in the list of items there are items wit different carriers.
		/// </summary>
		public bool IsDifferentCarrierExist
		{
			// Takes the first '|'-separated part of each "ACT" item's ActivationInfo and counts
			// distinct values: "A|x" and "B|y" give 2, so true; "A|x" and "A|z" give 1, so false.
			get
			{
				try
				{
                    var selection = from act in cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>() 
                                       where act.ProductType == "ACT" select act.ActivationInfo.Split('|')[0];
					selection = selection.Distinct();
                    return selection.Count() > 1;
				}
				catch
				{
					// Any exception, such as a null ActivationInfo or receipt, yields false.
					return false;
				}
			}
		}
        
		private bool IsEdit
		{
			get { return _IsEdit; }
		}
		private bool IsEditNewLine
		{
			get { return _IsEditNewLine; }
		}
		private bool IsEmptyCashRegister
		{
			// Two or more items means not empty and zero means empty. With exactly one item the
			// register is empty while that item is not completed, such as the pending new line.
			get 
			{
                if (this.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count > 1)
					return false;
                if (this.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count == 0)
					return true;
                return !this.cashRegisterProcessComponent.CurrentReceipt.SaleItems[0].IsCompleted;
			}
		}
		private bool IsHasActivationItem
		{
			get
			{
                // The new-line placeholder is skipped by reference, so an activation still being
                // typed does not count.
                foreach (SaleItem saleItem in this.cashRegisterProcessComponent.CurrentReceipt.SaleItems)
				{
					if (!ReferenceEquals(saleItem, this.NewLineItem) && saleItem.ProductType == "ACT")
						return true;
				}
				return false;
			}
		}
		private bool IsInternalUpdate
		{
			get { return _internalUpdate; }
		}
		private bool IsLookUpEmpty
		{
			get 
			{
				// null, DBNull and values whose string form is empty all count as an empty lookup.
				return firstLookUpValue == null || firstLookUpValue == DBNull.Value || Convert.ToString(firstLookUpValue) == string.Empty;
			}
		}
		private bool IsLookUpValueChanged
		{
			get
			{
				// A new row with any lookup text always counts as changed; other rows compare the
				// original lookup with the current one.
				if (IsNewSaleItem(currentUtraGridRow) && GetCurrentRowLookUp() != string.Empty)
					return true;
				return GetOriginalLookUpValue() != GetCurrentRowLookUp();
			}
		}
		private bool IsPreviusColumnIsEmpty
		{
			// null means no previous cell is being tracked.
			get { return this.currentUtraGridCell == null; }
		}
		private bool IsPreviusObserverStateEmpty
		{
			get { return this.currentUtraGridRow == null; }
		}
		private bool IsTaxAllReadyIncluded
		{
			get { return _isTaxAllreadyIncluded; }
			// Changing the flag immediately re-checks the include-tax controls.
			set 
			{
				_isTaxAllreadyIncluded = value;
				CheckButtonTaxIncludeEnabled();
			}
		}
		private SaleItem NewLineItem
		{
			get { return _newLineItem; }
		}
		#endregion

		#region Public Methods
		public ProductDescription GetProductDescription(int productID, string serial, int storeID)
		{
			// Each ID goes in as a one-element array.
			Hashtable P1 = new Hashtable();
			P1["ProductID"] = new int[] { productID };
			// storeID -1 falls back to StoreForProductDescription, and if that is also -1, to the
			// user's default store; e.g. -1 with StoreForProductDescription 12 sends [12].
			if (storeID == -1)
			{
				P1["StoreID"] = (StoreForProductDescription == -1) ? new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore } : new int[] { StoreForProductDescription };
			}
			else
			{
				P1["StoreID"] = new int[] { storeID };
			}
			if (serial != null)
				P1["Serial"] = new string[] { serial };

			// SaleAndMaintenance sends false and SaleAndMaintenanceForStock sends true; any other
			// mode leaves the key out.
			if (Mode == CashRegisterModeType.SaleAndMaintenance)
				P1["IsOnlyInStokItem"] = false;

			if (Mode == CashRegisterModeType.SaleAndMaintenanceForStock)
				P1["IsOnlyInStokItem"] = true;

			P1["CostEvaluationMethod"] = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

			// The result is cast to an array; an empty array gives null, otherwise the first
			// element.
			ProductDescription[] pr = (ProductDescription[])MelreVex.Wireless.Client.TransportFacade.CallDac("CashRegister.ReceiveProductDescription", P1);

			if (pr.Length == 0)
				return null;
			else
				return pr[0];
		}
        
		/// <summary>
		/// Unlike GetProductDescription, the store always comes from StoreForProductDescription or
		/// the default, and the in-stock key is only ever sent as true.
		/// </summary>
		public ProductDescription GetProductDescriptionStock(int productID, string serial, bool InStock)
		{
			Hashtable P1 = new Hashtable();
			P1["ProductID"] = new int[] { productID };
			P1["StoreID"] = (StoreForProductDescription == -1) ? new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore } : new int[] { StoreForProductDescription };
			if (serial != null)
				P1["Serial"] = new string[] { serial };
			if (InStock)
				P1["IsOnlyInStokItem"] = true;

			P1["CostEvaluationMethod"] = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

			ProductDescription[] pr = (ProductDescription[])MelreVex.Wireless.Client.TransportFacade.CallDac("CashRegister.ReceiveProductDescription", P1);
			if (pr.Length == 0)
				return null;
			else
				return pr[0];
		}
        
        /// <summary>
        /// Adds the plan parameters to the stock lookup; PlanOptionIDList may stay null.
        /// </summary>
        public ProductDescription GetProductDescriptionStockActivation(int productID, string serial, bool InStock, int ServicePlanId, int CONTRACTTERMID, int ContractTypeId, int planCodeId, string planOptionIDList = null)
		{
			Hashtable P1 = new Hashtable();
			P1["ProductID"] = new int[] { productID };
			P1["StoreID"] = (StoreForProductDescription == -1) ? new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore } : new int[] { StoreForProductDescription };
			if (serial != null)
				P1["Serial"] = new string[] { serial };
			if (InStock)
				P1["IsOnlyInStokItem"] = true;

			P1["CostEvaluationMethod"] = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

			P1["ServicePlanId"] = ServicePlanId;
			P1["CONTRACTTERMID"] = CONTRACTTERMID;
			P1["ContractTypeId"] = ContractTypeId;
            // A plan code of zero or less is sent as null rather than as the number.
            if (planCodeId > 0)
                P1["PlanCodeID"] = planCodeId;
            else
                P1["PlanCodeID"] = null;
            P1["PlanOptionIDList"] = planOptionIDList;

			ProductDescription[] pr = (ProductDescription[])MelreVex.Wireless.Client.TransportFacade.CallDac("CashRegister.ReceiveProductDescription", P1);
			if (pr.Length == 0)
				return null;
			else
				return pr[0];
		}
        
        /// <summary>
        /// Same as the stock lookup, plus the customer ID when a customer is set.
        /// </summary>
        public ProductDescription GetProductDescriptionStockDiscount(int productID, string serial, bool InStock)
        {
			Hashtable P1 = new Hashtable();
			P1["ProductID"] = new int[] { productID };
			P1["StoreID"] = (StoreForProductDescription == -1) ? new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore } : new int[] { StoreForProductDescription };
			if (serial != null)
				P1["Serial"] = new string[] { serial };
			if (InStock)
				P1["IsOnlyInStokItem"] = true;

			P1["CostEvaluationMethod"] = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

			if (Customer != null)
				P1["CustomerId"] = Customer.CustomerID;

			ProductDescription[] pr = (ProductDescription[])MelreVex.Wireless.Client.TransportFacade.CallDac("CashRegister.ReceiveProductDescription", P1);
			if (pr.Length == 0)
				return null;
			else
				return pr[0];
        }

		/// <summary>
		/// The state is stored first. Open returns true, NotSetup closes the form and returns
		/// false, Closed marks closed and returns true, and any other state marks closed and
		/// returns false.
		/// </summary>
		public bool SetCashState(CashRegisterProcessComponent.RegisterStateType registerState)
		{
			_registerState = registerState;

			switch (registerState)
			{
				case CashRegisterProcessComponent.RegisterStateType.Open:
					this.Enabled = true;
					IsCashRegisterOpen = true;
					return true;
				case CashRegisterProcessComponent.RegisterStateType.NotSetup:
					// The form is closed before the warning is shown.
					this.Close();
					MessageBox.Show(ResManager.GetString(ResourceMessage.Cash_NotSetup, Config.CRRN, WirelessClient.ApplicationClient.Instance.MyPermissionManager.DefaultStoreName), 
						ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				case CashRegisterProcessComponent.RegisterStateType.Closed:
					IsCashRegisterOpen = false;
					this.Enabled = true;
					break;
				default:
					IsCashRegisterOpen = false;
					this.Enabled = true;
					return false;
			}
			return true;
		}

		#endregion

		#region MyRegion
		/// <summary>
		/// Only exactly ten characters are formatted, e.g. "5551234567" becomes "(555)-123-4567".
		/// Any other input, null included, is returned unchanged.
		/// </summary>
		private static string GetFormattedPhoneNumber(string phoneNumber)
		{
			if (!string.IsNullOrEmpty(phoneNumber) && phoneNumber.Length == 10)
			{
				return string.Format("({0})-{1}-{2}", phoneNumber.Substring(0, 3), phoneNumber.Substring(3, 3), phoneNumber.Substring(6));
			}
			return phoneNumber;
		}

		/// <summary>
		/// null converts to an empty string and gives false; only ASCII 0-9 pass, so "12a" is
		/// false.
		/// </summary>
		private static bool IsDigit(object value)
		{
			string val = Convert.ToString(value);
			if (val.Length == 0)
				return false;
			for (int i = 0; i < val.Length; i++)
			{
				if (val[i] < '0' || val[i] > '9')
					return false;
			}
			return true;
		}

		private static void Trace(string message)
		{
			// Fully qualified because this method is itself named Trace.
			System.Diagnostics.Trace.WriteLine(message);
		}
		#endregion

		#region Private Methods

        private void AddNewActivetion()
		{
			
			// The activation screen is created through TaskManager with this form as argument,
			// then initialized with the current customer before its completion is handled.
			IActivation add_new_activation = (IActivation)MelreVex.Wireless.Client.TaskManager.Instance.CreateForm("WirelessClient.Manage.Accounts.ActivationScreen", "ClientLibrary", new object[]{this});
			add_new_activation.Initialize(this.Customer);
			add_new_activation.ActivationCompleted += this.activation_ActivationCompleted;
		}

        private void AddNewEPin()
        {
            // A missing smart card or a disabled permission each shows its own message and stops;
            // any other result opens the EPIN template form without blocking.
            Accessible permissionResult = WirelessClient.ApplicationClient.ItemPermission("M010A005S001");
            if (Accessible.EASmartCardNotInstalled == permissionResult)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.M010_A005_M2), ResManager.DefaultMessageCaption);
                return;
            }
            if (Accessible.Disabled == permissionResult)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.M010_A005_M1), ResManager.DefaultMessageCaption);
                return;
            }

            ((Form)MelreVex.Wireless.Client.TaskManager.Instance.CreateTemplateForm(TemplateFormType.EPIN, WirelessClient.ApplicationClient.Instance, this)).Show();
        }

		/// <summary>
		/// Start adding a new line item
		/// </summary>
		private void BeginActivate()
		{
			// Clears the row selection, enters new-line editing, activates the cell and focuses
			// the grid, in that order.
			gluckEditor.ReshowTextBox();
			if (this.dgSaleItems != null)
			{
				this.dgSaleItems.PerformAction(UltraGridAction.DeselectAllRows);// unselect row befor add line
				BeginEditNewLine();
				this.dgSaleItems.PerformAction(UltraGridAction.ActivateCell);
				this.dgSaleItems.Focus();
			}
		}

		private void BeginEdit()
		{
			// Editing an existing row ends new-line editing, so the two modes are never both on.
			_IsEdit = true;
			if (IsEditNewLine)
				EndEditNewLine();
		}
		/// <summary>
		/// Set a new line item to editing mode
		/// </summary>
		private void BeginEditNewLine()
		{
			// The reverse of BeginEdit: row editing ends first, and the new line is created only
			// when none exists.
			if (IsEdit)
				EndEdit();
			_IsEditNewLine = true;
            if (NewLineItem == null)
                CreateNewLine();
			SetBeginEditNewLine(true);
			if (this.dgSaleItems.Rows.Count > 0)
			{
                // If the last grid row has no lookup value, the tracked previous row and cell are
                // cleared.
                if (GetLookUpValue(this.dgSaleItems.Rows[this.dgSaleItems.Rows.Count - 1]) == string.Empty)
				    SetPreviusObserverStateEmpty();
			}

            if (this._isnewgui)
                SetScannerFocus();
		}

		/// <summary>
		/// Set intenal update flag
		/// </summary>
		private void BeginInternalUpdate()
		{
			_internalUpdate = true;
		}

		/// <summary>
		/// Remove a new line item
		/// </summary>
		private void CancelEditNewLine()
		{
			_IsEditNewLine = false;
			SetNewLineIsEmpty();
		}

		/// <summary>
		/// Check delete button status
		/// </summary>
		private void CheckButtonDeleteEnabled()
		{
            // && binds tighter than ||: enabled when the register is not empty and either rows are
            // selected or the active row is completed. The toolbar Delete tool mirrors the button.
            this.btnDeleteSaleItem.Enabled = !this.IsEmptyCashRegister && (this.dgSaleItems.Selected.Rows.Count > 0 || this.dgSaleItems.ActiveRow != null && ((SaleItem)this.dgSaleItems.ActiveRow.ListObject).IsCompleted);
			if (this.toolBarManager != null)
				this.toolBarManager.Tools["Delete"].SharedProps.Enabled = this.btnDeleteSaleItem.Enabled;
		}

		/// <summary>
		/// Set the state of tax calculation button
		/// </summary>
		private void CheckButtonTaxIncludeEnabled()
		{
            // Calls from another thread are queued to the UI thread with BeginInvoke and this call
            // returns at once.
            if (this.includeTax.InvokeRequired)
            {
                Action method = CheckButtonTaxIncludeEnabled;
                this.includeTax.BeginInvoke(method);
                return;
            }

            // Requires a non-empty register, tax not already included and the include-tax
            // permission.
            bool enabled = !this.IsEmptyCashRegister && !IsTaxAllReadyIncluded && WirelessClient.ApplicationClient.ItemPermission(signatureIncludeTax) == Accessible.Enabled;
			this.btnTaxIncluded.Enabled = this.miIncludeTax.Enabled = enabled;
            // Pending window messages are processed between updating the buttons and the checkbox.
            Application.DoEvents();
            this.includeTax.Enabled = enabled;
			if (this.toolBarManager != null)
				this.toolBarManager.Tools["IncludeTax2"].SharedProps.Enabled = enabled;
		}

		/// <summary>
		/// Eabled button's controls
		/// </summary>
		private void CheckButtonsEnbled()
		{
			// Any exception, such as a missing tool key, ends the method silently and leaves later
			// tools unchanged.
			try
			{
				// Open and close register items are shown alternately, so only one is visible at a
				// time.
				this.toolBarManager.Toolbars[0].Tools["miOpenRegister"].SharedProps.Visible = !this.IsCashRegisterOpen;
				this.toolBarManager.Toolbars[0].Tools["miCloseRegister"].SharedProps.Visible = this.IsCashRegisterOpen;

				this.toolBarManager.Toolbars[0].Tools["miDropCash"].SharedProps.Enabled = this.IsCashRegisterOpen && GetDropCashPermision();
				this.toolBarManager.Toolbars[0].Tools["miPickupCash"].SharedProps.Enabled = this.IsCashRegisterOpen && GetPickUpCashPermision();

				this.toolBarManager.Toolbars[0].Tools["miNewReturn"].SharedProps.Enabled = WirelessClient.ApplicationClient.ItemPermission(signatureReturnButton) == Accessible.Enabled;
				
				// Enable FRU and Trade In buttons
				this.toolBarManager.Tools["FRU"].SharedProps.Enabled = (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.FRUServiceEnable") && WirelessClient.ApplicationClient.ItemPermission("M010A002S00151") == Accessible.Enabled;
				this.toolBarManager.Tools["TradeIn"].SharedProps.Enabled = WirelessClient.ApplicationClient.ItemPermission("M010A002S00150") == Accessible.Enabled;
				// F5 shortcuts apply only when GuiPOSMode is not 0. F5 goes to whichever of open
				// or close is visible, and the other gets no shortcut.
				if ((int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("CashRegister.GuiPOSMode") != 0)
				{
				if (this.toolBarManager.Toolbars[0].Tools["miOpenRegister"].SharedProps.Visible)
				{
					this.toolBarManager.Toolbars[0].Tools["miOpenRegister"].SharedProps.Shortcut = Shortcut.F5;
				}
				else
				{
					this.toolBarManager.Toolbars[0].Tools["miOpenRegister"].SharedProps.Shortcut = Shortcut.None;
				}
				if (this.toolBarManager.Toolbars[0].Tools["miCloseRegister"].SharedProps.Visible)
				{
					this.toolBarManager.Toolbars[0].Tools["miCloseRegister"].SharedProps.Shortcut = Shortcut.F5;
				}
				else
				{
					this.toolBarManager.Toolbars[0].Tools["miCloseRegister"].SharedProps.Shortcut = Shortcut.None;
				}
				}
			}
			catch
			{
			}
        }
        #endregion
	}
}
