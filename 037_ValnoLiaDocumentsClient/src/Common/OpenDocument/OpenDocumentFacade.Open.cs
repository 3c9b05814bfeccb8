using System;
using System.Collections.Generic;
using System.Data;
using ValnoLia.Documents.Contract.OpenDocument;
using ValnoLia.Documents.ORMProcessors;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.StockMaintenance;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.Invoicing;
using ValnoLia.Documents.Processes.StoreTransfer;

namespace ValnoLia.Documents.Client.Common.OpenDocument
{
    partial class OpenDocumentFacade
    {
        /// <summary>
        /// The document class restored from each schema the open-order service answers with.
        /// </summary>
        private static readonly Dictionary<string, Type> documentTypes = new Dictionary<string, Type>
        {
            { orderingSchemaName, typeof(PurchaseOrderOrdering) },
            { approvingSchemaName, typeof(PurchaseOrderApproving) },
            { receivingSchemaName, typeof(PurchaseOrderReceiving) },
            { billSchemaName, typeof(PurchaseOrderBilling) },
            { rtvRequestSchemaName, typeof(ReturnRequest) },
            { rtvApprovingSchemaName, typeof(ReturnApproving) },
            { rtvShippingSchemaName, typeof(ReturnShipping) },
            { invCountDocumentSchema, typeof(InvCount) },
            { invAdjustmentAddDocumentSchema, typeof(InvAdjustmentAdd) },
            { invAdjustmentSubDocumentSchema, typeof(InvAdjustmentSub) },
            { invReconDocumentSchema, typeof(InvReconciliation) },
            { STRequestSchemaName, typeof(STRequest) },
            { STApprovalSchemaName, typeof(STApproval) },
            { STShippingSchemaName, typeof(STShipping) },
            { STReceivingSchemaName, typeof(STReceiving) },
            { SMSchemaName, typeof(StockMaintenanceDocument) },
            { InvoicingCustomerRequest, typeof(ValnoLia.Documents.Processes.Invoicing.InvoicingCustomerRequest) },
            // The invoice has no schema of its own (DataSetFactory): its data set is named as its element.
            { "InvoicingCustomerInvoice", typeof(ValnoLia.Documents.Processes.Invoicing.InvoicingCustomerInvoice) },
            { RMAPayment, typeof(RMAPaymentDocument) },
        };

        /// <summary>
        /// Asks the open-order service for the document with the given id, creates the document
        /// class that matches the schema of the answer and restores it from that data.
        /// </summary>
        internal static WirelessDocument OpenDocument(Guid id)
        {
            OpenDocumentSchema request = new OpenDocumentSchema();
            request.OpenDocument.AddOpenDocumentRow(id.ToString());

            DataSet ds = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_OpenOrder, request);
            if (ds == null)
                throw new InvalidOperationException("The document " + id + " could not be opened.");

            Type documentType;
            if (!documentTypes.TryGetValue(ds.DataSetName, out documentType))
                throw new InvalidOperationException("The document " + id + " has an unknown schema '" + ds.DataSetName + "'.");

            WirelessDocument document = (WirelessDocument)Activator.CreateInstance(documentType, true);
            if (!ORMFactory.GetORMProcessor(document).RestoreDocument(ds, ref document))
                throw new InvalidOperationException("The document " + id + " could not be restored.");
            // As a save ends in the handler's SaveHandler, the restored document is marked old (and posted unless a draft).
            ValnoLia.Documents.ResultHandler.ResultHandlerFactory.Handler(document)?.RestoreHandler(document, ds);

            return document;
        }
    }
}
