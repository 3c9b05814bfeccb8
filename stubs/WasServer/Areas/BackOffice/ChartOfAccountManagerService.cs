// Part of the WAS server stand-in (stubs/WasServer): IChartOfAccountManagerService, the chart of
// accounts of 082's QuickBooks integration, on Database/23_backoffice.sql's qb_ChartOfAccounts and
// qb_AccountTypes.
//   GetChartOfAccounts: every account and the account types.
//   ModifyAccount: adds the request's account (no ID) or changes it; an account number another
//     account has is refused as the client reads a refusal: ID -1 with the message as AccountNumber.
//   GetAccountMapping: the request group's system accounts (qb_SystemAccounts) with the account
//     each maps to for the location and product, category or department (qb_AccountMappings), or,
//     not mapped there, the one it inherits: the nearest of the company's (location 0) and of no
//     product, category or department. SaveAccountMapping keeps each row's account in its place
//     (no account: removes it); the ApplyMethod's spreading to other locations is not done.
//   GetAdjAccountMapping: the adjustment codes (wc_AdjustmentCode; add codes, document type 5, map
//     system account group 6, subtract codes group 7) with the account each maps to at the location
//     or, not mapped there, the company's (location 0); the page saves them by SaveAccountMapping.
// No QuickBooks company file stands behind it.
using System;
using System.Data;
using ValnoLia.Contract.QBIntegration;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.BackOffice
{
    public class ChartOfAccountManagerService : IChartOfAccountManagerService
    {
        const string Accounts = "SELECT ID, AccountNumber, AccountName, AccountTypeID, isActive, CreatedUser, " +
                                "DATE_FORMAT(CreatedTS, '%m/%d/%Y %H:%i:%s') AS CreatedTS, ModifiedUser, DATE_FORMAT(ModifiedTS, '%m/%d/%Y %H:%i:%s') AS ModifiedTS " +
                                "FROM qb_ChartOfAccounts";

        public ChartOfAccountResponseSchema GetChartOfAccounts()
        {
            var schema = new ChartOfAccountResponseSchema();
            foreach (DataRow row in Database.Fill(Accounts + " ORDER BY AccountNumber", CommandType.Text).Tables[0].Rows)
                schema.ChartOfAccountResponse.Rows.Add(row.ItemArray);
            foreach (DataRow row in Database.Fill("SELECT ID, Name FROM qb_AccountTypes ORDER BY ID", CommandType.Text).Tables[0].Rows)
                schema.AccountTypes.Rows.Add(row.ItemArray);
            return schema;
        }

        public ChartOfAccountResponseSchema ModifyAccount(ChartOfAccountModifySchema request)
        {
            var response = new ChartOfAccountResponseSchema();
            foreach (ChartOfAccountModifySchema.AccountRow account in request.Account)
            {
                var id = account.IsIDNull() ? -1 : account.ID;
                var values = ShellData.Parameters("ID", id, "AccountNumber", account.AccountNumber, "AccountName", account.AccountName,
                    "AccountTypeID", account.AccountTypeID, "isActive", account.isActive, "User", account.IsModifiedUserNull() ? null : account.ModifiedUser);
                if (Database.Fill("SELECT ID FROM qb_ChartOfAccounts WHERE AccountNumber = @AccountNumber AND ID <> @ID", CommandType.Text, values).Tables[0].Rows.Count > 0)
                {
                    var refused = response.ChartOfAccountResponse.NewChartOfAccountResponseRow();
                    refused.ID = -1;
                    refused.AccountNumber = "The account number " + account.AccountNumber + " is another account's.";
                    response.ChartOfAccountResponse.AddChartOfAccountResponseRow(refused);
                    continue;
                }
                if (id < 0)
                {
                    Database.Execute("INSERT INTO qb_ChartOfAccounts (AccountNumber, AccountName, AccountTypeID, isActive, CreatedUser, CreatedTS) " +
                                     "VALUES (@AccountNumber, @AccountName, @AccountTypeID, @isActive, @User, NOW())", CommandType.Text, values);
                    values["ID"] = id = Convert.ToInt32(Database.Fill("SELECT ID FROM qb_ChartOfAccounts WHERE AccountNumber = @AccountNumber", CommandType.Text, values).Tables[0].Rows[0][0]);
                }
                else
                    Database.Execute("UPDATE qb_ChartOfAccounts SET AccountNumber = @AccountNumber, AccountName = @AccountName, AccountTypeID = @AccountTypeID, " +
                                     "isActive = @isActive, ModifiedUser = @User, ModifiedTS = NOW() WHERE ID = @ID", CommandType.Text, values);
                foreach (DataRow row in Database.Fill(Accounts + " WHERE ID = @ID", CommandType.Text, values).Tables[0].Rows)
                    response.ChartOfAccountResponse.Rows.Add(row.ItemArray);
            }
            return response;
        }

        const string Place = "LocationID = @Location AND ProductID = @Product AND CategoryID = @Category AND DepartmentID = @Department AND AdjustmentCodeGUID = @Code";

        public ConfigAccountsSchema GetAccountMapping(ConfigAccountsRequestSchema request)
        {
            var schema = new ConfigAccountsSchema();
            foreach (DataRow asked in request.ConfigAccountsRequest.Rows)
            {
                var values = PlaceOf(asked, "");
                values["Group"] = Key(asked, "SystemAccountGroupID");
                var sql = "SELECT s.ID, s.Name, s.Description, t.Name AS TypeName, own.AccountID, CONCAT(oa.AccountNumber, ' - ', oa.AccountName) AS Own, " +
                          "(SELECT CONCAT(a.AccountNumber, ' - ', a.AccountName) FROM qb_AccountMappings m JOIN qb_ChartOfAccounts a ON a.ID = m.AccountID " +
                          " WHERE m.SystemAccountID = s.ID AND m.AdjustmentCodeGUID = @Code AND m.LocationID IN (@Location, 0) AND m.ProductID IN (@Product, 0) " +
                          " AND m.CategoryID IN (@Category, 0) AND m.DepartmentID IN (@Department, 0) " +
                          " AND NOT (m.LocationID = @Location AND m.ProductID = @Product AND m.CategoryID = @Category AND m.DepartmentID = @Department) " +
                          " ORDER BY m.LocationID DESC, m.ProductID DESC, m.CategoryID DESC, m.DepartmentID DESC LIMIT 1) AS Inherited " +
                          "FROM qb_SystemAccounts s LEFT JOIN qb_AccountTypes t ON t.ID = s.AccountTypeID " +
                          "LEFT JOIN qb_AccountMappings own ON own.SystemAccountID = s.ID AND own." + Place.Replace(" AND ", " AND own.") +
                          " LEFT JOIN qb_ChartOfAccounts oa ON oa.ID = own.AccountID WHERE s.GroupID = @Group ORDER BY s.ID";
                foreach (DataRow row in Database.Fill(sql, CommandType.Text, values).Tables[0].Rows)
                {
                    var mapped = !row.IsNull("AccountID");
                    schema.ConfigAccounts.Rows.Add(row["ID"], row["Name"], row["Description"], row["TypeName"], mapped ? row["AccountID"] : DBNull.Value,
                        mapped ? row["Own"] : row.IsNull("Inherited") ? "" : row["Inherited"], row["Inherited"], !mapped);
                }
            }
            return schema;
        }

        public void SaveAccountMapping(ConfigAccountsModifySchema request)
        {
            foreach (DataRow row in request.ConfigAccountsModify.Rows)
            {
                var values = PlaceOf(row, row.IsNull("AdjustmentCodeGUID") ? "" : Convert.ToString(row["AdjustmentCodeGUID"]));
                values["System"] = Key(row, "SystemAccountID");
                values["Account"] = row["AccountID"];
                values["User"] = row["ModifiedUser"];
                Database.Execute("DELETE FROM qb_AccountMappings WHERE SystemAccountID = @System AND " + Place, CommandType.Text, values);
                if (!row.IsNull("AccountID"))
                    Database.Execute("INSERT INTO qb_AccountMappings (SystemAccountID, LocationID, ProductID, CategoryID, DepartmentID, AdjustmentCodeGUID, AccountID, ModifiedUser, ModifiedTS) " +
                                     "VALUES (@System, @Location, @Product, @Category, @Department, @Code, @Account, @User, NOW())", CommandType.Text, values);
            }
        }

        // The place of a mapping: its location and product, category, department (0: none) and adjustment code.
        static System.Collections.Generic.Dictionary<string, object> PlaceOf(DataRow row, string code)
        {
            return ShellData.Parameters("Location", Key(row, "LocationID"), "Product", Key(row, "ProductID"), "Category", Key(row, "CategoryID"),
                "Department", Key(row, "DepartmentID"), "Code", code);
        }

        static int Key(DataRow row, string column)
        {
            return row.IsNull(column) ? 0 : Convert.ToInt32(row[column]);
        }

        public ConfigAdjAccountsSchema GetAdjAccountMapping(int locationID, Guid? adjustmentCodeGUID)
        {
            var schema = new ConfigAdjAccountsSchema();
            var values = ShellData.Parameters("Location", locationID, "Code", adjustmentCodeGUID.HasValue ? adjustmentCodeGUID.Value.ToString() : null);
            var sql = "SELECT c.AdjustmentCodeId, c.Name, s.ID, s.Name AS SystemAccountName, c.Description, t.Name AS TypeName, own.AccountID, " +
                      "CONCAT(oa.AccountNumber, ' - ', oa.AccountName) AS Own, c.DocumentTypeId, " +
                      "(SELECT CONCAT(a.AccountNumber, ' - ', a.AccountName) FROM qb_AccountMappings m JOIN qb_ChartOfAccounts a ON a.ID = m.AccountID " +
                      " WHERE m.SystemAccountID = s.ID AND m.AdjustmentCodeGUID = c.AdjustmentCodeId AND m.LocationID = 0 AND @Location <> 0 " +
                      " AND m.ProductID = 0 AND m.CategoryID = 0 AND m.DepartmentID = 0) AS Inherited " +
                      "FROM wc_AdjustmentCode c JOIN qb_SystemAccounts s ON s.GroupID = IF(c.DocumentTypeId = 5, 6, 7) " +
                      "LEFT JOIN qb_AccountTypes t ON t.ID = s.AccountTypeID " +
                      "LEFT JOIN qb_AccountMappings own ON own.SystemAccountID = s.ID AND own.LocationID = @Location AND own.ProductID = 0 AND own.CategoryID = 0 " +
                      " AND own.DepartmentID = 0 AND own.AdjustmentCodeGUID = c.AdjustmentCodeId " +
                      "LEFT JOIN qb_ChartOfAccounts oa ON oa.ID = own.AccountID " +
                      "WHERE c.DocumentTypeId IN (5, 6) AND (@Code IS NULL OR c.AdjustmentCodeId = @Code) ORDER BY c.Name";
            foreach (DataRow row in Database.Fill(sql, CommandType.Text, values).Tables[0].Rows)
            {
                var mapped = !row.IsNull("AccountID");
                DataTable table = Convert.ToInt32(row["DocumentTypeId"]) == 5 ? (DataTable)schema.ConfigAddAdjAccounts : schema.ConfigSubAdjAccounts;
                table.Rows.Add(row["AdjustmentCodeId"], row["Name"], row["ID"], row["SystemAccountName"], row["Description"], row["TypeName"],
                    mapped ? row["AccountID"] : DBNull.Value, mapped ? row["Own"] : row.IsNull("Inherited") ? "" : row["Inherited"], row["Inherited"], !mapped);
            }
            return schema;
        }
    }
}
