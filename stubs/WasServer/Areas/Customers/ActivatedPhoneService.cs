// Part of the WAS server stand-in (stubs/WasServer): IActivatedPhoneService, the activated-phone
// pricing rows the commission tool searches and edits (ActivatedPhonePricing,
// Database/21_customers.sql): Search filters them by the filter's carrier, its id lists (comma
// separated; empty: any) and its monthly fee range; Modify keeps the changed rows' figures;
// FilterStore answers the stores that have rows of the carrier, markets and plans. No pricing or
// commission engine stands behind them: the figures are what is stored.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ValnoLia.Contract.ActivatedPhone;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public class ActivatedPhoneService : IActivatedPhoneService
    {
        static readonly string[] Figures = { "MonthlyFee", "PlanComission", "PlanOptionComission", "EquipmentRebate", "EquipmentRebateBeginDate",
            "EquipmentRebateEndDate", "Cost", "MinPrice", "MinProfit", "RetailPrice", "RetailProfit" };

        public ActivatedPhoneResultSchema Search(string filterSchema)
        {
            var filter = Read<ActivatedPhoneFilter>(filterSchema);
            var rows = Database.Fill("SELECT * FROM ActivatedPhonePricing WHERE (@CarrierID <= 0 OR CarrierID = @CarrierID) " +
                                     "AND (@MarketsID = '' OR FIND_IN_SET(MarketID, @MarketsID)) AND (@ServicePlansID = '' OR FIND_IN_SET(ServicePlanID, @ServicePlansID)) " +
                                     "AND (@PlanGroupsID = '' OR FIND_IN_SET(ServicePlanGroupID, @PlanGroupsID)) AND (@ContractTermsID = '' OR FIND_IN_SET(ContractTermID, @ContractTermsID)) " +
                                     "AND (@ContractTypesID = '' OR FIND_IN_SET(ContractTypeID, @ContractTypesID)) AND (@ProductsID = '' OR FIND_IN_SET(ProductID, @ProductsID)) " +
                                     "AND (@LocationsID = '' OR FIND_IN_SET(LocationID, @LocationsID)) AND MonthlyFee >= @MonthlyFeeFrom " +
                                     "AND (@MonthlyFeeTo <= 0 OR MonthlyFee <= @MonthlyFeeTo) ORDER BY ID", CommandType.Text,
                new Dictionary<string, object>
                {
                    { "CarrierID", filter.CarrierID }, { "MarketsID", List(filter.MarketsID) }, { "ServicePlansID", List(filter.ServicePlansID) },
                    { "PlanGroupsID", List(filter.PlanGroupsID) }, { "ContractTermsID", List(filter.ContractTermsID) }, { "ContractTypesID", List(filter.ContractTypesID) },
                    { "ProductsID", List(filter.ProductsID) }, { "LocationsID", List(filter.LocationsID) }, { "MonthlyFeeFrom", filter.MonthlyFeeFrom }, { "MonthlyFeeTo", filter.MonthlyFeeTo }
                }).Tables[0];
            var result = new ActivatedPhoneResultSchema();
            var table = result.ActivatedPhoneResultTable;
            foreach (DataRow row in rows.Rows)
                table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => rows.Columns.Contains(c.ColumnName) ? row[c.ColumnName] : DBNull.Value).ToArray());
            result.AcceptChanges();
            return result;
        }

        public void Modify(ActivatedPhoneResultSchema.ActivatedPhoneResultTableDataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.IsNull("ID")) continue;
                var values = Figures.ToDictionary(f => f, f => row[f]);
                values["ID"] = row["ID"];
                Database.Execute("UPDATE ActivatedPhonePricing SET " + string.Join(", ", Figures.Select(f => f + " = @" + f)) + " WHERE ID = @ID", CommandType.Text, values);
            }
        }

        public StoreResultSchema FilterStore(string filterSchema)
        {
            var filter = Read<StoreFilter>(filterSchema);
            var rows = Database.Fill("SELECT DISTINCT LocationID AS ID FROM ActivatedPhonePricing WHERE LocationID IS NOT NULL AND (@CarrierID <= 0 OR CarrierID = @CarrierID) " +
                                     "AND (@MarketsID = '' OR FIND_IN_SET(MarketID, @MarketsID)) AND (@ServicePlansID = '' OR FIND_IN_SET(ServicePlanID, @ServicePlansID)) ORDER BY ID",
                CommandType.Text, new Dictionary<string, object> { { "CarrierID", filter.CarrierID }, { "MarketsID", List(filter.MarketsID) }, { "ServicePlansID", List(filter.ServicePlansID) } }).Tables[0];
            var result = new StoreResultSchema();
            foreach (DataRow row in rows.Rows)
                result.StoreResult.Rows.Add(Convert.ToInt32(row["ID"]));
            result.AcceptChanges();
            return result;
        }

        static T Read<T>(string xml)
        {
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        // An id list as FIND_IN_SET takes it: the ids comma separated, nothing for "any".
        static string List(string ids)
        {
            return string.Join(",", (ids ?? "").Split(new[] { ',', ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
