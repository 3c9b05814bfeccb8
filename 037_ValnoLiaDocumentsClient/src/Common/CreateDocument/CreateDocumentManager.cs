/*
 * Public entry point for saving documents. Each method passes its document straight to the
 * matching static method of CreateDocumentFacade and returns its true or false result unchanged,
 * so all storing, service selection and result handling happen there.
 */
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.StockMaintenance;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.Processes.Invoicing;

namespace ValnoLia.Documents.Client.Common.CreateDocument
{
    public class CreateDocumentManager
    {
        /// <summary>
        /// CommodityWirelessDocument saves go through CreateOrder, which also sends a document
        /// notification.
        /// </summary>
        public bool CreateDocument(CommodityWirelessDocument document)
        {
            return CreateDocumentFacade.CreateOrder(document);
        }

        public bool CreateReturnToVendorDocument(ReturnDocument document)
        {
            return CreateDocumentFacade.CreateReturn(document);
        }

        public bool CreateStockMaintenanceDocument(StockMaintenanceDocument document)
        {
            return CreateDocumentFacade.CreateStockMaintenance(document);
        }

        public bool CreateInvAdjustmentDocument(InvAdjustmentDocument document)
        {
            return CreateDocumentFacade.CreateInvAdjustment(document);
        }

        public bool CreateStoreTransferDocument(STDocument document)
        {
            return CreateDocumentFacade.CreateST(document);
        }

        /// <summary>
        /// The local only holds the result until it is returned; the behaviour matches the other
        /// methods.
        /// </summary>
        public bool CreateInvoicingDocument(InvoicingDocument document)
        {
            bool result = CreateDocumentFacade.CreateInvoicing(document);

            return result;
        }
    }
}
