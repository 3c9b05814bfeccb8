/*
 * Defines the WCF message contracts for creating, renewing, releasing and validating security
 * tokens and for fetching a security context, plus the two responses that return a token container
 * or a context. Every member is mapped to a SOAP message header rather than the body, and each
 * header is marked ProtectionLevel.None, so WCF message security neither signs nor encrypts it.
 * Each class builds a brace-wrapped, comma-separated ToString from a chosen subset of its values.
 * GetHashCode hashes that string, so two instances hash alike exactly when those strings match.
 */
using System;
using System.Net.Security;
using System.ServiceModel;

namespace Quavonix.Private.Contracts
{
    /// <summary>
    /// Request for a new token; it carries the most headers of the requests here, including the
    /// optional validity window and job id.
    /// </summary>
    [MessageContract]
    public class SecurityTokenCreateRequest
    {
        private byte tokenVersion;
        private string clientVersion;
        private string tokenId;
        private string sessionId;
        private string tokenScope;
        private Contract.Logons.Security.TokenTypes tokenType;
        private bool compress;
        private string jobId;
        /// <summary>
        /// Null leaves the start of the validity window unset; ValidThru below works the same way
        /// for the end.
        /// </summary>
        private DateTime? validFrom;
        private DateTime? validThru;
        private Contract.Logons.Security.SecurityTokenContainer securityTokenContainer;

        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public byte TokenVersion { get { return tokenVersion; } set { tokenVersion = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string ClientVersion { get { return clientVersion; } set { clientVersion = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string TokenId { get { return tokenId; } set { tokenId = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string SessionId { get { return sessionId; } set { sessionId = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string TokenScope { get { return tokenScope; } set { tokenScope = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public Contract.Logons.Security.TokenTypes TokenType { get { return tokenType; } set { tokenType = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public bool Compress { get { return compress; } set { compress = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string JobId { get { return jobId; } set { jobId = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public DateTime? ValidFrom { get { return validFrom; } set { validFrom = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public DateTime? ValidThru { get { return validThru; } set { validThru = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public Contract.Logons.Security.SecurityTokenContainer SecurityTokenContainer { get { return securityTokenContainer; } set { securityTokenContainer = value; } }

        /// <summary>
        /// Builds "{version,client,token,session,scope,type,compress,container}"; JobId, ValidFrom
        /// and ValidThru are left out, so requests differing only in those print and hash the same.
        /// Example: version 2, ClientVersion "c1", TokenId "t", other strings null, Compress false
        /// and no container give "{2,c1,t,,,&lt;type name&gt;,False,{}}".
        /// </summary>
        public override string ToString()
        {
            // The version is formatted with the invariant culture, and null string fields become
            // empty slots, so the field count and positions stay fixed. A missing container prints
            // as "{}" so its slot is still marked.
            var body = String.Join(",",
                TokenVersion.ToString(System.Globalization.CultureInfo.InvariantCulture),
                ClientVersion,
                TokenId,
                SessionId,
                TokenScope,
                TokenType,
                Compress,
                SecurityTokenContainer != null ? SecurityTokenContainer.ToString() : "{}");
            // The doubled braces are escapes: "{{{0}}}" yields a literal opening brace, the joined
            // body, then a literal closing brace.
            return string.Format("{{{0}}}", body);
        }
        /// <summary>
        /// The hash comes from the string built by ToString, so it changes whenever any field
        /// listed there changes and ignores the rest.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
    /// <summary>
    /// Renew request: only the token version, token id and current container travel with it.
    /// </summary>
    [MessageContract]
    public class SecurityTokenRenewRequest
    {
        private byte tokenVersion;
        private string tokenId;
        private Contract.Logons.Security.SecurityTokenContainer securityTokenContainer;

        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public byte TokenVersion { get { return tokenVersion; } set { tokenVersion = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string TokenId { get { return tokenId; } set { tokenId = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public Contract.Logons.Security.SecurityTokenContainer SecurityTokenContainer { get { return securityTokenContainer; } set { securityTokenContainer = value; } }

        /// <summary>
        /// Prints "{version,tokenId,container}"; for version 1, TokenId "abc" and no container the
        /// result is "{1,abc,{}}".
        /// </summary>
        public override string ToString()
        {
            var body = String.Join(",",
                TokenVersion.ToString(System.Globalization.CultureInfo.InvariantCulture),
                TokenId,
                SecurityTokenContainer != null ? SecurityTokenContainer.ToString() : "{}");
            return string.Format("{{{0}}}", body);
        }
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
    /// <summary>
    /// Release request; unlike renew it also names the token scope.
    /// </summary>
    [MessageContract]
    public class SecurityTokenReleaseRequest
    {
        private byte tokenVersion;
        private string tokenId;
        private string tokenScope;
        private Contract.Logons.Security.SecurityTokenContainer securityTokenContainer;

        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public byte TokenVersion { get { return tokenVersion; } set { tokenVersion = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string TokenId { get { return tokenId; } set { tokenId = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string TokenScope { get { return tokenScope; } set { tokenScope = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public Contract.Logons.Security.SecurityTokenContainer SecurityTokenContainer { get { return securityTokenContainer; } set { securityTokenContainer = value; } }

        /// <summary>
        /// Same layout as the renew request with TokenScope inserted after TokenId, e.g.
        /// "{1,abc,read,{}}".
        /// </summary>
        public override string ToString()
        {
            var body = string.Join(",",
                TokenVersion.ToString(System.Globalization.CultureInfo.InvariantCulture),
                TokenId,
                TokenScope,
                SecurityTokenContainer != null ? SecurityTokenContainer.ToString() : "{}");
            return string.Format("{{{0}}}", body);
        }
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
    /// <summary>
    /// Asks for the security context of a token; its headers match the renew request.
    /// </summary>
    [MessageContract]
    public class SecurityContextRequest
    {
        private byte tokenVersion;
        private string tokenId;
        private Contract.Logons.Security.SecurityTokenContainer securityTokenContainer;

        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public byte TokenVersion { get { return tokenVersion; } set { tokenVersion = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string TokenId { get { return tokenId; } set { tokenId = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public Contract.Logons.Security.SecurityTokenContainer SecurityTokenContainer { get { return securityTokenContainer; } set { securityTokenContainer = value; } }

        public override string ToString()
        {
            var body = String.Join(",",
                TokenVersion.ToString(System.Globalization.CultureInfo.InvariantCulture),
                TokenId,
                SecurityTokenContainer != null ? SecurityTokenContainer.ToString() : "{}");
            return string.Format("{{{0}}}", body);
        }
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
    /// <summary>
    /// Validation request with the same three headers as the context request.
    /// </summary>
    [MessageContract]
    public class SecurityTokenValidationRequest
    {
        private byte tokenVersion;
        private string tokenId;
        private Contract.Logons.Security.SecurityTokenContainer securityTokenContainer;

        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public byte TokenVersion { get { return tokenVersion; } set { tokenVersion = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public string TokenId { get { return tokenId; } set { tokenId = value; } }
        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public Contract.Logons.Security.SecurityTokenContainer SecurityTokenContainer { get { return securityTokenContainer; } set { securityTokenContainer = value; } }

        /// <summary>
        /// The output matches the renew and context requests field for field, so only the object's
        /// type tells a validation request apart from one of those with equal values, and all three
        /// hash alike.
        /// </summary>
        public override string ToString()
        {
            var body = String.Join(",",
                TokenVersion.ToString(System.Globalization.CultureInfo.InvariantCulture),
                TokenId,
                SecurityTokenContainer != null ? SecurityTokenContainer.ToString() : "{}");
            return string.Format("{{{0}}}", body);
        }
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
    // Response message
    [MessageContract]
    public class SecurityTokenResponse
    {
        private Contract.Logons.Security.SecurityTokenContainer securityTokenContainer;

        /// <summary>
        /// Parameterless constructor leaves the container null, so ToString returns "{}" until it
        /// is set.
        /// </summary>
        public SecurityTokenResponse()
        {
        }

        public SecurityTokenResponse(Contract.Logons.Security.SecurityTokenContainer securityTokenContainer)
        {
            this.SecurityTokenContainer = securityTokenContainer;
        }

        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public Contract.Logons.Security.SecurityTokenContainer SecurityTokenContainer { get { return securityTokenContainer; } set { securityTokenContainer = value; } }

        /// <summary>
        /// Unlike the requests, the container's own text is returned without an extra pair of
        /// braces; a missing container still gives "{}".
        /// </summary>
        public override string ToString()
        {
            return SecurityTokenContainer != null ? SecurityTokenContainer.ToString() : "{}";
        }
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
    // Response message
    [MessageContract]
    public class SecurityContextResponse
    {
        private Contract.Logons.Security.ISecurityContext securityContext;

        public SecurityContextResponse()
        {
        }

        public SecurityContextResponse(Contract.Logons.Security.ISecurityContext securitycontext)
        {
            this.SecurityContext = securitycontext;
        }

        [MessageHeader(ProtectionLevel = ProtectionLevel.None)]
        public Contract.Logons.Security.ISecurityContext SecurityContext { get { return securityContext; } set { securityContext = value; } }

        /// <summary>
        /// Delegates entirely to the context's ToString; without a context the text, and so the
        /// hash, is that of "{}".
        /// </summary>
        public override string ToString()
        {
            return SecurityContext != null ? SecurityContext.ToString() : "{}";
        }
        /// <summary>
        /// A response with no context hashes the same as any whose context prints "{}".
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
}
