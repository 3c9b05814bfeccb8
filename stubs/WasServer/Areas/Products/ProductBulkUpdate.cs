// Part of the WAS server stand-in (stubs/WasServer): the product manager's bulk updates (J77),
// DoProcess 876E3831 that 114's ProductBulkUpdateManager sends every request to; the data
// set's name says what is asked, on Database/20_sales.sql and 26_products.sql:
//   ProductPricesSchema: the products' cost, retail and minimum sale prices (ps_Products: one
//     price a product, the store sent is not kept apart);
//   ProductPriceClearSchema: the price editing's Clear, the products' three prices back to 0;
//   ReturnPolicyUpdateRequestSchema: whether a product's return policy is on and its days;
//   ProductFeatureExistenceRequestSchema / ProductFeatureUpdateRequestSchema: whether the products
//     have features (pm_ProductFeatures), and their features set with rates (mode 0), all removed (1)
//     or added at rate 0, a kept rate staying (2);
//   ProductSOSExistenceRequestShema / ProductSOSUpdateRequestSchema: the products' reorder levels
//     in a store (ps_ReorderLevels), whether any is set, and their update;
//   ProductSIExistenceRequestSchema / ProductSIDeleteSchema / ProductSIInsertRequestSchema: the
//     products' suggested items (ps_SuggestItems, Database/20_sales.sql), their removal and addition
//     with their type, discounts and plan validation (0 with a plan only: WithActivation; "without a
//     plan only" is kept as with and without, as no reader tells them apart).
// Another data set is refused (InventoryLevelClearSchema: Clear is sent only in the price editing
// mode, which sends the prices' clear).
using System;
using System.Data;
using ValnoLia.ProductBulkUpdateTool.Contract.FeatureUpdate;
using ValnoLia.ProductBulkUpdateTool.Contract.SOSUpdate;
using ValnoLia.ProductBulkUpdateTool.Contract.SuggestedItemUpdate;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public static class ProductBulkUpdate
    {
        [DoProcess("876E3831-7EE3-46B0-AEB7-7A316E7C022F")]
        public static LowResponseMessage Run(LowRequestMessage request)
        {
            ShellData.Session();
            var data = request.RequestData;
            switch (data.DataSetName)
            {
                case "ProductPricesSchema":
                    foreach (DataRow row in data.Tables["ProductPrices"].Rows)
                        Database.Execute("UPDATE ps_Products SET ProductCost = @Cost, RetailSalePrice = @RetailSalePrice, MinSalePrice = @MinSalePrice WHERE ID = @ID", CommandType.Text,
                            ShellData.Parameters("ID", row["ProductID"], "Cost", row["Cost"], "RetailSalePrice", row["RetailSalePrice"], "MinSalePrice", row["MinSalePrice"]));
                    return ShellData.Answer(null);
                case "ProductPriceClearSchema":
                    foreach (DataRow row in data.Tables["ProductTable"].Rows)
                        Database.Execute("UPDATE ps_Products SET ProductCost = 0, RetailSalePrice = 0, MinSalePrice = 0 WHERE ID = @ID", CommandType.Text,
                            ShellData.Parameters("ID", row["ProductID"]));
                    return ShellData.Answer(null);
                case "ReturnPolicyUpdateRequestSchema":
                    foreach (DataRow row in data.Tables["Product"].Rows)
                        Database.Execute("UPDATE ps_Products SET IsReturnPolicyActive = @Active, ReturnPolicyPeriod = @Period WHERE ID = @ID", CommandType.Text,
                            ShellData.Parameters("ID", row["ProductID"], "Active", row["IsReturnPolicyActive"], "Period", row["ReturnPolicyPeriod"]));
                    return ShellData.Answer(null);
                case "ProductFeatureExistenceRequestSchema":
                    var features = new ProductFeatureExistenceResponceSchema();
                    features.ProductFeatureExistenceResponce.AddProductFeatureExistenceResponceRow(Any("pm_ProductFeatures", data.Tables[0].Rows[0]["ProductList"]));
                    return ShellData.Answer(features);
                case "ProductFeatureUpdateRequestSchema":
                    UpdateFeatures(data);
                    return ShellData.Answer(null);
                case "ProductSOSExistenceRequestShema":
                    var levels = new ProductSOSExistenceResponceShema();
                    levels.ProductSOSExistenceResponce.AddProductSOSExistenceResponceRow(Any("ps_ReorderLevels", data.Tables[0].Rows[0]["ProductList"], data.Tables[0].Rows[0]["LocationID"]));
                    return ShellData.Answer(levels);
                case "ProductSOSUpdateRequestSchema":
                    var level = data.Tables["InventoryLevelTable"].Rows[0];
                    object Value(string name) => level.Table.Columns.Contains(name) ? level[name] : DBNull.Value;
                    foreach (DataRow product in data.Tables["ProductTable"].Rows)
                        Database.Execute("INSERT INTO ps_ReorderLevels (ProductID, StoreID, ReorderPoint, RestockLevel, MinQuantity, SOSCalcType) " +
                            "VALUES (@ID, @StoreID, IFNULL(@ReorderPoint, 0), IFNULL(@RestockLevel, 0), @MinQuantity, IFNULL(@SOSCalcType, 0)) ON DUPLICATE KEY UPDATE " +
                            "ReorderPoint = IFNULL(@ReorderPoint, ReorderPoint), RestockLevel = IFNULL(@RestockLevel, RestockLevel), MinQuantity = IFNULL(@MinQuantity, MinQuantity), SOSCalcType = IFNULL(@SOSCalcType, SOSCalcType)",
                            CommandType.Text, ShellData.Parameters("ID", product["ProductID"], "StoreID", Value("LocationID"), "ReorderPoint", Value("ReorderPoint"),
                                "RestockLevel", Value("RestockLevel"), "MinQuantity", Value("MinQuantity"), "SOSCalcType", Value("SOSCalcType")));
                    return ShellData.Answer(null);
                case "ProductSIExistenceRequestSchema":
                    // Whether the products have suggested items, and which (ps_SuggestItems).
                    var suggested = new ProductSIExistenceResponceSchema();
                    ShellData.Fill(suggested.Tables[1], "SELECT DISTINCT i.SuggestProductID AS SuggestItemID, p.ShortDescription FROM ps_SuggestItems i JOIN ps_Products p ON p.ID = i.SuggestProductID " +
                        "WHERE FIND_IN_SET(i.ProductID, REPLACE(@Products, '|', ',')) ORDER BY i.SuggestProductID", "Products", data.Tables[0].Rows[0]["ProductList"]);
                    suggested.Tables[0].Rows.Add(suggested.Tables[1].Rows.Count > 0);
                    return ShellData.Answer(suggested);
                case "ProductSIDeleteSchema":
                    foreach (DataRow product in data.Tables["ProductTable"].Rows)
                        foreach (DataRow item in data.Tables["SuggestedItemTable"].Rows)
                            Database.Execute("DELETE FROM ps_SuggestItems WHERE ProductID = @ID AND SuggestProductID = @ItemID", CommandType.Text,
                                ShellData.Parameters("ID", product["ProductID"], "ItemID", item["SuggestedItemID"]));
                    return ShellData.Answer(null);
                case "ProductSIInsertRequestSchema":
                    // The items the products suggest; an item they have already is kept as it is unless the request
                    // overrides existing ones.
                    var replace = Convert.ToBoolean(data.Tables["OverrideExistingTable"].Rows[0]["OverrideExisting"]);
                    foreach (DataRow product in data.Tables["ProductTable"].Rows)
                        foreach (DataRow item in data.Tables["ProductSIInsertTable"].Rows)
                            Database.Execute((replace ? "REPLACE" : "INSERT IGNORE") + " INTO ps_SuggestItems (ProductID, SuggestProductID, WithActivation, Type, DiscWithPlan, DiscWithOutPlan, " +
                                "MaxDiscWithPlan, MaxDiscWithOutPlan) VALUES (@ID, @ItemID, IFNULL(@Plan, 1) = 0, IFNULL(@Type, 1), IFNULL(@Disc, 0), IFNULL(@DiscWithOut, 0), IFNULL(@Max, 0), IFNULL(@MaxWithOut, 0))",
                                CommandType.Text, ShellData.Parameters("ID", product["ProductID"], "ItemID", item["ProductID"], "Plan", item["PlanValidation"], "Type", item["Type"],
                                    "Disc", item["DiscWithPlan"], "DiscWithOut", item["DiscWithOutPlan"], "Max", item["MaxDiscWithPlan"], "MaxWithOut", item["MaxDiscWithOutPlan"]));
                    return ShellData.Answer(null);
                default:
                    throw new NotSupportedException("The product bulk update " + data.DataSetName + " is not answered by this server.");
            }
        }

        // Whether a row of the table is kept for one of the products ("12|13|"), in the store if one is given.
        static bool Any(string table, object productList, object storeID = null)
        {
            return Database.Fill("SELECT 1 FROM " + table + " WHERE FIND_IN_SET(ProductID, REPLACE(@Products, '|', ','))" + (storeID == null ? "" : " AND StoreID = @StoreID"),
                CommandType.Text, ShellData.Parameters("Products", productList, "StoreID", storeID)).Tables[0].Rows.Count > 0;
        }

        static void UpdateFeatures(DataSet data)
        {
            var mode = Convert.ToInt32(data.Tables["ModeTable"].Rows[0]["Mode"]);
            foreach (DataRow product in data.Tables["ProductTable"].Rows)
            {
                var id = product["ProductID"];
                if (mode == 1)
                    Database.Execute("DELETE FROM pm_ProductFeatures WHERE ProductID = @ID", CommandType.Text, ShellData.Parameters("ID", id));
                else
                    foreach (DataRow feature in data.Tables["FeatureTable"].Rows)
                        Database.Execute("INSERT INTO pm_ProductFeatures (ProductID, FeatureID, Rate) VALUES (@ID, @FeatureID, @Rate) " +
                            "ON DUPLICATE KEY UPDATE Rate = IF(@Rate = 0, Rate, @Rate)", CommandType.Text, ShellData.Parameters("ID", id, "FeatureID", feature["FeatureID"], "Rate", feature["FeatureRate"]));
            }
        }
    }
}
