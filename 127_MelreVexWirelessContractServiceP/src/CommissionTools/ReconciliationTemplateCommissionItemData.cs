using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// The setting of one commission item within a reconciliation template.
    /// </summary>
    [Serializable]
    public class ReconciliationTemplateCommissionItemData
    {
        private int _iD;
        private int _templateID;
        private int _commissionItemID;
        private bool _isCommission;
        private string _description;

        public ReconciliationTemplateCommissionItemData()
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

        public int CommissionItemID
        {
            get { return _commissionItemID; }
            set { _commissionItemID = value; }
        }

        public bool IsCommission
        {
            get { return _isCommission; }
            set { _isCommission = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
