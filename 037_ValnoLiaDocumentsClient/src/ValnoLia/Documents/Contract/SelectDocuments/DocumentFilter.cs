using System;
using System.Collections.Generic;

namespace ValnoLia.Documents.Contract.SelectDocuments
{
    /// <summary>
    /// What the document finder searches for. An unset number is -1, an unset amount
    /// decimal.MinusOne and an unset text string.Empty; the finder leaves unset fields out of the
    /// request. Dates are the finder screens' date texts.
    /// </summary>
    [Serializable]
    public class DocumentFilter
    {
        private readonly List<int> _documentTypes = new List<int>();
        private readonly List<int> _documentStatus = new List<int>();

        public int SenderID = -1;
        public int ReceiverID = -1;
        public string DateFrom = string.Empty;
        public string DateTo = string.Empty;
        public string DueDateFrom = string.Empty;
        public string DueDateTo = string.Empty;
        public int PaymentTerm = -1;
        public int CreatedBy = -1;
        public decimal TotalAmountFrom = decimal.MinusOne;
        public decimal TotalAmountTo = decimal.MinusOne;
        public string Number = string.Empty;
        public string Keyword = string.Empty;
        public bool IsFromChooser;
        public int CreatedDocType = -1;
        public string SignatureForSender = string.Empty;
        public string SignatureForReceiver = string.Empty;
        public int UserID = -1;
        public int EStatus = -1;
        public bool IsReservation;

        /// <summary>The document types searched; empty searches every type.</summary>
        public int[] DocumentTypes
        {
            get { return _documentTypes.ToArray(); }
        }

        /// <summary>The document statuses searched; empty searches every status.</summary>
        public int[] DocumentStatus
        {
            get { return _documentStatus.ToArray(); }
        }

        /// <summary>Adds a document type to the search (once).</summary>
        public void AppendDoumentType(int documentType)
        {
            if (!_documentTypes.Contains(documentType))
                _documentTypes.Add(documentType);
        }

        /// <summary>Adds a document status to the search (once).</summary>
        public void AppendDocumentStatus(int documentStatus)
        {
            if (!_documentStatus.Contains(documentStatus))
                _documentStatus.Add(documentStatus);
        }
    }

    /// <summary>Document status codes the finder filters on (DocumentStatus of ValnoLia.Documents).</summary>
    public enum DocumentStatuses
    {
        Draft = ValnoLia.Documents.DocumentStatus.Draft,
        Open = ValnoLia.Documents.DocumentStatus.Open,
        Closed = ValnoLia.Documents.DocumentStatus.Closed,
        Voided = ValnoLia.Documents.DocumentStatus.Voided
    }
}
