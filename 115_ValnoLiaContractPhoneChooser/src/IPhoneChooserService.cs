/*
 * Declares a WCF service contract whose four operations are exposed to clients through
 * OperationContract; two return PhoneChooserResultSchema, one ServicePlansSchema and one a
 * decimal.
 */
using System.ServiceModel;

namespace ValnoLia.Contract.PhoneChooser
{
    [ServiceContract]
    public interface IPhoneChooserService
    {
        [OperationContract]
        PhoneChooserResultSchema Search(int StoreID, int? CarrierID, int? ServicePlanID, int? ContractTermID, int? ContractTypeID, decimal? MaxPrice, string BodyStyleXML, string ManufacturerXML, string FeatureXML);

        [OperationContract]
        PhoneChooserResultSchema LoadPhoneImages(int StoreID, string ProductsXML);

        [OperationContract]
        ServicePlansSchema GetAllowServicePlan(int CarrierID);

        /// <summary>
        /// Unlike Search, every identifier here is a non-nullable int, so clients must supply each
        /// one.
        /// </summary>
        [OperationContract]
        decimal GetSalePrice(int StoreID, int CarrierID, int ProductID, int ServicePlanID, int ContractTermID, int ContractTypeID, decimal RetailPrice);

    }
}
