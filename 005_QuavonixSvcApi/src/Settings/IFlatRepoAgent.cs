/*
 * Looks up token key material as strings, keyed by token version and issuer. The key and IV
 * lookups also take a token type; the signing and salt lookups do not.
 */
using System.Security.Cryptography;
using System.ServiceModel;
using Quavonix.Private.Contracts;
using Quavonix.Private.Contracts.Topology;

namespace Quavonix.Svc.Api.Settings
{
    public interface IFlatRepoAgent
    {
        string GetTokenKey(byte tokenVersion, string tokenIssuer, string tokenType);
        string GetTokenIv(byte tokenVersion, string tokenIssuer, string tokenType);
        string GetTokenSignKey(byte tokenVersion, string tokenIssuer);
        string GetTokenSignIv(byte tokenVersion, string tokenIssuer);
        string GetSalt(byte tokenVersion, string tokenIssuer);
    }
}
