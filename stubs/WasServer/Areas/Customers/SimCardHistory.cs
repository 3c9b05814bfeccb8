// Part of the WAS server stand-in (stubs/WasServer): a line's SIM cards and phones, as the SIM and
// phone change screens (J49, 077 ActivationSimCardChangeScreen, ActivationESNChangeScreen) list them:
// DACs Accounts.SIMHistory and Accounts.ESHHistory, the rows of simcardHistory and esnHistory
// (Database/21_customers.sql) of the line (LineNumber) in the stores the user may see (Stores),
// newest first, as tables "simCardHistory" and "esnHistory". spSIMCardExchange and
// spCellPhoneExchange record a change.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class SimCardHistory
    {
        [Dac("Accounts.SIMHistory")]
        public static object List(object param)
        {
            return History(param, "simCardHistory", "SELECT ID, lineNumber, sim, ProductID, CustomerSim AS CustomerSIM, ChangeDate AS changeDate, Notes AS notes, " +
                                                    "StoreID AS storeID, CreatedUser FROM simcardHistory");
        }

        [Dac("Accounts.ESHHistory")]
        public static object Phones(object param)
        {
            return History(param, "esnHistory", "SELECT ID, lineNumber, esn_imei, phoneModel, ProductID, CustomerPhone, ChangeDate AS changeDate, " +
                                                "ChangeDate AS ChangeDateAbsolute, Notes AS notes, StoreID AS storeID, CreatedUser FROM esnHistory");
        }

        static object History(object param, string table, string select)
        {
            var query = (IDictionary)param;
            var stores = string.Join(",", ((IEnumerable)query["Stores"]).Cast<object>().Select(Convert.ToInt32));
            var data = Database.Fill(select + " WHERE lineNumber = @line AND FIND_IN_SET(StoreID, @stores) ORDER BY ID DESC", CommandType.Text,
                ShellData.Parameters("line", Convert.ToInt32(query["LineNumber"]), "stores", stores));
            data.Tables[0].TableName = table;
            return new DataSetResponse(data);
        }
    }
}
