using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless
{
    /// <summary>
    /// The application's own failure: the business errors the server reports and the client's
    /// checks raise. Callers catch it apart from other exceptions and show its Message to the user.
    /// </summary>
    [Serializable]
    public class WirelessException : ApplicationException
    {
        public WirelessException()
        {
        }

        public WirelessException(string message)
            : base(message)
        {
        }

        public WirelessException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Wraps another failure: the message is the wrapped one's, which stays the inner exception.
        /// </summary>
        public WirelessException(Exception innerException)
            : base(innerException == null ? null : innerException.Message, innerException)
        {
        }

        /// <summary>
        /// Needed so the exception can come back from the server, as the Serializable attribute expects.
        /// </summary>
        protected WirelessException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
