using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using MelreVex.Wireless.Business.Sales;
using ValnoLia.ProductCatalogService.Contract;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Product operations the client calls: serial and SIM links, serial checks, suggest items,
    /// product files and the checks made before a category or department is deactivated.
    /// </summary>
    public partial interface IProductManager
    {
        /// <summary>False when the category is used by products or transactions.</summary>
        [OperationContract()]
        bool AllowDeleteCategory(int categoryCode);

        /// <summary>False when the department is used by products or transactions.</summary>
        [OperationContract()]
        bool AllowDeleteDepartment(int departmentCode);

        /// <summary>
        /// For each serial (null entries allowed), whether it may be taken into the document in
        /// the given inventory status at the store.
        /// </summary>
        [OperationContract()]
        bool[] AreSerialsAllowed(int productID, string serialColumn, string[] serials, string inventoryStatus, int storeID, int documentTypeID);

        /// <summary>Whether the serial may be taken into the document in the given inventory status at the store.</summary>
        [OperationContract()]
        bool IsSerialAllowed(int productID, string serialColumn, string serial, string inventoryStatus, int storeID, int documentTypeID);

        /// <summary>As IsSerialAllowed, with the reason as the IsSerialAllowedEnum value.</summary>
        [OperationContract()]
        int IsSerialAllowedInt(int productID, string serialColumn, string serial, string inventoryStatus, int storeID, int documentTypeID);

        [OperationContract()]
        bool ContainsSuggestItems(int productID, bool withActivation);

        [OperationContract()]
        bool IsValidSuggestItem(int productID);

        /// <summary>The sale of the phone last exchanged on the activation line.</summary>
        [OperationContract()]
        SoldProductInfo GetESNLastExchangeInfo(int lineNumber);

        /// <summary>The sale of the SIM last exchanged on the activation line.</summary>
        [OperationContract()]
        SoldProductInfo GetSIMLastExchangeInfo(int lineNumber);

        /// <summary>The SIM linked with the phone's serial; null when none.</summary>
        [OperationContract()]
        SaleItem GetLinkedSIM(int productID, string serial);

        /// <summary>Removes the link of the SIM serial with its phone.</summary>
        [OperationContract()]
        void UnlinkSIM2(int productID, string serial);

        [OperationContract()]
        bool IsCellLinkedWithSIMs(int cellProductID, int simProductID);

        [OperationContract()]
        void UnlinkSIMs(int cellProductID, int simProductID);

        [OperationContract()]
        decimal GetProductCommission(int productID);

        /// <summary>The product as the store sells it (description, linked SIM).</summary>
        [OperationContract()]
        MelreVex.Wireless.Business.Entities.Product.StoreProductInfo GetProductSaleInfo(int productID, int storeID);

        /// <summary>The quantity of the product left at the store.</summary>
        [OperationContract()]
        int GetProductRestQuantity(int productID, int storeID);

        [OperationContract()]
        bool IsProductInAnyTransactions(int productID);

        /// <summary>
        /// The inventory figures of the product at the location (by ID, or by GUID when the ID is
        /// 0), the sales trend taken over the given periods and calculation type.
        /// </summary>
        [OperationContract()]
        global::Service.Facade.Common.InventoryLevelInfo GetInventoryLevelInfo(int productID, int locationID, Guid locationGuid,
            int salesTrendPeriod, int reorderPointPeriod, int restockLevelPeriod, int sosCalcType);

        /// <summary>Whether another product than productID has the UPC.</summary>
        [OperationContract()]
        bool IsUPCExists(int productID, string upc);

        /// <summary>
        /// Checks the product against the carrier's white list, by UPC alone when productID and
        /// vendorID are null; null when the product passes.
        /// </summary>
        [OperationContract()]
        WhiteListInfo CheckProductInWhiteList(string upc, int? productID, int? vendorID);

        [OperationContract()]
        MelreVex.Business.Ps_ProductsItem[] ProductLookUp(string lookup, int vendorID);

        /// <summary>The trade-in values of the product, one row a grade.</summary>
        [OperationContract()]
        DataTable GetProductTradeInValues(int productID);

        /// <summary>Saves the changed trade-in value rows of the product.</summary>
        [OperationContract()]
        void UpdateProductTradeInValues(int productID, DataTable changes);

        /// <summary>
        /// Uploads a product file (image, summary page, category picture) of the given extension
        /// to the file hosting of the identity; gives the address of the stored file.
        /// </summary>
        [OperationContract()]
        Uri UploadProductFile(byte[] data, string fileExtension, was.server.business.v2108.FileFosting.ResourceType resourceType, string olrIdentity);

        /// <summary>Removes the product files (images) stored in the cloud.</summary>
        [OperationContract()]
        void RemoveFilesFromAmazonCloud(IEnumerable<Uri> files);
    }
}
