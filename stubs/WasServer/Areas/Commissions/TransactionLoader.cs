// Part of the WAS server stand-in (stubs/WasServer): ITransactionLoaderService, the dealer-claimed
// transactions loaded from a spreadsheet (051 DealerClaimedTransactionLoader): each load is a
// process of the user (DealerClaimedProcesses) and its rows are kept as they came, ten columns
// each (DealerClaimedTransactions, Database/27_commissions.sql). No commission engine stands behind
// it: the rows are recorded, not matched to activations; a load ends Completed with every row kept.
using System;
using System.Data;
using System.Linq;
using ValnoLia.Common;
using ValnoLia.Contract.CommissionReconciliation.TransactionLoader;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Commissions
{
    public class TransactionLoader : ITransactionLoaderService
    {
        const int Columns = 10;

        // The user's last load (NotCreated when there is none).
        public TransactionLoaderProcessStatus GetProcessStatus()
        {
            var row = Last(ShellData.Session().AccountName);
            if (row == null)
                return new TransactionLoaderProcessStatus { Status = ProcessStatus.NotCreated, StateName = ProcessStatus.NotCreated.ToString(), Comments = "", FileName = "" };
            var status = (ProcessStatus)Convert.ToInt32(row["Status"]);
            return new TransactionLoaderProcessStatus
            {
                ProcessId = Convert.ToInt32(row["ProcessId"]),
                Status = status,
                StateName = status.ToString(),
                Comments = row["Comments"].ToString(),
                UnloadedRows = 0,
                IsActivation = Convert.ToBoolean(row["IsActivation"]),
                StoreId = Convert.ToInt32(row["StoreId"]),
                CarrierId = Convert.ToInt32(row["CarrierId"]),
                FileName = row["FileName"].ToString(),
                StartDateTime = (DateTime)row["StartTS"],
                EndDateTime = row.IsNull("EndTS") ? DateTime.MinValue : (DateTime)row["EndTS"],
            };
        }

        public int StartNewProcess(int userId)
        {
            var user = ShellData.Session().AccountName;
            return Convert.ToInt32(Database.Fill("INSERT INTO DealerClaimedProcesses (UserName, UserId, Status, StartTS) VALUES (@UserName, @UserId, @Status, UTC_TIMESTAMP()); SELECT LAST_INSERT_ID()",
                CommandType.Text, ShellData.Parameters("UserName", user, "UserId", userId, "Status", (int)ProcessStatus.InProgress)).Tables[0].Rows[0][0]);
        }

        // Keeps the rows in the user's open load and completes it.
        public bool PostProcessData(WcfMultiDimensionArray data, string fileName, int userId, int carrierId, int storeId, bool isActivation)
        {
            var row = Last(ShellData.Session().AccountName);
            if (row == null || Convert.ToInt32(row["Status"]) != (int)ProcessStatus.InProgress)
                throw new InvalidOperationException("No load is in progress.");
            var id = Convert.ToInt32(row["ProcessId"]);
            var count = data == null || data.ColumnCount == 0 ? 0 : data.RowCount;
            for (var r = 0; r < count; r++)
            {
                var values = ShellData.Parameters("ProcessId", id, "RowNumber", r + 1);
                for (var c = 0; c < Columns; c++)
                    values["Col" + (c + 1)] = c < data.ColumnCount ? data.Values[r * data.ColumnCount + c]?.ToString() : null;
                Database.Execute("INSERT INTO DealerClaimedTransactions (ProcessId, RowNumber, " + string.Join(", ", Enumerable.Range(1, Columns).Select(c => "Col" + c)) +
                    ") VALUES (@ProcessId, @RowNumber, " + string.Join(", ", Enumerable.Range(1, Columns).Select(c => "@Col" + c)) + ")", CommandType.Text, values);
            }
            Database.Execute("UPDATE DealerClaimedProcesses SET Status = @Status, FileName = @FileName, CarrierId = @CarrierId, StoreId = @StoreId, IsActivation = @IsActivation, " +
                "Comments = @Comments, EndTS = UTC_TIMESTAMP() WHERE ProcessId = @ProcessId", CommandType.Text,
                ShellData.Parameters("Status", (int)ProcessStatus.Completed, "FileName", fileName, "CarrierId", carrierId, "StoreId", storeId, "IsActivation", isActivation,
                    "Comments", count + " rows loaded.", "ProcessId", id));
            return true;
        }

        public void CancelProcess(int userId)
        {
            Database.Execute("UPDATE DealerClaimedProcesses SET Status = @Canceled, EndTS = UTC_TIMESTAMP() WHERE UserName = @UserName AND Status = @InProgress", CommandType.Text,
                ShellData.Parameters("Canceled", (int)ProcessStatus.Canceled, "InProgress", (int)ProcessStatus.InProgress, "UserName", ShellData.Session().AccountName));
        }

        // The rows of the user's last load.
        public DataSet GetProcessResults()
        {
            var row = Last(ShellData.Session().AccountName);
            return Database.Fill("SELECT * FROM DealerClaimedTransactions WHERE ProcessId = @ProcessId ORDER BY RowNumber", CommandType.Text,
                ShellData.Parameters("ProcessId", row == null ? 0 : row["ProcessId"]));
        }

        static DataRow Last(string user)
        {
            return Database.Fill("SELECT * FROM DealerClaimedProcesses WHERE UserName = @UserName ORDER BY ProcessId DESC LIMIT 1", CommandType.Text,
                ShellData.Parameters("UserName", user)).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
        }
    }
}
