/*
 * Defines the WCF contract for the security token lifecycle. Tokens are created, renewed, released
 * and validated, and a security context can be fetched. Each operation takes one request object
 * and returns one response object.
 */
using System.ServiceModel;
using Quavonix.Contract.Logons.Security;

namespace Quavonix.Private.Contracts
{
    /// <summary>
    /// The known-type list lets the serializer accept these concrete types where a message member
    /// is declared more generally.
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/api/security")]
    [ServiceKnownType(typeof(SecurityToken))]
    [ServiceKnownType(typeof(SecurityContext))]
    [ServiceKnownType(typeof(System.Security.Principal.GenericIdentity))]
    public interface ISecurityTokenService
    {
        [OperationContract]
        SecurityTokenResponse CreateToken(SecurityTokenCreateRequest request);

        [OperationContract]
        SecurityTokenResponse RenewToken(SecurityTokenRenewRequest request);

        [OperationContract]
        SecurityTokenResponse ReleaseToken(SecurityTokenReleaseRequest request);

        [OperationContract]
        SecurityTokenValidationResponse ValidateToken(SecurityTokenValidationRequest request);

        [OperationContract]
        SecurityContextResponse GetSecurityContext(SecurityContextRequest request);
    }
}
