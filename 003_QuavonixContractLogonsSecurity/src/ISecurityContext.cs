/*
 * Describes a session's security state: session id, security key, client version, identity and OLR
 * identity, plus role, permission and allowed-store lists, alongside a single-value check for
 * each.
 */
using System.Collections.Generic;
using System.Security.Principal;

namespace Quavonix.Contract.Logons.Security {

    public interface ISecurityContext {
        string SessionId { get; }
        string SecurityKey { get; }
        string ClientVersion { get; }
        IIdentity Identity { get; }
        string OlrIdentity { get; }

        IList<string> Roles { get; }
        IList<string> Permissions { get; }
        IList<string> AllowedStores { get; }

        bool IsInRole(string role);
        bool HasPermission(string permission);
        bool IsAllowedStore(string store);
    }
}
