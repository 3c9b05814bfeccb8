/*
 * Searches a vendor's product catalog and converts results between the catalog service's
 * ProductCatalogItem and the business Ps_ProductsItem. LookUp sends the vendor's ReferenceNum and
 * the query to ProductLookUpManager, converts each result with ConvertToPsProduct, then sets the
 * vendor's BAN on each item's first vendor entry. ConvertToProductItem maps items back the other
 * way.
 */
using System.Collections;
using System.Collections.Generic;
using ValnoLia.ProductCatalogService.Contract;
using MelreVex.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Entities.Product;

namespace ValnoLia.Client.ProductCatalog
{
	public class VendorProductLookUp : ProductLookUp
	{
		private readonly Vendor _vendor;

		public VendorProductLookUp(Vendor vendor)
		{
			_vendor = vendor;
		}

		public Vendor Vendor
		{
			get { return _vendor; }
		}

		public override Ps_ProductsItem[] LookUp(string searchQuery)
		{
			var items = ConvertToPsProduct(ProductLookUpManager.VendorProductCatalogLookup(Vendor.ReferenceNum, searchQuery));
			// The cast assumes index 0 holds the ProductVendor that ConvertToPsProduct added for
			// each item.
			foreach (var i in items)
				((ProductVendor)i.Vendors[0]).VendorID = Vendor.BAN;

			return items;
		}

		public static Ps_ProductsItem[] ConvertToPsProduct(ProductCatalogItem[] pcies)
		{
			var items = new ArrayList();

			foreach (ProductCatalogItem pcie in pcies)
			{
				var item = new Ps_ProductsItem();
				// The ID comes from the item's position, so IDs are distinct and negative: the
				// first item gets -100000, the second -200000, the third -300000.
				item.ID = -100000 * (items.Count + 1);
				item.UPC = pcie.UPC;
				item.ShortDescription = pcie.ShortName;
				item.FullDescription = pcie.FullName;
				item.InventoryType = pcie.InventoryType;
				item.IsActive = pcie.IsActual;
				item.SystemCategory = 0;
				item.Quantity = pcie.RestQuantity;
				item.Cost = pcie.Price;
				item.RetailSalePrice = pcie.Price;
				item.ProductCost = pcie.Price;
				item.IsProfitProduct = true;
				item.IsBlueTooth = pcie.IsItemBluetooth;
				item.IsNegativePrice = false;
				item.IsPlanOption = false;
				item.IsEquipmentRebate = false;
				item.IsPlanCommission = false;
				item.IsManual = true;
				item.SystemProduct = "N";
				item.TaxCode = 0;
				item.ManufacturerCode = 1;
				item.CategoryCode = 999;
				item.IsEOL = false;
				item.IsReturnPolicyActive = false;
				item.ReturnPolicyPeriod = 1;
				item.IsCOGSPercent = false;
				item.ShortDescription1 = item.ShortDescription;
				item.FullDescription1 = item.FullDescription;

				ProductVendor vendor = new ProductVendor();
				vendor.Cost = pcie.Price;
				vendor.SKU = pcie.SKU;
				// The vendor and store entries link to the item through its ID and the item object
				// itself.
				vendor.ProductID = new BusinessBase.ForeignKey(item.ID, item);
				item.Vendors.Add(vendor);

				Ps_Stores_ProductsItem storeItem = new Ps_Stores_ProductsItem();
				storeItem.StoreFK = new BusinessBase.ForeignKey(0);
				storeItem.Product = new BusinessBase.ForeignKey(item.ID, item);
				storeItem.RetailSalePrice = 0m;
				storeItem.MinSalePrice = 0m;
				item.StoresProduct.Add(storeItem);

				items.Add(item);
			}
			// The typed ToArray returns a Ps_ProductsItem array, which is empty when the input is
			// empty.
			return (Ps_ProductsItem[]) items.ToArray(typeof(Ps_ProductsItem));
		}

		public static ProductCatalogItem[] ConvertToProductItem(Ps_ProductsItem[] items)
		{
			var res = new List<ProductCatalogItem>();
			foreach (var i in items)
			{
				ProductCatalogItem item = new ProductCatalogItem();

				item.UPC = i.UPC;
				item.ShortName = i.ShortDescription;
				item.FullName = i.FullDescription;
				item.InventoryType = i.InventoryType;
				item.IsActual = i.IsActive;
				item.RestQuantity = i.Quantity;
				// Cost is the price only when the item has no vendors; otherwise the first
				// vendor's cost replaces it and SKU is also copied from that vendor.
				item.Price = i.Cost;

				if (i.Vendors.Count != 0)
				{
					ProductVendor vendor = (ProductVendor)i.Vendors[0];
					item.Price = vendor.Cost;
					item.SKU = vendor.SKU;
				}

				res.Add(item);
			}

			return res.ToArray();
		}
	}
}
