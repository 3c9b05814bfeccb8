using System;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// One store a user is allowed, as ISecurityManager.AllowedStores and AllowedInactiveStores
    /// list them.
    /// </summary>
    [Serializable]
    public class StoreSecurityInfo
    {
    }
}
