// Part of the WAS server stand-in (stubs/WasServer): the product editor's plan pricing (J76).
// "ServicePlanGroups" answers a carrier's active plan groups (ps_ServicePlanGroups),
// "ServicePlans" a group's active plans (ps_ServicePlans), each allowed to sell; a plan's pricing
// for a product in a store (IServicePlanManager.GetServicePlanOptionsByCarrier) is a row for each
// of the carrier's active markets, contract terms and contract types with the prices kept for it
// (ps_ProductServicePlanPricing), and SavePlanOptions keeps the rows the editor sends. No
// commission is reckoned here: a row's commissions are 0.
using System;
using System.Data;
using System.IO;
using BusinessBase;
using MelreVex.Business;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public static class ProductPlanPricing
    {
        [EntityQuery("ServicePlanGroups")]
        public static ServiceMessage Groups(ServiceMessage query)
        {
            ShellData.Session();
            var asked = (StoresProductCarrier_ServicePlanGroup)query.GetValue("ServicePlanGroups");
            var answer = ShellData.Entities("ServicePlanGroups", typeof(StoresProductCarrier_ServicePlanGroup), Database.Fill(
                "SELECT ID, ID AS ServicePlanGroupID, CarrierID, GroupName FROM ps_ServicePlanGroups WHERE CarrierID = @CarrierID AND Active = 'Y' ORDER BY GroupName",
                CommandType.Text, ShellData.Parameters("CarrierID", asked.CarrierID)).Tables[0]);
            foreach (Entity group in (FLCollection)answer.GetValue("ServicePlanGroups"))
                group.FastSetValue("StoresProductsCarrierID", new ForeignKey(asked.StoresProductsCarrierID?.ForeignKeyID, asked.StoresProductsCarrierID?.Parent));
            return answer;
        }

        [EntityQuery("ServicePlans")]
        public static ServiceMessage Plans(ServiceMessage query)
        {
            ShellData.Session();
            var asked = (Ps_Stores_Product_ServicePlansItem)query.GetValue("ServicePlans");
            var answer = ShellData.Entities("ServicePlans", typeof(Ps_Stores_Product_ServicePlansItem), Database.Fill(
                "SELECT ID, ID AS ServicePlan_ID, CarrierID AS Carrier_ID, GroupID AS ServicePlanGroupID, ServicePlanName AS PlanName, 'Y' AS Active, 1 AS IsAllowToSell, " +
                "0 AS StoreID, @ProductID AS ProductID FROM ps_ServicePlans WHERE GroupID = @GroupID AND Active = 'Y' ORDER BY ServicePlanName",
                CommandType.Text, ShellData.Parameters("GroupID", asked.ServicePlanGroupID, "ProductID", asked.ProductID)).Tables[0]);
            foreach (Entity plan in (FLCollection)answer.GetValue("ServicePlans"))
                plan.FastSetValue("StoresProductsCarrierID", new ForeignKey(asked.StoresProductsCarrierID?.ForeignKeyID, asked.StoresProductsCarrierID?.Parent));
            return answer;
        }

        /// <summary>The plan's pricing rows for the product in the store, as the editor's plan pricing grid lays them out.</summary>
        public static byte[] Options(int storeID, int servicePlanID, int productID)
        {
            ShellData.Session();
            var rows = Database.Fill(
                "SELECT p.ID_GUID, s.CarrierID, s.ID AS ServicePlanID, s.GroupID, m.Identity AS MarketID, t.ID AS TermID, c.ID AS ContractTypeID, " +
                "p.EquipmentRebate, p.RebateStart, p.RebateEnd, p.MinSum, p.SuggestSum FROM ps_ServicePlans s " +
                "JOIN CarrierMarkets m ON m.CarrierID = s.CarrierID AND m.IsActive = 1 JOIN CarrierContractTerms t ON t.CarrierID = s.CarrierID AND t.IsActive = 1 " +
                "JOIN CarrierContractTypes c ON c.CarrierID = s.CarrierID AND c.IsActive = 1 LEFT JOIN ps_ProductServicePlanPricing p ON p.ProductID = @ProductID " +
                "AND p.ServicePlanID = s.ID AND p.StoreID = @StoreID AND p.MarketID = m.Identity AND p.ContractTermID = t.ID AND p.ContractTypeID = c.ID " +
                "WHERE s.ID = @ServicePlanID ORDER BY m.Name, t.Term, c.Name", CommandType.Text,
                ShellData.Parameters("ProductID", productID, "StoreID", storeID, "ServicePlanID", servicePlanID)).Tables[0];
            var options = new DataTable("ServicePlanOptions") { Columns = { { "ID_GUID", typeof(System.Guid) }, { "Carrier_Id", typeof(int) }, { "ServicePlan_Id", typeof(int) },
                { "ServicePlanGroupId", typeof(int) }, { "MarketID", typeof(System.Guid) }, { "TermID", typeof(int) }, { "ContractTypeID", typeof(int) }, { "EquipmentRebate", typeof(decimal) },
                { "RebateStart", typeof(DateTime) }, { "RebateEnd", typeof(DateTime) }, { "MinSum", typeof(decimal) }, { "SuggestSum", typeof(decimal) },
                { "CommissionAmount", typeof(decimal) }, { "PlanOptionCommission", typeof(decimal) } } };
            foreach (DataRow row in rows.Rows)
                options.Rows.Add(row.IsNull("ID_GUID") ? System.Guid.NewGuid() : Guid(row["ID_GUID"]), row["CarrierID"], row["ServicePlanID"], row["GroupID"], Guid(row["MarketID"]),
                    row["TermID"], row["ContractTypeID"], row["EquipmentRebate"], row["RebateStart"], row["RebateEnd"], row["MinSum"], row["SuggestSum"], 0m, 0m);
            var data = new DataSet("ServicePlanOptions");
            data.Tables.Add(options);
            using (var stream = new MemoryStream())
            {
                data.WriteXml(stream, XmlWriteMode.WriteSchema);
                return stream.ToArray();
            }
        }

        /// <summary>Keeps the pricing rows the editor sends, each under its own ID.</summary>
        public static void Save(ProductServicePlan[] servicePlans)
        {
            ShellData.Session();
            foreach (var plan in servicePlans ?? new ProductServicePlan[0])
                Database.Execute(
                    "REPLACE INTO ps_ProductServicePlanPricing (ID_GUID, ProductID, ServicePlanID, StoreID, MarketID, ContractTermID, ContractTypeID, EquipmentRebate, RebateStart, RebateEnd, MinSum, SuggestSum) " +
                    "VALUES (@ID, @ProductID, @ServicePlanID, @StoreID, @MarketID, @ContractTermID, @ContractTypeID, @EquipmentRebate, @RebateStart, @RebateEnd, @MinSum, @SuggestSum)",
                    CommandType.Text, ShellData.Parameters("ID", plan.GuidIdentity.ToString(), "ProductID", plan.ProductID, "ServicePlanID", plan.ServicePlanID, "StoreID", plan.StoreID,
                        "MarketID", plan.MarketID.ToString(), "ContractTermID", plan.ContractTermID, "ContractTypeID", plan.ContractTypeID, "EquipmentRebate", plan.EquipmentRebate,
                        "RebateStart", plan.RebateStart, "RebateEnd", plan.RebateEnd, "MinSum", plan.MinSum, "SuggestSum", plan.SuggestSum));
        }

        static System.Guid Guid(object value) => value is System.Guid g ? g : new System.Guid(Convert.ToString(value));
    }
}
