/*
 * Holds system-managed header state: the document ID, back totals, document type and status, and
 * flags for voiding, editing, adding items, changing status and posting. The status starts as
 * DocumentStatus.Open. Its name comes from the OpenWord resource in the constructor, which runs
 * after the field initializers and so replaces the "Open" literal. IsAddItem and
 * IsAllowChangeStatus start true and every other flag starts false. The status ID and name are not
 * linked: setting one leaves the other as it was.
 */
using System;

namespace ValnoLia.Documents.Data
{
    [Serializable]
    public class SystemCommonHeader
    {
        public SystemCommonHeader()
        {
            // Runs after the field initializer on _documentStatusName, so a new header shows the
            // resource text, not the literal.
            _documentStatusName = Properties.Resources.OpenWord;
        }
        #region Member Data
        private Guid _id = Guid.Empty;
        /// <summary>
        /// Back totals are stored beside the common totals; nothing here computes or compares them.
        /// </summary>
        private decimal _backTotalAmount;
        private int _backTotalQuantity;
        /// <summary>
        /// _isVoided backs IsAllowVoided while _isVoid backs IsVoid; these are separate flags and
        /// both start false.
        /// </summary>
        private bool _isVoided;
        private int _documentTypeId;
        private DocumentStatus _documentStatusId = DocumentStatus.Open;
        private string _documentStatusName = "Open";
        private bool _isVoid;
        private bool _isCmnEdit;
        private bool _isAdtEdit;
        private bool _isStatusEdit;
        private bool _isAddItem = true;
        private bool _isAllowChangeStatus = true;
        private bool _isPosted;

        #endregion
        #region Member Property
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public decimal BackTotalAmount
        {
            get { return _backTotalAmount; }
            set { _backTotalAmount = value; }
        }
        public int BackTotalQuantity
        {
            get { return _backTotalQuantity; }
            set { _backTotalQuantity = value; }
        }

        public bool IsAllowVoided
        {
            get { return _isVoided; }
            set { _isVoided = value; }
        }
        public int DocumentType
        {
            get { return _documentTypeId; }
            set { _documentTypeId = value; }
        }
        public DocumentStatus DocumentStatusID
        {
            get { return _documentStatusId; }
            set { _documentStatusId = value; }
        }
        public string DocumentStatusName
        {
            get { return _documentStatusName; }
            set { _documentStatusName = value; }
        }
        public bool IsVoid
        {
            get { return _isVoid; }
            set { _isVoid = value; }
        }
        public bool IsAddItem
        {
            get { return _isAddItem; }
            set { _isAddItem = value; }
        }
        public bool IsCommonEdit
        {
            get { return _isCmnEdit; }
            set { _isCmnEdit = value; }
        }
        public bool IsAdditionalEdit
        {
            get { return _isAdtEdit; }
            set { _isAdtEdit = value; }
        }
        public bool IsStatusEdit
        {
            get { return _isStatusEdit; }
            set { _isStatusEdit = value; }
        }
        public bool IsAllowChangeStatus
        {
            get { return _isAllowChangeStatus; }
            set { _isAllowChangeStatus = value; }
        }
        public bool IsPosted
        {
            get { return _isPosted; }
            set { _isPosted = value; }
        }

        #endregion
    }
}
