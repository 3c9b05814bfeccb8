// Part of the WAS server stand-in (stubs/WasServer): ICommissionTool, the commission pricing
// matrix of 078's CommissionTool for service plans: a carrier's plan groups and plans, the
// matrix of its plans in the chosen markets, contract terms and contract types with the commission
// stored for each of the carrier's commission types, and the values saved back
// (CommissionPlanValues, CommissionPlanProductTypes, Database/27_commissions.sql). A plan is
// offered in every market of its carrier. No commission engine stands behind it: the values are
// kept as entered. The plan options' matrix is the plans' one for the carrier's options
// (CommissionPlanOptionValues, CommissionPlanOptionProductTypes); the equipment rebates' lists the
// chosen plans, markets, terms and types for each chosen product and store of the market, with the
// rebate stored for them (CommissionEquipmentRebates). The activated phones' matrix is searched
// and saved through IActivatedPhoneService (Areas/Customers), not here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Commissions
{
    public class CommissionTool : ICommissionTool
    {
        public UTCDataSetResponse GetServicePlanGroupByMarckets(int carrierId, string markets)
        {
            ShellData.Session();
            return Answer("SELECT ID AS ServicePlanGroupID, GroupName FROM ps_ServicePlanGroups WHERE CarrierID = @CarrierID AND Active = 'Y' ORDER BY GroupName",
                "CarrierID", carrierId);
        }

        public UTCDataSetResponse GetServicePlanByGroups(string markets, string planGroups)
        {
            ShellData.Session();
            return Answer("SELECT ID AS ServicePlanID, ServicePlanName, MonthlyFee FROM ps_ServicePlans WHERE FIND_IN_SET(GroupID, @Groups) ORDER BY ServicePlanName",
                "Groups", List(planGroups));
        }

        // The "Plan" matrix: a row for each plan, market, contract term and contract type chosen
        // (an empty list chooses all), then a column "value{ID}" for each commission type of the carrier.
        public UTCDataSetResponse Search(string type, int carrierID, string markets, string planGroups, string planOptions,
            string productList, string contractTypes, string contractTerms, decimal monthlyFeeFrom, decimal monthlyFeeTo, string locations)
        {
            ShellData.Session();
            if (type == "EquipmentRebate")
                return Rebates(carrierID, markets, planOptions, productList, contractTypes, contractTerms, monthlyFeeFrom, monthlyFeeTo, locations);
            var option = type == "PlanOption";
            if (!option && type != "Plan")
                throw new NotSupportedException(); // 078's modules search only these three
            var commissionTypes = Database.Fill("SELECT ID FROM CarrierCommissionTypes WHERE CarrierID = @CarrierID AND IsActive = 1 ORDER BY ID", CommandType.Text,
                ShellData.Parameters("CarrierID", carrierID)).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            var values = string.Concat(commissionTypes.Select(id =>
                ", (SELECT v.Value FROM " + (option ? "CommissionPlanOptionValues" : "CommissionPlanValues") + " v WHERE v.ServicePlanID = p.ID AND v.TermID = t.ID AND v.ContractTypeID = ct.ID " +
                "AND v.MarketID = m.Identity AND v.CommissionTypeID = " + id + ") AS value" + id));
            if (option)
                return Answer(
                    "SELECT t.ID AS TermID, ct.ID AS ContractTypeID, m.Identity AS MarketID, p.ID AS ServisePlanOptionID, c.ID AS CarrierID, c.Name AS CarrierName, " +
                    "t.Term, ct.Name AS ContractTypeName, m.Name AS MarketName, p.ShortName AS ServicePlanOptionName, p.MonthlyFee, " +
                    "(SELECT pt.ProductType FROM CommissionPlanOptionProductTypes pt WHERE pt.ServicePlanID = p.ID AND pt.TermID = t.ID AND pt.ContractTypeID = ct.ID " +
                    "AND pt.MarketID = m.Identity) AS ProductType" + values + " " +
                    "FROM ps_ServicePlanOptions p JOIN Carriers c ON c.ID = p.CarrierID " +
                    "JOIN CarrierMarkets m ON m.CarrierID = c.ID JOIN CarrierContractTerms t ON t.CarrierID = c.ID JOIN CarrierContractTypes ct ON ct.CarrierID = c.ID " +
                    "WHERE c.ID = @CarrierID AND p.Active = 'Y' AND m.IsActive = 1 AND t.IsActive = 1 AND ct.IsActive = 1 " +
                    "AND (@Markets = '' OR FIND_IN_SET(m.Identity, @Markets)) AND (@Options = '' OR FIND_IN_SET(p.ID, @Options)) " +
                    "AND (@Terms = '' OR FIND_IN_SET(t.ID, @Terms)) AND (@Types = '' OR FIND_IN_SET(ct.ID, @Types)) " +
                    "AND IFNULL(p.MonthlyFee, 0) BETWEEN @FeeFrom AND @FeeTo ORDER BY p.ShortName, m.Name, t.Term, ct.Name",
                    "CarrierID", carrierID, "Markets", List(markets), "Options", List(planOptions), "Terms", List(contractTerms),
                    "Types", List(contractTypes), "FeeFrom", monthlyFeeFrom, "FeeTo", monthlyFeeTo);
            return Answer(
                "SELECT t.ID AS TermID, ct.ID AS ContractTypeID, m.Identity AS MarketID, p.ID AS ServisePlanID, g.ID AS GroupID, c.ID AS CarrierID, " +
                "c.Name AS CarrierName, m.Name AS MarketName, t.Term, ct.Name AS ContractTypeName, g.GroupName, p.ServicePlanName, p.MonthlyFee, " +
                "(SELECT pt.ProductType FROM CommissionPlanProductTypes pt WHERE pt.ServicePlanID = p.ID AND pt.TermID = t.ID AND pt.ContractTypeID = ct.ID " +
                "AND pt.MarketID = m.Identity) AS ProductType" + values + " " +
                "FROM ps_ServicePlans p JOIN ps_ServicePlanGroups g ON g.ID = p.GroupID JOIN Carriers c ON c.ID = p.CarrierID " +
                "JOIN CarrierMarkets m ON m.CarrierID = c.ID JOIN CarrierContractTerms t ON t.CarrierID = c.ID JOIN CarrierContractTypes ct ON ct.CarrierID = c.ID " +
                "WHERE c.ID = @CarrierID AND m.IsActive = 1 AND t.IsActive = 1 AND ct.IsActive = 1 " +
                "AND (@Markets = '' OR FIND_IN_SET(m.Identity, @Markets)) AND (@Groups = '' OR FIND_IN_SET(g.ID, @Groups)) " +
                "AND (@Plans = '' OR FIND_IN_SET(p.ID, @Plans)) AND (@Terms = '' OR FIND_IN_SET(t.ID, @Terms)) AND (@Types = '' OR FIND_IN_SET(ct.ID, @Types)) " +
                "AND IFNULL(p.MonthlyFee, 0) BETWEEN @FeeFrom AND @FeeTo ORDER BY p.ServicePlanName, m.Name, t.Term, ct.Name",
                "CarrierID", carrierID, "Markets", List(markets), "Groups", List(planGroups), "Plans", List(planOptions), "Terms", List(contractTerms),
                "Types", List(contractTypes), "FeeFrom", monthlyFeeFrom, "FeeTo", monthlyFeeTo);
        }

        // Each value is kept for its plan, term, contract type, market and commission type (-1: the
        // row's product type; an amount left empty comes as zero).
        public bool SaveServicePlans(ComissionValue[] values) => Save(values, "CommissionPlanValues", "CommissionPlanProductTypes");

        // The plan options' values, kept as the plans' are (ServicePlanID: the option's).
        public bool SavePlanOptions(ComissionValue[] values) => Save(values, "CommissionPlanOptionValues", "CommissionPlanOptionProductTypes");

        static bool Save(ComissionValue[] values, string valueTable, string productTypeTable)
        {
            ShellData.Session();
            foreach (var value in values ?? new ComissionValue[0])
            {
                var key = ShellData.Parameters("ServicePlanID", value.ServicePlanID, "TermID", value.ContractTermID, "ContractTypeID", value.ContractTypeID,
                    "MarketID", value.MarketID.ToString(), "CommissionTypeID", value.CommissionTypeID, "Value", value.Value, "ProductType", value.ProductType);
                if (value.CommissionTypeID == -1)
                    Database.Execute("REPLACE INTO " + productTypeTable + " (ServicePlanID, TermID, ContractTypeID, MarketID, ProductType) " +
                        "VALUES (@ServicePlanID, @TermID, @ContractTypeID, @MarketID, @ProductType)", CommandType.Text, key);
                else
                    Database.Execute("REPLACE INTO " + valueTable + " (ServicePlanID, TermID, ContractTypeID, MarketID, CommissionTypeID, Value) " +
                        "VALUES (@ServicePlanID, @TermID, @ContractTypeID, @MarketID, @CommissionTypeID, @Value)", CommandType.Text, key);
            }
            return true;
        }

        public UTCDataSetResponse GetProductListByCarrier(int carrierId) => Customers.ActivatedPhoneService.ProductsOf(carrierId);
        public UTCDataSetResponse GetServicePlanOptionByMarckets(int carrierId, string markets)
        {
            ShellData.Session();
            return Answer("SELECT ID, ShortName, MonthlyFee FROM ps_ServicePlanOptions WHERE CarrierID = @CarrierID AND Active = 'Y' ORDER BY ShortName",
                "CarrierID", carrierId);
        }

        // The chosen plans (the screen's plan list) of the carrier in each chosen market, term and
        // contract type, for each chosen product (of the carrier's list, GetProductListByCarrier)
        // and each chosen store of the market, with the rebate stored for them.
        static UTCDataSetResponse Rebates(int carrierID, string markets, string plans, string products, string contractTypes, string contractTerms,
            decimal monthlyFeeFrom, decimal monthlyFeeTo, string locations)
        {
            return Answer(
                "SELECT c.ID AS CarrierID, c.Name AS CarrierName, m.Identity AS MarketsID_GUID, m.Name AS MarketName, g.ID AS ServicePlanGroupsID, g.GroupName, " +
                "ct.ID AS ContractTypesID, ct.Name AS ContractTypeName, t.ID AS ContractTermsID, t.Term, p.ID AS ServicePlanID, p.ServicePlanName, p.MonthlyFee, " +
                "pr.ID AS ProductID, pr.ShortDescription, s.ID AS LocationId, s.Nick AS LocationName, r.RebateID, r.EquipmentRebate, r.RebateStart, r.RebateEnd " +
                "FROM ps_ServicePlans p JOIN ps_ServicePlanGroups g ON g.ID = p.GroupID JOIN Carriers c ON c.ID = p.CarrierID " +
                "JOIN CarrierMarkets m ON m.CarrierID = c.ID JOIN CarrierContractTerms t ON t.CarrierID = c.ID JOIN CarrierContractTypes ct ON ct.CarrierID = c.ID " +
                "JOIN CarrierMarketStores ms ON ms.MarketIdentity = m.Identity JOIN stores s ON s.ID = ms.StoreID " +
                "JOIN (SELECT DISTINCT a.ProductID AS ID, COALESCE(pp.ShortDescription, a.ProductName) AS ShortDescription FROM ActivatedPhonePricing a " +
                "LEFT JOIN ps_Products pp ON pp.ID = a.ProductID WHERE a.CarrierID = @CarrierID) pr ON FIND_IN_SET(pr.ID, @Products) " +
                "LEFT JOIN CommissionEquipmentRebates r ON r.ServicePlanID = p.ID AND r.ProductID = pr.ID AND r.StoreID = s.ID AND r.MarketID = m.Identity " +
                "AND r.TermID = t.ID AND r.ContractTypeID = ct.ID " +
                "WHERE c.ID = @CarrierID AND m.IsActive = 1 AND t.IsActive = 1 AND ct.IsActive = 1 AND FIND_IN_SET(s.ID, @Stores) " +
                "AND (@Markets = '' OR FIND_IN_SET(m.Identity, @Markets)) AND (@Plans = '' OR FIND_IN_SET(p.ID, @Plans)) " +
                "AND (@Terms = '' OR FIND_IN_SET(t.ID, @Terms)) AND (@Types = '' OR FIND_IN_SET(ct.ID, @Types)) " +
                "AND IFNULL(p.MonthlyFee, 0) BETWEEN @FeeFrom AND @FeeTo ORDER BY p.ServicePlanName, pr.ShortDescription, s.Nick, m.Name, t.Term, ct.Name",
                "CarrierID", carrierID, "Markets", List(markets), "Plans", List(plans), "Products", List(products), "Stores", List(locations),
                "Terms", List(contractTerms), "Types", List(contractTypes), "FeeFrom", monthlyFeeFrom, "FeeTo", monthlyFeeTo);
        }

        // Each rebate is kept for its plan, product, store, market, term and contract type.
        public bool SaveEquipmentRebate(ProductServicePlan[] values)
        {
            ShellData.Session();
            foreach (var value in values ?? new ProductServicePlan[0])
            {
                var key = ShellData.Parameters("RebateID", value.GuidIdentity.ToString(), "ServicePlanID", value.ServicePlanID, "ProductID", value.ProductID,
                    "StoreID", value.StoreID, "MarketID", value.MarketID.ToString(), "TermID", value.ContractTermID, "ContractTypeID", value.ContractTypeID,
                    "EquipmentRebate", value.EquipmentRebate, "RebateStart", value.RebateStart, "RebateEnd", value.RebateEnd);
                Database.Execute("DELETE FROM CommissionEquipmentRebates WHERE ServicePlanID = @ServicePlanID AND ProductID = @ProductID AND StoreID = @StoreID " +
                    "AND MarketID = @MarketID AND TermID = @TermID AND ContractTypeID = @ContractTypeID; " +
                    "INSERT INTO CommissionEquipmentRebates (RebateID, ServicePlanID, ProductID, StoreID, MarketID, TermID, ContractTypeID, EquipmentRebate, RebateStart, RebateEnd) " +
                    "VALUES (@RebateID, @ServicePlanID, @ProductID, @StoreID, @MarketID, @TermID, @ContractTypeID, @EquipmentRebate, @RebateStart, @RebateEnd)", CommandType.Text, key);
            }
            return true;
        }

        // A combo's selection (",1,2,") as FIND_IN_SET takes it ("1,2").
        static string List(string selected)
        {
            return string.Join(",", (selected ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
        }

        static UTCDataSetResponse Answer(string sql, params object[] nameValues)
        {
            return new UTCDataSetResponse(Database.Fill(sql, CommandType.Text, ShellData.Parameters(nameValues)));
        }
    }
}
