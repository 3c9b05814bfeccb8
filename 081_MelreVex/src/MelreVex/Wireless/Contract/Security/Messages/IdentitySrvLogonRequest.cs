/*
 * Serializable logon message with a client database key, a web-service session id, a user name and
 * a password field, all public and starting unset.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security.Messages
{
    [Serializable]
    [KnownType(typeof(IdentitySrvLogonRequest))]
    public class IdentitySrvLogonRequest
    {
        public string ClientDBKey;
        public Guid WSSessionId;

        public string UserName;

        public string UsePassword;

        public IdentitySrvLogonRequest() { }
    }
}
