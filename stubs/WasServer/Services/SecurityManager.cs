// Part of the WAS server stand-in (stubs/WasServer): ISecurityManager, from the permission tables
// of Database/02_shell.sql (a user's roles in a store, the roles' actions; a supervisor may do
// everything, and enter every active store).
//   AllowedActions: signature -> whether the user may do it in the store, for every action.
//   AllowedStores / AllowedInactiveStores: one entry per active / inactive store the user may
//     enter and holds the permission in (StoreSecurityInfo carries nothing more).
//   CheckUserPermission: whether the user holds the permission in the store.
//   GetUserPermissionState: the user and the ItemPermissions table (SignatureName, IsAllowed) of
//     the signatures asked, in the session's store; no user when the name is unknown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Contract.Security.Messages;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Sql;

namespace WasServer.Services
{
    public class SecurityManager : ISecurityManager
    {
        public Hashtable AllowedActions(string userName, int locationID)
        {
            var result = new Hashtable();
            foreach (DataRow action in ShellData.Actions(userName, locationID).Rows)
                result[Convert.ToString(action["Signature"])] = ShellData.IsAccessible(action);
            return result;
        }

        public StoreSecurityInfo[] AllowedStores(string userName, string signature)
        {
            return StoresWith(userName, signature, "Y");
        }

        public StoreSecurityInfo[] AllowedInactiveStores(Guid userID, string signature)
        {
            var user = Database.Fill("SELECT username FROM SYS_users WHERE UserIdentity = @id", CommandType.Text,
                ShellData.Parameters("id", userID.ToString())).Tables[0];
            return user.Rows.Count == 0 ? new StoreSecurityInfo[0] : StoresWith(Convert.ToString(user.Rows[0][0]), signature, "N");
        }

        public bool CheckUserPermission(string userName, int storeIdentity, string signature)
        {
            return Holds(userName, storeIdentity, signature);
        }

        public GetUserPermissionStateResponse GetUserPermissionState(string userName, string[] signatures)
        {
            var response = new GetUserPermissionStateResponse();
            var users = Database.Fill("SELECT ID, username, NickName, DefaultStoreID, UserIdentity FROM SYS_users WHERE username = @userName AND IsActive = 1",
                CommandType.Text, ShellData.Parameters("userName", userName)).Tables[0];
            if (users.Rows.Count == 0) return response;
            var row = users.Rows[0];
            response.User = new WirelessUser
            {
                ID = Guid.Parse(Convert.ToString(row["UserIdentity"])),
                OldID = Convert.ToInt32(row["ID"]),
                AccountName = Convert.ToString(row["username"]),
                NickName = Convert.ToString(row["NickName"]),
                DefaultStoreID = row.IsNull("DefaultStoreID") ? 0 : Convert.ToInt32(row["DefaultStoreID"]),
            };
            var store = ShellData.Session().LogonedDepartment;
            var actions = ShellData.Actions(userName, store).Rows.Cast<DataRow>().ToDictionary(a => Convert.ToString(a["Signature"]), ShellData.IsAccessible);
            var table = new DataTable("ItemPermissions");
            table.Columns.Add("SignatureName", typeof(string));
            table.Columns.Add("IsAllowed", typeof(bool));
            foreach (var signature in signatures ?? new string[0])
            {
                bool allowed;
                table.Rows.Add(signature, actions.TryGetValue(signature, out allowed) && allowed);
            }
            var data = new DataSet("UserPermissionState");
            data.Tables.Add(table);
            response.ItemPermissions = new DataSetResponse(data);
            return response;
        }

        static StoreSecurityInfo[] StoresWith(string userName, string signature, string active)
        {
            var stores = Database.Fill("SELECT ID FROM stores WHERE active = @active AND (EXISTS (SELECT 1 FROM SYS_users u WHERE u.username = @userName AND u.IsSupervisor = 1) " +
                                       "OR EXISTS (SELECT 1 FROM SYS_StorePermissions p WHERE p.username = @userName AND p.storeId = stores.ID)) ORDER BY Nick",
                CommandType.Text, ShellData.Parameters("active", active, "userName", userName)).Tables[0];
            return stores.Rows.Cast<DataRow>().Where(s => Holds(userName, Convert.ToInt32(s["ID"]), signature)).Select(s => new StoreSecurityInfo()).ToArray();
        }

        static bool Holds(string userName, int storeId, string signature)
        {
            return ShellData.Actions(userName, storeId).Rows.Cast<DataRow>()
                .Any(a => string.Equals(Convert.ToString(a["Signature"]), signature, StringComparison.OrdinalIgnoreCase) && ShellData.IsAccessible(a));
        }
    }
}
