// Part of the WAS server stand-in (stubs/WasServer): IChartOfAccountManagerService, the chart of
// accounts of 082's QuickBooks integration, on Database/23_backoffice.sql's qb_ChartOfAccounts and
// qb_AccountTypes.
//   GetChartOfAccounts: every account and the account types.
//   ModifyAccount: adds the request's account (no ID) or changes it; an account number another
//     account has is refused as the client reads a refusal: ID -1 with the message as AccountNumber.
// No QuickBooks company file stands behind it; the accounts' mappings (GetAccountMapping,
// SaveAccountMapping, GetAdjAccountMapping) are not kept.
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

        public ConfigAccountsSchema GetAccountMapping(ConfigAccountsRequestSchema request) { throw new NotSupportedException(); }
        public void SaveAccountMapping(ConfigAccountsModifySchema request) { throw new NotSupportedException(); }
        public ConfigAdjAccountsSchema GetAdjAccountMapping(int locationID, Guid? adjustmentCodeGUID) { throw new NotSupportedException(); }
    }
}
