// Part of the WAS server stand-in (stubs/WasServer): the discount manager's profiles (J86),
// IPriceProfileLoaderService on Database/26_products.sql: the discount, price and cash
// profiles (dm_Profiles) with their products' margins and discounts (dm_ProfileProducts, listed
// with ps_Products) and activated phone values (dm_ProfileActivatedPhones), and the discount
// profile each employee sells with in each store (dm_Assignments).
using System;
using System.Data;
using System.Linq;
using ValnoLia.Contract.DiscountManager;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public class PriceProfileLoaderService : IPriceProfileLoaderService
    {
        const string Profiles = "SELECT p.Id, p.ManagerType, p.Code, p.ProfileName, p.ProfileType, p.PlanDiscountType, p.PriceListType, p.Active, " +
            "DATE_FORMAT(p.CreatedTS, '%Y-%m-%d %H:%i:%s') AS CreatedTS, p.CreatedByID, p.CreatedUser, p.CreatedUser AS CreatedByName, p.ParentProfileID FROM dm_Profiles p ";

        public ProfileListSchema GetProfileList(ManagerTypeSchema managerType)
        {
            ShellData.Session();
            var row = managerType.ManagerType[0];
            var answer = new ProfileListSchema();
            ShellData.Fill(answer.ProfileList, Profiles + "WHERE p.ManagerType = @ManagerType AND (@OnlyActive = 0 OR p.Active = 1) ORDER BY p.Code",
                "ManagerType", row.ManagerType, "OnlyActive", !row.IsNull("OnlyActive") && row.OnlyActive);
            answer.AcceptChanges();
            return answer;
        }

        public ProfileListSchema CreateProfile(ProfileListSchema profile)
        {
            var session = ShellData.Session();
            var row = profile.ProfileList[0];
            if (row.IsNull("Code") || row.Code.Trim().Length == 0)
                throw new MelreVex.Wireless.WirelessException("The profile's code is required.");
            var values = ShellData.Parameters("User", session.AccountName);
            foreach (var column in new[] { "ManagerType", "Code", "ProfileName", "ProfileType", "PlanDiscountType", "PriceListType", "Active", "ParentProfileID" })
                values[column] = row.IsNull(column) ? null : row[column];
            values["Active"] = values["Active"] ?? 1;
            values["ProfileName"] = values["ProfileName"] ?? row.Code;
            if (Database.Fill("SELECT 1 FROM dm_Profiles WHERE ManagerType = @ManagerType AND Code = @Code", CommandType.Text, values).Tables[0].Rows.Count > 0)
                throw new MelreVex.Wireless.WirelessException("A profile with the code " + row.Code + " exists already.");
            var id = Convert.ToInt32(Database.Fill("INSERT INTO dm_Profiles (ManagerType, Code, ProfileName, ProfileType, PlanDiscountType, PriceListType, Active, CreatedUser, ParentProfileID) " +
                "VALUES (@ManagerType, @Code, @ProfileName, @ProfileType, @PlanDiscountType, @PriceListType, @Active, @User, @ParentProfileID); SELECT LAST_INSERT_ID()",
                CommandType.Text, values).Tables[0].Rows[0][0]);
            var answer = new ProfileListSchema();
            ShellData.Fill(answer.ProfileList, Profiles + "WHERE p.Id = @Id", "Id", id);
            answer.AcceptChanges();
            return answer;
        }

        public void ModifyProfile(ProfileUpdateSchema data)
        {
            ShellData.Session();
            foreach (DataRow row in data.Tables["Profile"].Rows)
                Database.Execute("UPDATE dm_Profiles SET Code = IFNULL(@Code, Code), ProfileName = IFNULL(@ProfileName, ProfileName), Active = IFNULL(@Active, Active) WHERE Id = @ID",
                    CommandType.Text, Values(row, "ID", "Code", "ProfileName", "Active"));
            foreach (DataRow row in data.Tables["ProductsData"].Rows)
                Database.Execute("REPLACE INTO dm_ProfileProducts (ProfileID, ProductID, MarginPercent, DiscountPercent) VALUES (@ProfileID, @ProductID, @MarginPercent, @DiscountPercent)",
                    CommandType.Text, Values(row, "ProfileID", "ProductID", "MarginPercent", "DiscountPercent"));
            foreach (DataRow row in data.Tables["ProfileActivatedPhones"].Rows)
                Database.Execute("REPLACE INTO dm_ProfileActivatedPhones (ProfileID, CarrierID, ContractTypeID, ContractTermID, MinProfit, DiscountPercent, DiscountAmount) " +
                    "VALUES (@ProfileID, @CarrierID, @ContractTypeID, @ContractTermID, @MinProfit, @DiscountPercent, @DiscountAmount)",
                    CommandType.Text, Values(row, "ProfileID", "CarrierID", "ContractTypeID", "ContractTermID", "MinProfit", "DiscountPercent", "DiscountAmount"));
        }

        static System.Collections.Generic.Dictionary<string, object> Values(DataRow row, params string[] columns)
        {
            return columns.ToDictionary(c => c, c => row.Table.Columns.Contains(c) && !row.IsNull(c) ? row[c] : null);
        }

        public void DeleteProfile(ManagerTypeSchema managerType, string code)
        {
            ShellData.Session();
            var values = ShellData.Parameters("ManagerType", managerType.ManagerType[0].ManagerType, "Code", code);
            var ids = Database.Fill("SELECT Id FROM dm_Profiles WHERE ManagerType = @ManagerType AND Code = @Code", CommandType.Text, values).Tables[0].Rows;
            foreach (DataRow id in ids)
                foreach (var table in new[] { "dm_ProfileProducts", "dm_ProfileActivatedPhones", "dm_Assignments" })
                    Database.Execute("DELETE FROM " + table + " WHERE ProfileID = @Id", CommandType.Text, ShellData.Parameters("Id", id[0]));
            Database.Execute("DELETE FROM dm_Profiles WHERE ManagerType = @ManagerType AND Code = @Code", CommandType.Text, values);
        }

        // The products of the filter's inventory type and system category (all when not given),
        // with the profile's values.
        public ProfileProductsSchema GetProfileProducts(ProfileProductsFilterSchema filter)
        {
            ShellData.Session();
            var row = filter.Tables["ProfileProductsFilter"].Rows[0];
            var answer = new ProfileProductsSchema();
            ShellData.Fill(answer.Tables["ProductData"],
                "SELECT @Id AS ProfileID, p.ID AS ProductID, p.UPC, p.ShortDescription AS Description, p.ProductCost AS Cost, pp.MarginPercent, " +
                "p.ProductCost * IFNULL(pp.MarginPercent, 0) / 100 AS MarginAmount, p.RetailSalePrice AS RetailPrice, pp.DiscountPercent, " +
                "p.RetailSalePrice * IFNULL(pp.DiscountPercent, 0) / 100 AS DiscountAmount, p.MinSalePrice AS MinPrice, p.ProductCost AS BottomPrice, 0 AS Restored, 0 AS `Select` " +
                "FROM ps_Products p LEFT JOIN dm_ProfileProducts pp ON pp.ProfileID = @Id AND pp.ProductID = p.ID " +
                "WHERE (@InventoryType IS NULL OR @InventoryType <= 0 OR p.InventoryType = @InventoryType) AND (@SystemCategory IS NULL OR @SystemCategory <= 0 OR p.SystemCategory = @SystemCategory) ORDER BY p.ID",
                "Id", row["Id"], "InventoryType", row["InventoryType"], "SystemCategory", row["SystemCategory"]);
            answer.AcceptChanges();
            return answer;
        }

        public ProfileActivatedPhonesSchema GetProfileActivatedPhones(int profileID)
        {
            ShellData.Session();
            var answer = new ProfileActivatedPhonesSchema();
            ShellData.Fill(answer.Tables["ProfileActivatedPhones"],
                "SELECT ProfileID, CarrierID, ContractTypeID, ContractTermID, MinProfit, DiscountPercent, DiscountAmount, 0 AS Restored, 0 AS `Select` " +
                "FROM dm_ProfileActivatedPhones WHERE ProfileID = @ProfileID", "ProfileID", profileID);
            answer.AcceptChanges();
            return answer;
        }

        // Each chosen employee in each chosen store, with the profile assigned there (only those
        // with the filter's profile when it names one).
        public AssignmentSchema GetAssignments(AssignmentFilterSchema filter)
        {
            ShellData.Session();
            var row = filter.AssignmentFilter[0];
            var answer = new AssignmentSchema();
            ShellData.Fill(answer.Assignment,
                "SELECT s.ID AS StoreID, s.Nick AS Store, u.ID AS EmployeeID, IFNULL(u.NickName, u.username) AS Employee, u.DefaultStoreID = s.ID AS IsHomeStore, " +
                "p.Id AS ProfileID, p.Code AS ProfileCode, p.ProfileName, 0 AS Restored, 0 AS `Select` " +
                "FROM stores s JOIN SYS_users u LEFT JOIN dm_Assignments a ON a.StoreID = s.ID AND a.EmployeeID = u.ID LEFT JOIN dm_Profiles p ON p.Id = a.ProfileID " +
                "WHERE FIND_IN_SET(s.ID, @Stores) AND FIND_IN_SET(u.ID, @Employees) AND (@ProfileID IS NULL OR a.ProfileID = @ProfileID) ORDER BY s.Nick, Employee",
                "Stores", row.IsNull("Stores") ? "" : row.Stores, "Employees", row.IsNull("Employees") ? "" : row.Employees, "ProfileID", row.IsNull("ProfileID") ? null : (object)row.ProfileID);
            var count = answer.AssignmentCount.NewAssignmentCountRow();
            count.Count = answer.Assignment.Count;
            answer.AssignmentCount.AddAssignmentCountRow(count);
            answer.AcceptChanges();
            return answer;
        }

        // A row's profile assigned to its employee in its store; no profile (0 or none) removes it.
        public void ModifyAssignments(AssignmentModifySchema data)
        {
            ShellData.Session();
            foreach (var row in data.AssignmentModify)
            {
                var values = ShellData.Parameters("StoreID", row.StoreID, "EmployeeID", row.EmployeeID, "ProfileID", row.IsNull("ProfileID") ? 0 : row.ProfileID);
                Database.Execute((int)values["ProfileID"] > 0
                    ? "REPLACE INTO dm_Assignments (StoreID, EmployeeID, ProfileID) VALUES (@StoreID, @EmployeeID, @ProfileID)"
                    : "DELETE FROM dm_Assignments WHERE StoreID = @StoreID AND EmployeeID = @EmployeeID", CommandType.Text, values);
            }
        }
    }
}
