// Part of the WAS server stand-in (stubs/WasServer): IActivatedPhoneService, the activated-phone
// pricing rows the commission tool searches and edits (ActivatedPhonePricing,
// Database/21_customers.sql): Search filters them by the filter's carrier, its id lists (comma
// separated; empty: any; a row of no market is for every market) and its monthly fee range; Modify keeps the changed rows' figures;
// FilterStore answers the stores that have rows of the carrier, markets and plans; ProductsOf (the
// commission tool's ICommissionTool.GetProductListByCarrier) the products the carrier's rows name.
// No pricing or commission engine stands behind them: the figures are what is stored.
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
                                     "AND (@MarketsID = '' OR MarketID IS NULL OR FIND_IN_SET(MarketID, @MarketsID)) AND (@ServicePlansID = '' OR FIND_IN_SET(ServicePlanID, @ServicePlansID)) " +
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

        public static MelreVex.Wireless.Service.Facade.Interfaces.UTCDataSetResponse ProductsOf(int carrierId)
        {
            WasServer.Services.ShellData.Session();
            var table = Database.Fill("SELECT DISTINCT a.ProductID AS ID, COALESCE(p.ShortDescription, a.ProductName) AS ShortDescription FROM ActivatedPhonePricing a " +
                                      "LEFT JOIN ps_Products p ON p.ID = a.ProductID WHERE a.CarrierID = @CarrierID AND a.ProductID IS NOT NULL ORDER BY a.ProductID",
                CommandType.Text, new Dictionary<string, object> { { "CarrierID", carrierId } }).Tables[0].Copy();
            table.TableName = "products";
            var result = new DataSet();
            result.Tables.Add(table);
            return new MelreVex.Wireless.Service.Facade.Interfaces.UTCDataSetResponse(result);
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
