using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// The filter and the value of a commission express update.
    /// </summary>
    [Serializable]
    public class CommissionExpressUpdateToolData
    {
        private int _carrierID;
        private bool _carrierIDSpecified;
        private int _commissionItemID;
        private bool _commissionItemIDSpecified;
        private int _commissionTypeID;
        private bool _commissionTypeIDSpecified;
        private int _contractTermID;
        private bool _contractTermIDSpecified;
        private int _contractTypeID;
        private bool _contractTypeIDSpecified;
        private DateTime _startDate;
        private bool _startDateSpecified;
        private DateTime _endDate;
        private bool _endDateSpecified;
        private decimal _monthlyFeeFrom;
        private bool _monthlyFeeFromSpecified;
        private decimal _monthlyFeeTo;
        private bool _monthlyFeeToSpecified;
        private int _servicePlanGroupID;
        private bool _servicePlanGroupIDSpecified;
        private int _servicePlanID;
        private bool _servicePlanIDSpecified;
        private int _servicePlanOptionID;
        private bool _servicePlanOptionIDSpecified;
        private string _storeFilter;
        private string _phoneNumber;
        private bool _phoneNumberSpecified;
        private decimal _value;
        private DateTime _paymentDate;
        private string _paymentNote;
        private bool _isPaymentCommission;

        public CommissionExpressUpdateToolData()
        {
        }

        public int CarrierID
        {
            get { return _carrierID; }
            set { _carrierID = value; }
        }

        public bool CarrierIDSpecified
        {
            get { return _carrierIDSpecified; }
            set { _carrierIDSpecified = value; }
        }

        public int CommissionItemID
        {
            get { return _commissionItemID; }
            set { _commissionItemID = value; }
        }

        public bool CommissionItemIDSpecified
        {
            get { return _commissionItemIDSpecified; }
            set { _commissionItemIDSpecified = value; }
        }

        public int CommissionTypeID
        {
            get { return _commissionTypeID; }
            set { _commissionTypeID = value; }
        }

        public bool CommissionTypeIDSpecified
        {
            get { return _commissionTypeIDSpecified; }
            set { _commissionTypeIDSpecified = value; }
        }

        public int ContractTermID
        {
            get { return _contractTermID; }
            set { _contractTermID = value; }
        }

        public bool ContractTermIDSpecified
        {
            get { return _contractTermIDSpecified; }
            set { _contractTermIDSpecified = value; }
        }

        public int ContractTypeID
        {
            get { return _contractTypeID; }
            set { _contractTypeID = value; }
        }

        public bool ContractTypeIDSpecified
        {
            get { return _contractTypeIDSpecified; }
            set { _contractTypeIDSpecified = value; }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public bool StartDateSpecified
        {
            get { return _startDateSpecified; }
            set { _startDateSpecified = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public bool EndDateSpecified
        {
            get { return _endDateSpecified; }
            set { _endDateSpecified = value; }
        }

        public decimal MonthlyFeeFrom
        {
            get { return _monthlyFeeFrom; }
            set { _monthlyFeeFrom = value; }
        }

        public bool MonthlyFeeFromSpecified
        {
            get { return _monthlyFeeFromSpecified; }
            set { _monthlyFeeFromSpecified = value; }
        }

        public decimal MonthlyFeeTo
        {
            get { return _monthlyFeeTo; }
            set { _monthlyFeeTo = value; }
        }

        public bool MonthlyFeeToSpecified
        {
            get { return _monthlyFeeToSpecified; }
            set { _monthlyFeeToSpecified = value; }
        }

        public int ServicePlanGroupID
        {
            get { return _servicePlanGroupID; }
            set { _servicePlanGroupID = value; }
        }

        public bool ServicePlanGroupIDSpecified
        {
            get { return _servicePlanGroupIDSpecified; }
            set { _servicePlanGroupIDSpecified = value; }
        }

        public int ServicePlanID
        {
            get { return _servicePlanID; }
            set { _servicePlanID = value; }
        }

        public bool ServicePlanIDSpecified
        {
            get { return _servicePlanIDSpecified; }
            set { _servicePlanIDSpecified = value; }
        }

        public int ServicePlanOptionID
        {
            get { return _servicePlanOptionID; }
            set { _servicePlanOptionID = value; }
        }

        public bool ServicePlanOptionIDSpecified
        {
            get { return _servicePlanOptionIDSpecified; }
            set { _servicePlanOptionIDSpecified = value; }
        }

        public string StoreFilter
        {
            get { return _storeFilter; }
            set { _storeFilter = value; }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        public bool PhoneNumberSpecified
        {
            get { return _phoneNumberSpecified; }
            set { _phoneNumberSpecified = value; }
        }

        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public DateTime PaymentDate
        {
            get { return _paymentDate; }
            set { _paymentDate = value; }
        }

        public string PaymentNote
        {
            get { return _paymentNote; }
            set { _paymentNote = value; }
        }

        public bool IsPaymentCommission
        {
            get { return _isPaymentCommission; }
            set { _isPaymentCommission = value; }
        }
    }
}
