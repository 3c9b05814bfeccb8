using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// A customer activation as the service plan service stores it; each optional value counts only when its Specified flag is set.
    /// </summary>
    [Serializable]
    public class ActivationData
    {
        private int _activationID;
        private string _applicationId;
        private int _approvedLines;
        private DateTime _activationDate;
        private bool _activationDateSpecified;
        private DateTime _cancelDate;
        private bool _cancelDateSpecified;
        private string _accountNumber;
        private decimal _deposit;
        private string _depositDescription;
        private string _userName;
        private string _referral;
        private string _billingAddressStreetOne;
        private string _billingAddressStreetTwo;
        private string _billingAddressCity;
        private string _billingAddressState;
        private string _billingAddressZip;
        private int _storeID;
        private string _pinCode;
        private int _contractTermID;
        private int _contractTypeID;
        private int _cancelReasonCodeID;
        private string _cancelReasonNote;
        private int _planCodeId;
        private int _masterDealerCodeID;
        private bool _masterDealerCodeIDSpecified;

        public ActivationData()
        {
        }

        public int ActivationID
        {
            get { return _activationID; }
            set { _activationID = value; }
        }

        public string ApplicationId
        {
            get { return _applicationId; }
            set { _applicationId = value; }
        }

        public int ApprovedLines
        {
            get { return _approvedLines; }
            set { _approvedLines = value; }
        }

        public DateTime ActivationDate
        {
            get { return _activationDate; }
            set { _activationDate = value; }
        }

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

        public bool CancelDateSpecified
        {
            get { return _cancelDateSpecified; }
            set { _cancelDateSpecified = value; }
        }

        public string AccountNumber
        {
            get { return _accountNumber; }
            set { _accountNumber = value; }
        }

        public decimal Deposit
        {
            get { return _deposit; }
            set { _deposit = value; }
        }

        public string DepositDescription
        {
            get { return _depositDescription; }
            set { _depositDescription = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Referral
        {
            get { return _referral; }
            set { _referral = value; }
        }

        public string BillingAddressStreetOne
        {
            get { return _billingAddressStreetOne; }
            set { _billingAddressStreetOne = value; }
        }

        public string BillingAddressStreetTwo
        {
            get { return _billingAddressStreetTwo; }
            set { _billingAddressStreetTwo = value; }
        }

        public string BillingAddressCity
        {
            get { return _billingAddressCity; }
            set { _billingAddressCity = value; }
        }

        public string BillingAddressState
        {
            get { return _billingAddressState; }
            set { _billingAddressState = value; }
        }

        public string BillingAddressZip
        {
            get { return _billingAddressZip; }
            set { _billingAddressZip = value; }
        }

        public int StoreID
        {
            get { return _storeID; }
            set { _storeID = value; }
        }

        public string PinCode
        {
            get { return _pinCode; }
            set { _pinCode = value; }
        }

        public int ContractTermID
        {
            get { return _contractTermID; }
            set { _contractTermID = value; }
        }

        public int ContractTypeID
        {
            get { return _contractTypeID; }
            set { _contractTypeID = value; }
        }

        public int CancelReasonCodeID
        {
            get { return _cancelReasonCodeID; }
            set { _cancelReasonCodeID = value; }
        }

        public string CancelReasonNote
        {
            get { return _cancelReasonNote; }
            set { _cancelReasonNote = value; }
        }

        public int PlanCodeId
        {
            get { return _planCodeId; }
            set { _planCodeId = value; }
        }

        public int MasterDealerCodeID
        {
            get { return _masterDealerCodeID; }
            set { _masterDealerCodeID = value; }
        }

        public bool MasterDealerCodeIDSpecified
        {
            get { return _masterDealerCodeIDSpecified; }
            set { _masterDealerCodeIDSpecified = value; }
        }
    }
}
