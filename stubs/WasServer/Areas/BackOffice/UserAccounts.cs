// Part of the WAS server stand-in (stubs/WasServer): the user account screen's new user (077
// UserAccountScreen, J107). The entity save "AddUser" keeps the user in SYS_users and what the user
// manager lists of it in SYS_user_details, and answers it with its ID (a user already saved, ID set,
// is not added again); "DelUser" removes a user the identity server gave no password. The password
// itself is set by the identity server (ResetPassword).
using System.Collections;
using System.Data;
using BusinessBase;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.BackOffice
{
    public static class UserAccounts
    {
        [EntityQuery("AddUser")]
        public static ServiceMessage AddUser(ServiceMessage save)
        {
            var saved = new FLCollection(typeof(User));
            foreach (User user in Users(save.GetValue("AddUser")))
            {
                if (user.ID == 0)
                {
                    Database.Execute("INSERT INTO SYS_users (username, FirstName, LastName, Email, DefaultStoreID, IsActive) " +
                                     "VALUES (@Name, @FirstName, @LastName, @Email, @DefaultStore, @Active)", CommandType.Text,
                        ShellData.Parameters("Name", user.Name, "FirstName", user.FirstName, "LastName", user.LastName, "Email", user.email,
                            "DefaultStore", user.DefaultStore, "Active", user.Active));
                    Database.Execute("INSERT INTO SYS_user_details (username, role, HomeStoreID, BusinessGroupID, UserMI, Address1, City, State, Zip, HomePhone) " +
                                     "VALUES (@Name, @Role, @HomeStore, @BusinessGroupID, @UserMI, @Address1, @City, @State, @Zip, @HomePhone)", CommandType.Text,
                        ShellData.Parameters("Name", user.Name, "Role", user.Role, "HomeStore", user.HomeStore,
                            "BusinessGroupID", user.BusinessGroupID < 0 ? (object)null : user.BusinessGroupID, "UserMI", user.UserMI,
                            "Address1", user.Address1, "City", user.City, "State", user.State, "Zip", user.Zip, "HomePhone", user.HomePhone));
                    user.ID = System.Convert.ToInt32(Database.Fill("SELECT ID FROM SYS_users WHERE username = @Name", CommandType.Text,
                        ShellData.Parameters("Name", user.Name)).Tables[0].Rows[0][0]);
                }
                saved.Add(user);
            }
            var answer = new ServiceMessage();
            answer.AddQuery("AddUser", saved);
            return answer;
        }

        [EntityQuery("DelUser")]
        public static ServiceMessage DelUser(ServiceMessage save)
        {
            foreach (User user in Users(save.GetValue("DelUser")))
            {
                Database.Execute("DELETE FROM SYS_user_details WHERE username = @Name", CommandType.Text, ShellData.Parameters("Name", user.Name));
                Database.Execute("DELETE FROM SYS_users WHERE username = @Name", CommandType.Text, ShellData.Parameters("Name", user.Name));
            }
            return null;
        }

        static IEnumerable Users(object value)
        {
            return value as IEnumerable ?? new[] { value };
        }
    }
}
