using System.ServiceModel;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for commission tools.
    /// </summary>
    [ServiceContract()]
    public interface ICommissionTool
    {
        /// <summary>
        /// The carrier's products, in a table named "products" with the columns ID and
        /// ShortDescription.
        /// </summary>
        [OperationContract]
        UTCDataSetResponse GetProductListByCarrier(int carrierId);

        /// <summary>
        /// Searches the commission values of one kind ("Plan", "PlanOption", "EquipmentRebate")
        /// with the filters given as comma separated id lists; an empty list means no filter.
        /// </summary>
        [OperationContract]
        UTCDataSetResponse Search(string type, int carrierID, string markets, string planGroups, string planOptions,
            string productList, string contractTypes, string contractTerms, decimal monthlyFeeFrom, decimal monthlyFeeTo,
            string locations);

        /// <summary>
        /// The carrier's service plan groups in the markets given (comma separated ids), with the
        /// columns ServicePlanGroupID and GroupName.
        /// </summary>
        [OperationContract]
        UTCDataSetResponse GetServicePlanGroupByMarckets(int carrierId, string markets);

        /// <summary>
        /// The service plans of the markets and plan groups given (comma separated ids), with the
        /// columns ServicePlanID, ServicePlanName and MonthlyFee.
        /// </summary>
        [OperationContract]
        UTCDataSetResponse GetServicePlanByGroups(string markets, string planGroups);

        /// <summary>
        /// The carrier's plan options in the markets given (comma separated ids), with the
        /// columns ID, ShortName and MonthlyFee.
        /// </summary>
        [OperationContract]
        UTCDataSetResponse GetServicePlanOptionByMarckets(int carrierId, string markets);

        /// <summary>
        /// Saves the commission values of service plans; true when saved.
        /// </summary>
        [OperationContract]
        bool SaveServicePlans(ComissionValue[] values);

        /// <summary>
        /// Saves the commission values of plan options; true when saved.
        /// </summary>
        [OperationContract]
        bool SavePlanOptions(ComissionValue[] values);

        /// <summary>
        /// Saves the equipment rebates of products; true when saved.
        /// </summary>
        [OperationContract]
        bool SaveEquipmentRebate(ProductServicePlan[] values);
    }
}
