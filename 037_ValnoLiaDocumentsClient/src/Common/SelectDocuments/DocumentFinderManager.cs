/*
 * Public entry point for document searches: it forwards the filter to DocumentFinderFacade and
 * returns the resulting CommonDocumentSchema as a plain DataSet.
 */
using ValnoLia.Documents.Contract.SelectDocuments;
using wscommon;
using System.Data;
using ValnoLia.Documents.Client.Common.SelectDocuments;

namespace ValnoLia.Documents.Client.Common.SelectDocuments
{
    public class DocumentFinderManager
    {
        public DataSet FindDocument(DocumentFilter filter)
        {
            return DocumentFinderFacade.SelectDocument(filter);
        }
    }
}
