/*
 * Contract for a security token exposing expiry, validity, issuer, scope, type, version and a
 * context byte array, while the Validate setter supplies a check that receives a token.
 */
using System;

namespace Quavonix.Contract.Logons.Security
{
    public interface ISecurityToken
    {
        bool IsCompressed { get; }
        bool IsExpired { get; }
        bool IsValid { get; }
        byte[] SecurityContext { get; }
        long TokenExpiration { get; }
        string TokenId { get; }
        string TokenIssuer { get; }
        string TokenScope { get; }
        TokenTypes TokenType { get; }
        byte TokenVersion { get; }
        Func<ISecurityToken, bool> Validate { set; }
    }
}
