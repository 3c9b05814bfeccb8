/*
 * A serializable application exception for failed authentication, always created with an empty
 * message.
 */
using System;

namespace MelreVex.Was.Core.Security
{
    [Serializable]
    public class AuthenticationException : ApplicationException
    {
        public AuthenticationException() : base(string.Empty) { }
    }
}
