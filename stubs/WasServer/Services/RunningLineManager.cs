// Part of the WAS server stand-in (stubs/WasServer): IRunningLineManager. The running line of a
// store is the text of its current messages in ww_RunningLine (Database/02_shell.sql): those for
// the store and those for every store (StoreID NULL), shown between StartDate and EndDate, in
// order, joined by a space.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Service.Facade.Interfaces;
using WasServer.Sql;

namespace WasServer.Services
{
    public class RunningLineManager : IRunningLineManager
    {
        public string GetRunningLine(int storeIdentity)
        {
            var lines = Database.Fill(
                "SELECT Message FROM ww_RunningLine WHERE (StoreID IS NULL OR StoreID = @StoreID) " +
                "AND (StartDate IS NULL OR StartDate <= NOW()) AND (EndDate IS NULL OR EndDate >= NOW()) ORDER BY SortOrder, ID",
                CommandType.Text, new Dictionary<string, object> { { "StoreID", storeIdentity } }).Tables[0];
            return string.Join(" ", lines.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Message"])));
        }
    }
}
