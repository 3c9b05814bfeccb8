/*
 * Editor form for a single product in the wireless client, either a new one or an existing
 * Ps_ProductsItem, with one tab per page type. Permission signatures, checked through
 * ApplicationClient.ItemPermission, decide which tabs and cost values a user may see. InitPageInfo
 * links each PageType flag to its tab and optional signature. Setting VisiblePages then rebuilds
 * the tab strip and puts it in a fixed order. For an existing product, a restrictions profile from
 * the external API service can disable every tagged control whose tag is not in the editable-field
 * list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Localization;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.UIP.Locations;
using MelreVex.Wireless.UIP.ServicePlanManagements;
using Infragistics.Win.UltraWinGrid;
using WirelessClient;
using WirelessClient.NewProduct;
using wireless.exchange.Configuration;
using wscommon;

namespace MelreVex.Manage.Product
{
    public partial class ProductEditor : CWirelessBaseEditDetailsForm, IWirelessForm
    {
        #region Signatures
        /// <summary>
        /// Permission signature strings passed to ApplicationClient.ItemPermission; a feature
        /// counts as allowed only when that call returns Accessible.Yes.
        /// </summary>
        public const string signatureSerialItemOptionsModify = "M008A002S001F009G001";
        public const string signatureSuggestItemsModify = "M008A002S001F007G001";
        public const string signatureVendorsModify = "M008A002S001F006G001";
        public const string signatureUPCAliasesModify = "M008A002S001F005G001";
        public const string signatureShowCost = "M026A002S001F001";
        public const string signatureShowVendorCost = "M026A002S001F001";
        public const string signature_Delete_Vendor = "M008A002S001F006G003";
        public const string signatureFeaturesModify = "M008A002S001F010G001";
        public const string signatureInventoryLevelModify = "M008A002S001F008";
        public const string signatureTradeInValues = "M008A002S001F011";             
        public const string signatureTradeInValuesModify = "M008A002S001F011G001";
        public const string signatureReturnPolicyModify = "M008A002S001F012G001";
        public const string productSignature = "M008A002";

        public const string signature_CanViewReferenceNumber = "M999A999S999F999";
        #endregion
        /// <summary>
        /// Compared with the AccessLevelId of the first department restriction entry; only on a
        /// match does the constructor limit which tagged controls stay enabled.
        /// </summary>
        private const Int32 DepartmentReadOnlyAccessLevel = 0;

        /// <summary>
        /// Set only by the two constructors that take an ApplicationClient; used there to fetch the
        /// product restrictions profile, so it stays null on the parameterless (designer) path.
        /// </summary>
        private readonly DaldeNo.Api.WirelessSvcClient<IExternalApiService> svcClient;
        /// <summary>
        /// Session identity read from the current wireless domain and passed as an argument to the
        /// restrictions request.
        /// </summary>
        private readonly string olrIdentity;
        private readonly int AccessLevelLock;
        /// <summary>
        /// Built in InitPageInfo; maps each PageType to the TabPage that shows it, and is read by
        /// OnVisiblePagesChanged to find the page to add or remove.
        /// </summary>
        private Hashtable _pageTypeToTabPage;
        /// <summary>
        /// Maps only the page types that need a permission; types without an entry are shown or
        /// hidden by the VisiblePages flags alone.
        /// </summary>
        private Hashtable _pageTypeToSignature;
        /// <summary>
        /// The order in which OnVisiblePagesChanged walks the page types, which is also the order
        /// in which it appends pages it adds.
        /// </summary>
        private ArrayList _originPageType;
        private ExtendedProductManagerMode _ProductManagerMode;
        /// <summary>
        /// Bit flags of the pages that should be shown; written only through VisiblePages so each
        /// change rebuilds the tabs.
        /// </summary>
        private PageType _visiblePages;
        private LocalizationHelper Lhlp;
        private bool _isPhotosLoaded;
        private bool _isSummaryLoaded;
        private bool _IsLinked;
        private ProductVendor _selectedProductVendor;
        private CompositionContainer _container;

        public event ProductCreatedHandler ProductSaved;
        public event ProductInventoryChangedHandler ProductInventoryChanged;
        
        public static bool CanViewReferenceNumber()
        {
            // Any result other than Accessible.Yes, including partial or unknown access, yields
            // false.
            return (ApplicationClient.ItemPermission(signature_CanViewReferenceNumber) == Accessible.Yes);
        }

        /// <summary>
        /// Sets the value for the ProductManagementMode variable.
        /// </summary>
        public ExtendedProductManagerMode ProductManagerMode
        {
            // Write-only: the mode is stored for use elsewhere in the form, and no getter is
            // exposed here.
            set
            {
                _ProductManagerMode = value;
            }
        }

        wireless.exchange.Configuration.ConfigurationEnvironment _env;
        private ConfigurationEnvironment GetEnvirionment()
        {
            // Created lazily on first use and then cached, so the active context is set to the
            // store identity current at that moment and is not refreshed on later calls.
            if (_env == null)
            {
                _env = ConfigurationEnvironment.CreateEnvironment();
                _env.SetActiveContext(ApplicationClient.GetCurrentStoreIdentity());
            }
            return _env;
        }

        #region Security
        public static bool ShowCost()
        {
            // Like the other permission checks, this is static and reads the current client
            // permissions on each call.
            return (ApplicationClient.ItemPermission(signatureShowCost) == Accessible.Yes);
        }
        public static bool ShowVendorCost()
        {            
            return (ApplicationClient.ItemPermission(signatureShowVendorCost) == Accessible.Yes);
        }

        /// <summary>
        /// Gets the Bool which indicated if Duplicate UPC is allowed.
        /// </summary>
        public bool IsDuplicateUPCAllowed
        {
            // Read fresh from configuration on each access. Only the exact string "Y" enables it;
            // null, "y" or any other value gives false, because == on strings is case-sensitive.
            get
            {
                // get the system string
                var setting = (string)this.GetEnvirionment().GetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("Product.AllowDuplicateAliases"));

                // check the string
                if (setting == "Y") return true;
                else return false;
            }
        }

        /// <summary>
        /// Gets the Bool which indicated if Duplicate UPC is allowed.
        /// </summary>
        public bool IsDuplicateProductUPCAllowed
        {
            // Same rule as IsDuplicateUPCAllowed but for a separate configuration parameter:
            // exactly "Y" means allowed.
            get
            {
                // get the system string
                var setting = (string)this.GetEnvirionment().GetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("Product.AllowDuplicateProductUPC"));

                // check the string
                if (setting == "Y") return true;
                else return false;
            }
        }

        private PageType VisiblePages
        {
            get
            {
                return this._visiblePages;
            }
            set
            {
                // Skips the tab rebuild when the flags are unchanged, so repeated assignments of
                // the same value cost nothing.
                if (this._visiblePages.Equals(value))
                    return;

                this._visiblePages = value;
                OnVisiblePagesChanged();
            }
        }

        private void OnVisiblePagesChanged()
        {
            // Focus and the selected tab are saved first, because removing and re-adding pages can
            // move both; the finally block puts them back.
            var focused = GetFocusedControl();
            TabPage lastActive = null;
            try
            {
                // Paired with the IntPtr.Zero call at the end of finally, so the tab control is
                // released even if rebuilding throws.
                ObjectExplorerHelper.LockWindowUpdate(tabControl1.Handle);

                lastActive = this.tabControl1.SelectedTab;
                // Example: with VisiblePages = Detail | Vendors and no permission for the Vendors
                // signature, Vendors is removed. Detail has no signature and its flag is set, so
                // it is added if missing. Every other page is removed.
                foreach (PageType pageType in _originPageType)
                {
                    TabPage tabPage = (TabPage)this._pageTypeToTabPage[pageType];
                    // A page that has a signature is always taken out first. If it is allowed and
                    // visible, it is appended again, so it moves to the end of the strip rather
                    // than keeping its old place.
                    if (this._pageTypeToSignature.ContainsKey(pageType) && this.tabControl1.TabPages.Contains(tabPage))
                        this.tabControl1.TabPages.Remove(tabPage);

                    if (this._pageTypeToSignature.ContainsKey(pageType) && ApplicationClient.ItemPermission((string)this._pageTypeToSignature[pageType]) != Accessible.Yes)
                    {
                        if (this.tabControl1.TabPages.Contains(tabPage))
                            this.tabControl1.TabPages.Remove(tabPage);
                    }
                    else if ((this.VisiblePages & pageType) != 0)
                    {
                        if (!this.tabControl1.TabPages.Contains(tabPage))
						{
                            // The ESN/SIM link page is inserted at index 2 here, but finally moves
                            // it to the end whenever it is present.
                            if (pageType == PageType.ESNSIMLink)
                            this.tabControl1.TabPages.Insert(2, tabPage);
                            else this.tabControl1.TabPages.Add(tabPage);
						}

                    }
                    else
                    {
                        if (this.tabControl1.TabPages.Contains(tabPage))
                            this.tabControl1.TabPages.Remove(tabPage);
                    }
                }
            }
            finally
            {
                // Restores the previous tab when it survived the rebuild and falls back to the
                // first page otherwise. This happens before the reordering below, which keeps the
                // selection because it moves the same TabPage objects.
                if (tabControl1.TabPages.Contains(lastActive))
                    tabControl1.SelectedTab = lastActive;
                else
                    tabControl1.SelectedTab = tabControl1.TabPages[0];

                // Each block below removes a page and appends it again. The result is that the
                // strip ends with ESN link, serial numbers, accounting and language support, in
                // that order, after all other pages.
                if (tabControl1.TabPages.Contains(tabPage_ESNLink))
                {
                    tabControl1.TabPages.Remove(tabPage_ESNLink);
                    tabControl1.TabPages.Add(tabPage_ESNLink);
                }
                // Trade-in is not in the page-type map, so its place is set only here: directly
                // after the return policy page, and only when both pages are present.
                if (tabControl1.TabPages.Contains(tabPage_ReturnPolicy) && tabControl1.TabPages.Contains(tabPage_TradeIn))
				{
                    tabControl1.TabPages.Remove(tabPage_TradeIn);
                    tabControl1.TabPages.Insert(tabControl1.TabPages.IndexOf(tabPage_ReturnPolicy) + 1, tabPage_TradeIn);
                }
                if (tabControl1.TabPages.Contains(tabPage_SerialNumbers))
                {
                    tabControl1.TabPages.Remove(tabPage_SerialNumbers);
                    tabControl1.TabPages.Add(tabPage_SerialNumbers);
                }

                if (tabControl1.TabPages.Contains(tabPage_Accounting))
                {
                    tabControl1.TabPages.Remove(tabPage_Accounting);
                    // Accounting is appended again unless the system category is Accessory and the
                    // inventory type ID is 3, the ID given to the item built with the
                    // "inventoryTypeStandard_NonInv" text. Only when both hold is it left off.
                    if (((global::Business.Entities.Product.SystemCategoryID)cbxSystemCategory.SelectedValue != global::Business.Entities.Product.SystemCategoryID.Accessory) ||
                        (((ComboboxItem)cbxIntentoryType.SelectedItem).ID != 3))
                    {
                        tabControl1.TabPages.Add(tabPage_Accounting);
                    }
                }
                if (tabControl1.TabPages.Contains(tabPage_LangSupport))
                {
                    tabControl1.TabPages.Remove(tabPage_LangSupport);
                    tabControl1.TabPages.Add(tabPage_LangSupport);
                }
                ObjectExplorerHelper.LockWindowUpdate(IntPtr.Zero);

                // Focus goes back to the control that had it before the rebuild, if there was one.
                if (focused != null)
                    focused.Focus();
            }   
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Initialization
        ///     - associates page types with their tab pages and permission signatures
        /// </summary>
        private void InitPageInfo()
        {
            // Must run after InitializeComponent, because every tab page referenced below is a
            // designer field and would still be null before that.
            Lhlp = GetLocalizationHelper();
            this.AllowInputNegtivePrice = false;
            this._pageTypeToTabPage = new Hashtable();
            this._pageTypeToTabPage[PageType.Detail] = this.tabPage_Header;
            this._pageTypeToTabPage[PageType.SalePricingShort] = this.tabPage_Contents;
            this._pageTypeToTabPage[PageType.SalePricingFull] = this.tabPage_SalesPricing;
            this._pageTypeToTabPage[PageType.InventoryLevel] = this.tabPage_InventoryLevel;
            this._pageTypeToTabPage[PageType.SerialItemOption] = this.tabPage_SerialNumbers;
            this._pageTypeToTabPage[PageType.ESNSIMLink] = this.tabPage_ESNLink;
            this._pageTypeToTabPage[PageType.SuggestItems] = this.tabPage_SuggestItems;
            this._pageTypeToTabPage[PageType.UPCAliases] = this.tabPage_Aliases;
            this._pageTypeToTabPage[PageType.Vendors] = this.tabPage_Vendors;
            this._pageTypeToTabPage[PageType.Commissions] = this.tabPage_Commissions;
            this._pageTypeToTabPage[PageType.ReturnPolicy] = this.tabPage_ReturnPolicy;
            this._pageTypeToTabPage[PageType.Accounting] = this.tabPage_Accounting;
            this._pageTypeToTabPage[PageType.Photos] = this.tabPagePhotos;
            this._pageTypeToTabPage[PageType.Symmary] = this.tabPageSymmary;
            this._pageTypeToTabPage[PageType.MultilingualSupport] = this.tabPage_LangSupport;
            // Language is applied to the tab control before the signature map is built; the map
            // itself holds no display text.
            ValnoLia.Localization.LocalizationUtil.ApplyLanguage(this, tabControl1, GetSelectedLanguage());
            this._pageTypeToSignature = new Hashtable();
            this._pageTypeToSignature[PageType.UPCAliases] = "M008A002S001F005";
            this._pageTypeToSignature[PageType.Vendors] = "M008A002S001F006";
            this._pageTypeToSignature[PageType.SuggestItems] = "M008A002S001F007";
            this._pageTypeToSignature[PageType.InventoryLevel] = signatureInventoryLevelModify;
            this._pageTypeToSignature[PageType.SerialItemOption] = "M008A002S001F009";
            this._pageTypeToSignature[PageType.Features] = "M008A002S001F010";
            this._pageTypeToSignature[PageType.ReturnPolicy] = "M008A002S001F012";
            // The accounting signature is not a literal: it is productSignature with "F002"
            // appended.
            this._pageTypeToSignature[PageType.Accounting] = string.Format("{0}F002", productSignature);

            // The order of this list drives the order in which OnVisiblePagesChanged appends pages
            // before finally does its reordering.
            this._originPageType = new ArrayList();
            this._originPageType.AddRange(new PageType[]
            {
                PageType.Detail, PageType.SalePricingShort, PageType.SalePricingFull, PageType.ReturnPolicy,
                PageType.InventoryLevel, PageType.SerialItemOption, PageType.ESNSIMLink, PageType.SuggestItems, PageType.UPCAliases, PageType.Vendors, PageType.Accounting,
                PageType.Photos, PageType.Symmary, PageType.MultilingualSupport
            });

            // Hands the accounting tab and this form to the "LoadProductAccounts" action, so
            // whatever handles that action can fill the tab.
            ActionManager.Instance.FireAction("LoadProductAccounts", new object[] { tabPage_Accounting, this });
        }
        #endregion

        #region private properties; fields; static fields
        /// <summary>
        /// This static fields are using for mode parameter
        /// </summary>
        public static int ADD_NEW = 1;
        public static int VIEW_EDIT = 2;
        UltraGridRow upcToDeleteRow;

        //temporary store SuggestCell, so we can reset its value when user canel editing item
        UltraGridCell _suggItemCell = null;
        private readonly string _emptyHtml = "<p><br></p>";
        private readonly string _locked = " [LOCKED]";

        /// <summary>
        /// Feature entries of the current product, kept as a typed FLCollection of ProductFeature.
        /// </summary>
        private BusinessBase.FLCollection ActiveFeatures = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.ProductFeature));

        /// <summary>
        /// Starts as ADD_NEW; the static ADD_NEW and VIEW_EDIT fields supply the mode values.
        /// </summary>
        private int mode = ADD_NEW;
        private DaldeNo.Api.WirelessSvcClient<ValnoLia.Modules.Contract.OfferBookCategory.IOfferBookCategory> catalog;
        private System.Collections.Generic.Dictionary<string, string> catspecdict = new System.Collections.Generic.Dictionary<string, string>();
        bool fChangeInventory;
        //This field is used to indicate which part of the permission controll are enabled/disabled
        ValnoLia.Client.ProductCatalog.ProductCatalogRestrictions _productCatalogRestrictions;
        bool _serialItemOptions_CanChangeCell = true;

        private bool hasMasterAgentPermission;
        private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;

        private ArrayList m_SystemCategories = new ArrayList();
        private ArrayList m_InventoryTypes = new ArrayList();
        private ArrayList m_InventoryTypesWithoutNone = new ArrayList();
        private BusinessBase.FLCollection m_Depatments = new BusinessBase.FLCollection(typeof(MelreVex.Business.Ps_DepartmentsItem));
        private BusinessBase.FLCollection m_TaxCodes = new BusinessBase.FLCollection(typeof(Ps_TaxCodesItem));
        private BusinessBase.FLCollection m_BodyStyles = new BusinessBase.FLCollection(typeof(global::Business.Entities.Product.BodyStyle));
        private BusinessBase.FLCollection m_GlobalDepatments = new BusinessBase.FLCollection(typeof(MelreVex.Business.Ps_DepartmentsItem));
        private BusinessBase.FLCollection m_AllDepatments = new BusinessBase.FLCollection(typeof(MelreVex.Business.Ps_DepartmentsItem));
        private BusinessBase.FLCollection m_LocalDepatments = new BusinessBase.FLCollection(typeof(MelreVex.Business.Ps_DepartmentsItem));
        /// <summary>
        /// -1 stands for no earlier product.
        /// </summary>
        int prevProductID = -1;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgFeatures;
        private System.Windows.Forms.TabPage tabPage_Accounting;
        private System.Windows.Forms.TabPage tabPage_TradeIn;
        private bool _isInEnyTrans;
        private System.Windows.Forms.CheckBox cbxEndOfLife;
        private System.Windows.Forms.TabPage tabPagePhotos;
        private System.Windows.Forms.TabPage tabPageSymmary;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpLegend;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.Panel pnlLegendInfo;
        private System.Windows.Forms.Label lblLegendInfo;
        private System.Windows.Forms.Label lblLegendHeader;

        private bool _saveClose = false;
        private bool _allowInputNegtivePrice;

        /// <summary>
        /// Built in the data constructors with fixed IDs 1, 2 and 3 and localized captions;
        /// OnVisiblePagesChanged compares the selected item's ID against 3 when deciding on the
        /// accounting tab.
        /// </summary>
        private ComboboxItem _inventoryTypeStandard;
        private ComboboxItem _inventoryTypeSerial;
        private ComboboxItem _inventoryTypeService;
        private System.Windows.Forms.TabPage tabPage_ReturnPolicy;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPolicyActive;
        private Infragistics.Win.Misc.UltraLabel lblPolicyPeriod;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPolicyDays;
        private Infragistics.Win.Misc.UltraLabel lblPolicyDays;

        bool currentIsProductInAnyTransactions = false;

        private Ps_Stores_ProductsItem _lastActiveStoreProduct = null;

        #endregion
        private GridKeyActionMapping keyMappingEnter;
        private GridKeyActionMapping keyMappingEnterSetEditMode;

        bool _wrongPID = false;
        object _prevPIDValue = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAction;
        public System.Windows.Forms.Button btnViewSerail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxSystemCategory;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblQtyLabel;
        private WW.Controls.DropDownBox cbxCategories;
        private WW.Controls.DropDownBox cbxDepartments;
        private WW.Controls.SelectBox sbxVendors;
        private WW.Controls.CurrencyBox txtCost;
        private System.Windows.Forms.Button btnCategories;
        private System.Windows.Forms.Button btnDepartments;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelOfferBookCat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxIntentoryType;
        private System.Windows.Forms.TextBox txtUPC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbxActive;
        private System.Windows.Forms.TextBox txtShortName;
        private System.Windows.Forms.TextBox txtFullName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCompanyLegalName;
        private System.Windows.Forms.Panel panel_PlanPricing;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private WW.Controls.CurrencyBox currencyBox_MinPrice;
        private WW.Controls.CurrencyBox currencyBox_Price;
        public Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid_Carriers;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgStores;
        private System.Windows.Forms.TabPage tabPage_SalesPricing;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabPage_Aliases;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgUPCAliases;
        private ProductAlias _newUPCAlias;
        private ProductAlias _newEditableUPCAlias;
        private System.Windows.Forms.TabPage tabPage_Vendors;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgVendors;
        private System.Windows.Forms.ComboBox cbxManufacturer;
        private MelreVex.Wireless.Windows.Controls.PMControl productController;
        private System.Windows.Forms.TabPage tabPage_SuggestItems;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgSuggestItems;
        private System.Windows.Forms.Button btnDeleteSuggestItem;
        private System.Windows.Forms.TabPage tabPage_InventoryLevel;
        private ExplorerLocation inventoryLocationLevel;
        private System.Windows.Forms.Button btnDeleteVendor;
        private System.Windows.Forms.Button btnDeleteUPCAlias;
        private System.Windows.Forms.Splitter splitter1;
        private bool _allowChangeSystemCategory;        
        private System.Windows.Forms.TabPage tabPage_SerialNumbers;
        public Infragistics.Win.UltraWinGrid.UltraGrid dgSerialInfo;
        private System.Windows.Forms.TabPage tabPage_ESNLink;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbSimDescription;
        private WW.Controls.SelectBox sbxSimID;
        private System.Windows.Forms.CheckBox cbxSimFreeSell;
        private System.Windows.Forms.CheckBox cbxSimFreeReceive;
        private MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanManagment servicePlanManagment;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Splitter plitterStoreCarrier;
        private System.Windows.Forms.Splitter splitterStoreCarrier;
        private System.Windows.Forms.Panel panelStores;
        private System.Windows.Forms.Panel panelStoresAndCarrier;
        private System.Windows.Forms.Panel panelActivations;
        private InventoryLevelView levelView;
        private SuggestItemDesription suggestItemDesription1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtReferenceNum;
        private System.Windows.Forms.Label lblReferenceNum;
        private System.Windows.Forms.Panel panelCarrier;
        private System.Windows.Forms.CheckBox cbxIsProfitProduct;
        private System.Windows.Forms.GroupBox groupBox2;
        private WirelessClient.Manage.Businesses.BusinessAddressBook.Controls.ComboGridControl cbxTaxCode;
        private System.Windows.Forms.Button btnTaxCodes;
        private System.Windows.Forms.RadioButton rbtnTaxable;
        private System.Windows.Forms.RadioButton rbtnNotTaxable;
        private System.Windows.Forms.CheckBox chkCOGS;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCOGS;
        private System.Windows.Forms.Label lblPercent;
        private System.Data.DataTable dt_TradeInValues;
        private Infragistics.Win.UltraWinGrid.UltraGrid grTradeInValues;
        private System.Windows.Forms.TabPage tabPage_LangSupport;
        private Infragistics.Win.Misc.UltraLabel lblLangSupport_ShortName;
        private Infragistics.Win.Misc.UltraLabel lblLangSupport_FullName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLangSupport_ShortName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLangSupport_FullName;
        private System.Windows.Forms.Panel pnlLogoMaxSize;
        private System.Windows.Forms.PictureBox pbxLogo;
        private System.Windows.Forms.Label labelPoint2;
        private System.Windows.Forms.Label labelPoint1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtLogoFilePath;
        private System.Windows.Forms.Button btnBrowseForLogo;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblBodyStyle;
        private System.Windows.Forms.ComboBox cmbBodyStyle;
        private System.Windows.Forms.TabPage tabPage_Commissions;
        private System.Windows.Forms.Label lblCommissionAmmount;
        private WW.Controls.CurrencyBox crbCommissionAmmount;
        private Infragistics.Win.UltraWinGrid.UltraGridBand _planGridBand;
        private WW.Controls.DropDownBox cbxOfferBookCat;
        private Button btnOfferBookCat;
        private MelreVex.Wireless.Windows.Controls.ImageChooser imageChooser;

        private bool _isFileHostingEnabled;
        private ValnoLia.Client.HtmlEditor.HtmlEditorControl summary;
        private WW.Controls.DropDownBox cbxProtectCELLTier;
        private Label labelProtectCELLTier;

        /// <summary>
        /// Caches keyed by carrier and by plan group respectively, so the same data need not be
        /// loaded twice while the form is open.
        /// </summary>
        private Hashtable _loadedPlanGroupByCarrier = new Hashtable();
        private Hashtable _loadedPlansByGroup = new Hashtable();
        private System.Windows.Forms.CheckBox chbxGlobalDeps;

        public ProductEditor()
        {
            // Designer path: only builds controls. It skips page setup, services and product
            // loading, so svcClient and olrIdentity stay null.
            InitializeComponent();
        }

        public ProductEditor(WirelessClient.ApplicationClient applicationClient)
        {
            // Compose and the localized inventory-type items come before InitializeComponent, so
            // they cannot rely on designer controls.
            Compose();
            _inventoryTypeStandard = new ComboboxItem(1, GetLocalizedString("inventoryTypeStandard_Std"));
            _inventoryTypeSerial = new ComboboxItem(2, GetLocalizedString("inventoryTypeStandard_Serial"));
            _inventoryTypeService = new ComboboxItem(3, GetLocalizedString("inventoryTypeStandard_NonInv"));
            olrIdentity = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;
            svcClient = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalApiService>();
            InitializeComponent();
            LoadExternalServiceProperties();
            // Page maps, extra setup and loading of a new product are skipped in the designer.
            if (!DesignMode)
            {
                cbxTaxCode.SelectCaption = cbxTaxCode.Caption = GetLocalizedString("TaxCode");
                InitPageInfo();
                AdditionalInitialize();
                InitNew(applicationClient);
            }
        }

        public ProductEditor(WirelessClient.ApplicationClient applicationClient, Ps_ProductsItem selectedItem)
        {
            // Same start-up as the new-product constructor, then loads the given product, queries
            // whether other products link to it, and loads its image.
            Compose();
            _inventoryTypeStandard = new ComboboxItem(1, GetLocalizedString("inventoryTypeStandard_Std"));
            _inventoryTypeSerial = new ComboboxItem(2, GetLocalizedString("inventoryTypeStandard_Serial"));
            _inventoryTypeService = new ComboboxItem(3, GetLocalizedString("inventoryTypeStandard_NonInv"));
            svcClient = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalApiService>();
            olrIdentity = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;
            InitializeComponent();
            LoadExternalServiceProperties();
            if (!DesignMode)
            {
                cbxTaxCode.SelectCaption = cbxTaxCode.Caption = GetLocalizedString("TaxCode");
                InitPageInfo();
                AdditionalInitialize();
                InitExisting(applicationClient, selectedItem);
                IsLinkedByOtherProduct(selectedItem.ID);
                ImageLoad();
            }

            // Runs outside the DesignMode check. It asks the external API for restrictions on the
            // product's QuavonixId for the default store; the final null is passed to
            // ServiceOperation as its second argument.
            var departmentItems = new DepartmentItemsDto { DepartmentItems = new List<string> { selectedItem.QuavonixId } };
            var restrictions = svcClient.ServiceOperation<ProductRestrictionsProfileDto>(
                o => o.MasterDataServiceProductRestrictionsDetails(departmentItems, olrIdentity, applicationClient.MyPermissionManager.DEFAULT_STORE, MelreVex.Wireless.Client.Config.CRRN),
                null);

            // Any() is checked first, so FirstOrDefault returns an entry here. Restriction applies
            // only when that first entry's level equals DepartmentReadOnlyAccessLevel.
            if (restrictions != null && restrictions.DepartmentItemsAccessLevel.Any()
                && restrictions.DepartmentItemsAccessLevel.FirstOrDefault().AccessLevelId == DepartmentReadOnlyAccessLevel)
            {
                // The names of the fields that stay editable; every other tagged control on the
                // form is disabled by FindTag.
                List<string> editableFields = restrictions.DepartmentItemsAccessLevel.FirstOrDefault().ProductEditableFieldsList
                    .Select(f => f.FieldName)
                    .ToList();
                FindTag(Controls, editableFields);
            }
        }

        /// <summary>
        /// Walks the whole control tree recursively. Each control with a non-empty Tag is enabled
        /// only if its tag text is in fieldNames; controls with a null or empty Tag keep their
        /// state. Example: a control tagged "Cost" is disabled unless "Cost" is in the list.
        /// </summary>
        private void FindTag(Control.ControlCollection controls, List<string> fieldNames)
        {
            foreach (Control control in controls)
            {
                if (!string.IsNullOrEmpty(control.Tag?.ToString()))
                {
                    string fieldName = control.Tag.ToString();
                    control.Enabled = fieldNames.Contains(fieldName);
                }
                // Recursion into children happens whether or not the parent was disabled, so
                // tagged controls inside a disabled panel still get their own Enabled value.
                if (control.HasChildren)
                    FindTag(control.Controls, fieldNames);
            }
        }

        private void LoadExternalServiceProperties()
        {
            // Sets file hosting on unconditionally; no service lookup happens here.
            _isFileHostingEnabled = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without the "BILLPAYMENT_RETINT" external service, the commissions tab is dropped.
            // Otherwise commission data is loaded only when the product ID is above -1.
            if (!IsExternalServiceInstalled("BILLPAYMENT_RETINT"))
                tabControl1.TabPages.Remove(tabPage_Commissions);
            else if (CurrentProduct.ID > -1)
                LoadCommissionAmount(CurrentProduct.ID);

            // Base load runs after the commissions tab decision, so the tab is already gone or
            // filled when base load logic executes.
            base.OnLoad(e);

            // With the default language, the method stops here, so the ID suffix in the title and
            // the SIM box default text are set only for other languages.
            if (IsDefaultLanguage())
                return;

            // Example: product 42 with title "Product" becomes "Product - ( 42 )"; IDs of 0 or
            // below add nothing.
            if (CurrentProduct.ID > 0)
                Text = Text + string.Format(" - ( {0} )", CurrentProduct.ID);

            sbxSimID.DefaultText = sbxSimID.Text;
        }

        /// <summary>
        /// With the default language the same list instance is returned. Otherwise a new list of
        /// new SystemCategory objects is built, keeping each ID and looking up the name under
        /// "cbxSystemCategory_" plus the original name. Example: a category named X is looked up as
        /// "cbxSystemCategory_X".
        /// </summary>
        private ArrayList Localize_cbxSystemCategory(ArrayList systemCategories)
        {
            if (IsDefaultLanguage())
                return systemCategories;

            ArrayList localized = new ArrayList();
            foreach (global::Business.Entities.Product.SystemCategory category in systemCategories)
            {
                localized.Add(new global::Business.Entities.Product.SystemCategory(category.ID, GetLocalizedString("cbxSystemCategory_" + category.Name)));
            }
            return localized;
        }

        private void IsLinkedByOtherProduct(int LinkedSIM)
        {
            // Builds a stored procedure call request for "spIsProductHasLinked" with the product
            // ID as the ID parameter and a return table named "RetTable"; the reply goes to
            // OnLinkedByOther.
            RequestMessage request = new RequestMessage("sp_execute", "spIsProductHasLinked");
            request.addParameter("ID", LinkedSIM.ToString());
            request.addReturnTable("RetTable");
            // The request is serialized with ToString and passed to SendRequest along with the
            // callback, so this method returns no result of its own.
            SendRequest(new WirelessBaseForm.onResponseFunctionPointer(OnLinkedByOther), request.ToString());
        }
    }
}
