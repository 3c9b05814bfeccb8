// Part of the WAS server stand-in (stubs/WasServer): IProfileLoaderService, the sub-dealer
// commission profiles of 051's profile manager: the list (all or the active ones), a new profile
// and a deleted one, on CommissionProfiles (Database/27_commissions.sql); the profile editor's
// products (the carrier's plans or plan options in each chosen market, term and contract type,
// with a column "value{ID}" for each of the carrier's commission types holding the profile's
// stored commission) and its save (the profile's name and state, each edited product's amounts
// kept in CommissionProfileValues). The schemas' MarketID is an int: a market is numbered by the
// CRC32 of its identity. No commission engine stands behind it: the amounts are kept as entered;
// an express update is recorded in CommissionProfileExpressUpdates and answers that it changed
// none of the profile's commissions.
using System;
using System.Data;
using System.Linq;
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
            Database.Execute("DELETE FROM CommissionProfileValues WHERE ProfileID = @Id; DELETE FROM CommissionProfiles WHERE Id = @Id", CommandType.Text, ShellData.Parameters("Id", profileID));
        }

        const string MarketNo = "CRC32(m.Identity) & 2147483647";

        // Each amount of a product row ("typeID^amount^|...") is kept; an empty one is dropped.
        public void ModifyProfile(ProfileUpdateSchema data)
        {
            ShellData.Session();
            foreach (ProfileUpdateSchema.ProfileRow row in data.Profile)
                Database.Execute("UPDATE CommissionProfiles SET ProfileName = @ProfileName, Active = @Active WHERE Id = @Id", CommandType.Text,
                    ShellData.Parameters("Id", row.ID, "ProfileName", row.ProfileName, "Active", row.Active));
            foreach (ProfileUpdateSchema.ProductsDataRow row in data.ProductsData)
                foreach (var pair in (row.IsNull("CommissionType_Value") ? "" : row.CommissionType_Value).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = pair.Split('^');
                    var p = ShellData.Parameters("ProfileID", row.SubDealerCommissionProfileID, "Kind", row.IsNull("ServicePlanId") ? 5 : 1,
                        "ItemID", row.IsNull("ServicePlanId") ? row.ServicePlanOptionId : row.ServicePlanId, "MarketNo", row.MarketId, "TermID", row.TermId,
                        "ContractTypeID", row.ContractTypeId, "CommissionTypeID", int.Parse(parts[0]),
                        "Value", parts[1].Length == 0 ? (object)null : decimal.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));
                    Database.Execute("DELETE v FROM CommissionProfileValues v JOIN CarrierMarkets m ON m.Identity = v.MarketID WHERE v.ProfileID = @ProfileID " +
                        "AND v.CommissionItemID = @Kind AND v.ItemID = @ItemID AND " + MarketNo + " = @MarketNo AND v.TermID = @TermID " +
                        "AND v.ContractTypeID = @ContractTypeID AND v.CommissionTypeID = @CommissionTypeID; " +
                        "INSERT INTO CommissionProfileValues (ProfileID, CommissionItemID, ItemID, MarketID, TermID, ContractTypeID, CommissionTypeID, Value) " +
                        "SELECT @ProfileID, @Kind, @ItemID, m.Identity, @TermID, @ContractTypeID, @CommissionTypeID, @Value FROM CarrierMarkets m " +
                        "WHERE " + MarketNo + " = @MarketNo AND @Value IS NOT NULL", CommandType.Text, p);
                }
        }

        // The filter's plans (CommissionItemID 1) or plan options (5) of the carrier by market, term
        // and contract type (an empty list chooses all), in the monthly fee range.
        public ProfileProductsSchema GetProfileProducts(ProfileProductsFilterSchema filter)
        {
            ShellData.Session();
            var row = filter.ProfileProductsFilter[0];
            var answer = new ProfileProductsSchema();
            var values = "";
            foreach (DataRow type in Database.Fill("SELECT ID FROM CarrierCommissionTypes WHERE CarrierID = @CarrierID AND IsActive = 1 ORDER BY ID", CommandType.Text,
                ShellData.Parameters("CarrierID", row.CarrierID)).Tables[0].Rows)
            {
                answer.ProductData.Columns.Add("value" + type[0], typeof(decimal));
                values += ", (SELECT v.Value FROM CommissionProfileValues v WHERE v.ProfileID = @ProfileID AND v.CommissionItemID = i.Kind AND v.ItemID = i.ID " +
                    "AND v.MarketID = m.Identity AND v.TermID = t.ID AND v.ContractTypeID = ct.ID AND v.CommissionTypeID = " + Convert.ToInt32(type[0]) + ") AS value" + type[0];
            }
            ShellData.Fill(answer.ProductData,
                "SELECT 0 AS Restored, @ProfileID AS ProfileID, " + MarketNo + " AS MarketID, m.Name AS MarketName, t.ID AS TermID, t.Term AS TermName, " +
                "ct.ID AS ContractTypeID, ct.Name AS ContractTypeName, g.ID AS ServicePlanGroupID, g.GroupName AS ServicePlanGroupName, i.ID AS ItemID, i.Name AS ItemName, i.MonthlyFee" + values + " " +
                "FROM (SELECT ID, GroupID, CarrierID, ServicePlanName AS Name, MonthlyFee, Active, 1 AS Kind FROM ps_ServicePlans " +
                "UNION ALL SELECT ID, GroupID, CarrierID, ShortName, MonthlyFee, Active, 5 FROM ps_ServicePlanOptions) i " +
                "LEFT JOIN ps_ServicePlanGroups g ON g.ID = i.GroupID JOIN CarrierMarkets m ON m.CarrierID = i.CarrierID " +
                "JOIN CarrierContractTerms t ON t.CarrierID = i.CarrierID JOIN CarrierContractTypes ct ON ct.CarrierID = i.CarrierID " +
                "WHERE i.CarrierID = @CarrierID AND i.Kind = @Kind AND i.Active = 'Y' AND m.IsActive = 1 AND t.IsActive = 1 AND ct.IsActive = 1 " +
                "AND (@Markets = '' OR FIND_IN_SET(m.Identity, @Markets)) AND (@Groups = '' OR FIND_IN_SET(i.GroupID, @Groups)) " +
                "AND (@Items = '' OR FIND_IN_SET(i.ID, @Items)) AND (@Terms = '' OR FIND_IN_SET(t.ID, @Terms)) AND (@Types = '' OR FIND_IN_SET(ct.ID, @Types)) " +
                "AND IFNULL(i.MonthlyFee, 0) BETWEEN @FeeFrom AND @FeeTo ORDER BY i.Name, m.Name, t.Term, ct.Name",
                "ProfileID", row.SubDealerCommissionProfileID, "CarrierID", row.CarrierID, "Kind", row.CommissionItemID,
                "Markets", IdList(row, "MarketIDList"), "Groups", IdList(row, "ServicePlanGroupIdList"), "Items", IdList(row, "ServiceItemIdList"),
                "Terms", IdList(row, "ContractTermIDList"), "Types", IdList(row, "ContractTypeIdList"),
                "FeeFrom", row.IsNull("MonthlyFeeFrom") ? 0 : row.MonthlyFeeFrom, "FeeTo", row.IsNull("MonthlyFeeTo") ? double.MaxValue : row.MonthlyFeeTo);
            return answer;
        }

        // A combo's selection (",1,2,") as FIND_IN_SET takes it ("1,2"); none given: "".
        static string IdList(DataRow row, string column)
        {
            return row.IsNull(column) ? "" : string.Join(",", row[column].ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
        }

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
