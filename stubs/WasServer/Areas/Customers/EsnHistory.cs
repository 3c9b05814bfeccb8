// Part of the WAS server stand-in (stubs/WasServer): a line's phones, as the phone change screen
// (J49, 077 ActivationESNChangeScreen) lists them: DAC Accounts.ESHHistory, the rows of esnHistory
// (Database/21_customers.sql) of the line (LineNumber) in the stores the user may see (Stores),
// newest first, as table "esnHistory". spCellPhoneExchange records a change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class EsnHistory
    {
        [Dac("Accounts.ESHHistory")]
        public static object List(object param)
        {
            var query = (IDictionary)param;
            var stores = string.Join(",", ((IEnumerable)query["Stores"]).Cast<object>().Select(Convert.ToInt32));
            var data = Database.Fill("SELECT ID, lineNumber, esn_imei, phoneModel, ProductID, CustomerPhone, ChangeDate AS changeDate, ChangeDate AS ChangeDateAbsolute, " +
                                     "Notes AS notes, StoreID AS storeID, CreatedUser FROM esnHistory WHERE lineNumber = @line AND FIND_IN_SET(StoreID, @stores) ORDER BY ID DESC", CommandType.Text,
                new Dictionary<string, object> { { "line", Convert.ToInt32(query["LineNumber"]) }, { "stores", stores } });
            data.Tables[0].TableName = "esnHistory";
            return new DataSetResponse(data);
        }
    }
}
