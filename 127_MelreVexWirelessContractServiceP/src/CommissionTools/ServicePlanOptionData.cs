using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A service plan option as the commission tools service sends it; each optional value counts only when its Specified flag is set.
    /// </summary>
    [Serializable]
    public class ServicePlanOptionData
    {
        private int _id;
        private int _carrierID;
        private int _groupID;
        private string _shortName;
        private string _fullName;
        private string _referenceNumber;
        private bool _isActive;
        private bool _carrierDefault;
        private decimal _monthlyFee;
        private bool _monthlyFeeSpecified;
        private DateTime _effectiveStartDate;
        private bool _effectiveStartDateSpecified;
        private DateTime _effectiveEndDate;
        private bool _effectiveEndDateSpecified;
        private string _servicePlanOptionCode;
        private int _fruit_FeatureTypeID;
        private int _fruit_LineTypeID;
        private int _fruit_UsedByID;
        private int _offerBook_FeatureProductDependency_ComponentID;
        private bool _offerBook_AccountLevel;

        public ServicePlanOptionData()
        {
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int CarrierID
        {
            get { return _carrierID; }
            set { _carrierID = value; }
        }

        /// <summary>
        /// The plan option group.
        /// </summary>
        public int GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public bool CarrierDefault
        {
            get { return _carrierDefault; }
            set { _carrierDefault = value; }
        }

        public decimal MonthlyFee
        {
            get { return _monthlyFee; }
            set { _monthlyFee = value; }
        }

        public bool MonthlyFeeSpecified
        {
            get { return _monthlyFeeSpecified; }
            set { _monthlyFeeSpecified = value; }
        }

        public DateTime EffectiveStartDate
        {
            get { return _effectiveStartDate; }
            set { _effectiveStartDate = value; }
        }

        public bool EffectiveStartDateSpecified
        {
            get { return _effectiveStartDateSpecified; }
            set { _effectiveStartDateSpecified = value; }
        }

        public DateTime EffectiveEndDate
        {
            get { return _effectiveEndDate; }
            set { _effectiveEndDate = value; }
        }

        public bool EffectiveEndDateSpecified
        {
            get { return _effectiveEndDateSpecified; }
            set { _effectiveEndDateSpecified = value; }
        }

        public string ServicePlanOptionCode
        {
            get { return _servicePlanOptionCode; }
            set { _servicePlanOptionCode = value; }
        }

        public int Fruit_FeatureTypeID
        {
            get { return _fruit_FeatureTypeID; }
            set { _fruit_FeatureTypeID = value; }
        }

        public int Fruit_LineTypeID
        {
            get { return _fruit_LineTypeID; }
            set { _fruit_LineTypeID = value; }
        }

        public int Fruit_UsedByID
        {
            get { return _fruit_UsedByID; }
            set { _fruit_UsedByID = value; }
        }

        public int OfferBook_FeatureProductDependency_ComponentID
        {
            get { return _offerBook_FeatureProductDependency_ComponentID; }
            set { _offerBook_FeatureProductDependency_ComponentID = value; }
        }

        public bool OfferBook_AccountLevel
        {
            get { return _offerBook_AccountLevel; }
            set { _offerBook_AccountLevel = value; }
        }
    }
}
