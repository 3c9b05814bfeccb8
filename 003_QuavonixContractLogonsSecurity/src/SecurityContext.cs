using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Principal;

namespace Quavonix.Contract.Logons.Security {

    /// <summary>
    /// What a session may do: its identity, roles, permissions and the stores it may work in.
    /// </summary>
    [DataContract]
    public class SecurityContext : ISecurityContext {

        private List<string> _roles = new List<string>();
        private List<string> _permissions = new List<string>();
        private List<string> _allowedStores = new List<string>();

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public string SecurityKey { get; set; }

        [DataMember]
        public string ClientVersion { get; set; }

        [DataMember]
        public IIdentity Identity { get; set; }

        [DataMember]
        public string OlrIdentity { get; set; }

        [DataMember]
        public IList<string> Roles {
            get { return _roles ?? (_roles = new List<string>()); }
            private set { _roles = value == null ? null : new List<string>(value); }
        }

        [DataMember]
        public IList<string> Permissions {
            get { return _permissions ?? (_permissions = new List<string>()); }
            private set { _permissions = value == null ? null : new List<string>(value); }
        }

        [DataMember]
        public IList<string> AllowedStores {
            get { return _allowedStores ?? (_allowedStores = new List<string>()); }
            private set { _allowedStores = value == null ? null : new List<string>(value); }
        }

        public bool IsInRole(string role) {
            return Roles.Contains(role);
        }

        public bool HasPermission(string permission) {
            return Permissions.Contains(permission);
        }

        public bool IsAllowedStore(string store) {
            return AllowedStores.Contains(store);
        }
    }
}
