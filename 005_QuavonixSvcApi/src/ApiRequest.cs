/*
 * A request message that adds an unprotected security token container header to the inherited
 * version headers.
 */
using System.ServiceModel;
using System.Net.Security;
using Quavonix.Contract.Logons.Security;

namespace Quavonix.Svc.Api {
    [MessageContract]
    public class ApiRequest : ApiMessage
    {
        public ApiRequest(){}

        /// <summary>
        /// When no arguments are given, both versions become 0 and the token container becomes
        /// null, the same state the parameterless constructor leaves.
        /// </summary>
        public ApiRequest(
            byte apiMajorVersion = 0, 
            byte apiMinorVersion = 0, 
            SecurityTokenContainer securityTokenContainer = null)
        {
            ApiMajorVersion = apiMajorVersion;
            ApiMinorVersion = apiMinorVersion;
            SecurityTokenContainer = securityTokenContainer;
        }
        
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public SecurityTokenContainer SecurityTokenContainer { get; set; }
    }
}
