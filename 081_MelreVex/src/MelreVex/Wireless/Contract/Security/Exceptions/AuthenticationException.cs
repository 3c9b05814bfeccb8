/*
 * Security exception with an empty message, plus the constructor that rebuilds it from serialized
 * data.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security.Exceptions
{
    [Serializable]
    public class AuthenticationException : SecurityException
    {
        public AuthenticationException() : base(string.Empty) { }
        public AuthenticationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
