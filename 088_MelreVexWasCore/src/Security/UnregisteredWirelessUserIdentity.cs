using System;

namespace MelreVex.Was.Core.Security
{
    /// <summary>
    /// The user an authentication provider answers when the request names no known user: not
    /// authenticated, no identity.
    /// </summary>
    public class UnregisteredWirelessUserIdentity : WirelessUserIdentity
    {
        public UnregisteredWirelessUserIdentity(string name)
            : base(Guid.Empty, name, string.Empty, string.Empty, false, false, -1, -1, string.Empty, null, null)
        {
        }
    }
}
