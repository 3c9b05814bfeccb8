/*
 * Declares constants for OpenDocumentFacade: the names of typed schemas for document stages and
 * the identifier of the open service.
 */
using ValnoLia.Documents.ORMProcessors;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.StockMaintenance;
using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.Client.Common.OpenDocument
{
    partial class OpenDocumentFacade
    {
        /// <summary>
        /// Each value is a schema name held as text, so it must match that name exactly. The
        /// constants are grouped by process: ordering, returns, inventory, store transfer and stock
        /// maintenance.
        /// </summary>
        private const string orderingSchemaName = "OrderingSchema";
        private const string approvingSchemaName = "ApprovingSchema";
        private const string receivingSchemaName = "ReceivingSchema";
        private const string billSchemaName = "BillSchema";
        private const string rtvRequestSchemaName = "ReturnRequestSchema";
        private const string rtvApprovingSchemaName = "ReturnApprovingSchema";
        private const string rtvShippingSchemaName = "ReturnShippingSchema";
        private const string invCountDocumentSchema = "InvCountDocumentSchema";
        private const string invAdjustmentAddDocumentSchema = "InvAdjustmentAddSchema";
        private const string invAdjustmentSubDocumentSchema = "InvAdjustmentSubSchema";
        private const string invReconDocumentSchema = "InvReconDocumentSchema";
        private const string STRequestSchemaName = "STRequestSchema";
        private const string STApprovalSchemaName = "STApprovalSchema";
        private const string STShippingSchemaName = "STShippingSchema";
        private const string STReceivingSchemaName = "STReceivingSchema";
        private const string SMSchemaName = "StockMaintenanceSchema";

        /// <summary>
        /// Invoicing customer request and RMA payment schema names, declared apart from the groups
        /// above.
        /// </summary>
        private const string InvoicingCustomerRequest = "InvoicingCustomerRequestSchema";
        private const string RMAPayment = "RMAPaymentSchema";

        /// <summary>
        /// Identifier passed to DocumentFacade.Run for the open service, in the same way as the
        /// service constants in the other facades.
        /// </summary>
        private const string service_OpenOrder = "8CF8CCFE-669A-4D72-8137-5A766B2515E9";
    }
}
