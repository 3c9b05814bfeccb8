using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using MelreVex.Business;
using Business.Entities.Product;
using BusinessBase;
using WirelessClient;

namespace MelreVex.Manage.Product
{
    /// <summary>
    /// The state, permission signatures and constructors of the product manager, used by its
    /// other pieces.
    /// </summary>
    public partial class ProductManager
    {
        #region Signatures
        /// <summary>The product screen; ProductEditor.productSignature.</summary>
        public const string signatureProductManager = ProductEditor.productSignature;
        public const string signatureAddProduct = "M008A002S001F001";
        /// <summary>The same signature that ProductEditor gives its save button.</summary>
        public const string signatureModifyProduct = "M008A002S001F002";
        public const string signatureDeleteProduct = "M008A002S001F003";
        /// <summary>The inventory level (stock) page of the product.</summary>
        public const string signatureViewStock = ProductEditor.signatureInventoryLevelModify;
        public const string signatureReturnPolicyUpdate = ProductEditor.signatureReturnPolicyModify;
        #endregion

        #region State
        /// <summary>The bulk-update mode picked in uceMode.</summary>
        private ExtendedProductManagerMode currentMode = ExtendedProductManagerMode.StandardMode;
        private ProductManagerMode _productManagerMode = ProductManagerMode.Inventory;
        /// <summary>Set by a successful extended save, read when a mode switch asks to save.</summary>
        private bool _ChangesSaved;
        private Ps_ProductsItem _selectedItem;
        private FLCollection _activeFeatures;
        /// <summary>After a create, the next search fetches only these new product IDs.</summary>
        private bool JustCreated;
        private List<int> JustCreatedProductID = new List<int>();
        private WW.Controls.SelectBox sbxSource;
        private bool _specialSelectedModeForStoreTransferAndCompany;
        private bool _ShowSelectButton;
        private bool _isFilterSet;
        private bool _allowSelectNotActive;
        private int _selectedPlanID;
        private int m_StoreID;
        private CompositionContainer _container;
        private IAsyncResult asyncResult;

        // Extra search conditions sent with every search (0 = none).
        private int documentTypeID;
        private int vendorID;
        private int costEvaluationMethod;
        private int binID;
        private int lockID;
        #endregion

        #region Constructors
        public ProductManager()
        {
            InitializeComponent();
        }

        public ProductManager(ApplicationClient applicationClient)
            : base(applicationClient)
        {
            InitializeComponent();
            this.Signature = signatureProductManager;
            this.m_StoreID = ApplicationClient.GetCurrentStoreIdentity();
            FillSystemCategoryFilter();
            Compose();
        }

        /// <summary>
        /// Opens the manager on the given store's products, in the given mode.
        /// </summary>
        public ProductManager(ApplicationClient applicationClient, int storeID, ProductManagerMode productManagerMode)
            : this(applicationClient)
        {
            this.m_StoreID = storeID;
            this._productManagerMode = productManagerMode;
        }

        /// <summary>
        /// Opens the manager as a search page (TaskManager.CallSearchTask); every caller passes
        /// false for the flag, which nothing reads.
        /// </summary>
        public ProductManager(ApplicationClient applicationClient, bool flag)
            : this(applicationClient)
        {
        }

        /// <summary>
        /// Opens the search page for a document type, vendor, cost evaluation method and bin
        /// (-1: any), which every search sends with its conditions.
        /// </summary>
        public ProductManager(ApplicationClient applicationClient, bool flag, int documentTypeID, int vendorID, int costEvaluationMethod, int binID)
            : this(applicationClient, flag)
        {
            this.documentTypeID = documentTypeID;
            this.vendorID = vendorID;
            this.costEvaluationMethod = costEvaluationMethod;
            this.binID = binID;
        }

        /// <summary>
        /// Opens the search page as above, its searches also given the lock (-1: none) the lookup hands on.
        /// </summary>
        public ProductManager(ApplicationClient applicationClient, bool flag, int documentTypeID, int vendorID, int costEvaluationMethod, int binID, int lockID)
            : this(applicationClient, flag, documentTypeID, vendorID, costEvaluationMethod, binID)
        {
            this.lockID = lockID;
        }
        #endregion

        /// <summary>
        /// Fills the system category filter: "any" first (index 0, no filter), then every system
        /// category in ID order, so that SetSystemCategory's index is the category plus one.
        /// </summary>
        private void FillSystemCategoryFilter()
        {
            cbxSystemCategory.ValueMember = "ID";
            cbxSystemCategory.DisplayMember = "Name";
            ArrayList systemCategories = new ArrayList();
            systemCategories.Add(new SystemCategory((int)SystemCategoryID.Any, GetLocalizedString("SystemCategoryAny")));
            bool defaultLanguage = this.IsDefaultLanguage();
            foreach (SystemCategory systemCategory in SystemCategory.AllSystemCategories)
            {
                systemCategories.Add(defaultLanguage
                    ? systemCategory
                    : new SystemCategory(systemCategory.ID, GetLocalizedString("cbxSystemCategory_" + systemCategory.Name)));
            }
            cbxSystemCategory.DataSource = systemCategories;
        }

        /// <summary>
        /// The "active return policy only" filter is offered only in the return policy mode.
        /// </summary>
        private void ChangeUIStateDueReturnPolicyMode()
        {
            cbxShowActiveRetPolicyOnly.Visible = (currentMode == ExtendedProductManagerMode.ReturnPolicyMode);
        }

        /// <summary>
        /// Shows the given products in the grid (a lookup that matched several products opens the
        /// manager with them), after those already listed; a product already listed is not added
        /// twice.
        /// </summary>
        public void AddProducts(FLCollection products)
        {
            if (products == null)
                return;

            FLCollection shown = dgProducts.DataSource as FLCollection;
            if (shown == null)
                shown = new FLCollection(typeof(Ps_ProductsItem));

            foreach (Entity item in products)
            {
                if (shown.IndexOf(item) < 0)
                    shown.Add(item);
            }

            dgProducts.DataSource = shown;
        }
    }
}
