// Part of the WAS server stand-in (stubs/WasServer): IProfileLoaderService, the sub-dealer
// commission profiles of 051's profile manager: the list (all or the active ones), a new profile
// and a deleted one, on CommissionProfiles (Database/27_commissions.sql). No commission engine
// stands behind it: a profile's products and its edits are refused (no profile editor's data is
// kept); an express update is recorded in CommissionProfileExpressUpdates and answers that it
// changed none of the profile's commissions (none is stored).
using System;
using System.Data;
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using WasServer.Services;
using WasServer.Sql;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;

namespace WasServer.Areas.Commissions
{
    public class ProfileLoader : IProfileLoaderService
    {
        const string List = "SELECT p.Id, p.ProfileType AS ManagerType, p.Code, p.ProfileName, p.ProfileType, p.Active, " +
            "DATE_FORMAT(p.CreatedTS, '%Y-%m-%d %H:%i:%s') AS CreatedTS, u.ID AS CreatedByID, u.username AS CreatedByName, p.CreatedUser, p.ParentProfileID " +
            "FROM CommissionProfiles p LEFT JOIN SYS_users u ON u.username = p.CreatedUser ";

        public ProfileListSchema GetProfileList(bool onlyActive)
        {
            ShellData.Session();
            var schema = new ProfileListSchema();
            ShellData.Fill(schema.ProfileList, List + "WHERE @OnlyActive = 0 OR p.Active = 1 ORDER BY p.ProfileName", "OnlyActive", onlyActive);
            return schema;
        }

        // Stores each profile sent; answers them as stored.
        public ProfileListSchema CreateProfile(ProfileListSchema profile)
        {
            var user = ShellData.Session().AccountName;
            var created = new ProfileListSchema();
            foreach (ProfileListSchema.ProfileListRow row in profile.ProfileList)
            {
                var id = Database.Fill("INSERT INTO CommissionProfiles (Code, ProfileName, ProfileType, Active, CreatedUser, ParentProfileID) " +
                    "VALUES (@Code, @ProfileName, @ProfileType, @Active, @CreatedUser, @ParentProfileID); SELECT LAST_INSERT_ID()", CommandType.Text,
                    ShellData.Parameters("Code", row.IsCodeNull() ? "" : row.Code, "ProfileName", row.IsProfileNameNull() ? "" : row.ProfileName,
                        "ProfileType", row.IsProfileTypeNull() ? 0 : row.ProfileType, "Active", row.IsActiveNull() ? 1 : row.Active,
                        "CreatedUser", user, "ParentProfileID", row.IsParentProfileIDNull() ? -1 : row.ParentProfileID)).Tables[0].Rows[0][0];
                ShellData.Fill(created.ProfileList, List + "WHERE p.Id = @Id", "Id", id);
            }
            return created;
        }

        public void DeleteProfile(int profileID)
        {
            ShellData.Session();
            Database.Execute("DELETE FROM CommissionProfiles WHERE Id = @Id", CommandType.Text, ShellData.Parameters("Id", profileID));
        }

        public void ModifyProfile(ProfileUpdateSchema data) => throw new NotSupportedException();
        public ProfileProductsSchema GetProfileProducts(ProfileProductsFilterSchema filter) => throw new NotSupportedException();
        public int CommissionProfileExpressUpdate(CommissionProfileExpressUpdateSchema data)
        {
            var user = ShellData.Session().AccountName;
            foreach (DataRow row in data.CommissionProfileExpressUpdate.Rows)
            {
                var p = ShellData.Parameters("UserName", user);
                foreach (DataColumn column in data.CommissionProfileExpressUpdate.Columns)
                {
                    p[column.ColumnName] = row[column];
                }
                Database.Execute("INSERT INTO CommissionProfileExpressUpdates (SubDealerCommissionProfileID, CarrierID, CommissionItemID, Mode, MarketIDList, " +
                    "ServicePlanGroupIdList, ServiceItemIdList, ContractTermIDList, ContractTypeIdList, MonthlyFeeFrom, MonthlyFeeTo, CommissionTypeId, CommissionValue, UserName) " +
                    "VALUES (@SubDealerCommissionProfileID, @CarrierID, @CommissionItemID, @Mode, @MarketIDList, @ServicePlanGroupIdList, @ServiceItemIdList, " +
                    "@ContractTermIDList, @ContractTypeIdList, @MonthlyFeeFrom, @MonthlyFeeTo, @CommissionTypeId, @CommissionValue, @UserName)", CommandType.Text, p);
            }
            return 0;
        }
    }
}
