using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A received commission payment to be added for an activation line.
    /// </summary>
    [Serializable]
    public class PaymentCommissionData
    {
        private int _referenceID;
        private int _commissionItemID;
        private int _commissionTypeID;
        private string _note;
        private DateTime _date;
        private decimal _amount;
        private int _planOptionID;
        private bool _planOptionIDSpecified;
        private int _isDispute;

        public PaymentCommissionData()
        {
        }

        public PaymentCommissionData(int referenceID, int commissionItemID, int commissionTypeID, string note, DateTime date, decimal amount, int planOptionID, bool planOptionIDSpecified, int isDispute)
        {
            _referenceID = referenceID;
            _commissionItemID = commissionItemID;
            _commissionTypeID = commissionTypeID;
            _note = note;
            _date = date;
            _amount = amount;
            _planOptionID = planOptionID;
            _planOptionIDSpecified = planOptionIDSpecified;
            _isDispute = isDispute;
        }

        public int ReferenceID
        {
            get { return _referenceID; }
            set { _referenceID = value; }
        }

        public int CommissionItemID
        {
            get { return _commissionItemID; }
            set { _commissionItemID = value; }
        }

        public int CommissionTypeID
        {
            get { return _commissionTypeID; }
            set { _commissionTypeID = value; }
        }

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public int PlanOptionID
        {
            get { return _planOptionID; }
            set { _planOptionID = value; }
        }

        public bool PlanOptionIDSpecified
        {
            get { return _planOptionIDSpecified; }
            set { _planOptionIDSpecified = value; }
        }

        public int IsDispute
        {
            get { return _isDispute; }
            set { _isDispute = value; }
        }
    }
}
