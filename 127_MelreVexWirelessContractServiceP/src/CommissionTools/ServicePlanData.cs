using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A service plan as the commission tools service sends it; each optional value counts only when its Specified flag is set.
    /// </summary>
    [Serializable]
    public class ServicePlanData
    {
        private int _id;
        private int _servicePlanGroupID;
        private string _servicePlanName;
        private string _planDescription;
        private string _network;
        private string _serviceArea;
        private int _airtimeMinutes;
        private bool _airtimeMinutesSpecified;
        private decimal _monthlyFee;
        private decimal _reportingMonthlyFee;
        private bool _monthlyFeeSpecified;
        private DateTime _startDate;
        private bool _startDateSpecified;
        private DateTime _endDate;
        private bool _endDateSpecified;
        private bool _isActive;
        private bool _isFeatureOnly;
        private string _referenceNumber;
        private int _fruit_PlanTypeID;
        private int _fruit_UsedByID;
        private int _fruit_LineTypeID;
        private bool _fruit_IsCorporate;
        private int _offerBook_PackageID;
        private int _offerBook_PlanProductDependency_ComponentID;

        public ServicePlanData()
        {
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int ServicePlanGroupID
        {
            get { return _servicePlanGroupID; }
            set { _servicePlanGroupID = value; }
        }

        public string ServicePlanName
        {
            get { return _servicePlanName; }
            set { _servicePlanName = value; }
        }

        public string PlanDescription
        {
            get { return _planDescription; }
            set { _planDescription = value; }
        }

        public string Network
        {
            get { return _network; }
            set { _network = value; }
        }

        public string ServiceArea
        {
            get { return _serviceArea; }
            set { _serviceArea = value; }
        }

        public int AirtimeMinutes
        {
            get { return _airtimeMinutes; }
            set { _airtimeMinutes = value; }
        }

        public bool AirtimeMinutesSpecified
        {
            get { return _airtimeMinutesSpecified; }
            set { _airtimeMinutesSpecified = value; }
        }

        public decimal MonthlyFee
        {
            get { return _monthlyFee; }
            set { _monthlyFee = value; }
        }

        public decimal ReportingMonthlyFee
        {
            get { return _reportingMonthlyFee; }
            set { _reportingMonthlyFee = value; }
        }

        public bool MonthlyFeeSpecified
        {
            get { return _monthlyFeeSpecified; }
            set { _monthlyFeeSpecified = value; }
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

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public bool IsFeatureOnly
        {
            get { return _isFeatureOnly; }
            set { _isFeatureOnly = value; }
        }

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }

        public int Fruit_PlanTypeID
        {
            get { return _fruit_PlanTypeID; }
            set { _fruit_PlanTypeID = value; }
        }

        public int Fruit_UsedByID
        {
            get { return _fruit_UsedByID; }
            set { _fruit_UsedByID = value; }
        }

        public int Fruit_LineTypeID
        {
            get { return _fruit_LineTypeID; }
            set { _fruit_LineTypeID = value; }
        }

        public bool Fruit_IsCorporate
        {
            get { return _fruit_IsCorporate; }
            set { _fruit_IsCorporate = value; }
        }

        public int OfferBook_PackageID
        {
            get { return _offerBook_PackageID; }
            set { _offerBook_PackageID = value; }
        }

        public int OfferBook_PlanProductDependency_ComponentID
        {
            get { return _offerBook_PlanProductDependency_ComponentID; }
            set { _offerBook_PlanProductDependency_ComponentID = value; }
        }
    }
}
