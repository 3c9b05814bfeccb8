// Part of the WAS server stand-in (stubs/WasServer): IComissionReconciliationService, the payment
// (dispute) manager of the sub-dealer commissions (051 DisputeManagerScreen) and its activity log.
// No commission engine stands behind it: the commissions are the rows stored in CommissionDisputes
// (Database/27_commissions.sql), listed by the search's carrier, service dates, stores and payment
// status and states; a payment status or state change is kept on the row and recorded in
// CommissionDisputeLog, which its activity log lists. The export templates, reconciliation codes
// and compensation rules are refused.
using System;
using System.Data;
using ValnoLia.Common;
using ValnoLia.Contract.ComissionReconciliation;
using ValnoLia.Contract.ComissionReconciliation.PaymentManagement;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Commissions
{
    public class ComissionReconciliation : IComissionReconciliationService
    {
        public DisputeManagerResponseSchema DisputeGetInfo(DisputeManagerRequestSchema request)
        {
            ShellData.Session();
            var response = new DisputeManagerResponseSchema();
            foreach (DisputeManagerRequestSchema.DisputeManagerRequestRow row in request.DisputeManagerRequest)
                ShellData.Fill(response.DisputeManagerResponse,
                    "SELECT d.*, d.ExpectedCommissionValue - d.PaymentCommissionValue AS CommissionBalance, s.Nick AS StoreName, " +
                    "p.Name AS PaymentStateName, IF(d.PaymentStatusID = 1, 'Closed', 'Open') AS PaymentStatusName " +
                    "FROM CommissionDisputes d JOIN stores s ON s.ID = d.StoreID LEFT JOIN CommissionPaymentStates p ON p.ID = d.PaymentStateID " +
                    "WHERE d.CarrierID = @CarrierID AND d.ServiceDate BETWEEN @From AND @To " +
                    "AND (@StoreID IS NULL OR FIND_IN_SET(d.StoreID, REPLACE(@StoreID, '|', ',')) > 0) " +
                    "AND (@PaymentStatusID IS NULL OR d.PaymentStatusID = @PaymentStatusID) " +
                    "AND (@PaymentStateID IS NULL OR FIND_IN_SET(d.PaymentStateID, REPLACE(REPLACE(@PaymentStateID, '|', ','), ' ', '')) > 0) " +
                    "AND d.StoreID IN (SELECT storeId FROM SYS_StorePermissions WHERE username = @UserName) ORDER BY d.ServiceDate, d.ActivationCommissionHistoryID",
                    "CarrierID", row.CarrierID, "From", DateTime.Parse(row.ServiceDateFrom).Date, "To", DateTime.Parse(row.ServiceDateTo).Date.AddDays(1).AddSeconds(-1),
                    "StoreID", Value(row, "StoreID"), "PaymentStatusID", Value(row, "PaymentStatusID"), "PaymentStateID", Value(row, "PaymentStateID"), "UserName", row.UserName);
            return response;
        }

        public void DisputePaymentStateModify(PaymentStateModifySchema data)
        {
            ShellData.Session();
            foreach (PaymentStateModifySchema.PaymentStateModifyRow row in data.PaymentStateModify)
            {
                var p = ShellData.Parameters("ID", row.ActivationCommissionHistoryID, "StatusID", row.PaymentStatusID, "StateID", row.PaymentStateID,
                    "Note", Value(row, "Note"), "UserName", row.CreatedUser);
                Database.Execute("UPDATE CommissionDisputes SET PaymentStatusID = @StatusID, PaymentStateID = @StateID, PaymentStateNote = @Note " +
                    "WHERE ActivationCommissionHistoryID = @ID", CommandType.Text, p);
                Database.Execute("INSERT INTO CommissionDisputeLog (ActivationCommissionHistoryID, PaymentStatusID, PaymentStateID, Note, CreatedUser) " +
                    "VALUES (@ID, @StatusID, @StateID, @Note, @UserName)", CommandType.Text, p);
            }
        }

        // The commission's payment changes as recorded; its payments are not kept apart (none listed).
        public ViewActivityLogSchema ActivityLogGetInfo(ViewActivityLogRequestSchema request)
        {
            ShellData.Session();
            var log = new ViewActivityLogSchema();
            foreach (ViewActivityLogRequestSchema.ViewActivityLogRequestRow row in request.ViewActivityLogRequest)
                ShellData.Fill(log.ActivationPaymentStatesHistory,
                    "SELECT p.Name AS PaymentStateName, IF(l.PaymentStatusID = 1, 'Closed', 'Open') AS PaymentStatus, l.Note, " +
                    "DATE_FORMAT(l.CreatedTS, '%Y-%m-%dT%H:%i:%s') AS CreatedTS, l.CreatedUser FROM CommissionDisputeLog l " +
                    "LEFT JOIN CommissionPaymentStates p ON p.ID = l.PaymentStateID WHERE l.ActivationCommissionHistoryID = @ID ORDER BY l.ID",
                    "ID", row.ActivationCommissionHistoryID);
            return log;
        }

        public ExportToExcelSchema ExportTemplatesGetInfo()
        {
            throw new NotSupportedException("The payment export templates are not kept by this server.");
        }

        public ExportToExcelSchema ExportTemplatesModify(ExportToExcelSchema request)
        {
            throw new NotSupportedException("The payment export templates are not kept by this server.");
        }

        public ComissionReconciliationCodesSchema CodesGetInfo(string filter)
        {
            throw new NotSupportedException("The reconciliation codes are not kept by this server.");
        }

        public ComissionReconciliationCodesSchema CodesModify(ComissionReconciliationCodesSchema data)
        {
            throw new NotSupportedException("The reconciliation codes are not kept by this server.");
        }

        public DataTable ProcessRulesData(WcfMultiDimensionArray data, string userName)
        {
            throw new NotSupportedException("The compensation rules are not kept by this server.");
        }

        public object GetRulesData()
        {
            throw new NotSupportedException("The compensation rules are not kept by this server.");
        }

        static object Value(DataRow row, string column)
        {
            return row.IsNull(column) ? null : row[column];
        }
    }
}
