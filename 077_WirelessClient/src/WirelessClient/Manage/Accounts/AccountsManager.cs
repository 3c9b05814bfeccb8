/*
 * Shows customer accounts in a grid and, in tabs, the activations, sales history and scanned files
 * for the selected customer, with each toolbar button governed by a screen-function permission
 * manager keyed by signature strings. Construction composes optional extensions first, then builds
 * the designer controls. The ApplicationClient constructor, or SetData for a hosted instance, then
 * checks access, registers buttons with the permission managers, relaxes dataset constraints and
 * binds DataViews over the WirelessDataSet tables to the grids. Both setup paths stop early when
 * access is refused, which leaves the grids unbound. Dispose clears the customer and activation
 * tables before releasing components and the composition container.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinCalcManager;
using System.Threading;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Schema;
using NorneMex;
using WW.Common;
using wscommon;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient.Manage.Accounts;
using wclient = WirelessClient;
using WirelessClient.CommonLibrary.Permissions;
using WirelessClient.UIProcess;
using MelreVex.Wireless.Contract.Security;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Client.Interfaces;
using wcl = ValnoLia.Client.CreditChecks;
using ValnoLia.Service.Contract;
using ValnoLia.Documents.UI.Base;
using scdContact = ValnoLia.Contract.ScannedDocuments;


namespace WirelessClient.Manage.Accounts
{
    [ManagedForm]
    public partial class AccountsManager : WirelessBaseForm, ISearchPage, IIntellectualSearch, IShowCustomer, wcl.Pull.ICustomerChooser, INotifyPropertyChanged, MelreVex.Wireless.Contract.IObserver, ValnoLia.Contract.Extensions.Wireless.UIP.Accounts.IAccountsManager
	{
        /// <summary>
        /// Signature strings passed to ItemSignature and ItemPermission. ITEM_THIS is assigned to
        /// Signature before isAccessAllowed runs, and the others gate single controls or the
        /// documents tab.
        /// </summary>
        public const string ITEM_THIS = "M002A001";
		public const string ITEM_VIEW_CUSTOMERS = "M002A001S001";
		public const string ITEM_VIEW_ACTIVATIONS = "M002A001S002";
        public const string ITEM_DOCUMENTS = "M002A001S015";
        public const string ITEM_CREATE_ACCOUNT = "M002A001S001F001";
        public const string ITEM_EDIT_ACCOUNT = "M002A001S001F002";
        public const string ITEM_DELETE_ACCOUNT = "M002A001S001F003";
        public const string ITEM_SHOWFULLSSN_ACCOUNT = "M002A001S001F005"; //Show Full Customer SSN (button SHOW in detail ssn box)
        public const string ITEM_CREATE_ACTIVATION = "M002A001S002F001";
        public const string ITEM_EDIT_ACTIVATION = "M002A001S002F002";
        public const string ITEM_DELETE_ACTIVATION = "M002A001S002F003";
        public const string ITEM_ACTIVATION_FORM = "M002A001S002F004";
        public const string ITEM_CHANGE_DEALERCODE = "M002A001S002F005";
        public const string ITEM_VIEW_DOCUMENTS = "M002A001S015F001";
        public const string ITEM_ADD_DOCUMENTS = "M002A001S015F002";
        public const string ITEM_EDIT_DOCUMENT_PROFILE = "M002A001S015F003";
        public const string ITEM_DELETE_DOCUMENTS = "M002A001S015F004";
        public const string ITEM_PRINT_DOCUMENTS = "M002A001S015F005";
        public const string ITEM_SHOW_ACCOUNTNUM = "M002A001S001F006";
        public const string ManualActivationPermissionSignature = "M010A002F034";

        /// <summary>
        /// Each manager collects controls through Add and then evaluates them in one
        /// CheckManagedItemsPermissions call. A control registered after that call is not part of
        /// the evaluation made in the setup code.
        /// </summary>
        private ScreenFunctionPermissionManager sfpManager_Accounts;
        private ScreenFunctionPermissionManager sfpManager_Activations;
        private ScreenFunctionPermissionManager sfpManager_Documents;

		/// <summary>
		/// Assigned only when Compose finds the extension assembly, so it stays null otherwise;
		/// Dispose checks for that before disposing it.
		/// </summary>
		private System.ComponentModel.Composition.Hosting.CompositionContainer _container;

        /// <summary>
        /// Public views over vw_account_activations and vw_CustomerSalesHistory that back
        /// dgActivations and dgSales. Both are replaced whenever a setup path runs.
        /// </summary>
        public ActivationNotes scrActivationNotes;
        public DataView dvAcrivations;
        public DataView dvSales;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pblSearch;
        private System.Windows.Forms.ComboBox cbSearchField;
        private Infragistics.Win.Misc.UltraButton btnSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Panel pnlTables;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel pnlActivations;
        private System.Windows.Forms.Panel pnlAccounts;
        private System.Windows.Forms.Panel pnlAccountButtons;
        private Infragistics.Win.Misc.UltraButton btnDeleteAccount;
        private Infragistics.Win.Misc.UltraButton btnEditAccount;
        private Infragistics.Win.Misc.UltraButton btnCreateAccount;
        private System.Windows.Forms.StatusBar sbrAccounts;
        private NorneMex.MaskedTextBox txtSearchValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgAccounts;
        private Infragistics.Win.Misc.UltraButton btnAddressBook;
        private Infragistics.Win.Misc.UltraButton btnSelect;
        private System.Windows.Forms.TabPage tabActivations;
        private System.Windows.Forms.TabControl tbcnlDetails;
        private Infragistics.Win.Misc.UltraButton btnPrintSalesReciept;
        private Infragistics.Win.Misc.UltraButton btnActivationNotes;
        private Infragistics.Win.Misc.UltraButton btnEditActivation;
        private Infragistics.Win.Misc.UltraButton btnDeleteActivation;
        private System.Windows.Forms.Panel pnlActivationButtons;
        private System.Windows.Forms.Panel panel3;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgActivations;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgSales;
        private Infragistics.Win.Misc.UltraButton btnSalesReceipt;
        private Infragistics.Win.Misc.UltraButton btnVoid;
        private System.Windows.Forms.StatusBarPanel sbpRecords;
        private System.Windows.Forms.StatusBarPanel sbpBalance;
        private System.Windows.Forms.StatusBar sbrDetails;
        private Infragistics.Win.Misc.UltraButton btnCashRegister;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.TabPage tabSales;
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelNotInEffect;
        private System.Windows.Forms.Label labelInEffect;
        private System.Windows.Forms.Label labelExpired;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton btnDoActivations;
        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.Misc.UltraButton btnAddFile;
        private Infragistics.Win.Misc.UltraButton btnEditProfile;
        private Infragistics.Win.Misc.UltraButton btnOpenFile;
        private Infragistics.Win.Misc.UltraButton btnPrintFile;
        private Infragistics.Win.Misc.UltraButton btnDeleteFile;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgFiles;
        private System.Windows.Forms.TabPage tabSCD;

		/// <summary>
		/// Filled by MEF when Compose adds this form to a batch. It stays null when the extension
		/// assembly is absent, so any use needs a null check.
		/// </summary>
		[Import]
		private ValnoLia.Contract.Extensions.Wireless.UIP.Accounts.IAccountsManagerExtension Extension
		{
			get;
			set;
		}

        /// <summary>
        /// Reads go through base.dataset but first mark SSNOriginal writable, so a dataset assigned
        /// through the setter also has a writable SSN column on its next read.
        /// </summary>
        public override WW.Common.Data.WirelessDataSet dataset
        {
            get
            {
                base.dataset.customers.Columns["SSNOriginal"].ReadOnly = false;
                return base.dataset;
            }
            set
            {
                base.dataset = value;
            }
        }

        private System.Collections.ArrayList comboSources = new System.Collections.ArrayList();

        private bool canDeletingRow = true;
        private bool breakMessageDelete = true;
                
        public MelreVex.Wireless.Documents.Sales.ICashRegister ParentCashRegister;

        private TimeSpan leave = new TimeSpan(0);
        
        /// <summary>
        /// Compose runs before InitializeComponent, so Extension is already set, or left null,
        /// before any designer code executes.
        /// </summary>
        public AccountsManager()
        {
            Compose();
            InitializeComponent();

            // The cash register button is hidden when the "WEBPOSRESTRICT" external service is
            // installed and activated, and shown otherwise.
            btnCashRegister.Visible = !ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("WEBPOSRESTRICT");
            LoadReferrals();

			// Binds btnAddFile.Enabled to this form's HasSelectedCustomer property with
			// OnPropertyChanged, so raising PropertyChanged for that name through
			// INotifyPropertyChanged refreshes the button.
			this.btnAddFile.DataBindings.Add("Enabled",this,"HasSelectedCustomer",false, DataSourceUpdateMode.OnPropertyChanged);
		}

        /// <summary>
        /// Chains with forceExceptionMessage false, so isAccessAllowed receives true as its second
        /// argument.
        /// </summary>
        public AccountsManager(ApplicationClient applicationClient)
            : this(applicationClient, false)
        {
        }

        /// <summary>
        /// Runs the parameterless constructor first. forceExceptionMessage is inverted into the
        /// second argument of isAccessAllowed, and if access is anything but Yes the form returns
        /// with no permissions wired and no grid data bound.
        /// </summary>
        public AccountsManager(ApplicationClient applicationClient, bool forceExceptionMessage) : this()
		{
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            this.Signature = ITEM_THIS;
            
            if (this.isAccessAllowed(true, !forceExceptionMessage) != Accessible.Yes)
                return;

            // Attaches a native window to dgAccounts, which handles right mouse clicks on the
            // accounts grid.
            this.wnd = new CommonLibrary.RClickMouseNativeWindow(this.dgAccounts);
		    ApplicationClient.ItemPermission(ITEM_SHOWFULLSSN_ACCOUNT); // cargar permiso item ShowFullSSN para ser usado en barra de estado		

            // Set to false to avoid ReadOnly error exception when Activations and Claims are loaded on dataset
			this.dataset.EnforceConstraints = false;

			// Every Add must come before CheckManagedItemsPermissions. The boolean arguments
			// differ from control to control and are passed through unchanged.
			this.sfpManager_Accounts = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
			// dgAccounts toolbar
			this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), this.btnSearch, false, false);
            this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), this.txtSearchValue, false, false);
            this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_CREATE_ACCOUNT), this.btnCreateAccount, false);
            this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), this.btnEditAccount, true, false);
            this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_DELETE_ACCOUNT), this.btnDeleteAccount, false);
            this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_CREATE_ACTIVATION), this.btnDoActivations, false, false);
			this.sfpManager_Accounts.CheckManagedItemsPermissions();

			// dgActivations toolbar
			this.sfpManager_Activations = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_ACTIVATION_FORM), this.btnEditActivation, true, false);
			this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_DELETE_ACTIVATION), this.btnDeleteActivation, true);
            this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S005"), this.btnActivationNotes, true, false);
            this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_ACTIVATION_FORM), this.btnPrintSalesReciept, true);
            this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature("M010A020S001F002"), this.btnSalesReceipt, true);
            this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature("M010A020S001F001"), this.btnVoid, true, true);
			this.sfpManager_Activations.CheckManagedItemsPermissions();

            // The documents tab is removed entirely when the item is not Yes, so later code cannot
            // assume tabSCD is still inside tbcnlDetails.
            if (ApplicationClient.ItemPermission(ITEM_DOCUMENTS) != Accessible.Yes)
                this.tbcnlDetails.Controls.Remove(this.tabSCD);

            DataView dv = new DataView(this.dataset.customers);
            // The filter is built by string concatenation, so it keeps only customer rows whose ID
            // is greater than the NO_CUSTOMER constant.
            dv.RowFilter = "CustomerID >" + ApplicationConstants.NO_CUSTOMER;

            this.dgAccounts.DataSource = dv;

			this.dvAcrivations = new DataView(this.dataset.vw_account_activations);
            this.dvSales = new DataView(this.dataset.vw_CustomerSalesHistory);
            // Voided is made writable so that rows shown through dvSales can be changed locally.
            this.dataset.vw_CustomerSalesHistory.Columns["Voided"].ReadOnly = false;

            // The three date columns are retyped to DateTime before the grid is bound, so the grid
            // treats them as dates. The SetData path does not retype them.
            this.dataset.vw_account_activations.activationDateColumn.DataType = typeof(DateTime);
            this.dataset.vw_account_activations.ChangeDateColumn.DataType = typeof(DateTime);
            this.dataset.vw_account_activations.cancelDateColumn.DataType = typeof(DateTime);

			this.dgActivations.DataSource = this.dvAcrivations;

            this.dgSales.DataSource = this.dvSales;

            // Only this constructor path binds dgFiles, to a new FileMetaDataSchema. SetData
            // leaves the files grid as it was.
            this.dgFiles.DataSource = new scdContact.FileMetaDataSchema();

			// Runs after CheckManagedItemsPermissions, so it overrides whatever state the
			// activations manager gave this button.
			this.btnDeleteActivation.Enabled = false;
		}

		/// <summary>
		/// Extensions are optional: with no Client.Extensions.dll in the application folder nothing
		/// is composed and Extension stays null. The file check uses the application folder, as
		/// Assembly.Load resolves through the probing rules, so the two agree.
		/// </summary>
		private void Compose()
		{
			if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
			{
				// The assembly is loaded by display name, and the call has no catch, so a load
				// failure propagates out of the constructor.
				var catalog = new AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
				var batch = new CompositionBatch();

				// Adds the form itself as the part, so its [Import] Extension is satisfied.
				// Because the import is not marked AllowDefault, Compose throws a composition
				// exception unless exactly one matching export is found.
				batch.AddPart(this);
				this._container = new CompositionContainer(catalog);
				this._container.Compose(batch);
			}
		}

        #region Interface Implementation

        /// <summary>
        /// Hosting entry point. A null objs does nothing. Otherwise objs needs at least two
        /// elements, and objs[1] becomes MdiParent, or null if it is not a Form. Unlike the
        /// constructor, this path hides btnSelect, uses ApplicationClient.Instance and starts with
        /// a new WirelessDataSet.
        /// </summary>
        public override void SetData(object[] objs)
        {
            if (objs != null)
            {
                this.btnSelect.Visible = false;
                this.applicationClient = ApplicationClient.Instance;
                this.MdiParent = objs[1] as Form;
                this.Signature = ITEM_THIS;

                // Same early exit as the constructor: without access, no permissions, data or
                // bindings are set up.
                if (this.isAccessAllowed() != Accessible.Yes) return;

                this.wnd = new CommonLibrary.RClickMouseNativeWindow(this.dgAccounts);

                // The assignment goes through the overriding setter, and the grids bound below use
                // views over this new dataset's tables.
                this.dataset = new WW.Common.Data.WirelessDataSet();
                this.dataset.customers.Columns["SSNOriginal"].ReadOnly = false;

                // Set to false to avoid ReadOnly error exception when Activations and Claims are loaded on dataset
                this.dataset.EnforceConstraints = false;

                this.sfpManager_Accounts = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
                // dgAccounts toolbar
                this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), this.btnSearch, false, false);
                this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), this.txtSearchValue, false, false);
                this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_CREATE_ACCOUNT), this.btnCreateAccount, false);
                this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), this.btnEditAccount, true, false);
                this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_DELETE_ACCOUNT), this.btnDeleteAccount, false);
                this.sfpManager_Accounts.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_CREATE_ACTIVATION), this.btnDoActivations, false, false);
                this.sfpManager_Accounts.CheckManagedItemsPermissions();

                // dgActivations toolbar
                this.sfpManager_Activations = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
                this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_ACTIVATION_FORM), this.btnEditActivation, true, false);
                this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_DELETE_ACTIVATION), this.btnDeleteActivation, true);
                this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S005"), this.btnActivationNotes, true, false);
                this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature(ITEM_ACTIVATION_FORM), this.btnPrintSalesReciept, true);
                this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature("M010A020S001F002"), this.btnSalesReceipt, true);
                this.sfpManager_Activations.Add(new wscommon.UserAccessControl.ItemSignature("M010A020S001F001"), this.btnVoid, true, true);
                this.sfpManager_Activations.CheckManagedItemsPermissions();

                if (ApplicationClient.ItemPermission(ITEM_DOCUMENTS) != Accessible.Yes)
                    this.tbcnlDetails.Controls.Remove(this.tabSCD);

                DataView dv = new DataView(this.dataset.customers);
                dv.RowFilter = "CustomerID >" + ApplicationConstants.NO_CUSTOMER;

                this.dgAccounts.DataSource = dv;

                this.dvAcrivations = new DataView(this.dataset.vw_account_activations);
                this.dvSales = new DataView(this.dataset.vw_CustomerSalesHistory);
                this.dataset.vw_CustomerSalesHistory.Columns["Voided"].ReadOnly = false;

                this.dgActivations.DataSource = this.dvAcrivations;

                this.dgSales.DataSource = this.dvSales;

                this.btnDeleteActivation.Enabled = false;

                // Ties the availability of the bill payment toolbar tool to the
                // SERVICE_BILLPAYMENT service. This step exists only in the SetData path.
                applicationClient.SetServiceAvailability(this.ultraToolbarsManager1.Tools["cmdBillPayment"].SharedProps, ApplicationProtocol.SERVICE_BILLPAYMENT);
            }
        }
        #endregion     

        /// <summary>
        /// The tables are cleared whatever the value of disposing, and before base.Dispose.
        /// Components and the extension container are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.dataset != null)
            {
                this.dataset.customers.Clear();
                this.dataset.vw_account_activations.Clear();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _container != null)
            {
                _container.Dispose();
            }
                
            base.Dispose(disposing);
        }

	    private bool _wasSearched = false;

	    private Infragistics.Win.UltraWinGrid.UltraGridRow prevRow;

	    private long prevLineNumber = 0;
        
        private DateTime time;

        private bool MessageShowed = false;

        private bool _IsCustomerSelected = false;

        private wcl.Pull.SelectCustomer _onSelectCustomer;        

        /// <summary>
        /// Set to the right-click native window for dgAccounts, in both setup paths, after the
        /// access check passes.
        /// </summary>
        NativeWindow wnd;        

        /// <summary>
        /// Client type for the scanned documents service contract, matching the documents tab and
        /// dgFiles.
        /// </summary>
        DaldeNo.Api.WirelessSvcClient<scdContact.IScannedDocumentsService> service;
    

        private EventHandler closeEvent;
	}
}
