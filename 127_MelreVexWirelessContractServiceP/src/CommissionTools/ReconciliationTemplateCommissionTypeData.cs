using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// The column of one commission type within a reconciliation template.
    /// </summary>
    [Serializable]
    public class ReconciliationTemplateCommissionTypeData
    {
        private int _iD;
        private int _templateID;
        private int _commissionTypeID;
        private string _collNumber;

        public ReconciliationTemplateCommissionTypeData()
        {
        }

        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        public int TemplateID
        {
            get { return _templateID; }
            set { _templateID = value; }
        }

        public int CommissionTypeID
        {
            get { return _commissionTypeID; }
            set { _commissionTypeID = value; }
        }

        public string CollNumber
        {
            get { return _collNumber; }
            set { _collNumber = value; }
        }
    }
}
