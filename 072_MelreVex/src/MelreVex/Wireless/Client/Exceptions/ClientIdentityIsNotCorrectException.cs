using System;

namespace MelreVex.Wireless.Client.Exceptions
{
    /// <summary>
    /// Shown by the login and lock screens when the server does not know the wireless account of
    /// this client (UnknowWirelessAccountException): the client identity configured here is wrong.
    /// </summary>
    public class ClientIdentityIsNotCorrectException : ApplicationException
    {
        /// <summary>
        /// Fixed message. No inner exception is kept.
        /// </summary>
        public ClientIdentityIsNotCorrectException()
            : base("Client identity is not correct")
        { }
    }
}
