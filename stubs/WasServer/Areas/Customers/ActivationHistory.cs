// Part of the WAS server stand-in (stubs/WasServer): the activation screen's history of a line,
// asked as the carriers' custom command "LoadActivationHistoryLog" (IServicePlanManager,
// Areas/Carriers hands it here): the rows of ActivationHistoryLog (Database/21_customers.sql) of
// the activation ids in the request's table (column "Id"), as the screen's history grid shows them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class ActivationHistory
    {
        public static DataSet Load(DataSet data)
        {
            var ids = string.Join(",", data.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Id"])));
            var table = Database.Fill("SELECT ActivationID, ActionType, EventDate, EventSource, CreatedTS, CreatedUser FROM ActivationHistoryLog " +
                                      "WHERE FIND_IN_SET(ActivationID, @ids) ORDER BY CreatedTS, ID", CommandType.Text,
                new Dictionary<string, object> { { "ids", ids } }).Tables[0].Copy();
            var result = new DataSet();
            result.Tables.Add(table);
            return result;
        }
    }
}
