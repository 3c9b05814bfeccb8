/*
 * Asks the number service for the next number of a document type. It builds a one-row
 * GetDocumentNumberSchema request, runs it through a DocumentFacade and reads Number and
 * LockedStores from the first returned row.
 */
using System;
using System.Data;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Contract.CreateDocument;

namespace ValnoLia.Documents.Client.Common.CreateDocument
{
    public class GetDocumentNumberManager
    {
        private const string service_GetNumber = "A339CC37-5622-4173-BB1E-529B01009E34";

        public static bool GetNumber( int docType, out int docNumber, out string lockedStores )
        {
            // These defaults are what the caller gets when the response has no rows: docNumber -1
            // and an empty lockedStores.
            docNumber = -1;
            lockedStores = string.Empty;

            GetDocumentNumberSchema request = new GetDocumentNumberSchema();

            GetDocumentNumberSchema.GetDocumentNumberRow row;
            row = request.GetDocumentNumber.NewGetDocumentNumberRow();

            row.DocumentTypeID = docType;

            request.GetDocumentNumber.AddGetDocumentNumberRow( row );

            DataSet respon =
                DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(
                service_GetNumber, request );

            GetDocumentNumberSchema data = new GetDocumentNumberSchema();
            try
            {
                // MissingSchemaAction.Error makes Merge throw InvalidOperationException if the
                // response carries tables or columns the schema lacks, and that exception reaches
                // the caller.
                data.Merge( respon, false, MissingSchemaAction.Error );
            }
            catch( InvalidOperationException e )
            {
                throw e;
            }
            GetDocumentNumberSchema.GetDocumentNumberDataTable dtable = data.GetDocumentNumber;

            // An empty result returns false with the defaults above; any rows after the first are
            // ignored.
            if( dtable.Rows.Count == 0 )
            {
                return false;
            }
            row = dtable.Rows[0] as GetDocumentNumberSchema.GetDocumentNumberRow;
            docNumber = row.Number;
            lockedStores = row.LockedStores;
            return true;
        }
    }
}
