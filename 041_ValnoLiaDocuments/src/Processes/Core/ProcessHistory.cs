/*
 * Read-only snapshot of a process's state. It links a process, a process rule and the commodity,
 * payment and document statuses by their Guids, and records when it started and when its status
 * was set. Both dates default to the moment of construction and are exposed as SmartDate text
 * rather than as DateTime values. The constructor is private and there are no setters, so values
 * come only from field initializers or code inside the class. Identity, equality and hashing all
 * rest on the generated _id.
 */
using System;
using ValnoLia.Document.Base;


namespace ValnoLia.Documents.Processes.Core
{
    /// <summary>
    /// Process history.
    /// </summary>
    [Serializable]
    public class ProcessHistory : ReadOnlyBase<ProcessHistory>
    {
        private Guid _id = Guid.NewGuid();
        /// <summary>
        /// Both dates take the current local time when the object is built.
        /// </summary>
        private SmartDate _startDate = new SmartDate(DateTime.Now, true);
        private SmartDate _statusDate = new SmartDate(DateTime.Now, true);
        private Guid _processId = Guid.Empty;
        private Guid _processRuleId = Guid.Empty;
        private Guid _commodityStatusId = Guid.Empty;
        private Guid _paymentStatusId = Guid.Empty;
        private Guid _processDocumentStatusId = Guid.Empty;

        private ProcessHistory()
        { }

        protected override Object GetIdValue()
        {
            return _id;
        }

        public Guid ID
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Returns the SmartDate's text form, so callers get a formatted string and must parse it
        /// back to do date arithmetic.
        /// </summary>
        public String StartDate
        {
            get
            {
                return _startDate.Text;
            }
        }

        public String StatusDate
        {
            get
            {
                return _statusDate.Text;
            }
        }

        public Guid ProcessID
        {
            get
            {
                return _processId;
            }
        }

        public Guid ProcessRuleID
        {
            get
            {
                return _processRuleId;
            }
        }

        public Guid CommodityStatusID
        {
            get
            {
                return _commodityStatusId;
            }
        }

        public Guid PaymentStatusID
        {
            get
            {
                return _paymentStatusId;
            }
        }

        public Guid ProcessDocumentStatusID
        {
            get
            {
                return _processDocumentStatusId;
            }
        }

        #region Standart object members

        public override String ToString()
        {
            return "ProcessHistory/" + _id;
        }

        /// <summary>
        /// Two entries are equal only when their generated ids match; the other Guids play no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            var c = obj as ProcessHistory;
            if (null == c)
            {
                return false;
            }
            else
            {
                return _id.Equals(c.ID);
            }
        }

        public override int GetHashCode()
        {
            // Uses the ToString text, so entries that are equal by id also share a hash.
            return ("ProcessHistory/" + _id).GetHashCode();
        }
        #endregion
    }
}
