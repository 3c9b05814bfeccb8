/*
 * Holds the settings of one note rule for a carrier: the note text, type, priority, status,
 * assigned user, a number of days, the creating user, a phone description, and the contract type,
 * term, product, plan and plan option it is tied to. Every value is a plain read-write property
 * with no checks, so any number, including 0 or negative, and null strings are accepted. The two
 * constructors differ in where identity starts, and CopyTo moves every setting but identity to
 * another rule.
 */
namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    public class CarrierNoteRule
    {
        private int identity;
        private int notetype;
        private int priority;
        private int assignedUserID;
        private string status;
        private string textOfNote;
        private int days;
        private int carrierID;
        private int contractTypeId;
        private int termId;
        private int productId;
        private int planId;
        private int planOptionId;
        private int createdUser;
        private string phoneDescription;

        public int Identity
        {
            get { return identity; }
            set { identity = value; }
        }

        public int Notetype
        {
            get { return notetype; }
            set { notetype = value; }
        }

        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        public int AssignedUserID
        {
            get { return assignedUserID; }
            set { assignedUserID = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public string TextOfNote
        {
            get { return textOfNote; }
            set { textOfNote = value; }
        }

        public int Days
        {
            get { return days; }
            set { days = value; }
        }

        public int CarrierID
        {
            get { return carrierID; }
            set { carrierID = value; }
        }

        public int ContractTypeId
        {
            get { return contractTypeId; }
            set { contractTypeId = value; }
        }

        public int TermId
        {
            get { return termId; }
            set { termId = value; }
        }

        public int ProductId
        {
            get { return productId; }
            set { productId = value; }
        }

        public int PlanId
        {
            get { return planId; }
            set { planId = value; }
        }

        public int PlanOptionId
        {
            get { return planOptionId; }
            set { planOptionId = value; }
        }

        public int CreatedUser
        {
            get { return createdUser; }
            set { createdUser = value; }
        }

        public string PhoneDescription
        {
            get { return phoneDescription; }
            set { phoneDescription = value; }
        }

        /// <summary>
        /// Identity -1 marks the rule as not yet having a stored identity; every other number
        /// starts at 0 and each string at null.
        /// </summary>
        public CarrierNoteRule(int carrierId)
        {
            CarrierID = carrierId;
            Identity = -1;
        }

        /// <summary>
        /// Identity is not among the arguments, so it stays at 0, unlike the -1 set by the
        /// carrier-only constructor.
        /// </summary>
        public CarrierNoteRule(int notetype, int priority, int assignedUserID, string status, string textOfNote, int days,
                            int carrierID, int contractTypeId, int termId, int productId, int planId, int planOptionId, int createdUser, string phoneDescription)
        {
            Notetype = notetype;
            Priority = priority;
            AssignedUserID = assignedUserID;
            Status = status;
            TextOfNote = textOfNote;
            Days = days;
            CarrierID = carrierID;
            ContractTypeId = contractTypeId;
            TermId = termId;
            ProductId = productId;
            PlanId = planId;
            PlanOptionId = planOptionId;
            CreatedUser = createdUser;
            PhoneDescription = phoneDescription;
        }

        /// <summary>
        /// Copies every field except identity, so the target keeps its own identity; target must
        /// not be null. The phone description is read through its property, which returns the same
        /// field.
        /// </summary>
        public void CopyTo(CarrierNoteRule target)
        {
            target.Notetype = notetype;
            target.Priority = priority;
            target.AssignedUserID = assignedUserID;
            target.Status = status;
            target.TextOfNote = textOfNote;
            target.Days = days;
            target.CarrierID = carrierID;
            target.ContractTypeId = contractTypeId;
            target.TermId = termId;
            target.ProductId = productId;
            target.PlanId = planId;
            target.PlanOptionId = planOptionId;
            target.CreatedUser = createdUser;
            target.PhoneDescription = PhoneDescription;
        }
    }
}
