/*
 * Asks the void service to void one document, sending its id as a string together with the user
 * and lock id. The reply is discarded. The method returns true whenever Run returns, so any
 * failure reaches the caller only as an exception.
 */
using System;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Contract.VoidDocument;
using ValnoLia.Service.Contract;
using wscommon;
using WirelessClient;

namespace ValnoLia.Documents.Client.Common.VoidDocument
{
    internal class VoidDocumentFacade
    {
        private const String service_VoidOrder = "2111DD21-90B1-489B-B99D-08A9F378A4CA";

        internal static bool VoidDocument(Guid documentID, int user, int lockID)
        {
            VoidDocumentSchema wsDataSet = new VoidDocumentSchema();
            wsDataSet.VoidDocument.AddVoidDocumentRow(documentID.ToString(), user, lockID);
            DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_VoidOrder, wsDataSet);

            return true;
        }
    }
}
