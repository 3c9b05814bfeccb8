using System;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    /// <summary>
    /// The pricing and equipment rebate of a product under a service plan, per store, market, contract term and type.
    /// </summary>
    [Serializable]
    public class ProductServicePlan
    {
        private Guid _guidIdentity;
        private int _productID;
        private int _servicePlanID;
        private int _storeID;
        private Guid _marketID;
        private int _contractTermID;
        private int _contractTypeID;
        private object _equipmentRebate;
        private object _rebateStart;
        private object _rebateEnd;
        private object _minSum;
        private object _suggestSum;
        private object _minSalePrice;
        private object _retailSalePrice;

        public ProductServicePlan()
        {
        }

        public Guid GuidIdentity
        {
            get { return _guidIdentity; }
            set { _guidIdentity = value; }
        }

        public int ProductID
        {
            get { return _productID; }
            set { _productID = value; }
        }

        public int ServicePlanID
        {
            get { return _servicePlanID; }
            set { _servicePlanID = value; }
        }

        public int StoreID
        {
            get { return _storeID; }
            set { _storeID = value; }
        }

        public Guid MarketID
        {
            get { return _marketID; }
            set { _marketID = value; }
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

        public object EquipmentRebate
        {
            get { return _equipmentRebate; }
            set { _equipmentRebate = value; }
        }

        public object RebateStart
        {
            get { return _rebateStart; }
            set { _rebateStart = value; }
        }

        public object RebateEnd
        {
            get { return _rebateEnd; }
            set { _rebateEnd = value; }
        }

        public object MinSum
        {
            get { return _minSum; }
            set { _minSum = value; }
        }

        public object SuggestSum
        {
            get { return _suggestSum; }
            set { _suggestSum = value; }
        }

        public object MinSalePrice
        {
            get { return _minSalePrice; }
            set { _minSalePrice = value; }
        }

        public object RetailSalePrice
        {
            get { return _retailSalePrice; }
            set { _retailSalePrice = value; }
        }
    }
}
