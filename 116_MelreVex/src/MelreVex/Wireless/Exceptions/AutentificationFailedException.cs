using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Exceptions
{
    /// <summary>
    /// The cashier confirmation (user name and password) failed or was cancelled, so the guarded
    /// action does not run.
    /// </summary>
    [Serializable]
    public class AutentificationFailedException : WirelessException
    {
        public AutentificationFailedException()
            : base("Authentication failed.")
        {
        }

        public AutentificationFailedException(string message)
            : base(message)
        {
        }

        protected AutentificationFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
