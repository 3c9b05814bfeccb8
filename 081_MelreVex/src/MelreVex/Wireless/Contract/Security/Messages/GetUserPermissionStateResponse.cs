using System;
using MelreVex.Wireless.Service.Facade.Interfaces;

namespace MelreVex.Wireless.Contract.Security.Messages
{
    /// <summary>
    /// The permission state of a user: the user, and the ItemPermissions table (SignatureName,
    /// IsAllowed) of the signatures asked for.
    /// </summary>
    [Serializable()]
    public class GetUserPermissionStateResponse
    {
        public GetUserPermissionStateResponse()
        {
        }

        /// <summary>The user; null when the user name was not recognised.</summary>
        public WirelessUser User { get; set; }

        public DataSetResponse ItemPermissions { get; set; }
    }
}
