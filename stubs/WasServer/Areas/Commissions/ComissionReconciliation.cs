// Part of the WAS server stand-in (stubs/WasServer): IComissionReconciliationService, the payment
// (dispute) manager of the sub-dealer commissions (051 DisputeManagerScreen) and its activity log.
// No commission engine stands behind it: the commissions are the rows stored in CommissionDisputes
// (Database/27_commissions.sql), listed by the search's carrier, service dates, stores and payment
// status and states, with their commission item's and type's names; a payment status or state change is kept on the row and recorded in
// CommissionDisputeLog, which its activity log lists. The Excel export's templates are kept
// (CommissionExportTemplates, their column settings in CommissionExportTemplateSettings) and listed;
// a service plan's reconciliation codes are listed from CommissionReconciliationCodes. Changing
// the codes and the compensation rules have no caller (the plan editor never raises its OnModify,
// nothing calls 051's CompensationInvocator) and are refused.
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
                    "p.Name AS PaymentStateName, IF(d.PaymentStatusID = 1, 'Closed', 'Open') AS PaymentStatusName, " +
                    "i.Name AS CommissionItemName, COALESCE(t.Name, ct.Name) AS CommissionTypeName " +
                    "FROM CommissionDisputes d JOIN stores s ON s.ID = d.StoreID LEFT JOIN CommissionPaymentStates p ON p.ID = d.PaymentStateID " +
                    "LEFT JOIN CommissionItemTypes i ON i.ID = d.CommissionItemID LEFT JOIN CommissionTypes t ON t.ID = d.CommissionTypeID " +
                    "LEFT JOIN CarrierCommissionTypes ct ON ct.ID = d.CommissionTypeID AND ct.CarrierID = d.CarrierID " +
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

        // Every template with its column settings.
        public ExportToExcelSchema ExportTemplatesGetInfo()
        {
            ShellData.Session();
            var answer = new ExportToExcelSchema();
            ShellData.Fill(answer.Templates, "SELECT ID AS TemplateID, Name AS TemplateName, Mode, DATE_FORMAT(CreatedTS, '%Y-%m-%d %H:%i:%s') AS CreatedTS, CreatedUser " +
                "FROM CommissionExportTemplates ORDER BY Name");
            ShellData.Fill(answer.TemplateSettings, "SELECT ID, TemplateID, IncludeColumn, ColumnOrder, Header FROM CommissionExportTemplateSettings ORDER BY TemplateID, ColumnOrder");
            answer.AcceptChanges();
            return answer;
        }

        // A template (a new one: TemplateID -1) is kept with the settings sent, which replace its
        // earlier ones; the answer lists every template.
        public ExportToExcelSchema ExportTemplatesModify(ExportToExcelSchema request)
        {
            ShellData.Session();
            foreach (ExportToExcelSchema.TemplatesRow row in request.Templates)
            {
                var p = ShellData.Parameters("ID", row.TemplateID, "Name", row.TemplateName, "Mode", row.Mode, "CreatedUser", Value(row, "CreatedUser"));
                var id = row.TemplateID == -1
                    ? Convert.ToInt32(Database.Fill("INSERT INTO CommissionExportTemplates (Name, Mode, CreatedUser) VALUES (@Name, @Mode, @CreatedUser); SELECT LAST_INSERT_ID()",
                        CommandType.Text, p).Tables[0].Rows[0][0])
                    : row.TemplateID;
                p["ID"] = id;
                Database.Execute("UPDATE CommissionExportTemplates SET Name = @Name, Mode = @Mode WHERE ID = @ID; DELETE FROM CommissionExportTemplateSettings WHERE TemplateID = @ID",
                    CommandType.Text, p);
                foreach (ExportToExcelSchema.TemplateSettingsRow setting in request.TemplateSettings)
                    if (setting.TemplateID == row.TemplateID)
                        Database.Execute("INSERT INTO CommissionExportTemplateSettings (TemplateID, IncludeColumn, ColumnOrder, Header) VALUES (@ID, @IncludeColumn, @ColumnOrder, @Header)",
                            CommandType.Text, ShellData.Parameters("ID", id, "IncludeColumn", Value(setting, "IncludeColumn"), "ColumnOrder", Value(setting, "ColumnOrder"),
                                "Header", Value(setting, "Header")));
            }
            return ExportTemplatesGetInfo();
        }

        // The filter names the plan (<ServicePlanId>); its codes come as the table Codes.
        public ComissionReconciliationCodesSchema CodesGetInfo(string filter)
        {
            ShellData.Session();
            var answer = new ComissionReconciliationCodesSchema();
            answer.Tables.Add(Database.Fill("SELECT ServicePlanID, Code, Description FROM CommissionReconciliationCodes WHERE ServicePlanID = @ServicePlanID ORDER BY Code",
                CommandType.Text, ShellData.Parameters("ServicePlanID", (int)System.Xml.Linq.XElement.Parse(filter).Element("ServicePlanId"))).Tables[0].Copy());
            answer.Tables[0].TableName = "Codes";
            return answer;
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
