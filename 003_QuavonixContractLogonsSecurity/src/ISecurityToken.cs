/*
 * Describes a security token: version, id, issuer, scope, expiration, type and a byte-array
 * security context, with flags for expiry, validity and compression.
 */
using System;

namespace Quavonix.Contract.Logons.Security {

    public interface ISecurityToken {
        byte TokenVersion { get; }
        string TokenId { get; }
        string TokenIssuer { get; }
        string TokenScope { get; }
        long TokenExpiration { get; }
        bool IsExpired { get; }
        bool IsValid { get; }
        bool IsCompressed { get; }
        TokenTypes TokenType { get; }
        byte[] SecurityContext { get; }
        /// <summary>
        /// Write-only, so callers supply the validation function but cannot read it back.
        /// </summary>
        Func<ISecurityToken, bool> Validate { set; }
    }
}
