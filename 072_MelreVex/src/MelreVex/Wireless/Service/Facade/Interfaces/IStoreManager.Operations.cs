using System.ServiceModel;
using MelreVex.Wireless.Business;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Location tree operations: the lookups of locations and their contacts, moving and deleting
    /// locations, and the licensed store count.
    /// </summary>
    public partial interface IStoreManager
    {
        /// <summary>
        /// The locations of the tree; with onlyAllowed, only those the user may work in.
        /// </summary>
        [OperationContract()]
        LocationItem[] Select(string userName, bool onlyAllowed);

        /// <summary>The locations with the display name.</summary>
        [OperationContract()]
        LocationItem[] Select1(string displayName);

        /// <summary>The locations of the level in the given status; withChildren takes the levels below too.</summary>
        [OperationContract()]
        LocationItem[] Select3(StoreStatus status, LocationEntity entity, bool withChildren);

        /// <summary>The stored copy of the contact; null when it is not stored.</summary>
        [OperationContract()]
        LocationContactInformationItem GetLocationContactInformationInfo(LocationContactInformationItem item);

        [OperationContract()]
        void DeleteContactInformation(LocationContactInformationItem item);

        [OperationContract()]
        void DeleteLocation(int locationID);

        /// <summary>Why the location can't be deactivated; empty when it can.</summary>
        [OperationContract()]
        string IsCanDeactivateLocation(int locationID);

        /// <summary>Moves the location under the district.</summary>
        [OperationContract()]
        void PasteLocationInDistrict(int locationID, int districtID);

        /// <summary>The number of stores and the number of store licences.</summary>
        [OperationContract()]
        void ReturnStatusStoreLicensed(ref int storeCount, ref int licenseCount);
    }
}
