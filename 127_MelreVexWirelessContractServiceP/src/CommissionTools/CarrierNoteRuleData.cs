using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A rule of a carrier that adds a note (for a user, after some days) to matching activations, as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class CarrierNoteRuleData
    {
        private int _notetype;
        private int _priority;
        private int _assignedUserID;
        private string _status;
        private string _textOfNote;
        private int _days;
        private int _carrierID;
        private int _contractTypeId;
        private int _termId;
        private int _productId;
        private int _planId;
        private int _planOptionId;
        private int _createdUser;
        private string _phoneDescription;
        private int _identity;

        public CarrierNoteRuleData()
        {
        }

        /// <summary>
        /// A CarrierNoteRuleData with its values, in the order the service sends them.
        /// </summary>
        public CarrierNoteRuleData(int notetype, int priority, int assignedUserID, string status, string textOfNote, int days, int carrierID, int contractTypeId, int termId, int productId, int planId, int planOptionId, int createdUser, string phoneDescription)
        {
            _notetype = notetype;
            _priority = priority;
            _assignedUserID = assignedUserID;
            _status = status;
            _textOfNote = textOfNote;
            _days = days;
            _carrierID = carrierID;
            _contractTypeId = contractTypeId;
            _termId = termId;
            _productId = productId;
            _planId = planId;
            _planOptionId = planOptionId;
            _createdUser = createdUser;
            _phoneDescription = phoneDescription;
        }

        public int Notetype
        {
            get { return _notetype; }
            set { _notetype = value; }
        }

        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public int AssignedUserID
        {
            get { return _assignedUserID; }
            set { _assignedUserID = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string TextOfNote
        {
            get { return _textOfNote; }
            set { _textOfNote = value; }
        }

        public int Days
        {
            get { return _days; }
            set { _days = value; }
        }

        public int CarrierID
        {
            get { return _carrierID; }
            set { _carrierID = value; }
        }

        public int ContractTypeId
        {
            get { return _contractTypeId; }
            set { _contractTypeId = value; }
        }

        public int TermId
        {
            get { return _termId; }
            set { _termId = value; }
        }

        public int ProductId
        {
            get { return _productId; }
            set { _productId = value; }
        }

        public int PlanId
        {
            get { return _planId; }
            set { _planId = value; }
        }

        public int PlanOptionId
        {
            get { return _planOptionId; }
            set { _planOptionId = value; }
        }

        public int CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        public string PhoneDescription
        {
            get { return _phoneDescription; }
            set { _phoneDescription = value; }
        }

        public int Identity
        {
            get { return _identity; }
            set { _identity = value; }
        }
    }
}
