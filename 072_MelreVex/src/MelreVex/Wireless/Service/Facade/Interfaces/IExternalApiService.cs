using System.Collections.Generic;
using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for the master-data (external API) restrictions: how far a dealer may
    /// change the departments, plan groups and carriers the master data manages. An access level
    /// of 0 means locked.
    /// </summary>
    [ServiceContract()]
    public interface IExternalApiService
    {
        /// <summary>
        /// The access levels of the given departments (their master-data references) for a store.
        /// </summary>
        [OperationContract]
        ProductRestrictionsProfileDto MasterDataServiceProductRestrictionsDetails(DepartmentItemsDto departmentItems, string olrIdentity, int storeId, string crrn);

        /// <summary>
        /// The access levels of the given service plan groups (their master-data references).
        /// </summary>
        [OperationContract]
        ItemsRestrictionsProfileDto MasterDataServicePlanGroupRestrictionsDetails(List<string> groupReferences, string olrIdentity, int storeId, string crrn);

        /// <summary>
        /// The access levels of the given service plan option groups (their master-data references).
        /// </summary>
        [OperationContract]
        ItemsRestrictionsProfileDto MasterDataServicePlanOptionGroupRestrictionsDetails(List<string> groupReferences, string olrIdentity, int storeId, string crrn);

        /// <summary>
        /// The access levels of a carrier channel's service plans and plan options.
        /// </summary>
        [OperationContract]
        CarrierChannelRestrictionsDto MasterDataCarrierChannelRestrictionsDetails(string carrierChannel, string olrIdentity, int storeId, string crrn);

        /// <summary>The carrier's markets, grouped by region, for the carriers form.</summary>
        [OperationContract]
        List<global::Service.Facade.Interfaces.Business.Entities.MasterData.RegionItemDto> MasterDataServiceGetMarketsList(string olrIdentity, int storeId, string crrn);

        /// <summary>
        /// The web reports (WSR) menu as JSON: a list of folders, each with its report items and
        /// sub-folders. The main form builds its Reports menu from it.
        /// </summary>
        [OperationContract]
        string GetListOfWsrReports();
    }
}
