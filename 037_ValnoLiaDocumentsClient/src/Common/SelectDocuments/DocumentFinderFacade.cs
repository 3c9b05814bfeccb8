/*
 * Turns a DocumentFilter into a one-row DocumentFilterSchema request, sends it to the document
 * finder service and returns the reply merged into a CommonDocumentSchema. Each filter field has a
 * marker meaning "no condition": -1 for ids, string.Empty for text and decimal.MinusOne for
 * amounts. Only fields that differ from their marker are written, so unset ones keep the row's
 * column defaults.
 */
using System;
using System.Data;
using wscommon;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Service.Contract;

namespace ValnoLia.Documents.Client.Common.SelectDocuments
{
    internal class DocumentFinderFacade
    {
        /// <summary>
        /// Identifier passed to Run to pick the server-side finder operation.
        /// </summary>
        private const String service_DocumentFinder = "D734B3DF-9D2A-493B-A43D-4F5A2B88A41F";

        internal static CommonDocumentSchema SelectDocument(DocumentFilter filter)
        {
            DocumentFilterSchema dsFilter = new DocumentFilterSchema();
            DocumentFilterSchema.DocumentFilterRow rowFilter =
                (DocumentFilterSchema.DocumentFilterRow)dsFilter.DocumentFilter.NewRow();

            #region Set filter parameters
            // Type ids are wrapped in commas, so {1, 5} becomes ",1,5,", and an empty array sends
            // null. DocumentTypes must not be null, because Length is read first.
            if (filter.DocumentTypes.Length > 0)
            {
                string documentTypes = ",";
                foreach (int documentType in filter.DocumentTypes)
                {
                    documentTypes += string.Format("{0},", documentType);
                }
                rowFilter.DocumentType = documentTypes;
            }
            else { rowFilter.DocumentType = null; }
            if (-1 != filter.SenderID)
            {
                rowFilter.SenderID = filter.SenderID;
            }
            if (-1 != filter.ReceiverID)
            {
                rowFilter.ReceiverID = filter.ReceiverID;
            }
            // Only an exactly empty string counts as no date bound.
            if (string.Empty != filter.DateFrom)
            {
                rowFilter.DateFrom = filter.DateFrom;
            }
            if (string.Empty != filter.DateTo)
            {
                rowFilter.DateTo = filter.DateTo;
            }
            if (-1 != filter.PaymentTerm)
            {
                rowFilter.PaymentTermID = filter.PaymentTerm;
            }
            if (-1 != filter.CreatedBy)
            {
                rowFilter.CreatedBy = filter.CreatedBy;
            }
            // decimal.MinusOne is the unset marker, so a real bound of -1 cannot be sent.
            if (decimal.MinusOne != filter.TotalAmountFrom)
            {
                rowFilter.TotalAmountFrom = filter.TotalAmountFrom;
            }
            if (decimal.MinusOne != filter.TotalAmountTo)
            {
                rowFilter.TotalAmountTo = filter.TotalAmountTo;
            }
            // Uses the same comma-wrapped form as the document types, so {2} becomes ",2,".
            if (filter.DocumentStatus.Length > 0)
            {
                string status = ",";
                foreach (int docStatus in filter.DocumentStatus)
                {
                    status += string.Format("{0},", docStatus);
                }
                rowFilter.Status = status;
            }
            else { rowFilter.Status = null; }
            if (string.Empty != filter.Number)
            {
                rowFilter.DocNumber = filter.Number;
            }
            if (string.Empty != filter.Keyword)
            {
                rowFilter.Keyword = filter.Keyword;
            }
            // IsFromChooser here and IsReservation below have no unset marker and are always
            // copied.
            rowFilter.IsFromChooser = filter.IsFromChooser;
            if (-1 != filter.CreatedDocType)
            {
                rowFilter.CreatedDocType = filter.CreatedDocType;
            }
            if (string.Empty != filter.SignatureForSender)
            {
                rowFilter.ActionSignatureOnSender = filter.SignatureForSender;
            }
            if (string.Empty != filter.SignatureForReceiver)
            {
                rowFilter.ActionSignatureOnReceiver = filter.SignatureForReceiver;
            }
            if (-1 != filter.UserID)
            {
                rowFilter.LastVersionUserID = filter.UserID;
            }
            if (-1 != filter.EStatus)
            {
                rowFilter.EStatus = filter.EStatus;
            }
            rowFilter.IsReservation = filter.IsReservation;
            #endregion

            // The row has to be added to the table before Run, otherwise the request carries an
            // empty table.
            dsFilter.DocumentFilter.AddDocumentFilterRow(rowFilter);
            DataSet dtOutput = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(
                service_DocumentFinder, dsFilter);
            // Merge copies the reply's tables into the typed CommonDocumentSchema, which is what
            // the caller receives.
            CommonDocumentSchema outputSchema = new CommonDocumentSchema();
            outputSchema.Merge(dtOutput);

            return outputSchema;
        }
    }
}
