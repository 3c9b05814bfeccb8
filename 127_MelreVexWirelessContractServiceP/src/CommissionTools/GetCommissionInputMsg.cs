using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// The filter of a commission search; each value counts only when its Specified flag is set.
    /// </summary>
    [Serializable]
    public class GetCommissionInputMsg
    {
        private int _carrierID;
        private bool _carrierIDSpecified;
        private int _storeID;
        private string _storeIDs;
        private bool _storeIDSpecified;
        private int _contractItemID;
        private bool _contractItemIDSpecified;
        private int _contractTermID;
        private bool _contractTermIDSpecified;
        private int _contractTypeID;
        private bool _contractTypeIDSpecified;
        private int _commissionTypeID;
        private bool _commissionTypeIDSpecified;
        private int _dealerCodeID;
        private bool _dealerCodeIDSpecified;
        private DateTime _dateFrom;
        private bool _dateFromSpecified;
        private DateTime _dateTo;
        private bool _dateToSpecified;
        private int _lineNumberID;
        private bool _lineNumberIDSpecified;
        private int _commissionReceived;
        private int _showZero;

        public GetCommissionInputMsg()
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

        public int StoreID
        {
            get { return _storeID; }
            set { _storeID = value; }
        }

        public string StoreIDs
        {
            get { return _storeIDs; }
            set { _storeIDs = value; }
        }

        public bool StoreIDSpecified
        {
            get { return _storeIDSpecified; }
            set { _storeIDSpecified = value; }
        }

        public int ContractItemID
        {
            get { return _contractItemID; }
            set { _contractItemID = value; }
        }

        public bool ContractItemIDSpecified
        {
            get { return _contractItemIDSpecified; }
            set { _contractItemIDSpecified = value; }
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

        public int DealerCodeID
        {
            get { return _dealerCodeID; }
            set { _dealerCodeID = value; }
        }

        public bool DealerCodeIDSpecified
        {
            get { return _dealerCodeIDSpecified; }
            set { _dealerCodeIDSpecified = value; }
        }

        public DateTime DateFrom
        {
            get { return _dateFrom; }
            set { _dateFrom = value; }
        }

        public bool DateFromSpecified
        {
            get { return _dateFromSpecified; }
            set { _dateFromSpecified = value; }
        }

        public DateTime DateTo
        {
            get { return _dateTo; }
            set { _dateTo = value; }
        }

        public bool DateToSpecified
        {
            get { return _dateToSpecified; }
            set { _dateToSpecified = value; }
        }

        public int LineNumberID
        {
            get { return _lineNumberID; }
            set { _lineNumberID = value; }
        }

        public bool LineNumberIDSpecified
        {
            get { return _lineNumberIDSpecified; }
            set { _lineNumberIDSpecified = value; }
        }

        public int CommissionReceived
        {
            get { return _commissionReceived; }
            set { _commissionReceived = value; }
        }

        public int ShowZero
        {
            get { return _showZero; }
            set { _showZero = value; }
        }
    }
}
