// Part of the WAS server stand-in (stubs/WasServer): the product manager's list (J76),
// the entity query "Products" (IBusiniessEntityService.GetItems): the products of ps_Products
// (Database/20_sales.sql, 26_products.sql) that the query's Ps_ProductsItem selects (its ID, UPC
// or description text, active only, inventory type, system category), as Ps_ProductsItem
// entities with their category, its department, their manufacturer, their tax's rate at the store (TaxValues, as the register reads it) and their cost
// as CostOnDocument too (the cost a document's line takes from the finder's pick, 109 ProductLookupComponent, as the catalog lookup answers it), all counted as profit (no pictures: an empty picture list); "Features": the product features (pm_Features), the active ones when the query's
// ProductFeature asks so.
// The return policy and the store's reorder level calculation (J77's bulk updates) come along. The delete is the procedure sp_Delete_ps_Products (26_products.sql).
using System;
using System.Data;
using BusinessBase;
using MelreVex.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public static class ProductEntities
    {
        [EntityQuery("Features")]
        public static ServiceMessage Features(ServiceMessage query)
        {
            ShellData.Session();
            var active = (query.GetValue("Features") as Entity)?.GetValue("IsActive");
            return ShellData.Entities("Features", typeof(ProductFeature), Database.Fill(
                "SELECT ID, ID AS LastVersionID, Name, ID AS `Index`, IsActive FROM pm_Features WHERE (@IsActive IS NULL OR IsActive = @IsActive) ORDER BY Name",
                CommandType.Text, ShellData.Parameters("IsActive", active)).Tables[0]);
        }

        [EntityQuery("Products")]
        public static ServiceMessage Products(ServiceMessage query)
        {
            ShellData.Session();
            var condition = query.GetValue("Products") as Entity;
            object Value(string name) => condition?.GetValue(name);
            var answer = ShellData.Entities("Products", typeof(Ps_ProductsItem), Database.Fill(
                "SELECT p.ID, p.ID AS LastVersionID, p.UPC, p.ShortDescription, IFNULL(p.FullDescription, p.ShortDescription) AS FullDescription, p.SystemCategory, p.InventoryType, p.Active, p.Active = 'Y' AS IsActive, 'N' AS SystemProduct, " +
                "p.RetailSalePrice, p.RetailSalePrice AS SalePrice, p.MinSalePrice, p.MinSalePrice AS MinPrice, p.ProductCost, p.ProductCost AS Cost, p.ProductCost AS CostOnDocument, " +
                "IFNULL(p.TaxCode, 0) AS TaxCode, p.IsTaxable, IFNULL(t.TaxShortName, '') AS TaxShortName, IFNULL(p.OfferBookCategoryID, '') AS OfferBookCategoryID, p.IsReturnPolicyActive, p.ReturnPolicyPeriod, IFNULL(r.SOSCalcType, 0) AS SOSCalcType, 0 AS Quantity, 0 AS CompanyQty, " +
                "'<ArrayOfImageDescriptor />' AS ImageListURL, @StoreId AS StoreId, p.Active = 'Y' AS IsActive, 0 AS IsEOL, " +
                "p.ShortDescription AS ShortDescription1, IFNULL(p.FullDescription, p.ShortDescription) AS FullDescription1, 1 AS IsProfitProduct, IFNULL(CONCAT(p.TaxCode, ','), '') AS TaxIDs, 0 AS IsCOGSPercent, CAST(0 AS DECIMAL(19,4)) AS COGSPercent, '' AS ReferenceNum, IFNULL((SELECT CAST(SUM(ts.TaxRate) AS CHAR) FROM ps_TaxByStore ts WHERE ts.TaxCodeID = p.TaxCode AND ts.StoreID = @StoreId), '') AS TaxValues, IFNULL(d.DepartmentName, '') AS DepartmentName, IFNULL(c.CategoryName, '') AS CategoryName, IFNULL(p.CategoryCode, 0) AS CategoryCode, " +
                "IFNULL(b.ShortName, '') AS Manufacturer, IFNULL(p.ManufacturerCode, 0) AS ManufacturerCode FROM ps_Products p LEFT JOIN ps_TaxCodes t ON t.ID = p.TaxCode LEFT JOIN ps_ReorderLevels r ON r.ProductID = p.ID AND r.StoreID = @StoreId " +
                "LEFT JOIN ps_Categories c ON c.ID = p.CategoryCode LEFT JOIN ps_Departments d ON d.ID = c.DepartmentCode LEFT JOIN BusinessAddressBook b ON b.BAN = p.ManufacturerCode " +
                "WHERE (@ID IS NULL AND @Text IS NULL OR p.ID = @ID OR p.UPC LIKE CONCAT('%', @Text, '%') OR p.ShortDescription LIKE CONCAT('%', @Text, '%')) " +
                "AND (@Active IS NULL OR p.Active = @Active) AND (@InventoryType IS NULL OR p.InventoryType = @InventoryType) " +
                "AND (@SystemCategory IS NULL OR p.SystemCategory = @SystemCategory) ORDER BY p.ID",
                CommandType.Text, ShellData.Parameters("ID", Value("ID"), "Text", Value("ShortDescription") ?? Value("UPC"), "Active", Value("Active"),
                    "InventoryType", Value("InventoryType"), "SystemCategory", Value("SystemCategory"), "StoreId", Value("StoreId"))).Tables[0]);
            // No SIM is linked to a product here: the editor reads DBNull as none.
            foreach (Entity product in (FLCollection)answer.GetValue("Products"))
                product.FastSetValue("LinkedSIM", DBNull.Value);
            return answer;
        }
    }
}
