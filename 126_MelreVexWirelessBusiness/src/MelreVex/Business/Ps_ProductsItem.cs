using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A product of the catalog (ps_Products) with its store data, vendors, aliases and inventory levels.
	/// </summary>
	[Serializable]
	public class Ps_ProductsItem : BusinessBase.Entity
	{

		static Ps_ProductsItem()
		{
			RegisterAssociation(typeof(Ps_ProductsItem), "PRODUCT-UPC_ALIAS", typeof(MelreVex.Wireless.Business.Entities.Product.ProductAlias), "Product");
			RegisterAssociation(typeof(Ps_ProductsItem), "PRODUCT-VENDOR", typeof(MelreVex.Wireless.Business.Entities.Product.ProductVendor), "ProductID");
			RegisterAssociation(typeof(Ps_ProductsItem), "PRODUCT-Feature", typeof(MelreVex.Wireless.Business.Entities.Product.ProductFeatures), "ProductID");
			RegisterAssociation(typeof(Ps_ProductsItem), "PRODUCT-STORE_PRODUCT", typeof(Ps_Stores_ProductsItem), "Product");
		}

		public Ps_ProductsItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string UPC
		{
			get { return (string)GetValue("UPC"); }
			set { SetValue("UPC", value); }
		}

		public string ShortDescription
		{
			get { return (string)GetValue("ShortDescription"); }
			set { SetValue("ShortDescription", value); }
		}

		public string FullDescription
		{
			get { return (string)GetValue("FullDescription"); }
			set { SetValue("FullDescription", value); }
		}

		/// <summary>
		/// The system category (Business.Entities.Product.SystemCategoryID) as a number.
		/// </summary>
		public int SystemCategory
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("SystemCategory")); }
			set { SetValue("SystemCategory", value); }
		}

		/// <summary>
		/// How the product is stocked (InventoryTypeValue) as a number.
		/// </summary>
		public int InventoryType
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("InventoryType")); }
			set { SetValue("InventoryType", value); }
		}

		/// <summary>
		/// "Y" while the product is active.
		/// </summary>
		public string Active
		{
			get { return (string)GetValue("Active"); }
			set { SetValue("Active", value); }
		}

		/// <summary>
		/// "Y" for a product the system itself keeps.
		/// </summary>
		public string SystemProduct
		{
			get { return (string)GetValue("SystemProduct"); }
			set { SetValue("SystemProduct", value); }
		}

		public int StoreId
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("StoreId")); }
			set { SetValue("StoreId", value); }
		}

		public int Quantity
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("Quantity")); }
			set { SetValue("Quantity", value); }
		}

		public decimal RetailSalePrice
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("RetailSalePrice")); }
			set { SetValue("RetailSalePrice", value); }
		}

		public decimal MinSalePrice
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("MinSalePrice")); }
			set { SetValue("MinSalePrice", value); }
		}

		public decimal SalePrice
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("SalePrice")); }
			set { SetValue("SalePrice", value); }
		}

		public decimal MinPrice
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("MinPrice")); }
			set { SetValue("MinPrice", value); }
		}

		public decimal Cost
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("Cost")); }
			set { SetValue("Cost", value); }
		}

		public decimal ProductCost
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("ProductCost")); }
			set { SetValue("ProductCost", value); }
		}

		public decimal CostOnDocument
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("CostOnDocument")); }
			set { SetValue("CostOnDocument", value); }
		}

		public int TaxCode
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("TaxCode")); }
			set { SetValue("TaxCode", value); }
		}

		public decimal TaxRate
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("TaxRate")); }
			set { SetValue("TaxRate", value); }
		}

		public bool IsTaxable
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsTaxable")); }
			set { SetValue("IsTaxable", value); }
		}

		/// <summary>
		/// The IDs of the taxes applied, separated as the server sends them.
		/// </summary>
		public string TaxIDs
		{
			get { return (string)GetValue("TaxIDs"); }
			set { SetValue("TaxIDs", value); }
		}

		/// <summary>
		/// The rates of the taxes in TaxIDs, in the same order.
		/// </summary>
		public string TaxValues
		{
			get { return (string)GetValue("TaxValues"); }
			set { SetValue("TaxValues", value); }
		}

		public string TaxShortName
		{
			get { return (string)GetValue("TaxShortName"); }
			set { SetValue("TaxShortName", value); }
		}

		/// <summary>
		/// The ID of the SIM product linked to this one, or DBNull when none.
		/// </summary>
		public object LinkedSIM
		{
			get { return GetValue("LinkedSIM") ?? DBNull.Value; }
			set { SetValue("LinkedSIM", value); }
		}

		public int CategoryCode
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("CategoryCode")); }
			set { SetValue("CategoryCode", value); }
		}

		public string CategoryName
		{
			get { return (string)GetValue("CategoryName"); }
			set { SetValue("CategoryName", value); }
		}

		public string DepartmentName
		{
			get { return (string)GetValue("DepartmentName"); }
			set { SetValue("DepartmentName", value); }
		}

		public object ManufacturerCode
		{
			get { return GetValue("ManufacturerCode"); }
			set { SetValue("ManufacturerCode", value); }
		}

		public string Manufacturer
		{
			get { return (string)GetValue("Manufacturer"); }
			set { SetValue("Manufacturer", value); }
		}

		public string SummaryUrl
		{
			get { return (string)GetValue("SummaryUrl"); }
			set { SetValue("SummaryUrl", value); }
		}

		public string ImageListURL
		{
			get { return (string)GetValue("ImageListURL"); }
			set { SetValue("ImageListURL", value); }
		}

		public bool IsEOL
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsEOL")); }
			set { SetValue("IsEOL", value); }
		}

		public bool IsProfitProduct
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsProfitProduct")); }
			set { SetValue("IsProfitProduct", value); }
		}

		public bool IsReturnPolicyActive
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsReturnPolicyActive")); }
			set { SetValue("IsReturnPolicyActive", value); }
		}

		public int ReturnPolicyPeriod
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ReturnPolicyPeriod")); }
			set { SetValue("ReturnPolicyPeriod", value); }
		}

		public bool IsCOGSPercent
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsCOGSPercent")); }
			set { SetValue("IsCOGSPercent", value); }
		}

		public int BodyStyle
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("BodyStyle")); }
			set { SetValue("BodyStyle", value); }
		}

		/// <summary>
		/// The offer book category, or null when none.
		/// </summary>
		public object OfferBookCategoryID
		{
			get { return GetValue("OfferBookCategoryID"); }
			set { SetValue("OfferBookCategoryID", value); }
		}

		public int CompanyQty
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("CompanyQty")); }
			set { SetValue("CompanyQty", value); }
		}

		public int CostEvaluationMethod
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("CostEvaluationMethod")); }
			set { SetValue("CostEvaluationMethod", value); }
		}

		public int LastVersionID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("LastVersionID")); }
			set { SetValue("LastVersionID", value); }
		}

		private BusinessBase.FLCollection _storesProduct;

		/// <summary>
		/// The Ps_Stores_ProductsItem entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection StoresProduct
		{
			get
			{
				if (_storesProduct == null)
				{
					_storesProduct = new BusinessBase.FLCollection(typeof(Ps_Stores_ProductsItem));
					_storesProduct.Owner = this;
				}
				return _storesProduct;
			}
		}

		private BusinessBase.FLCollection _vendors;

		/// <summary>
		/// The MelreVex.Wireless.Business.Entities.Product.ProductVendor entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection Vendors
		{
			get
			{
				if (_vendors == null)
				{
					_vendors = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.ProductVendor));
					_vendors.Owner = this;
				}
				return _vendors;
			}
		}

		private BusinessBase.FLCollection _uPCAliases;

		/// <summary>
		/// The MelreVex.Wireless.Business.Entities.Product.ProductAlias entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection UPCAliases
		{
			get
			{
				if (_uPCAliases == null)
				{
					_uPCAliases = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.ProductAlias));
					_uPCAliases.Owner = this;
				}
				return _uPCAliases;
			}
		}

		private BusinessBase.FLCollection _inventoryLevelsConfig;

		/// <summary>
		/// The MelreVex.Wireless.Business.Entities.Product.ProductInventoryLocation entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection InventoryLevelsConfig
		{
			get
			{
				if (_inventoryLevelsConfig == null)
				{
					_inventoryLevelsConfig = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.ProductInventoryLocation));
					_inventoryLevelsConfig.Owner = this;
				}
				return _inventoryLevelsConfig;
			}
		}

		/// <summary>
		/// The catalog product with the given ID as one store sells it; the other values are
		/// read from the server (a query of the product by this item).
		/// </summary>
		public Ps_ProductsItem(int id, int storeId)
		{
			ID = id;
			StoreId = storeId;
		}

		/// <summary>
		/// The catalog product with the given ID, with no store given (a query of the product by this item).
		/// </summary>
		public Ps_ProductsItem(int id)
		{
			ID = id;
		}

		/// <summary>
		/// The values the server keeps in ps_Products.InventoryType.
		/// </summary>
		public enum InventoryTypeValue
		{
			Standard = 1,
			Serialized = 2,
			NonInventory = 3
		}

		private BusinessBase.FLCollection _serials;

		/// <summary>
		/// The MelreVex.Wireless.Business.Entities.Product.ProductSerialInfo entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection Serials
		{
			get
			{
				if (_serials == null)
				{
					_serials = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.ProductSerialInfo));
					_serials.Owner = this;
				}
				return _serials;
			}
		}

		private BusinessBase.FLCollection _suggestItems;

		/// <summary>
		/// The MelreVex.Wireless.Business.Entities.Product.SuggestItem entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection SuggestItems
		{
			get
			{
				if (_suggestItems == null)
				{
					_suggestItems = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.SuggestItem));
					_suggestItems.Owner = this;
				}
				return _suggestItems;
			}
		}

		private BusinessBase.FLCollection _features;

		/// <summary>
		/// The MelreVex.Wireless.Business.Entities.Product.ProductFeatures entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection Features
		{
			get
			{
				if (_features == null)
				{
					_features = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.ProductFeatures));
					_features.Owner = this;
				}
				return _features;
			}
		}

		public bool IsActive
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsActive")); }
			set { SetValue("IsActive", value); }
		}

		public bool IsEquipmentRebate
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsEquipmentRebate")); }
			set { SetValue("IsEquipmentRebate", value); }
		}

		public bool IsNegativePrice
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsNegativePrice")); }
			set { SetValue("IsNegativePrice", value); }
		}

		public bool IsPlanCommission
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsPlanCommission")); }
			set { SetValue("IsPlanCommission", value); }
		}

		public bool IsPlanOption
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsPlanOption")); }
			set { SetValue("IsPlanOption", value); }
		}

		public bool IsBlueTooth
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsBlueTooth")); }
			set { SetValue("IsBlueTooth", value); }
		}

		public bool IsManual
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsManual")); }
			set { SetValue("IsManual", value); }
		}

		/// <summary>Whether the linked SIM is received free; DBNull.Value when no SIM is linked.</summary>
		public object LinkSimFreeReceive
		{
			get { return GetValue("LinkSimFreeReceive") ?? DBNull.Value; }
			set { SetValue("LinkSimFreeReceive", value); }
		}

		/// <summary>Whether the linked SIM is sold free; DBNull.Value when no SIM is linked.</summary>
		public object LinkSimFreeSell
		{
			get { return GetValue("LinkSimFreeSell") ?? DBNull.Value; }
			set { SetValue("LinkSimFreeSell", value); }
		}

		/// <summary>
		/// The picture of the product, as the server sends it.
		/// </summary>
		public object ProductImage
		{
			get { return GetValue("ProductImage"); }
			set { SetValue("ProductImage", value); }
		}

		/// <summary>
		/// The average cost of the units in stock.
		/// </summary>
		public decimal AVGCost
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("AVGCost")); }
			set { SetValue("AVGCost", value); }
		}

		public int DocumentTypeID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("DocumentTypeID")); }
			set { SetValue("DocumentTypeID", value); }
		}

		public string ShortDescription1
		{
			get { return (string)GetValue("ShortDescription1"); }
			set { SetValue("ShortDescription1", value); }
		}

		public string FullDescription1
		{
			get { return (string)GetValue("FullDescription1"); }
			set { SetValue("FullDescription1", value); }
		}

		public string ShortDescription2
		{
			get { return (string)GetValue("ShortDescription2"); }
			set { SetValue("ShortDescription2", value); }
		}

		public string FullDescription2
		{
			get { return (string)GetValue("FullDescription2"); }
			set { SetValue("FullDescription2", value); }
		}

		/// <summary>
		/// The cost as a percent of the price, when IsCOGSPercent.
		/// </summary>
		public decimal COGSPercent
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("COGSPercent")); }
			set { SetValue("COGSPercent", value); }
		}

		public string ProtectCELLTierShortName
		{
			get { return (string)GetValue("ProtectCELLTierShortName"); }
			set { SetValue("ProtectCELLTierShortName", value); }
		}

		/// <summary>
		/// The reference of the product in the master data.
		/// </summary>
		public string QuavonixId
		{
			get { return (string)GetValue("QuavonixId"); }
			set { SetValue("QuavonixId", value); }
		}

		/// <summary>
		/// The product's reference number (the editor's header shows it to those allowed).
		/// </summary>
		public string ReferenceNum
		{
			get { return (string)GetValue("ReferenceNum"); }
			set { SetValue("ReferenceNum", value); }
		}

		/// <summary>
		/// Search condition: the store the search runs for.
		/// </summary>
		public int CurrentStoreId
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("CurrentStoreId")); }
			set { SetValue("CurrentStoreId", value); }
		}

		/// <summary>
		/// Search condition: the categories (comma separated), or null for any.
		/// </summary>
		public string CategoryList
		{
			get { return (string)GetValue("CategoryList"); }
			set { SetValue("CategoryList", value); }
		}

		/// <summary>
		/// Search condition: the mode of the product manager that searches.
		/// </summary>
		public int ManagerMode
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ManagerMode")); }
			set { SetValue("ManagerMode", value); }
		}

		/// <summary>
		/// Search condition: the vendor, or null for any.
		/// </summary>
		public int? VendorID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int?>(GetValue("VendorID")); }
			set { SetValue("VendorID", value); }
		}

		/// <summary>
		/// Search condition: the bin, or null for any.
		/// </summary>
		public int? BinID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int?>(GetValue("BinID")); }
			set { SetValue("BinID", value); }
		}

		/// <summary>
		/// Search condition: the lock, or null for no lock filter.
		/// </summary>
		public int? LockID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int?>(GetValue("LockID")); }
			set { SetValue("LockID", value); }
		}

		/// <summary>
		/// Search condition: the product the items are suggested with.
		/// </summary>
		public object SuggestedProductID
		{
			get { return GetValue("SuggestedProductID"); }
			set { SetValue("SuggestedProductID", value); }
		}

		public int SOSCalcType
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("SOSCalcType")); }
			set { SetValue("SOSCalcType", value); }
		}

	}
}
