/*
 * Abstract base for the security exceptions, passing its message or serialized data straight to
 * the wireless exception base.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security
{
    [Serializable]
    public abstract class SecurityException : WirelessExceptionBase
    {
        public SecurityException(string message) : base(message) { }
        public SecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
