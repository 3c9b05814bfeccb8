using System;

namespace MelreVex.Wireless.Client.Exceptions
{
    /// <summary>
    /// The session unavailable exception
    /// </summary>
    public class SessionUnavailableException : ApplicationException
    {
        /// <summary>
        /// The message is fixed and no inner exception is kept.
        /// </summary>
        public SessionUnavailableException()
            : base("You was disconnected from server. All unsaved data was lost.")
        {
        }
    }

    /// <summary>
    /// Collation Incompatable
    /// </summary>
    public class CollationInCompatibleException : ApplicationException
    {
        /// <summary>
        /// lang is only inserted into the message text.
        /// </summary>
        public CollationInCompatibleException(string lang)
            : base(String.Format("The Database language ({0}) incompatible with the current language." +
            "\nPlease change system language and try again.", lang))
        {
        }
    }

    /// <summary>
    /// Server Unavailable
    /// </summary>
    public class ServerIsUnavailableException : ApplicationException
    {
        /// <summary>
        /// The message is fixed and no inner exception is kept.
        /// </summary>
        public ServerIsUnavailableException()
            : base("The server or internet connection is currently unavailable. Please try again later.")
        {
        }
    }

    /// <summary>
    /// The exception throwed when the timeout have been raised during the call to the server component
    /// </summary>
    [Serializable]
    public class ServerTimeoutException : ApplicationException
    {
        /// <summary>
        /// The default message of this exception
        ///</summary>
        public const string message_ServerTimeoutException = "CALLING OF SERVER COMPONENT HAVE RAISED THE TIMEOUT EXCEPTION";
        private string _serviceName;
        private string _methodName;

        /// <summary>
        ///Constructs an instance of the ServerTimeoutException class.
        ///</summary>
        public ServerTimeoutException(string serviceName, string methodName)
            : base(message_ServerTimeoutException)
        {
            // These names identify the call that timed out. The message is always
            // message_ServerTimeoutException.
            _serviceName = serviceName;
            _methodName = methodName;
        }

        /// <summary>
        /// The service's name
        /// </summary>
        public string ServiceName
        {
            get
            {
                return _serviceName;
            }
        }

        /// <summary>
        /// The method's name of the service
        /// </summary>
        public string MethodName
        {
            get
            {
                return _methodName;
            }
        }
    }
}
