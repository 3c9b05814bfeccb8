using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A chargeback rule of a carrier (what a deactivation costs back), as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class ChargebackRuleData
    {
        private int _carrierID;
        private string _contractType;
        private string _contractTerm;
        private string _activatedPhoneCategory;
        private string _activatedPhone;
        private string _servicePlanGroup;
        private string _servicePlan;
        private string _tokenization;
        private decimal _chargebackAmount;
        private int _identity;

        public ChargebackRuleData()
        {
        }

        public int CarrierID
        {
            get { return _carrierID; }
            set { _carrierID = value; }
        }

        public string ContractType
        {
            get { return _contractType; }
            set { _contractType = value; }
        }

        public string ContractTerm
        {
            get { return _contractTerm; }
            set { _contractTerm = value; }
        }

        public string ActivatedPhoneCategory
        {
            get { return _activatedPhoneCategory; }
            set { _activatedPhoneCategory = value; }
        }

        public string ActivatedPhone
        {
            get { return _activatedPhone; }
            set { _activatedPhone = value; }
        }

        public string ServicePlanGroup
        {
            get { return _servicePlanGroup; }
            set { _servicePlanGroup = value; }
        }

        public string ServicePlan
        {
            get { return _servicePlan; }
            set { _servicePlan = value; }
        }

        public string Tokenization
        {
            get { return _tokenization; }
            set { _tokenization = value; }
        }

        public decimal ChargebackAmount
        {
            get { return _chargebackAmount; }
            set { _chargebackAmount = value; }
        }

        /// <summary>
        /// The rule; -1 for a rule not saved yet.
        /// </summary>
        public int Identity
        {
            get { return _identity; }
            set { _identity = value; }
        }
    }
}
