/*
 * Picks the empty DataSet that a document is stored into or restored from. It tests the runtime
 * type of the WirelessDocument in a fixed order and returns a new instance of the matching schema
 * class. ORMProcessor calls it first in both StoreDocument and RestoreDocument, then sets the
 * namespace and fills the set. The tests use is, so a subclass of a listed type gets its base's
 * schema, and where a type passes two tests the earlier one wins. A document that matches none,
 * null included, gets a plain DataSet.
 */
using System.Data;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.Contract.InvAdjustment;
using ValnoLia.Documents.Contract.ReturnToVendor;
using ValnoLia.Documents.Contract.StockMaintenance;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Contract.Store_Transfer;
using ValnoLia.Documents.Contract.Invoicing;

namespace ValnoLia.Documents.ORMProcessors
{
    internal class DataSetFactory
    {
        /// <summary>
        /// Returns a fresh set on each call; the caller owns it and fills it.
        /// </summary>
        internal static DataSet CreateDataSet(WirelessDocument document)
        {
            // For example, a PurchaseOrderReceiving document fails the first two tests and gets a
            // new ReceivingSchema from the third.
            if (document is Processes.PurchaseOrder.PurchaseOrderOrdering)
                return new OrderingSchema();

            if (document is Processes.PurchaseOrder.PurchaseOrderApproving)
                return new ApprovingSchema();

            if (document is Processes.PurchaseOrder.PurchaseOrderReceiving)
                return new ReceivingSchema();

            if (document is Processes.PurchaseOrder.PurchaseOrderBilling)
                return new BillSchema();

            // ReturnRequest, ReturnApproving and ReturnShipping resolve through the using
            // directives rather than a Processes prefix.
            if (document is ReturnRequest)
                return new ReturnRequestSchema();

            if (document is ReturnApproving)
                return new ReturnApprovingSchema();

            if (document is ReturnShipping)
                return new ReturnShippingSchema();

            if (document is Processes.StockMaintenance.StockMaintenanceDocument)
                return new StockMaintenanceSchema();

            // Support for invAdjustment
            if (document is Processes.InvAdjustment.InvCount)
            {
                return new InvCountDocumentSchema();
            }
            else if (document is Processes.InvAdjustment.InvAdjustmentAdd)
            {
                return new InvAdjustmentAddSchema();
            }
            else if (document is Processes.InvAdjustment.InvAdjustmentSub)
            {
                return new InvAdjustmentSubSchema();
            }
            else if (document is Processes.InvAdjustment.InvReconciliation)
            {
                return new InvReconDocumentSchema();
            }
            else if (document is Processes.StoreTransfer.STRequest)
            {
                return new STRequestSchema();
            }
            else if (document is Processes.StoreTransfer.STApproval)
            {
                return new STApprovalSchema();
            }
            else if (document is Processes.StoreTransfer.STShipping)
            {
                return new STShippingSchema();
            }
            else if (document is Processes.StoreTransfer.STReceiving)
            {
                return new STReceivingSchema();
            }
            else if (document is Processes.Invoicing.InvoicingCustomerRequest)
            {
                return new InvoicingCustomerRequestSchema();
            }
            else if (document is Processes.Invoicing.InvoicingCustomerInvoice)
            {
                // No schema names the invoice: its data set bears the invoice's element name, the
                // root its restore reads back.
                return new DataSet("InvoicingCustomerInvoice");
            }
            else if (document is RMAPaymentDocument)
            {
                return new RMAPaymentSchema();
            }

            // Unmatched documents get a DataSet with the default name "NewDataSet" and no tables,
            // so a restore holds only what Merge copies into it.
            return new DataSet();
        }
    }
}
