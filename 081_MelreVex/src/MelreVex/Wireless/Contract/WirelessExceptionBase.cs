/*
 * Abstract root of the wireless exceptions, deriving from ApplicationException and forwarding
 * either a message or serialized data to it.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract
{
    [Serializable]
    public abstract class WirelessExceptionBase : ApplicationException
    {
        public WirelessExceptionBase(string message)
            : base(message) { }

        public WirelessExceptionBase(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
