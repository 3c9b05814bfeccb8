// Part of the WAS server stand-in (stubs/WasServer): the entity query "SuggestSaleItems" (J24, 072's
// SuggestItemController): the add-on items stored for a product in ps_SuggestItems (20_sales.sql),
// those suggested only with an activation when the query's SuggestSaleItem asks with a plan, as
// optional SuggestSaleItem entities priced from ps_Products; available while the product is active
// (no stock is kept here).
using System.Data;
using BusinessBase;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public static class SuggestSaleItems
    {
        [EntityQuery("SuggestSaleItems")]
        public static ServiceMessage Get(ServiceMessage query)
        {
            ShellData.Session();
            var condition = query.GetValue("SuggestSaleItems") as Entity;
            return ShellData.Entities("SuggestSaleItems", typeof(SuggestSaleItem), Database.Fill(
                "SELECT s.ProductID, @StoreID AS StoreID, @WithPlan AS WithPlan, p.ID AS SuggestItemID, p.ShortDescription AS Description, s.Type, 0 AS Selected, " +
                "p.Active = 'Y' AS Availability, p.RetailSalePrice AS DefaultSalePrice, p.MinSalePrice AS MinPrice, 0 AS SaleDiscount, p.InventoryType = 2 AS IsProductSerial, " +
                "'' AS Serial, 0 AS IsSerialValid FROM ps_SuggestItems s JOIN ps_Products p ON p.ID = s.SuggestProductID " +
                "WHERE s.ProductID = @ProductID AND (s.WithActivation = 0 OR @WithPlan = 1) ORDER BY p.ID",
                CommandType.Text, ShellData.Parameters("ProductID", condition?.GetValue("ProductID"), "StoreID", condition?.GetValue("StoreID"),
                    "WithPlan", condition?.GetValue("WithPlan"))).Tables[0]);
        }
    }
}
