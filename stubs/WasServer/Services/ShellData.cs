// Part of the WAS server stand-in (stubs/WasServer): the small queries the sign-in's and the main
// window's services share (the session's user, the stores and actions it is allowed).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Was.Core;
using WasServer.Sql;

namespace WasServer.Services
{
    public static class ShellData
    {
        /// <summary>The request's session (restored by the host's session check); refused when the request has none.</summary>
        public static Session Session()
        {
            var session = SessionManager.CurrentSession;
            if (session is NullSession)
                throw new MelreVex.Wireless.Contract.Security.Exceptions.InvalidSessionException();
            return session;
        }

        /// <summary>The stores the user may enter (procedure spUserAllowedStores): ID, Nick, active.</summary>
        public static DataTable AllowedStores(string userName)
        {
            return Database.Fill("spUserAllowedStores", CommandType.StoredProcedure, new Dictionary<string, object> { { "userName", userName } }).Tables[0];
        }

        /// <summary>Every action with whether the user may do it in the store (procedure spUserActionsInStore): ID, Signature, Name, ParentID, IsAccessible.</summary>
        public static DataTable Actions(string userName, int storeId)
        {
            return Database.Fill("spUserActionsInStore", CommandType.StoredProcedure,
                new Dictionary<string, object> { { "userName", userName }, { "LocationID", storeId } }).Tables[0];
        }

        public static bool IsAccessible(DataRow action)
        {
            return Convert.ToInt64(action["IsAccessible"]) != 0;
        }

        /// <summary>One query's rows as a table of that name.</summary>
        public static DataTable Table(string name, string sql, IDictionary<string, object> parameters = null)
        {
            var table = Database.Fill(sql, CommandType.Text, parameters).Tables[0].Copy();
            table.TableName = name;
            return table;
        }

        public static Dictionary<string, object> Parameters(params object[] nameValues)
        {
            var result = new Dictionary<string, object>();
            for (var i = 0; i + 1 < nameValues.Length; i += 2)
                result[(string)nameValues[i]] = nameValues[i + 1];
            return result;
        }
    }
}
