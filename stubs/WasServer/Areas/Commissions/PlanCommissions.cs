// Part of the WAS server stand-in (stubs/WasServer): the commission members of IServicePlanManager
// (Areas/Carriers/ServicePlanManager.cs) that the screens call. A plan's or plan option's
// commission tab in 104's editors (ServiceCommissionPage) lists, for each active contract term,
// contract type and market of its carrier, the value kept for each active commission type of the
// carrier (the terms, types and commission types with the system ones, as the client's carrier
// lists hold them and the tab of a new plan or option offers them) in the pricing matrix's tables
// (CommissionPlanValues, CommissionPlanOptionValues, Database/27_commissions.sql), where the
// editors' saves keep them (Areas/Carriers/ServicePlanEditing.cs). The Commission Express update of the payment manager (104's
// CommissionExpressUpdaterToolForm) sets, adds to or subtracts from the expected or received
// value of the stored commissions its filters select (CommissionDisputes), and answers how many
// it changed. A reconciliation template's removed commission type settings are dropped from the
// template's kept layout (Areas/Commissions/ReconciliationTemplates.cs). Left refused:
// SaveServicePlanCommission and SavePlanOptionCommission (072's business methods have no caller;
// the editors save their commissions with the plan or option), SearchCommissions and AddECP (077's
// reconciliation reaches them only through its Match, which lists the carrier file's sheets
// through Excel created by ProgID, a COM host that can't run here; 072's AddExpectedCommission has
// no caller).
using System;
using System.Data;
using System.IO;
using System.Linq;
using MelreVex.Wireless.Contracts.CommissionTools;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Commissions
{
    public static class PlanCommissions
    {
        /// <summary>The plan's (or plan option's) commissions: TermID, ContractTypeID, MarketID and
        /// a column "value{ID}" for each commission type, as the commission tab reads them.</summary>
        public static byte[] Load(int planID, bool option)
        {
            ShellData.Session();
            var p = ShellData.Parameters("ID", planID);
            var carrier = Database.Fill("SELECT CarrierID FROM " + (option ? "ps_ServicePlanOptions" : "ps_ServicePlans") + " WHERE ID = @ID", CommandType.Text, p).Tables[0];
            p["CarrierID"] = carrier.Rows.Count == 0 ? 0 : carrier.Rows[0][0];
            var types = Database.Fill("SELECT ID FROM CommissionTypes UNION SELECT ID FROM CarrierCommissionTypes WHERE CarrierID = @CarrierID AND IsActive = 1 ORDER BY ID", CommandType.Text, p)
                .Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            foreach (var id in types)
            {
                p["Type" + id] = id;
            }
            var rows = Database.Fill("SELECT t.ID AS TermID, ct.ID AS ContractTypeID, m.Identity AS MarketID" +
                string.Concat(types.Select(id => ", (SELECT v.Value FROM " + (option ? "CommissionPlanOptionValues" : "CommissionPlanValues") +
                    " v WHERE v.ServicePlanID = @ID AND v.TermID = t.ID AND v.ContractTypeID = ct.ID AND v.MarketID = m.Identity AND v.CommissionTypeID = @Type" + id + ") AS value" + id)) +
                " FROM (SELECT ID, Term FROM ContractTerms UNION ALL SELECT ID, Term FROM CarrierContractTerms WHERE CarrierID = @CarrierID AND IsActive = 1) t" +
                " JOIN (SELECT ID, Name FROM ContractTypes UNION ALL SELECT ID, Name FROM CarrierContractTypes WHERE CarrierID = @CarrierID AND IsActive = 1) ct" +
                " JOIN CarrierMarkets m ON m.CarrierID = @CarrierID AND m.IsActive = 1 ORDER BY t.Term, t.ID, ct.Name, m.Name",
                CommandType.Text, p).Tables[0];
            var table = new DataTable("Commissions") { Columns = { { "TermID", typeof(int) }, { "ContractTypeID", typeof(int) }, { "MarketID", typeof(Guid) } } };
            foreach (var id in types)
                table.Columns.Add("value" + id, typeof(decimal));
            foreach (DataRow row in rows.Rows)
                table.Rows.Add(new object[] { row["TermID"], row["ContractTypeID"], new Guid(Convert.ToString(row["MarketID"])) }
                    .Concat(types.Select(id => row.IsNull("value" + id) ? 0m : row["value" + id])).ToArray());
            var data = new DataSet("Commissions");
            data.Tables.Add(table);
            using (var stream = new MemoryStream())
            {
                data.WriteXml(stream, XmlWriteMode.WriteSchema);
                return stream.ToArray();
            }
        }

        /// <summary>Applies the value to the expected (or received) value of the stored commissions
        /// the filters select; answers how many were changed. The stored commissions keep no
        /// contract term, contract type or plan option, so those filters don't narrow them; a plan,
        /// a plan group and a monthly fee select by the plan's name.</summary>
        public static int ExpressUpdate(CommissionExpressUpdateInputMsg msg)
        {
            ShellData.Session();
            var d = msg.Data;
            var column = d.IsPaymentCommission ? "PaymentCommissionValue" : "ExpectedCommissionValue";
            var value = msg.UpdateOperation == CommissionExpressUpdateInputMsg.UpdateOperationType.Add ? column + " + @Value"
                : msg.UpdateOperation == CommissionExpressUpdateInputMsg.UpdateOperationType.Sub ? column + " - @Value" : "@Value";
            return Database.Execute("UPDATE CommissionDisputes d SET d." + column + " = " + value + " WHERE 1 = 1" +
                (d.CarrierIDSpecified ? " AND d.CarrierID = @CarrierID" : "") +
                (d.CommissionItemIDSpecified ? " AND d.CommissionItemID = @CommissionItemID" : "") +
                (d.CommissionTypeIDSpecified ? " AND d.CommissionTypeID = @CommissionTypeID" : "") +
                (d.StartDateSpecified ? " AND d.ServiceDate >= @StartDate" : "") +
                (d.EndDateSpecified ? " AND d.ServiceDate < @EndDate" : "") +
                " AND FIND_IN_SET(d.StoreID, @Stores) > 0" +
                (d.PhoneNumberSpecified ? " AND FIND_IN_SET(d.PhoneNumber, @Phones) > 0" : "") +
                (d.ServicePlanIDSpecified || d.ServicePlanGroupIDSpecified || d.MonthlyFeeFromSpecified || d.MonthlyFeeToSpecified
                    ? " AND d.PlanName IN (SELECT s.ServicePlanName FROM ps_ServicePlans s WHERE s.CarrierID = d.CarrierID" +
                      (d.ServicePlanIDSpecified ? " AND s.ID = @ServicePlanID" : "") + (d.ServicePlanGroupIDSpecified ? " AND s.GroupID = @GroupID" : "") +
                      (d.MonthlyFeeFromSpecified ? " AND s.MonthlyFee >= @FeeFrom" : "") + (d.MonthlyFeeToSpecified ? " AND s.MonthlyFee <= @FeeTo" : "") + ")"
                    : ""),
                CommandType.Text, ShellData.Parameters("Value", d.Value, "CarrierID", d.CarrierID, "CommissionItemID", d.CommissionItemID,
                    "CommissionTypeID", d.CommissionTypeID, "StartDate", d.StartDate.Date, "EndDate", d.EndDate.Date.AddDays(1),
                    "Stores", List(d.StoreFilter), "Phones", List(d.PhoneNumber), "ServicePlanID", d.ServicePlanID, "GroupID", d.ServicePlanGroupID,
                    "FeeFrom", d.MonthlyFeeFrom, "FeeTo", d.MonthlyFeeTo));
        }

        // A selector's checked keys ("1,2" or "1|2") as FIND_IN_SET takes them.
        static string List(string selected)
        {
            return string.Join(",", (selected ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
        }
    }
}
