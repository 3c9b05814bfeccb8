using System;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    /// <summary>
    /// One commission amount of a service plan or plan option: the value paid for a market,
    /// contract type, contract term and commission type. CommissionTypeID -1 is the main row
    /// that carries the product type.
    /// </summary>
    [Serializable]
    public class ComissionValue
    {
        private int _servicePlanID;
        private int _contractTermID;
        private int _contractTypeID;
        private Guid _marketID;
        private int _commissionTypeID;
        private string _productType = string.Empty;
        private decimal _value;

        /// <summary>
        /// The plan (or plan option) the commission is for.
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

        public int ContractTypeID
        {
            get { return _contractTypeID; }
            set { _contractTypeID = value; }
        }

        public Guid MarketID
        {
            get { return _marketID; }
            set { _marketID = value; }
        }

        /// <summary>
        /// The commission type; -1 for the main row of the plan.
        /// </summary>
        public int CommissionTypeID
        {
            get { return _commissionTypeID; }
            set { _commissionTypeID = value; }
        }

        public string ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        /// <summary>
        /// The amount; zero when none was entered.
        /// </summary>
        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
