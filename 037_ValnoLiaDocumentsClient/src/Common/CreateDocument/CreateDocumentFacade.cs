/*
 * Saves each kind of document through one shared path. The document's ORM processor turns it into
 * a request DataSet, and a DocumentFacade runs the create or the update service for that type
 * depending on IsNew. The document's result handler then reads the response. Every method returns
 * false when no ORM processor is found, when StoreDocument fails or when no result handler exists;
 * otherwise it returns what SaveHandler returns. Services are addressed only by the identifier
 * strings declared below, so swapping a create and an update constant would route saves to the
 * wrong service.
 */
using System.Data;
using ValnoLia.Documents;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.ORMProcessors;
using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.StockMaintenance;
using ValnoLia.Client.Documents.Notification;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.Processes.Invoicing;
using ValnoLia.Documents.ResultHandler;

namespace ValnoLia.Documents.Client.Common.CreateDocument
{
    class CreateDocumentFacade
    {
        /// <summary>
        /// Service identifiers passed to DocumentFacade.Run. Most document types have a create and
        /// an update identifier, and the methods choose between them with document.IsNew.
        /// </summary>
        private const string service_CreateOrder = "688E1ECB-6DD7-43D5-BEA5-336BB7677139";
        private const string service_UpdateOrder = "C538B27A-B652-4984-8167-3E54817C9AA0"; 
        private const string service_CreateReturn = "7D0EC737-492D-4838-ADC6-5BE3B15339AF";
        private const string service_UpdateReturn = "6B12D25E-6557-433C-A37E-4DD38358F967"; 
        /// <summary>
        /// Stock maintenance has only a create identifier, so CreateStockMaintenance runs a service
        /// only for new documents.
        /// </summary>
        private const string service_CreateStockMaintenance = "2ECAA5B5-19F0-4976-9D99-9ACF0D3D6B02";
        private const string service_CreateInvAdjustment = "9889317A-8FB1-4E3C-A6A0-553A790DF42E";
        private const string service_UpdateInvAdjustment = "0C38AD86-D312-4E0C-B75B-D50501217B1A";
        private const string service_CreateST = "0018A68C-23C5-421B-8858-3DE5E8573213";
        private const string service_UpdateST = "3A82216F-52E9-420E-A0CC-B72E847C1C64";
        private const string service_CreateInvoicing = "F80499BF-182C-4C6E-9BD7-8E7C494BCD20";
        private const string service_UpdateInvoicing = "15D8E748-B6FC-471D-8334-FC81D268D2A0";

        /// <summary>
        /// Saves a CommodityWirelessDocument; it is the only method here that also calls
        /// DocumentsNotification.Send.
        /// </summary>
        internal static bool CreateOrder(CommodityWirelessDocument document)
        {
            // The processor is looked up for each document; when it is null the save stops with
            // false before anything is stored, run or sent.
            IDocumentORMProcessor ormProcessor = ORMFactory.GetORMProcessor(document);
            if (ormProcessor == null)
            {
                return false;
            }
            DataSet inDataSet = null;
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            // StoreDocument fills inDataSet with the request; a false return ends the save before
            // any service runs, so no notification is sent either.
            if (!(ormProcessor.StoreDocument(document, out inDataSet)))
            {
                return false;
            }
            DataSet respon = null;
            // IsNew picks the create or the update service; both receive the same request DataSet.
            if (document.IsNew)
            {
                respon = facade.Run(service_CreateOrder, inDataSet);
            }
            else
            {
                respon = facade.Run(service_UpdateOrder, inDataSet);
            }                
            // The notification goes out after the service call and before the response is checked,
            // so it is sent whatever the handler later decides.
            DocumentsNotification.Send(document);
            // The handler is chosen for each document and decides success from the response; a
            // missing handler makes the save report false even though the service already ran.
            IResultHandler result = ResultHandlerFactory.Handler(document);
            if (result != null)
            {                
                return result.SaveHandler(document, respon);
            }
            // Reached only when ResultHandlerFactory returns no handler.
            return false;
        }


        /// <summary>
        /// Same sequence as CreateOrder for a ReturnDocument, without the notification step.
        /// </summary>
        internal static bool CreateReturn(ReturnDocument document)
        {
            IDocumentORMProcessor ormProcessor = ORMFactory.GetORMProcessor(document);
            if (ormProcessor == null)
            {
                return false;
            }
            DataSet inDataSet = null;
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            if (!(ormProcessor.StoreDocument(document, out inDataSet)))
            {
                return false;
            }
            DataSet respon = null;
            if (document.IsNew)
            {
                respon = facade.Run(service_CreateReturn, inDataSet);
            }
            else
            {
                respon = facade.Run(service_UpdateReturn, inDataSet);
            }

            IResultHandler result = ResultHandlerFactory.Handler(document);
            if (result != null)
            {                
                return result.SaveHandler(document, respon);
            }
            return false;
        }


        internal static bool CreateStockMaintenance(StockMaintenanceDocument document)
        {
            IDocumentORMProcessor ormProcessor = ORMFactory.GetORMProcessor(document);
            if (ormProcessor == null)
            {
                return false;
            }
            DataSet inDataSet = null;
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            DataSet respon = null;
            if (!(ormProcessor.StoreDocument(document, out inDataSet)))
            {
                return false;
            }
            if (document.IsNew)
            {
                //We must call CreateStockMaintenance only for new documents
                //because NO update services for SM
                respon = facade.Run(service_CreateStockMaintenance, inDataSet);
            }

            // When the document is not new, respon is still null here, so SaveHandler receives a
            // null response.
            IResultHandler result = ResultHandlerFactory.Handler(document);
            if (result != null)
            {                
                return result.SaveHandler(document, respon);
            }
            return false;
        }

        /// <summary>
        /// Same store, run and handle sequence for an InvAdjustmentDocument, with both create and
        /// update services.
        /// </summary>
        internal static bool CreateInvAdjustment(InvAdjustmentDocument document)
        {
            IDocumentORMProcessor ormProcessor = ORMFactory.GetORMProcessor(document);
            if (ormProcessor == null)
            {
                return false;
            }
            DataSet inDataSet = null;
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            DataSet response = null;
            if (!(ormProcessor.StoreDocument(document, out inDataSet)))
            {
                return false;
            }
            if(document.IsNew)
            {
                response = facade.Run(service_CreateInvAdjustment, inDataSet);
            }
            else
            {
                response = facade.Run(service_UpdateInvAdjustment, inDataSet);
            }
            IResultHandler result = ResultHandlerFactory.Handler(document);
            if (result != null)
            {                
                return result.SaveHandler(document, response);
            }            
            return false;
        }
        
        /// <summary>
        /// Same sequence for an STDocument, using the ST create and update identifiers.
        /// </summary>
        internal static bool CreateST(STDocument document)
        {
            IDocumentORMProcessor ormProcessor = ORMFactory.GetORMProcessor(document);
            if (ormProcessor == null)
            {
                return false;
            }
            DataSet inDataSet = null;
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            DataSet response = null;
            if (!(ormProcessor.StoreDocument(document, out inDataSet)))
            {
                return false;
            }
            if(document.IsNew)
            {
                response = facade.Run(service_CreateST, inDataSet);
            }
            else
            {
                response = facade.Run(service_UpdateST, inDataSet);
            }
            IResultHandler result = ResultHandlerFactory.Handler(document);
            if (result != null)
            {
                return result.SaveHandler(document, response);                
            }
            return false;
        }
        
        /// <summary>
        /// Same sequence for an InvoicingDocument; CreateDocumentManager reaches it through
        /// CreateInvoicingDocument.
        /// </summary>
        internal static bool CreateInvoicing(InvoicingDocument document)
        {
            IDocumentORMProcessor ormProcessor = ORMFactory.GetORMProcessor(document);
            if (ormProcessor == null)
            {
                return false;
            }
            DataSet inDataSet = null;
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            DataSet response = null;
            if (!(ormProcessor.StoreDocument(document, out inDataSet)))
            {
                return false;
            }
            if (document.IsNew)
            {
                response = facade.Run(service_CreateInvoicing, inDataSet);
            }
            else
            {
                response = facade.Run(service_UpdateInvoicing, inDataSet);
            }
            IResultHandler result = ResultHandlerFactory.Handler(document);
            if (result != null)
            {
                return result.SaveHandler(document, response);
            }
            return false;
        }
    }
}
