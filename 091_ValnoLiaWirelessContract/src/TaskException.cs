/*
 * Exception type that Task catches and forwards as is to error handlers; the protected constructor
 * lets serialized instances be rebuilt, matching the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;
using MelreVex.Wireless;
namespace ValnoLia.Wireless.Contract
{
    [Serializable]
    public class TaskException : WirelessException
    {
        public TaskException() : base() { }

        public TaskException(string message) : base(message) { }

        public TaskException(string message, Exception ex) : base(message, ex) { }

        protected TaskException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
