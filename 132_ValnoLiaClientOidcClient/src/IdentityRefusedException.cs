using System;
using System.Runtime.Serialization;
using MelreVex.Wireless.Contract.Security.Exceptions;

namespace ValnoLia.Client.OidcClient
{
    /// <summary>
    /// The identity server refused the user name and password. It is an AuthenticationException,
    /// so the login screen treats it as the refused password it is; Message is the identity
    /// server's reason.
    /// </summary>
    [Serializable]
    public class IdentityRefusedException : AuthenticationException
    {
        private readonly string _reason;

        public IdentityRefusedException(string reason)
        {
            _reason = reason;
        }

        public IdentityRefusedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override string Message
        {
            get { return _reason ?? base.Message; }
        }
    }
}
