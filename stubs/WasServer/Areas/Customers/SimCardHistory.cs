// Part of the WAS server stand-in (stubs/WasServer): a line's SIM cards, as the SIM change screen
// (J49, 077 ActivationSimCardChangeScreen) lists them: DAC Accounts.SIMHistory, the rows of
// simcardHistory (Database/21_customers.sql) of the line (LineNumber) in the stores the user may
// see (Stores), newest first, as table "simCardHistory". spSIMCardExchange records a change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class SimCardHistory
    {
        [Dac("Accounts.SIMHistory")]
        public static object List(object param)
        {
            var query = (IDictionary)param;
            var stores = string.Join(",", ((IEnumerable)query["Stores"]).Cast<object>().Select(Convert.ToInt32));
            var data = Database.Fill("SELECT ID, lineNumber, sim, ProductID, CustomerSim AS CustomerSIM, ChangeDate AS changeDate, Notes AS notes, StoreID AS storeID, CreatedUser FROM simcardHistory " +
                                     "WHERE lineNumber = @line AND FIND_IN_SET(StoreID, @stores) ORDER BY ID DESC", CommandType.Text,
                new Dictionary<string, object> { { "line", Convert.ToInt32(query["LineNumber"]) }, { "stores", stores } });
            data.Tables[0].TableName = "simCardHistory";
            return new DataSetResponse(data);
        }
    }
}
