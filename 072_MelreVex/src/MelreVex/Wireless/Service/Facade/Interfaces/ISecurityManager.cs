using System;
using System.Collections;
using System.ServiceModel;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for security: the actions and stores a user is allowed, and single
    /// permission checks.
    /// </summary>
    [ServiceContract()]
    public partial interface ISecurityManager
    {
        /// <summary>
        /// The actions the user is allowed at the location, keyed by action signature.
        /// </summary>
        [OperationContract()]
        Hashtable AllowedActions(string userName, int locationID);

        /// <summary>
        /// The stores where the user holds the permission with that signature.
        /// </summary>
        [OperationContract()]
        StoreSecurityInfo[] AllowedStores(string userName, string signature);

        /// <summary>
        /// The inactive stores where the user holds the permission with that signature.
        /// </summary>
        [OperationContract()]
        StoreSecurityInfo[] AllowedInactiveStores(Guid userID, string signature);

        /// <summary>
        /// True when the user holds the permission with that signature at the store.
        /// </summary>
        [OperationContract()]
        bool CheckUserPermission(string userName, int storeIdentity, string signature);

        /// <summary>
        /// The user and whether each of the signatures is allowed to the user.
        /// </summary>
        [OperationContract()]
        MelreVex.Wireless.Contract.Security.Messages.GetUserPermissionStateResponse GetUserPermissionState(string userName, string[] signatures);
    }
}
