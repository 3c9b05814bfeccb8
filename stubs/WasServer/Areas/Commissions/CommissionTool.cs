// Part of the WAS server stand-in (stubs/WasServer): ICommissionTool, the commission pricing
// matrix of 078's CommissionTool for service plans: a carrier's plan groups and plans, the
// matrix of its plans in the chosen markets, contract terms and contract types with the commission
// stored for each of the carrier's commission types, and the values saved back
// (CommissionPlanValues, CommissionPlanProductTypes, Database/27_commissions.sql). A plan is
// offered in every market of its carrier. No commission engine stands behind it: the values are
// kept as entered. The carrier's plan options are listed (as its plans, in every market); the plan
// options', equipment rebates' and activated phones' matrices are refused.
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
            if (type != "Plan")
                throw new NotSupportedException();
            var commissionTypes = Database.Fill("SELECT ID FROM CarrierCommissionTypes WHERE CarrierID = @CarrierID AND IsActive = 1 ORDER BY ID", CommandType.Text,
                ShellData.Parameters("CarrierID", carrierID)).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            var values = string.Concat(commissionTypes.Select(id =>
                ", (SELECT v.Value FROM CommissionPlanValues v WHERE v.ServicePlanID = p.ID AND v.TermID = t.ID AND v.ContractTypeID = ct.ID " +
                "AND v.MarketID = m.Identity AND v.CommissionTypeID = " + id + ") AS value" + id));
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
        public bool SaveServicePlans(ComissionValue[] values)
        {
            ShellData.Session();
            foreach (var value in values ?? new ComissionValue[0])
            {
                var key = ShellData.Parameters("ServicePlanID", value.ServicePlanID, "TermID", value.ContractTermID, "ContractTypeID", value.ContractTypeID,
                    "MarketID", value.MarketID.ToString(), "CommissionTypeID", value.CommissionTypeID, "Value", value.Value, "ProductType", value.ProductType);
                if (value.CommissionTypeID == -1)
                    Database.Execute("REPLACE INTO CommissionPlanProductTypes (ServicePlanID, TermID, ContractTypeID, MarketID, ProductType) " +
                        "VALUES (@ServicePlanID, @TermID, @ContractTypeID, @MarketID, @ProductType)", CommandType.Text, key);
                else
                    Database.Execute("REPLACE INTO CommissionPlanValues (ServicePlanID, TermID, ContractTypeID, MarketID, CommissionTypeID, Value) " +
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
        public bool SavePlanOptions(ComissionValue[] values) => throw new NotSupportedException();
        public bool SaveEquipmentRebate(ProductServicePlan[] values) => throw new NotSupportedException();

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
