/*
 * Builds typed DataSet requests for bulk product changes (prices, clearing, features, SOS levels,
 * suggested items and return policies) and sends each one to a single document-facade service
 * named by a fixed identifier. Most public methods create a fresh schema, add one row per product
 * plus any mode or setting rows, pass it to InvokeService, and either discard the reply or read a
 * flag or DataSet from it. The class holds no instance state; the service identifier is the only
 * shared value. Inserting suggested items takes two steps: GetSuggestedItemDataSet supplies an
 * empty request, the caller fills it, and UpdateSuggestedItem adds products and the override flag
 * before sending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BusinessBase;
using MelreVex.Business;
using ValnoLia.Documents.Client.Common;
using ValnoLia.ProductBulkUpdateTool.Contract.PriceUpdate;
using ValnoLia.ProductBulkUpdateTool.Contract.FeatureUpdate;
using ValnoLia.ProductBulkUpdateTool.Contract.SOSUpdate;
using ValnoLia.ProductBulkUpdateTool.Contract.SuggestedItemUpdate;
using ValnoLia.ProductBulkUpdateTool.Contract.ReturnPolicyUpdate;

namespace ValnoLia.Client.ProductBulkUpdateTool
{
    public class ProductBulkUpdateManager
    {
        /// <summary>
        /// Identifier of the remote service that receives every request; InvokeService is the only
        /// code that reads it.
        /// </summary>
        private const string service_ProductBulkUpdateService = "876E3831-7EE3-46B0-AEB7-7A316E7C022F";

        /// <summary>
        /// Creates a new facade on each call and returns the service's reply unchanged, so callers
        /// cast it to the response schema they expect.
        /// </summary>
        private static DataSet InvokeService(DataSet data)
        {
            return DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_ProductBulkUpdateService, data);
        }

        public static void ProductPricesModify(BusinessBase.FLCollection products)
        {
            ProductPricesSchema schema = new ProductPricesSchema();

            foreach (Ps_ProductsItem product in products)
            {
                // One price row per product, keyed by product ID and store; the three price values
                // are converted to decimal to fit the schema columns.
                schema.ProductPrices.AddProductPricesRow(product.ID, product.StoreId, Convert.ToDecimal(product.Cost), Convert.ToDecimal(product.RetailSalePrice), Convert.ToDecimal(product.MinSalePrice));
            }

            InvokeService(schema);
        }

        public static void ProductPricesClear(int locationId, List<int> productList, int UpdateMode)
        {
            // A mode of -1 returns before anything is built, so no request is sent.
            if (UpdateMode == -1) return;
            ProductPriceClearSchema schema = new ProductPriceClearSchema();

            foreach (int productID in productList)
                schema.ProductTable.AddProductTableRow(productID, locationId);

            // Mode 0 sends the request under its default DataSet name; any other mode, e.g. 1 or
            // 2, sends the same product/location rows renamed to InventoryLevelClearSchema.
            if (UpdateMode != 0)
                schema.DataSetName = "InventoryLevelClearSchema";

            InvokeService(schema);
        }

        public static DataSet LoadProducts(DataSet data)
        {
            return InvokeService(data);
        }

        public static bool IsFeaturesExists(string ProductList)
        {
            ProductFeatureExistenceRequestSchema schema = new ProductFeatureExistenceRequestSchema();
            schema.ProductFeatureExistenceRequest.AddProductFeatureExistenceRequestRow(ProductList);
            // Reads only the first row of the reply; the cast fails with InvalidCastException if
            // the service returns any other DataSet type.
            return (bool)((ProductFeatureExistenceResponceSchema)InvokeService(schema)).ProductFeatureExistenceResponce.Rows[0]["FeaturesExists"];
        }

        public static void UpdateFeatures(List<int> ProductList, List<int> FeatureList, List<int> FeatureRateList)
        {
            ProductFeatureUpdateRequestSchema schema = new ProductFeatureUpdateRequestSchema();

            //Add ProductTable
            foreach (int productID in ProductList)
                schema.ProductTable.AddProductTableRow(productID);

            // Mode is chosen from which lists are null: both given gives mode 0 with the caller's
            // rates; FeatureList null gives mode 1 with no feature rows, whatever FeatureRateList
            // is; rates null gives mode 2 with rate 0, e.g. features [5,7] become rows
            // (5,0),(7,0).
            if (FeatureList != null && FeatureRateList != null) //to change only values
            {
                // FeatureRateList must have at least as many items as FeatureList, or indexing it
                // throws.
                for (int i = 0; i < FeatureList.Count; i++)
                    schema.FeatureTable.AddFeatureTableRow(FeatureList[i], FeatureRateList[i]);

                schema.ModeTable.AddModeTableRow(0);
            }
            else if (FeatureList == null) //to remove features
                schema.ModeTable.AddModeTableRow(1);
            else                          //to add features
            {
                for (int i = 0; i < FeatureList.Count; i++)
                    schema.FeatureTable.AddFeatureTableRow(FeatureList[i], 0);

                schema.ModeTable.AddModeTableRow(2);
            }

            InvokeService(schema);
        }

        public static bool IsSOSLevelExist(string ProductList, int LocationID)
        {
            ProductSOSExistenceRequestShema schema = new ProductSOSExistenceRequestShema();
            schema.ProductSOSExistenceRequest.AddProductSOSExistenceRequestRow(ProductList, LocationID);
            // The reply is cast and its first row's SOSExistence column is read as a bool.
            return (bool)((ProductSOSExistenceResponceShema)InvokeService(schema)).ProductSOSExistenceResponce.Rows[0]["SOSExistence"];
        }

        public static void UpdateSOS(List<int> ProductList, int LocationID, object ReorderPoint, object RestockLevel, object MinQuantity, object Supplier, object SOSCalcType, object SalesTrendPeriod,
            object ReorderPointPeriod, object RestockLevelPeriod, object ScheduleOrderingType, object WeeklySchedule, object MontlySchedule)
        {
            ProductSOSUpdateRequestSchema schema = new ProductSOSUpdateRequestSchema();

            //Add ProductTable
            foreach (int productID in ProductList)
                schema.ProductTable.AddProductTableRow(productID);

            // A single inventory row for the location carries every setting that should change.
            ProductSOSUpdateRequestSchema.InventoryLevelTableRow inventory = schema.InventoryLevelTable.NewInventoryLevelTableRow();
            inventory.LocationID = LocationID;

            // Only arguments boxed as int are copied; null, DBNull.Value or other numeric types
            // such as long leave that column unset. For example, ReorderPoint 10 with RestockLevel
            // DBNull.Value sets only the reorder point.
            if (ReorderPoint is int) inventory.ReorderPoint = (int)ReorderPoint;
            if (RestockLevel is int) inventory.RestockLevel = (int)RestockLevel;
            if (MinQuantity is int) inventory.MinQuantity = (int)MinQuantity;
            if (Supplier is int) inventory.Supplier = (int)Supplier;
            if (SOSCalcType is int) inventory.SOSCalcType = (int)SOSCalcType;
            if (SalesTrendPeriod is int) inventory.SalesTrendPeriod = (int)SalesTrendPeriod;
            if (ReorderPointPeriod is int) inventory.ReorderPointPeriod = (int)ReorderPointPeriod;
            if (RestockLevelPeriod is int) inventory.RestockLevelPeriod = (int)RestockLevelPeriod;
            if (ScheduleOrderingType is int) inventory.ScheduleOrderingType = (int)ScheduleOrderingType;
            if (WeeklySchedule is int) inventory.WeeklySchedule = (int)WeeklySchedule;
            if (MontlySchedule is int) inventory.MontlySchedule = (int)MontlySchedule;
            schema.InventoryLevelTable.AddInventoryLevelTableRow(inventory);

            InvokeService(schema);
        }

        public static DataSet IsSIExists(string ProductList, object SuggestedItemList)
        {
            ProductSIExistenceRequestSchema schema = new ProductSIExistenceRequestSchema();
            ProductSIExistenceRequestSchema.ProductSIExistenceRequestRow row = schema.ProductSIExistenceRequest.NewProductSIExistenceRequestRow();
            
            row.ProductList = ProductList;
            
            // DBNull.Value leaves the column unset; any other value must be a string, or the cast
            // throws.
            if (SuggestedItemList != DBNull.Value)
                row.SuggestedItemList = (string)SuggestedItemList;

            schema.ProductSIExistenceRequest.AddProductSIExistenceRequestRow(row);

            // The reply is cast to the response schema before it is returned, so an unexpected
            // reply type throws here.
            return (ProductSIExistenceResponceSchema)InvokeService(schema);
        }

        public static void DeleteSuggestedItem(List<int> ProductList, List<int> SuggestedItemList)
        {
            ProductSIDeleteSchema schema = new ProductSIDeleteSchema();

            //Add ProductTable
            foreach (int productID in ProductList)
                schema.ProductTable.AddProductTableRow(productID);

            //Add SuggestedItemTable
            foreach (int suggestedItemID in SuggestedItemList)
                schema.SuggestedItemTable.AddSuggestedItemTableRow(suggestedItemID);

            // Products and suggested items are sent as two separate lists in one request.
            InvokeService(schema);
        }

        public static void UpdateSuggestedItem(DataSet dataset, List<int> ProductList, bool OverrideExisting)
        {
            // The argument must be the schema from GetSuggestedItemDataSet, or the cast throws; it
            // is changed in place, so the caller's object also gains the product and flag rows.
            ProductSIInsertRequestSchema schema = (ProductSIInsertRequestSchema)dataset;

            //Add ProductTable
            foreach (int productID in ProductList)
                schema.ProductTable.AddProductTableRow(productID);

            // A single row carries the override flag for the whole request.
            schema.OverrideExistingTable.AddOverrideExistingTableRow(OverrideExisting);

            InvokeService(schema);
        }

        public static DataSet GetSuggestedItemDataSet()
        {
            return new ProductSIInsertRequestSchema();
        }

        public static void UpdateReturnPolicy(BusinessBase.FLCollection products)
        {
            ReturnPolicyUpdateRequestSchema schema = new ReturnPolicyUpdateRequestSchema();

            foreach (Ps_ProductsItem product in products)
            {
                // One row per product holds its ID, whether its return policy is active, and the
                // period cast to int.
                schema.Product.AddProductRow(product.ID, product.IsReturnPolicyActive, (int)product.ReturnPolicyPeriod);
            }

            InvokeService(schema);
        }
    }
}
