using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// A plan option on a customer's activation as the server keeps it: when it was activated
    /// and canceled (each date only when its Specified flag is set), why, and its code.
    /// </summary>
    [Serializable]
    public class ActivationPlanOptionData
    {
        private int _id;
        private int _servicePlanID;
        private int _contractTermID;
        private DateTime _activationDate;
        private bool _activationDateSpecified;
        private DateTime _cancelDate;
        private bool _cancelDateSpecified;
        private string _cancelReason = string.Empty;
        private int _codeID = -1;
        private string _notes = string.Empty;
        private string _activationDateString;
        private string _cancelDateString;
        private decimal _monthlyFee;
        private bool _monthlyFeeSpecified;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The service plan option.
        /// </summary>
        public int ServicePlanID
        {
            get { return _servicePlanID; }
            set { _servicePlanID = value; }
        }

        public int ContractTermID
        {
            get { return _contractTermID; }
            set { _contractTermID = value; }
        }

        public DateTime ActivationDate
        {
            get { return _activationDate; }
            set { _activationDate = value; }
        }

        /// <summary>
        /// True when <see cref="ActivationDate"/> holds a date.
        /// </summary>
        public bool ActivationDateSpecified
        {
            get { return _activationDateSpecified; }
            set { _activationDateSpecified = value; }
        }

        public DateTime CancelDate
        {
            get { return _cancelDate; }
            set { _cancelDate = value; }
        }

        /// <summary>
        /// True when <see cref="CancelDate"/> holds a date.
        /// </summary>
        public bool CancelDateSpecified
        {
            get { return _cancelDateSpecified; }
            set { _cancelDateSpecified = value; }
        }

        public string CancelReason
        {
            get { return _cancelReason; }
            set { _cancelReason = value; }
        }

        /// <summary>
        /// The plan option code; -1 when none.
        /// </summary>
        public int CodeID
        {
            get { return _codeID; }
            set { _codeID = value; }
        }

        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        /// <summary>
        /// <see cref="ActivationDate"/> as text in the culture the server expects.
        /// </summary>
        public string ActivationDateString
        {
            get { return _activationDateString; }
            set { _activationDateString = value; }
        }

        /// <summary>
        /// <see cref="CancelDate"/> as text in the culture the server expects.
        /// </summary>
        public string CancelDateString
        {
            get { return _cancelDateString; }
            set { _cancelDateString = value; }
        }

        public decimal MonthlyFee
        {
            get { return _monthlyFee; }
            set { _monthlyFee = value; }
        }

        /// <summary>
        /// True when <see cref="MonthlyFee"/> holds a fee.
        /// </summary>
        public bool MonthlyFeeSpecified
        {
            get { return _monthlyFeeSpecified; }
            set { _monthlyFeeSpecified = value; }
        }
    }
}
