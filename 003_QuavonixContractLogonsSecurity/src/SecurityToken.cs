using System;
using System.Runtime.Serialization;

namespace Quavonix.Contract.Logons.Security {

    /// <summary>
    /// A security token the token service issues for a session: its identity, scope and type, the
    /// serialized security context it carries, and its expiration (UTC ticks). It is valid while
    /// it has not expired and the validation set on it (if any) accepts it.
    /// </summary>
    [DataContract]
    public class SecurityToken : ISecurityToken {

        private Func<ISecurityToken, bool> _validate;

        [DataMember]
        public byte TokenVersion { get; set; }

        [DataMember]
        public string TokenId { get; set; }

        [DataMember]
        public string TokenIssuer { get; set; }

        [DataMember]
        public string TokenScope { get; set; }

        /// <summary>The moment the token expires, in UTC ticks.</summary>
        [DataMember]
        public long TokenExpiration { get; set; }

        [DataMember]
        public bool IsCompressed { get; set; }

        [DataMember]
        public TokenTypes TokenType { get; set; }

        [DataMember]
        public byte[] SecurityContext { get; set; }

        public bool IsExpired {
            get { return DateTime.UtcNow.Ticks >= TokenExpiration; }
        }

        public bool IsValid {
            get { return !IsExpired && (_validate == null || _validate(this)); }
        }

        public Func<ISecurityToken, bool> Validate {
            set { _validate = value; }
        }
    }
}
