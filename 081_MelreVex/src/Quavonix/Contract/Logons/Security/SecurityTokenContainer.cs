/*
 * Data contract wrapping a list of ISecurityToken values. SecurityTokens, marked DataMember, is
 * the only member that gets serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quavonix.Contract.Logons.Security
{
    [DataContract]
    public class SecurityTokenContainer
    {
        public SecurityTokenContainer() { }
        
        public SecurityTokenContainer(IEnumerable<ISecurityToken> securityTokens)
        {
        }
        [DataMember]
        public IList<ISecurityToken> SecurityTokens { get; set; }
    }
}
