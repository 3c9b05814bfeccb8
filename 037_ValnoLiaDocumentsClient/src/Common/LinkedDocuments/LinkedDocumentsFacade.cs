/*
 * Retrieves the documents linked to a given document id by calling one service and merging its
 * reply into a typed LinkedDocumentsSchema.
 */
using System;
using System.Data;
using ValnoLia.Documents.Contract.OpenDocument;
using ValnoLia.Documents.Contract.SelectDocuments;

namespace ValnoLia.Documents.Client.Common.LinkedDocuments
{
    class LinkedDocumentsFacade
    {
        private const string service_LinkedDocuments = "14D9307C-D82D-4129-9A8E-D69A0D05BFEB";

        internal static LinkedDocumentsSchema GetLinked(Guid id)
        {
            OpenDocumentSchema request = new OpenDocumentSchema();
            // The request reuses the OpenDocument schema and carries the id in string form in a
            // single row.
            request.OpenDocument.AddOpenDocumentRow(id.ToString());
            DataSet ds = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(
                service_LinkedDocuments, request);

            LinkedDocumentsSchema data = new LinkedDocumentsSchema();
            data.Merge(ds);
            return data;
        }
    }
}
