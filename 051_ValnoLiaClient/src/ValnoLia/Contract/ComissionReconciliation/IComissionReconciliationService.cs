using System.Data;
using System.ServiceModel;
using ValnoLia.Common;
using ValnoLia.Contract.ComissionReconciliation.PaymentManagement;

namespace ValnoLia.Contract.ComissionReconciliation
{
    /// <summary>
    /// Server contract for commission reconciliation: the payment (dispute) manager, its activity
    /// log and export templates, and the compensation rules.
    /// </summary>
    [ServiceContract()]
    public interface IComissionReconciliationService
    {
        /// <summary>
        /// The commissions matching the filters of the request's single row.
        /// </summary>
        [OperationContract]
        DisputeManagerResponseSchema DisputeGetInfo(DisputeManagerRequestSchema request);

        /// <summary>
        /// Saves the payment status and state changes, one row for each commission history entry.
        /// </summary>
        [OperationContract]
        void DisputePaymentStateModify(PaymentStateModifySchema data);

        /// <summary>
        /// The payment state and payment history of the commission the request names.
        /// </summary>
        [OperationContract]
        ViewActivityLogSchema ActivityLogGetInfo(ViewActivityLogRequestSchema request);

        /// <summary>
        /// All export to Excel templates with their column settings.
        /// </summary>
        [OperationContract]
        ExportToExcelSchema ExportTemplatesGetInfo();

        /// <summary>
        /// Saves a template (TemplateID -1 for a new one) with its settings and returns all
        /// templates as they are then stored.
        /// </summary>
        [OperationContract]
        ExportToExcelSchema ExportTemplatesModify(ExportToExcelSchema request);

        /// <summary>
        /// The reconciliation codes matching the filter (the filter as its XML).
        /// </summary>
        [OperationContract]
        ComissionReconciliationCodesSchema CodesGetInfo(string filter);

        /// <summary>
        /// Saves the edited reconciliation codes and returns them as they are then stored.
        /// </summary>
        [OperationContract]
        ComissionReconciliationCodesSchema CodesModify(ComissionReconciliationCodesSchema data);

        /// <summary>
        /// Checks and stores the compensation rules read from a workbook; returns the errors, one
        /// row each: the zero-based data index, the message and the ';'-separated fields.
        /// </summary>
        [OperationContract]
        DataTable ProcessRulesData(WcfMultiDimensionArray data, string userName);

        /// <summary>
        /// The stored compensation rules as a two-dimensional object array.
        /// </summary>
        [OperationContract]
        object GetRulesData();
    }
}
