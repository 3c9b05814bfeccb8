/*
 * Maps a document to the handler that post-processes its results, by runtime type. The purchase
 * order, return, inventory adjustment, store transfer and invoicing types share
 * OrderingResultHandler. Stock maintenance documents get StockMaintenanceResultHandler, and
 * anything else, null included, gets null. Each call builds a new handler.
 */
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.Processes.StockMaintenance;
using ValnoLia.Documents.Processes.Invoicing;

namespace ValnoLia.Documents.ResultHandler
{
    public class ResultHandlerFactory
    {
        public static IResultHandler Handler(WirelessDocument document)
        {
            IResultHandler handler = null;
            // Invoicing is matched through InvoicingDocument, so every subtype of it takes the
            // ordering handler.
            if (document is PurchaseOrderOrdering || document is PurchaseOrderApproving
                    || document is PurchaseOrderReceiving || document is PurchaseOrderBilling
                    || document is ReturnRequest || document is ReturnApproving
                    || document is ReturnShipping || document is InvCount
                    || document is InvAdjustmentAdd || document is InvAdjustmentSub
                    || document is InvReconciliation || document is STRequest
                    || document is STApproval || document is STShipping
                    || document is STReceiving || document is InvoicingDocument)
            {
                return new OrderingResultHandler();
            }
            else if (document is StockMaintenanceDocument)
            {
                return new StockMaintenanceResultHandler();
            }
            // handler is still null here, so callers must check the result before use.
            return handler;
        }
    }
}
