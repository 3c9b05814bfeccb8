using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace ValnoLia.Document.Base.Security {

    /// <summary>
    /// The roles allowed to write each property of a business object. A property with no
    /// allowed role is open to everyone.
    /// </summary>
    [Serializable]
    public class AuthorizationRules {

        [Serializable]
        private class RolesForProperty {
            public List<string> WriteAllowed = new List<string>();
        }

        private Dictionary<string, RolesForProperty> _rules = new Dictionary<string, RolesForProperty>();

        private RolesForProperty GetRoles(string propertyName) {
            RolesForProperty roles;
            if (!_rules.TryGetValue(propertyName, out roles)) {
                roles = new RolesForProperty();
                _rules.Add(propertyName, roles);
            }
            return roles;
        }

        /// <summary>
        /// Only the given roles (and those allowed before) may write the property.
        /// </summary>
        public void AllowWrite(string propertyName, params string[] roles) {
            GetRoles(propertyName).WriteAllowed.AddRange(roles);
        }

        /// <summary>
        /// Whether the user may write the property.
        /// </summary>
        public bool CanWrite(string propertyName, IPrincipal user) {
            RolesForProperty roles;
            if (!_rules.TryGetValue(propertyName, out roles))
                return true;
            if (roles.WriteAllowed.Count == 0)
                return true;
            if (user == null)
                return false;
            foreach (string role in roles.WriteAllowed)
                if (user.IsInRole(role))
                    return true;
            return false;
        }
    }
}
