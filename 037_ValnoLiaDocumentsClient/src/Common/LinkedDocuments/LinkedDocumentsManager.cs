/*
 * Public wrapper that returns the LinkedDocumentsSchema from LinkedDocumentsFacade.GetLinked,
 * typed as a plain DataSet.
 */
using System;
using System.Data;

namespace ValnoLia.Documents.Client.Common.LinkedDocuments
{
    public class LinkedDocumentsManager
    {
        public static DataSet GetLinkedDocument(Guid id)
        {
            return LinkedDocumentsFacade.GetLinked(id);
        }
    }
}
