/*
 * Public entry point that opens a document by id through OpenDocumentFacade.OpenDocument and
 * returns it as a WirelessDocument.
 */
using System;
using ValnoLia.Documents;

namespace ValnoLia.Documents.Client.Common.OpenDocument
{
    public class OpenDocumentManager
    {
        public static WirelessDocument OpenDocument(Guid id)
        {
            return OpenDocumentFacade.OpenDocument(id);
        }
    }
}
