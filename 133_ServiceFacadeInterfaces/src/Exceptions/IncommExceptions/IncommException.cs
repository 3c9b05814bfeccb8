using System;
using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.Exceptions.IncommExceptions
{
    /// <summary>
    /// An issue the Incomm (AlreRen) payment provider reported for a payment of a sale: the sale
    /// is registered, but the provider has not confirmed the payment at once. The server names
    /// the exception in the StatusDetails of its reply.
    /// </summary>
    [Serializable]
    public class IncommException : Exception
    {
        public IncommException()
        {
        }

        public IncommException(string message)
            : base(message)
        {
        }

        public IncommException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected IncommException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
