using System;
using MelreVex.Business;
using MelreVex.Wireless.Business.Dictionaries;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// The catalog data of the product: its inventory type and the constructors that read a
	/// catalog product.
	/// </summary>
	public partial class ProductDescription
	{
		private InventoryType _inventoryType;

		/// <summary>
		/// A description with the catalog data of the product as the register reads it; the
		/// product is taxable.
		/// </summary>
		public ProductDescription(int productID, string upc, string shortDescription, decimal salePrice, string active,
			int systemCategory, string serial, int storeID, double taxValue, int quantity, InventoryType inventoryType,
			decimal minPrice, decimal maxPrice, int taxCode, decimal productCost)
			: this(productID, upc, shortDescription, salePrice, active, systemCategory, serial, storeID, taxValue, quantity,
				inventoryType, minPrice, maxPrice, taxCode, productCost, true)
		{
		}

		/// <summary>
		/// A description with the catalog data of the product as the register reads it: a
		/// completed line (the register adds it and opens the next new line).
		/// </summary>
		/// <param name="minPrice">The lowest unit price; zero when none.</param>
		/// <param name="maxPrice">The highest unit price; zero when none.</param>
		public ProductDescription(int productID, string upc, string shortDescription, decimal salePrice, string active,
			int systemCategory, string serial, int storeID, double taxValue, int quantity, InventoryType inventoryType,
			decimal minPrice, decimal maxPrice, int taxCode, decimal productCost, bool isTaxable)
		{
			ProductID = productID;
			UPC = upc;
			ShortDescription = shortDescription;
			Description = shortDescription;
			SalePrice = salePrice;
			RealSalePrice = salePrice;
			UnitPrice = salePrice;
			Active = active;
			SystemCategory = systemCategory;
			Serial = serial;
			StoreID = storeID;
			TaxValue = taxValue;
			OriginalTaxValue = taxValue;
			Quantity = quantity;
			_inventoryType = inventoryType;
			MinPrice = minPrice;
			RealMinPrice = minPrice;
			MaxPrice = maxPrice;
			TaxCode = taxCode;
			ProductCost = productCost;
			IsTaxable = isTaxable;
			IsCompleted = true;
		}

		/// <summary>
		/// A description of a catalog product, at its retail price, one unit, no serial.
		/// </summary>
		public ProductDescription(Ps_ProductsItem product)
			: this(product.ID, product.UPC, product.ShortDescription, product.RetailSalePrice, product.Active,
				product.SystemCategory, string.Empty, product.StoreId, (double)product.TaxRate, 1,
				(InventoryType)product.InventoryType, Convert.ToDecimal(product.MinSalePrice), 0m, product.TaxCode,
				product.ProductCost, product.IsTaxable)
		{
		}

		/// <summary>
		/// How the product is stocked (serialized, stock, non-inventory ...).
		/// </summary>
		public InventoryType InventoryType
		{
			get { return _inventoryType; }
			set { SetField(ref _inventoryType, value); }
		}
	}
}
