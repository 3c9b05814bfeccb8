// Part of the WAS server stand-in (stubs/WasServer): IProductManager, the register's product
// operations (issue 20): whether a sold product has suggested add-on items (ps_SuggestItems,
// Database/20_sales.sql). The product editor's and the serials' operations are not answered yet.
using System;
using System.Collections.Generic;
using System.Data;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Service.Facade.Interfaces;
using ValnoLia.ProductCatalogService.Contract;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public class ProductManager : IProductManager
    {
        public bool ContainsSuggestItems(int productID, bool withActivation)
        {
            return Convert.ToInt32(Database.Fill("SELECT COUNT(*) FROM ps_SuggestItems WHERE ProductID = @ProductID AND (@WithActivation OR WithActivation = 0)",
                CommandType.Text, new Dictionary<string, object> { { "ProductID", productID }, { "WithActivation", withActivation } }).Tables[0].Rows[0][0]) > 0;
        }

        public bool AllowDeleteCategory(int categoryCode) => throw new NotSupportedException();
        public bool AllowDeleteDepartment(int departmentCode) => throw new NotSupportedException();
        public bool[] AreSerialsAllowed(int productID, string serialColumn, string[] serials, string inventoryStatus, int storeID, int documentTypeID) => throw new NotSupportedException();
        public bool IsSerialAllowed(int productID, string serialColumn, string serial, string inventoryStatus, int storeID, int documentTypeID) => throw new NotSupportedException();
        public int IsSerialAllowedInt(int productID, string serialColumn, string serial, string inventoryStatus, int storeID, int documentTypeID) => throw new NotSupportedException();
        public bool IsValidSuggestItem(int productID) => throw new NotSupportedException();
        public SoldProductInfo GetESNLastExchangeInfo(int lineNumber) => throw new NotSupportedException();
        public SoldProductInfo GetSIMLastExchangeInfo(int lineNumber) => throw new NotSupportedException();
        public SaleItem GetLinkedSIM(int productID, string serial) => throw new NotSupportedException();
        public void UnlinkSIM2(int productID, string serial) => throw new NotSupportedException();
        public bool IsCellLinkedWithSIMs(int cellProductID, int simProductID) => throw new NotSupportedException();
        public void UnlinkSIMs(int cellProductID, int simProductID) => throw new NotSupportedException();
        public decimal GetProductCommission(int productID) => throw new NotSupportedException();
        public MelreVex.Wireless.Business.Entities.Product.StoreProductInfo GetProductSaleInfo(int productID, int storeID) => throw new NotSupportedException();
        public int GetProductRestQuantity(int productID, int storeID) => throw new NotSupportedException();
        public bool IsProductInAnyTransactions(int productID) => throw new NotSupportedException();
        public global::Service.Facade.Common.InventoryLevelInfo GetInventoryLevelInfo(int productID, int locationID, Guid locationGuid,
            int salesTrendPeriod, int reorderPointPeriod, int restockLevelPeriod, int sosCalcType) => throw new NotSupportedException();
        public bool IsUPCExists(int productID, string upc) => throw new NotSupportedException();
        public WhiteListInfo CheckProductInWhiteList(string upc, int? productID, int? vendorID) => throw new NotSupportedException();
        public MelreVex.Business.Ps_ProductsItem[] ProductLookUp(string lookup, int vendorID) => throw new NotSupportedException();
        public DataTable GetProductTradeInValues(int productID) => throw new NotSupportedException();
        public void UpdateProductTradeInValues(int productID, DataTable changes) => throw new NotSupportedException();
        public Uri UploadProductFile(byte[] data, string fileExtension, was.server.business.v2108.FileFosting.ResourceType resourceType, string olrIdentity) => throw new NotSupportedException();
        public void RemoveFilesFromAmazonCloud(IEnumerable<Uri> files) => throw new NotSupportedException();
    }
}
